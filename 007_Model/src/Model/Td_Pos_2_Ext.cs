namespace Model
{
    public class Td_Pos_2_Ext
    {
    }
}

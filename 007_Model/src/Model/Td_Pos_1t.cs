namespace Model
{
    public class Td_Pos_1t
    {
    }
}

namespace Model
{
    public class Td_Ls_2_Query
    {
    }
}

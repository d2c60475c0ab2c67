namespace Model
{
    public class Td_Ls_Skc_Query
    {
    }
}

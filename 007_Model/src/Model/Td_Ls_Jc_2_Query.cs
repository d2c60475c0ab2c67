namespace Model
{
    public class Td_Ls_Jc_2_Query
    {
    }
}

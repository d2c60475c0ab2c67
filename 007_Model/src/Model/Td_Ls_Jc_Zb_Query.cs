namespace Model
{
    public class Td_Ls_Jc_Zb_Query
    {
    }
}

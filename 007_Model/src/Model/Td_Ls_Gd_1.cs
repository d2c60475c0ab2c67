namespace Model
{
    public class Td_Ls_Gd_1
    {
    }
}

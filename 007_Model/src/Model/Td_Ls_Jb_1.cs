namespace Model
{
    public class Td_Ls_Jb_1
    {
    }
}

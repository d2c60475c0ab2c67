namespace Model
{
    public class Td_Ls_Dd_1
    {
    }
}

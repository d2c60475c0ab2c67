namespace Model
{
    public class Td_Ls_Sk
    {
    }
}

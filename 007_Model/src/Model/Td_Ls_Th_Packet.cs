namespace Model
{
    public class Td_Ls_Th_Packet
    {
    }
}

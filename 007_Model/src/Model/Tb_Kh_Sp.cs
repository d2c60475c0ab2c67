namespace Model
{
    public class Tb_Kh_Sp
    {
    }
}

namespace Model
{
    public class Tb_Spfl
    {
    }
}

namespace Model
{
    public class Tb_Hyfl
    {
    }
}

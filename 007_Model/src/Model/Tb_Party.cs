namespace Model
{
    public class Tb_Party
    {
    }
}

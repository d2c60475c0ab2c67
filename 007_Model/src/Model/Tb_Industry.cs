namespace Model
{
    public class Tb_Industry
    {
    }
}

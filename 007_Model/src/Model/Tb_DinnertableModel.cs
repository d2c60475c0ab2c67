namespace Model
{
    public class Tb_DinnertableModel
    {
    }
}

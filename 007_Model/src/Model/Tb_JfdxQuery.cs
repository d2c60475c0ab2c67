namespace Model
{
    public class Tb_JfdxQuery
    {
    }
}

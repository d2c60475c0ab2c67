namespace Model
{
    public class Tb_SelfstoreConfig
    {
    }
}

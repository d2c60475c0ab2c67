namespace Model
{
    public class Tb_User
    {
    }
}

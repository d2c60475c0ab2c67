namespace Model
{
    public class Tb_UserModel
    {
    }
}

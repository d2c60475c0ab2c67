namespace Model
{
    public class Tb_Dinnerarea
    {
    }
}

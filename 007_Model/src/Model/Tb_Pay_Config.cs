namespace Model
{
    public class Tb_Pay_Config
    {
    }
}

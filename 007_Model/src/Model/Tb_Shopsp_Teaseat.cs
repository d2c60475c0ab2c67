namespace Model
{
    public class Tb_Shopsp_Teaseat
    {
    }
}

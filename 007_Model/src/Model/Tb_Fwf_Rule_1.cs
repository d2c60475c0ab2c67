namespace Model
{
    public class Tb_Fwf_Rule_1
    {
    }
}

namespace Model
{
    public class Tb_Spjs_Rule
    {
    }
}

namespace Model
{
    public class Tb_Taste_Group
    {
    }
}

namespace Model
{
    public class Tb_Sp_Tc_Group
    {
    }
}

namespace Model
{
    /// <summary>
    /// POS挂单明细(后台返回)
    /// </summary>
    public class Td_Pos_2t_Query : Td_Pos_2t
    {
    }
}

namespace Model
{
    /// <summary>
    /// 会员寄存商品(后台返回，只用于计数)
    /// </summary>
    public class Td_Ls_Jc_Zb
    {
    }
}

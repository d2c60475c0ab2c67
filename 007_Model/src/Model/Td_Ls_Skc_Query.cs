namespace Model
{
    /// <summary>
    /// 零售单收款查询(td_ls_skc 加支付方式)
    /// </summary>
    public class Td_Ls_Skc_Query : Td_Ls_Skc
    {
        public string pay_type_name { get; set; } // 支付方式名称
        public int? pay_flag_type { get; set; } // 支付方式类型
    }
}

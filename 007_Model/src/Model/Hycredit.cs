namespace Model
{
    /// <summary>
    /// 会员挂账（Member.hycredit）
    /// </summary>
    public class Hycredit
    {
        public decimal je_ed { get; set; } // 挂账额度
        public decimal? je_qm { get; set; } // 已挂账金额
    }
}

namespace Model
{
    /// <summary>
    /// 会员储值余额（Member.je）
    /// </summary>
    public class Je
    {
        public decimal? je_qm { get; set; } // 期末余额
        public decimal? je_qm_zs { get; set; } // 期末赠送余额
    }
}

namespace Model
{
    /// <summary>
    /// 会员积分（Member.jf）
    /// </summary>
    public class Jf
    {
        public decimal jf_qm { get; set; } // 期末积分
    }
}

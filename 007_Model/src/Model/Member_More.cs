namespace Model
{
    /// <summary>
    /// 多会员储值卡合并支付的一张卡
    /// </summary>
    public class Member_More
    {
        public string id_hy { get; set; } // 会员ID
        public string membercard { get; set; } // 会员卡号
        public string pwd { get; set; } // 支付密码
        public decimal je { get; set; } // 本卡支付金额
        public decimal czkye { get; set; } // 支付后储值余额
    }
}

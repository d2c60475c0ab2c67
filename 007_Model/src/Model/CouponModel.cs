using Model.Enums;

namespace Model
{
    /// <summary>
    /// 会员可用优惠券（优惠券接口返回）
    /// </summary>
    public class CouponModel
    {
        public string id { get; set; } // ID
        public string id_coupon { get; set; } // 券ID
        public string couponId { get; set; } // 券号
        public string sn { get; set; } // 券序号
        public string code { get; set; } // 券码
        public string name { get; set; } // 券名称
        public int flag_type { get; set; } // 券类型 1金额券 2折扣券
        public decimal je { get; set; } // 券面金额
        public decimal zk { get; set; } // 折扣
        public decimal je_canUse { get; set; } // 满多少可用
        public decimal je_use { get; set; } // 本单可抵扣金额
        public string rq_b { get; set; } // 有效期开始
        public string rq_e { get; set; } // 有效期结束
        public SaleActivityMethod zhxylx { get; set; } // 营销活动方式
        public string proc_newzhxy { get; set; } // 营销活动
        public int weiwan { get; set; } // 排序权重
    }
}

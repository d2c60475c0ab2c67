using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 抖音券（券码校验接口返回）
    /// </summary>
    public class douyinCoupon
    {
        public string object_id { get; set; } // 券码
        public string title { get; set; } // 券名称
        public int groupon_type { get; set; } // 券类型 1团购券 3次卡
        public decimal market_price { get; set; } // 券面金额
        public DateTime start_time { get; set; } // 有效期开始
        public DateTime expire_time { get; set; } // 有效期结束
        public List<groupon_objects> groupon_object { get; set; } // 团购套餐商品
    }
}

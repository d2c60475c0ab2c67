/*
 * One line's share of a promotion, copied from the line and the applied rule by DistributeCxsl;
 * the class is marked serializable.
 */
using System;
namespace Promote
{
    [Serializable]
    public class PromoteResult
    {
        public decimal id_dj { get; set; }
        public decimal id_je { get; set; }
        /// <summary>
        /// DistributeCxsl sets this to 0; PreferentialZk fills it in.
        /// </summary>
        public decimal id_je_yh { get; set; }
        public decimal id_sl { get; set; }
        /// <summary>
        /// This is the quantity given by this one distribution, not the line's running total.
        /// </summary>
        public decimal id_sl_cx { get; set; }
        public decimal ii_count { get; set; }
        public int ii_xh { get; set; }
        public string is_bm { get; set; }
        public string is_condition { get; set; }
        public string is_group { get; set; }
        public string is_mc { get; set; }

        //赠送多少商品件数
        public string is_largess { get; set; }

        //赠送商品数量
        public decimal id_sl_largess { get; set; }

        public string is_result { get; set; }
    }
}

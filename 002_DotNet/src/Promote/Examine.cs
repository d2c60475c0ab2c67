using System.Collections.Generic;

namespace Promote
{
    /// <summary>
    /// 审查方式
    /// </summary>
    public abstract class Examine
    {
        private decimal? _sl_billxl = decimal.Zero;     // 单据限量

        private string _is_examine = string.Empty;      // 审查方式


        /// <summary>
        /// 单据限量 null = 0
        /// </summary>
        public decimal? sl_billxl
        {
            get { return _sl_billxl; }
            set
            {
                // Null is stored as zero, so once the setter has run the getter never returns
                // null.
                if (value.HasValue)
                    _sl_billxl = value.Value;
                else
                    _sl_billxl = decimal.Zero;
            }
        }

        /// <summary>
        /// 程序类型 sl 数量 je 金额 zhsp组合商品
        /// </summary>
        public string is_examine
        {
            get { return _is_examine; }
            set
            {
                // Null or empty is stored as "0". Before any assignment the getter returns the
                // empty initial value.
                if (!string.IsNullOrEmpty(value))
                    _is_examine = value;
                else
                    _is_examine = "0";
            }
        }

        /// <summary>
        /// 设置审查对象
        /// </summary>
        /// <param name="promote">最优的促销单规则</param>
        public abstract void SetExamine(PromoteTheme promote);

        /// <summary>
        /// 匹配售卖条件
        /// </summary>
        /// <param name="rules">匹配赠品规则集合</param>
        /// <returns></returns>
        public abstract string MatchCondition(List<PromoteRule> rules);

        /// <summary>
        /// 最优促销单 先设置审查方式  赠品规则集合
        /// </summary>
        /// <param name="condition">匹配售卖条件 ，可能有限值</param>
        /// <param name="rule">匹配促销结果</param>
        /// <param name="sps">商品集合 初始值</param>
        /// <returns>返回结果集合</returns>
        public abstract List<PromoteResult> DistributeCxsl(string condition, PromoteRule rule, List<PromoteSps> sps);
    }
}

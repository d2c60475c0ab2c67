/*
 * Checks an amount-based promotion. SetExamine stores the total amount of the goods as text in
 * is_examine, and MatchCondition reads that total back. MatchCondition subtracts what the rules
 * already account for and picks the largest threshold the remainder still reaches. DistributeCxsl
 * then turns the goods into result rows for that threshold; an empty threshold yields no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Promote {
    /// <summary>
    /// 检查金额
    /// </summary>
    public class ExamineJe : Examine {

        /// <summary>
        /// 设置检查指标
        /// </summary>
        /// <param name="promote"></param>
        public override void SetExamine(PromoteTheme promote) {
            // The id_je values of all goods are summed and stored as text; an empty goods list
            // stores "0".
            is_examine = promote.in_promote_sps.Sum(t => t.id_je).ToString();
        }

        /// <summary>
        /// 匹配满足条件
        /// </summary>
        /// <param name="promoteRuleList"></param>
        /// <returns></returns>
        public override string MatchCondition(List<PromoteRule> promoteRuleList) {
            decimal ii_sum = decimal.Zero;
            foreach (PromoteRule promoteRule in promoteRuleList) {
                // Each rule's threshold times its ii_count is taken off the total below. A
                // non-numeric is_condition throws a FormatException here.
                ii_sum += Convert.ToDecimal(promoteRule.is_condition) * promoteRule.ii_count;
            }
            decimal decExamine = Convert.ToDecimal(is_examine) - ii_sum;
            // Sorting a local copy in descending order makes the first hit the largest threshold
            // reached. Example: total 250, rules 100 (count 1) and 200 (count 0) give a remainder
            // of 150, which skips 200 and returns "100". The caller's list keeps its order.
            promoteRuleList = promoteRuleList.OrderByDescending(t => Convert.ToDecimal(t.is_condition)).ToList();
            foreach (PromoteRule promoteRule in promoteRuleList) {
                if (decExamine >= Convert.ToDecimal(promoteRule.is_condition)) {
                    return promoteRule.is_condition;
                }
            }
            // An empty string means no threshold is reached; DistributeCxsl returns an empty list
            // for it.
            return "";
        }

        /// <summary>
        /// 分销限量
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="rule"></param>
        /// <param name="sps"></param>
        /// <returns></returns>
        public override List<PromoteResult> DistributeCxsl(string condition, PromoteRule rule, List<PromoteSps> sps) {
            List<PromoteResult> rules = new List<PromoteResult>();
            if (string.IsNullOrEmpty(condition)) {
                return rules;
            }
            PromoteResult result;
            foreach (PromoteSps sp in sps) {
                // Every unit of each item is marked as promoted, which changes the caller's
                // PromoteSps objects. The result carries no discount amount (id_je_yh is 0), only
                // the rule's gift and result settings.
                sp.id_sl_cx = sp.id_sl;
                result = new PromoteResult {
                    id_dj = sp.id_dj,
                    id_je = sp.id_je,
                    id_je_yh = 0,
                    id_sl = sp.id_sl,
                    id_sl_cx = sp.id_sl_cx,
                    ii_count = rule.ii_count,
                    ii_xh = sp.ii_xh,
                    is_bm = sp.is_bm,
                    is_condition = condition,
                    is_group = sp.is_group,
                    is_mc = sp.is_mc,
                    is_largess = rule.is_largess,
                    id_sl_largess = rule.id_sl_largess,
                    is_result = rule.is_result
                };
                rules.Add(result);
            }
            return rules;
        }
    }
}

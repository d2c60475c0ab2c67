/*
 * Applies a rule by distributing its own condition quantity, then rebuilds the line counts from
 * the results. Each rule with a non-empty is_largess and a nonzero ii_count adds a PromoteLargess
 * to largesses, priced at the rule's is_result. Every line's id_sl_cx is then reset and refilled
 * from the results with a matching ii_xh.
 */
using System.Collections.Generic;

namespace Promote
{
    public class PreferentialJj:Preferential
    {
        public override List<PromoteResult> Distribute(Examine examine, PromoteRule rule, List<PromoteSps> sps)
        {
            return examine.DistributeCxsl(rule.is_condition, rule, sps);            
        }

        public override List<PromoteSps> GetPromoteResult(PromoteTheme promote, List<PromoteResult> results, IEnumerable<PromoteLargess> largesses)
        {
            decimal ld_je_yh = 0;//优惠金额
            int li_digit_je = 2;
            decimal ld_xl = 0;//每个批发促销总数量
            for (int i = 0; i < promote.in_rules.Count; i++)
            {
                 var promoteLargess = (PromoteLargess)null;
                var rule=promote.in_rules[i];
                ld_xl += System.Convert.ToDecimal(rule.is_result)*rule.ii_count;
                //是否赠送
                if (!string.IsNullOrEmpty(rule.is_largess) && rule.ii_count != 0)
                {
                    promoteLargess = new PromoteLargess
                        {
                            li_rule_xh = i+1, is_largess = rule.is_largess, id_sl_largess = rule.ii_count*rule.id_sl_largess, id_dj_largess = System.Convert.ToDecimal(rule.is_result)
                        };
                }
                // largesses must be a list at runtime: the cast throws InvalidCastException
                // otherwise, and a fixed-size one such as an array throws on Add.
                if (promoteLargess!=null)
                {
                    ((IList<PromoteLargess>)largesses).Add(promoteLargess);
                }
            }

            promote.in_promote_sps.ForEach(t =>
            {
                t.id_sl_cx = 0;
            });
            promote.in_promote_sps.ForEach(m =>
            {
                results.ForEach(res =>
                {
                    // A result is skipped when adding it would push the line above its own id_sl.
                    if (res.ii_xh == m.ii_xh&&m.id_sl>=(m.id_sl_cx+res.id_sl_cx))
                    {
                        m.id_sl_cx += res.id_sl_cx;
                    }
                });
                ld_je_yh += System.Math.Round(m.id_sl_cx  * m.id_dj, li_digit_je);
            });
            return promote.in_promote_sps;
        }
    }
}

/*
 * Turns a combination price into per-line discounts. The price total is each rule's is_result
 * times its ii_count. id_sl_cx is rebuilt by adding every matching result, with no upper check
 * against id_sl. Each line's discount is its promoted amount minus its amount-weighted share of
 * that price.
 */
using System.Collections.Generic;

namespace Promote
{
    public class PreferentialZhj : Preferential
    {
        public override List<PromoteResult> Distribute(Examine examine, PromoteRule rule, List<PromoteSps> sps)
        {
            return examine.DistributeCxsl(examine.is_examine, rule, sps);
        }

        public override List<PromoteSps> GetPromoteResult(PromoteTheme promote, List<PromoteResult> results, IEnumerable<PromoteLargess> largesses)
        {
            decimal ld_xl = 0;
            decimal ld_je_xs = 0;//现金额
            int li_digit_je = 2;
            decimal ld_je_all_yh = 0;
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
                            li_rule_xh = i+1, is_largess = rule.is_largess, id_sl_largess = rule.ii_count*rule.id_sl_largess, id_dj_largess = 0
                        };
                    // Gift entries are added only for rules with a non-empty is_largess and a
                    // nonzero ii_count, and they are priced at 0.
                    if (promoteLargess!=null)
                    {
                        ((IList<PromoteLargess>)largesses).Add(promoteLargess);
                    }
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
                    if (res.ii_xh == m.ii_xh)
                    {
                        m.id_sl_cx += res.id_sl_cx;
                    }
                });
                ld_je_xs += System.Math.Round(m.id_sl_cx * m.id_dj, li_digit_je);
            });

            if (ld_je_xs != 0)
            {
                // Example: lines of 30 and 20 at a price of 40 get discounts of 30 − 24 = 6 and 20
                // − 16 = 4, which sum to 50 − 40.
                foreach (var t in promote.in_promote_sps)
                {
                    //这里只需要计算商品分摊的
                    t.id_je_yh = System.Math.Round((t.id_sl_cx * t.id_dj) - ld_xl * (t.id_sl_cx * t.id_dj) / ld_je_xs,
                        li_digit_je);//实际优惠=件数*单价-优惠件数*比例*单价
                }
            }
            
            foreach (var t in promote.in_promote_sps)
            {
                ld_je_all_yh += t.id_je_yh;
            }
            // Whatever the rounded discounts fall short of the promoted amount minus the price
            // goes to the first line, which must exist.
            ld_je_all_yh = ld_je_xs - ld_xl - ld_je_all_yh;
            promote.in_promote_sps[0].id_je_yh += ld_je_all_yh;
            return promote.in_promote_sps;
        }
    }
}

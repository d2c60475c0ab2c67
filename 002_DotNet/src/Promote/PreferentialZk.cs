/*
 * Applies a rate discount per result and rounds each line's net amount according to flag_moling.
 * Each result gets id_je_yh = promoted quantity × price × (1 − is_result), passed through
 * Digit(li_digit_je). Each line then has id_sl_cx rebuilt and id_je_yh raised by the sums of its
 * matching results, and the rounding difference is added as extra discount.
 */
using System.Collections.Generic;
using Utility;

namespace Promote
{
    public class PreferentialZk : Preferential
    {
        public override List<PromoteResult> Distribute(Examine examine, PromoteRule rule, List<PromoteSps> sps)
        {
            return examine.DistributeCxsl(examine.is_examine, rule, sps);
        }

        public override List<PromoteSps> GetPromoteResult(PromoteTheme promote, List<PromoteResult> results, IEnumerable<PromoteLargess> largesses)
        {
            int li_digit_je = 2;

            for (int i = 0; i < results.Count; i++)
            {
                // Gift entries are indexed by result position, not rule position.
                PromoteLargess promoteLargess = null;
                var rule = results[i];
                //是否赠送
                if (!string.IsNullOrEmpty(rule.is_largess) && rule.ii_count != 0)
                {
                    promoteLargess = new PromoteLargess
                    {
                        li_rule_xh = i+1, is_largess = rule.is_largess, id_sl_largess = rule.ii_count * rule.id_sl_largess, id_dj_largess = 0
                    };
                }               
                // Example: 3 units at 10 with is_result 0.8 give 30 × 0.2 = 6.
                rule.id_je_yh = (rule.id_sl_cx * rule.id_dj*(1-System.Convert.ToDecimal(rule.is_result))).Digit(li_digit_je);//实际优惠=件数*单价*(1-比例)
                if (promoteLargess != null)
                {
                    ((IList<PromoteLargess>)largesses).Add(promoteLargess);
                }
            }

            promote.in_promote_sps.ForEach(t =>
            {
                t.id_sl_cx = 0;
            });

            decimal moling = 0;
            decimal ld_je_zkh = 0;
            promote.in_promote_sps.ForEach(m =>
            {
                moling = 0;
                // ld_je_zkh is the line amount after discount; it stays 0 for lines with no
                // matching result. id_je_yh is not reset, so the sums are added to its existing
                // value.
                ld_je_zkh = 0;
                results.ForEach(res =>
                {
                    if (res.ii_xh == m.ii_xh)
                    {
                        m.id_sl_cx += res.id_sl_cx;
                        m.id_je_yh += res.id_je_yh;
                        ld_je_zkh = m.id_je - m.id_je_yh;
                    }
                });

                // Flags 1 and 2 drop the fraction, 3 rounds to one decimal and 4 to a whole unit,
                // with Math.Round using half-to-even by default; other flags leave moling at 0.
                // Example: a net of 23.56 with flag 3 rounds to 23.6, so a moling of −0.04 lowers
                // the discount.
                switch (promote.flag_moling)
                {
                    case 1:
                        moling = ld_je_zkh - System.Math.Truncate(ld_je_zkh);
                        break;
                    case 2:
                        moling = ld_je_zkh - System.Math.Truncate(ld_je_zkh);
                        break;
                    case 3:
                        moling = ld_je_zkh - System.Math.Round(ld_je_zkh, 1);
                        break;
                    case 4:
                        moling = ld_je_zkh - System.Math.Round(ld_je_zkh, 0);
                        break;
                }


                if (moling != 0)
                {
                    m.id_je_yh += moling;
                }
            });

            return promote.in_promote_sps;
        }
    }
}

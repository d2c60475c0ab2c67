/*
 * Counts the total quantity on a promotion's lines, then picks and applies a quantity threshold
 * from it. SetExamine stores the total in is_examine, so it must run first. MatchCondition returns
 * the largest rule condition still covered once the quantity claimed by each rule's ii_count is
 * taken off. DistributeCxsl spreads the chosen quantity over the lines and raises each line's
 * id_sl_cx. When sl_billxl is nonzero and below the total, it replaces the total as the usable
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Promote
{
    public class ExamineSl : Examine
    {
        public override void SetExamine(PromoteTheme promote)
        {
            sl_billxl = promote.sl_billxl;
            // Summing per group and then over the groups gives the same figure as summing id_sl
            // over every line; is_examine keeps that figure as a string.
            var ls_sl = promote.in_promote_sps.GroupBy(a => new
            {
                a.is_group
            }).Select(y => new
            {
                y.Key.is_group,
                sl = y.Sum(x => x.id_sl)
            }).ToList();           
            is_examine = ls_sl.Sum(y => y.sl).ToString();
        }

        public override string MatchCondition(List<PromoteRule> rules)
        {
            decimal ld_sl = 0;
            foreach (var x in rules)
            {
                // This is the quantity already claimed: each rule's condition times how many times
                // it has been applied.
                ld_sl += Convert.ToDecimal(x.is_condition)*x.ii_count;
            }

            decimal ld_sl_x;
            if (sl_billxl!=null&&sl_billxl!=0&&Convert.ToDecimal(is_examine)>sl_billxl)
            {
                ld_sl_x = Convert.ToDecimal(sl_billxl) - ld_sl;
            }
            else
            {
                ld_sl_x = Convert.ToDecimal(is_examine) - ld_sl;
            }
            // Sorting in descending order makes the first fit the largest condition. The
            // reassigned list is local, so the caller's order is untouched. Example: a total of 7
            // with rules 3 (count 1) and 5 (count 0) leaves 4 available; 5 fails and 3 is
            // returned.
            rules = rules.OrderByDescending(t => Convert.ToDecimal(t.is_condition)).ToList();
            foreach (var t in rules)
            {
                if (ld_sl_x >= Convert.ToDecimal(t.is_condition))
                {
                    return t.is_condition;
                }
            }
            return "";
        }

        public override List<PromoteResult> DistributeCxsl(string condition, PromoteRule rule,
            List<PromoteSps> sps)
        {
            List<PromoteResult> results=new List<PromoteResult>();
            if (string.IsNullOrEmpty(condition))
            {
                return results;
            }

            PromoteResult pre;
            decimal v = Convert.ToDecimal(condition)* rule.ii_count;
            decimal sl;
            if (sl_billxl!=null&&sl_billxl!=0&&v>sl_billxl)
            {
                v =Convert.ToDecimal(sl_billxl);
            }
           // Lines are filled in list order, and each takes at most its unpromoted remainder; a
           // quota of 5 over remainders 3 and 4 gives 3, then 2. Once the quota is spent, later
           // lines that still have stock get a result with id_sl_cx 0.
           foreach (var t in sps)
           {
                if (t.id_sl-t.id_sl_cx ==0)
                {
                    continue;
                }

                if (v >= t.id_sl - t.id_sl_cx)
                {
                   sl = t.id_sl - t.id_sl_cx;
                   v = v-sl;
               }
               else
               {
                   sl = v;
                   v = v - sl;
               }
                    t.id_sl_cx = t.id_sl_cx + sl;

                    pre = new PromoteResult
                    {
                        id_dj = t.id_dj,
                        id_je = t.id_je,
                        id_je_yh = 0,
                        id_sl = t.id_sl,
                        id_sl_cx = sl,
                        ii_count = rule.ii_count,
                        ii_xh = t.ii_xh,
                        is_bm = t.is_bm,
                        is_condition = condition,
                        is_group = t.is_group,
                        is_mc = t.is_mc,
                        is_largess = rule.is_largess,
                        id_sl_largess = rule.id_sl_largess,
                        is_result = rule.is_result,
                    };
                    results.Add(pre);
                }
            return results;
        }
    }
}

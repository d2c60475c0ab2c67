/*
 * Checks and applies multi-group conditions written as quantity-letter terms joined by '+', such
 * as "2A+1B". SetExamine adds each line's id_sl to a running total for group A, B or C, and it
 * must run before MatchCondition. MatchCondition returns the condition of the first rule, in list
 * order, whose A, B and C terms all pass. DistributeCxsl takes each term of a chosen condition,
 * times the rule's ii_count, from the lines of that group and raises their id_sl_cx.
 */
using System;
using System.Collections.Generic;

namespace Promote
{
    public class ExamineZhsp : Examine
    {
        /// <summary>
        /// These are running totals per group. SetExamine adds to them and nothing here resets
        /// them, so a second call on the same instance counts the lines again.
        /// </summary>
        private decimal id_group_a;
        private decimal id_group_b;
        private decimal id_group_c;

        public override void SetExamine(PromoteTheme promote)
        {
            foreach (var t in promote.in_promote_sps)
            {
                // Lines whose group is not A, B or C are left out of every total.
                switch (t.is_group)
                {
                    case "A":
                        id_group_a += t.id_sl;
                        break;
                    case "B":
                        id_group_b += t.id_sl;
                        break;
                    case "C":
                        id_group_c += t.id_sl;
                        break;
                }
            }
        }

        public override string MatchCondition(List<PromoteRule> promoteRuleList)
        {           
            foreach (var r in promoteRuleList)
            {
                Dictionary<string,string> conditionTpye = new Dictionary<string, string>();
                decimal count=0;
                var condition = r.is_condition;
                count = r.ii_count;
                foreach (string realCondition in condition.Split('+'))
                {
                    // The last character is the group letter and the rest is the quantity, so
                    // "2A+3B" gives A→"2" and B→"3". A repeated letter makes Dictionary.Add throw
                    // ArgumentException. An empty term, such as one after a trailing '+', makes
                    // Substring throw.
                    conditionTpye.Add(realCondition.Substring(realCondition.Length-1, 1),realCondition.Substring(0,realCondition.Length-1));
                }

            List<decimal> listRealCondition=new List<decimal>();
            foreach (var t in conditionTpye)
            {                                                                                        
                // This is the quantity already used by the rule's earlier applications.
                listRealCondition.Add(Convert.ToDecimal(t.Value)*count);
            }

            var ldSl = new List<decimal>();
            foreach (var t in conditionTpye)
            {
                ldSl.Add(Convert.ToDecimal(t.Value));
            }

            // Keys and entries enumerate in the same order, so index i lines up across
            // conditionKeys, listRealCondition and ldSl.
            var conditionKeys = new List<string>(conditionTpye.Keys);
                decimal ldSlA = 0;
                decimal ldSlB = 0;
                decimal ldSlC = 0;
                for (int i = 0; i < conditionTpye.Count; i++)
                {
                    if (conditionKeys[i] == "A")
                    {
                        ldSlA = id_group_a - Convert.ToDecimal(listRealCondition[i].ToString());
                    }
                    if (conditionKeys[i] == "B")
                    {
                        ldSlB = id_group_b - Convert.ToDecimal(listRealCondition[i].ToString());
                    }
                    if (conditionKeys[i] == "C")
                    {
                        ldSlC = id_group_c - Convert.ToDecimal(listRealCondition[i].ToString()); ;
                    }
                }

                bool isConditionOk = false;
                // Any failing term breaks out with false. Letters other than A, B and C are
                // skipped, so a condition made only of such letters never passes.
                for (int i = 0; i < conditionTpye.Count; i++)
                {
                    if (conditionKeys[i] == "A")
                    {
                        // To pass, the remainder must cover one more use, so the group total must
                        // reach quantity × (ii_count + 1). Example: "2A+1B" with ii_count 1, A at
                        // 5 and B at 1. A leaves 3 ≥ 2, but B leaves 0 < 1, so the rule fails.
                        if (ldSlA >= Convert.ToDecimal(ldSl[i].ToString()))
                        {
                            isConditionOk = true;
                        }
                        else
                        {
                            isConditionOk = false;
                            break;
                        }
                    }

                    if (conditionKeys[i] == "B")
                    {
                        if (ldSlB >= Convert.ToDecimal(ldSl[i].ToString()))
                        {
                            isConditionOk = true;
                        }
                        else
                        {
                            isConditionOk = false;
                            break;
                        }
                    }

                    if (conditionKeys[i] == "C")
                    {
                        if (ldSlC >= Convert.ToDecimal(ldSl[i].ToString()))
                        {
                            isConditionOk = true;
                        }
                        else
                        {
                            isConditionOk = false;
                            break;
                        }
                    }
                }
             
                if (isConditionOk)
                {
                    return r.is_condition;
                }
            }       
            // An empty string comes back when no rule in the list passes.
            return "";
        }

        public override List<PromoteResult> DistributeCxsl(string condition, PromoteRule rule,
            List<PromoteSps> promoteSps)
        {
            List<PromoteResult> results = new List<PromoteResult>();
            PromoteResult pre;
            List<string> conditionsType = new List<string>();
            List<string> conditionsSl = new List<string>();
            decimal count = rule.ii_count;
            decimal sl;
            // There is no guard for an empty condition: "" splits into one empty term and
            // Substring throws, so a matched condition must be passed.
            string[] array = condition.Split('+');
            foreach (string t in array)
            {
                conditionsType.Add(t.Substring(t.Length-1,1));
                conditionsSl.Add(t.Substring(0,t.Length-1));
            }

            List<decimal> ldSl = new List<decimal>();
            for (int i = 0; i <conditionsType.Count; i++)
            {
                // The target for each group is the term's quantity times ii_count; unlike the
                // single-quantity version, no sl_billxl limit applies.
                ldSl.Add(Convert.ToDecimal(conditionsSl[i])*count);
            }

            // Groups are served in the order their terms appear. Each one walks every line but
            // takes only the lines of its own group.
            for (int i = 0; i < ldSl.Count; i++)
            {
                foreach (var t in promoteSps)
                {
                    if (t.is_group == conditionsType[i])
                    {
                        if (t.id_sl - t.id_sl_cx == 0)
                        {
                            continue;
                        }

                        // Each line gives at most its unpromoted remainder. Once the target
                        // reaches 0, further lines of that group still yield a result with
                        // id_sl_cx 0.
                        if (ldSl[i] >= t.id_sl - t.id_sl_cx)
                        {
                            sl = t.id_sl - t.id_sl_cx;
                            ldSl[i] = ldSl[i] - sl;
                        }
                        else
                        {
                            sl = ldSl[i];
                            ldSl[i] = ldSl[i] - sl;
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
                            id_sl_largess= rule.id_sl_largess,
                            is_result = rule.is_result,
                        };

                        results.Add(pre);

                    }
                }
            }
            return results;
        }
    }
}

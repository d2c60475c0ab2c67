/*
 * Applies rules repeatedly while any still fits, then distributes each applied rule once with its
 * accumulated ii_count.
 */
using System.Collections.Generic;

namespace Promote
{
    public class StrategyMei:Strategy
    {
        public override List<PromoteResult> GetResult(Examine examine,Preferential preferential, PromoteTheme promote)
        {
            List<PromoteResult> results=new List<PromoteResult>();
            List<PromoteRule> rules=promote.in_rules;
            // rules is the same list as promote.in_rules, so the caller's rule order is reversed
            // in place.
            rules.Reverse();
            string condition = examine.MatchCondition(promote.in_rules);
            if (string.IsNullOrEmpty(condition))
            {
                condition = "";
            }
            while (!string.IsNullOrEmpty(condition))
            {
                foreach (var r in rules)
                {
                    if (r.is_condition == condition)
                    {
                        // Counts add to whatever ii_count already holds, and every rule sharing
                        // the matched condition is raised; the next match sees these counts.
                        // Example with ExamineSl: a total of 7 with rules 3 and 5 at 0. Rule 5
                        // matches first, then 2 remains and nothing fits.
                        r.ii_count += 1;
                    }
                }
                condition = examine.MatchCondition(rules);              
                if (string.IsNullOrEmpty(condition))
                {
                    condition = "";
                }                             
            }
            foreach (var r in rules)
            {
                if (r.ii_count != 0)
                {
                    var result = examine.DistributeCxsl(r.is_condition, r, promote.in_promote_sps);
                    foreach (var rs in result)
                    {
                        results.Add(rs);
                    }
                }
            }

            return results;
        }
    }
}

/*
 * Applies the best-fitting rule once: the matched condition selects the first rule with that
 * is_condition, and that rule's ii_count is set to 1 on the caller's object.
 */
using System.Collections.Generic;

namespace Promote
{
    public class StrategyMan : Strategy
    {

        public override List<PromoteResult> GetResult(Examine examine,Preferential preferential, PromoteTheme promote)
        {
            var ruleNew=new PromoteRule();
            string condition = examine.MatchCondition(promote.in_rules);
            foreach (var r in promote.in_rules)
            {
                if (r.is_condition == condition)
                {
                    r.ii_count = 1;
                    ruleNew = r;
                    break;
                }
            }
            // If no rule's is_condition equals the match, a fresh PromoteRule with ii_count 0 is
            // passed.
            return preferential.Distribute(examine, ruleNew, promote.in_promote_sps);
        }
    }
}

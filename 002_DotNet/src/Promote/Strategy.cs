using System.Collections.Generic;

namespace Promote
{
    /// <summary>
    /// 促销方式策略
    /// </summary>
    public abstract class Strategy
    {
        /// <summary>获取通过的结果集合</summary>
        /// <param name="promote">促销主表 every</param>
        /// <param name="examine">售卖审查方式</param>
        /// <param name="preferential">优惠规则</param>
        /// <returns></returns>
        public abstract List<PromoteResult> GetResult(Examine examine, Preferential preferential, PromoteTheme promote);
    }
}

using System.Collections.Generic;

namespace Promote
{
    /// <summary>
    /// 优惠方式
    /// </summary>
    public abstract  class Preferential
    {
        /// <summary>
        /// 设置优惠方式
        /// </summary>
        /// <param name="examine">审查方式</param>
        /// <param name="rule">商品符合促销条件类和赠品类</param>
        /// <param name="sps">商品类集合 引用</param>
        public abstract List<PromoteResult> Distribute(Examine examine, PromoteRule rule, List<PromoteSps> sps);

        /// <summary>商品类休</summary>
        /// <param name="promote">促销单主表 价格计算过</param>
        /// <param name="results">外层通过结果集合 对象被修改过</param>
        /// <param name="largesses">优惠信息</param>
        /// <returns>返回促销结果</returns>
        public abstract List<PromoteSps> GetPromoteResult(PromoteTheme promote, List<PromoteResult> results, IEnumerable<PromoteLargess> largesses);


    }
}

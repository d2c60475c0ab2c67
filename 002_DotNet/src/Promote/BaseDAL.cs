using System;
using System.Collections;
using System.Collections.Generic;
using Model;

namespace Promote {
    /// <summary>
    /// Data access for promotion rules. Every query takes its arguments from a Hashtable, and the
    /// type parameter T appears in no return type.
    /// </summary>
    public abstract class BaseDAL {

        /// <summary>
        /// 获取当前有效优惠主题
        /// </summary>
        /// <returns></returns>
        public abstract IList<Tb_Promote> GetPromoteTheme<T>(Hashtable ht);

        /// <summary>
        /// 获取优惠方案排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract IList<PromoteSort> GetPromoteSort<T>(Hashtable ht);

        /// <summary>
        /// 获取商品分类信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract IList<PromoteSpfl> GetSpfl<T>(Hashtable ht);

        /// <summary>
        /// 加载赠送商品(优惠商品)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract IList<Tb_Promote_Largess> GetLwsp<T>(Hashtable ht);

        /// <summary>
        /// 按组加载赠送商品
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract IList<LargessDetail> GetPromoteLargess<T>(Hashtable ht);

        /// <summary>
        /// 获取商品特价
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract IList<PromoteTj> GetPromoteTj<T>(Hashtable ht);

        /// <summary>
        /// 获取商品秒杀
        /// </summary>
        /// <returns></returns>
        public virtual IList<PromoteMs> GetPromoteMs<T>(Hashtable ht) {
            // A subclass that does not override this throws NotImplementedException. NewPosDAL
            // overrides none of GetPromoteMs, GetPromoteXl, AddPromoteXl or GetPromotePt.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 商品限销
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ht"></param>
        /// <returns></returns>
        public virtual IList<PromoteXl> GetPromoteXl<T>(Hashtable ht) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 调用写入限量使用SQL
        /// </summary>
        /// <param name="xls"></param>
        /// <returns></returns>
        public virtual int AddPromoteXl(List<PromoteXl> xls) {
            // This also throws unless a subclass overrides it, so a write of limited-quantity
            // usage fails on NewPosDAL.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取团购优惠方案
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public virtual IList<PromotePt> GetPromotePt(Hashtable ht) {
            throw new NotImplementedException();
        }
    }
}

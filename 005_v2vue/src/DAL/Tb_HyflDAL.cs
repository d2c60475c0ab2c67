/*
 * Reads Tb_Hyfl rows through QueryList with a filter object given by the caller. It returns either
 * the first match (null when none) or the full list.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 会员分类
    /// </summary>
    public class Tb_HyflDAL : BaseDAL<Tb_Hyfl>
    {
        public Tb_HyflDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取会员分类
        /// </summary>
        public Tb_Hyfl GetItem(object param)
        {
            return QueryList<Tb_Hyfl>(param).FirstOrDefault();
        }

        public List<Tb_Hyfl> GetList(object param)
        {
            return QueryList<Tb_Hyfl>(param).ToList();
        }
    }
}

/*
 * Lists tb_shopsp_teaseat rows with flag_delete = 0, ordered by sort_id. GetItem runs QueryList
 * typed as Tb_Shop with the filter object and returns the first result, or null.
 */
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Shopsp_TeaseatDAL : BaseDAL<Tb_Shopsp_Teaseat>
    {
        public Tb_Shopsp_TeaseatDAL(Model.Enums.FlagDbType type) : base(type) { }
        public List<Tb_Shopsp_Teaseat> GetList()
        {
            string strSql =
                $@"select * from tb_shopsp_teaseat where flag_delete=0  order by sort_id";
            return QueryList<Tb_Shopsp_Teaseat>(strSql).ToList();
        }
        public Tb_Shop GetItem(object param)
        {
            return QueryList<Tb_Shop>(param).FirstOrDefault();
        }
    }
}

/*
 * Passes promotion queries through to Tb_PromoteDAL; only Get adds context, limiting results to
 * the shop in BaseBLL.id_shop.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Tb_PromoteBLL : BaseBLL
    {
        readonly Tb_PromoteDAL DAL = new Tb_PromoteDAL(BaseBLL.dbType);

        public List<Tb_Promote> Get()
        {
            return DAL.Get(BaseBLL.id_shop);
        }

        public List<Tb_Promote_Query> Search()
        {
            return DAL.Search();
        }

        public int GetPromoteLargess(string id_bill, string id_sp)
        {
            return DAL.GetPromoteLargess(id_bill, id_sp);
        }      
    }
}

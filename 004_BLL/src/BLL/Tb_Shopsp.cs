/*
 * Forwards Tb_Hotshopsp operations to Tb_HotshopspDAL: delete by a string parameter, list as
 * Tb_Shopsp_Query rows, and insert a list, returning the DAL's integer result.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;
    using Utility;

    public class Tb_HotshopspBLL : BaseBLL
    {
        private readonly Tb_HotshopspDAL DAL = new Tb_HotshopspDAL(BaseBLL.dbType);

        public bool Delete(string param)
        {
            return this.DAL.DeleteHotShopsp(param);
        }

        public List<Tb_Shopsp_Query> GetList()
        {
            return this.DAL.GetList();
        }

        public int InsertHotShopsp(List<Tb_Hotshopsp> list)
        {
            return this.DAL.InsertHotShopsp(list);
        }
    }
}

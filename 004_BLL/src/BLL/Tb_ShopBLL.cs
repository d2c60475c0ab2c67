/*
 * Reads shop rows through Tb_ShopDAL: the full list, the current shop by the inherited id_shop, or
 * any shop by an explicit id.
 */
using System.Collections.Generic;

namespace BLL
{
    public class Tb_ShopBLL : BaseBLL
    {
        private readonly DAL.Tb_ShopDAL shopDAL = new DAL.Tb_ShopDAL(dbType);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Shop> GetList()
        {
            return shopDAL.GetList();
        }

        public Model.Tb_Shop GetItem()
        {
            return shopDAL.GetItem(new { id = id_shop });
        }

        public Model.Tb_Shop GetItem(string idShop)
        {
            return shopDAL.GetItem(new { id = idShop });
        }
    }
}

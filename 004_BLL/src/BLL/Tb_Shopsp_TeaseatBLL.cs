/*
 * Thin pass-through to Tb_Shopsp_TeaseatDAL. GetList returns its records, and GetItem fetches a
 * Tb_Shop by the current BaseBLL.id_shop.
 */
using DAL;
using System.Collections.Generic;

namespace BLL
{
  public class Tb_Shopsp_TeaseatBLL : BaseBLL
  {
    private readonly Tb_Shopsp_TeaseatDAL DAL = new Tb_Shopsp_TeaseatDAL(BaseBLL.dbType);

    public List<Model.Tb_Shopsp_Teaseat> GetList()
    {
      return this.DAL.GetList();
    }

    public Model.Tb_Shop GetItem()
    {
      return this.DAL.GetItem(new { id_shop = BaseBLL.id_shop });
    }
  }
}

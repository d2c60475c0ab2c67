/*
 * Returns the adverts to show at this shop: rows flagged visible and not deleted, narrowed in
 * memory to those whose id_shop is "0" or equals the current shop's id_shop.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;
    using System.Linq;

    public class Tb_AdvertBLL : BaseBLL
    {
        public List<Tb_Advert> GetList()
        {
            var param = new
            {
                flag_show = 1,
                flag_delete = 0
            };
            List<Tb_Advert> source = new Tb_AdvertDAL(BaseBLL.dbType).GetList(param).ToList<Tb_Advert>();
            return (from t in source
                where (t.id_shop == "0") || (t.id_shop == id_shop)
                select t).ToList<Tb_Advert>();
        }
    }
}

/*
 * Returns the lines of one bill from XCASSISTUPLOAD. It overwrites each line's id_shopsp with the
 * mc of the product whose id equals id_sp, read from the XCASSISTDOWNLOAD product table.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Model.Enums;

namespace BLL
{
    public class Td_Ls_Gd_2BLL : BaseBLL
    {
        public List<Td_Ls_Gd_2> GetList(string id_bill)
        {
            Td_Ls_Gd_2DAL DAL2 = new Td_Ls_Gd_2DAL(FlagDbType.XCASSISTUPLOAD);
            var param2 = new { id_bill };

            List<Td_Ls_Gd_2> td_Ls_Gd_2 = DAL2.GetList(param2).ToList();
            Tb_ShopspDAL shopspDAL = new Tb_ShopspDAL(FlagDbType.XCASSISTDOWNLOAD);
            foreach (var item in td_Ls_Gd_2)
            {
                // Lines whose id_sp and id_shopsp are both "0" get the fixed text 无码商品. Otherwise,
                // when no product matches, id_shopsp becomes null.
                if (item.id_sp == "0" && item.id_shopsp == "0")
                {
                    item.id_shopsp = "无码商品";
                }
                else
                {
                    var paramSp = new { id = item.id_sp };
                    item.id_shopsp = shopspDAL.GetList(paramSp).ToList().FirstOrDefault()?.mc;
                }
            }

            return td_Ls_Gd_2;
        }

    }
}

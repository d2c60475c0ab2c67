/*
 * Builds the meal-set view for one product. The DAL returns one row per group and product pair;
 * the rows are grouped by their group columns, and each group becomes a MealGroupInfoVM that holds
 * its rows as MealProductInfoVM entries.
 */
using DAL.Tb;
using Model;
using Model.ViewModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BLL
{
    public class Tb_Sp_Tc_GroupBLL : BaseBLL
    {
        private Tb_Sp_Tc_GroupDAL DAL = new Tb_Sp_Tc_GroupDAL(dbType);

        public List<MealGroupInfoVM> GetList(string sp_id)
        {
            // The key holds all eight group fields, so two rows with the same group_id but a
            // different sort_id become two separate groups; sort_id is not copied to the view
            // model, and each row's sl becomes default_sl.
            return DAL.GetListSpId(sp_id)
                .GroupBy(p => new
                {
                    group_id = p.group_id,
                    group_id_sp = p.group_id_sp,
                    group_mc = p.group_mc,
                    select_1 = p.select_1,
                    select_2 = p.select_2,
                    sort_id = p.sort_id,
                    flag_choose_xt = p.flag_choose_xt,
                    flag_type = p.flag_type,
                })
                .Select(g => new MealGroupInfoVM
                {
                    id = g.Key.group_id,
                    id_sp = g.Key.group_id_sp,
                    mc = g.Key.group_mc,
                    select_1 = g.Key.select_1,
                    select_2 = g.Key.select_2,
                    flag_choose_xt = g.Key.flag_choose_xt,
                    flag_type = g.Key.flag_type,
                    products = g.Select(s => new MealProductInfoVM
                    {
                        mc = s.productName,
                        id = s.product_id,
                        id_sp = s.product_id_sp,
                        gg = s.product_gg,
                        sort_id = s.product_sort_id,
                        id_xtsp = s.id_xtsp,
                        flag_must = s.flag_must,
                        flag_gq=s.flag_gq,
                        default_sl=s.sl
                    }).ToList()
                }).ToList();
        }


    }
}

/*
 * Lists active dining areas ordered by sort_id, with a synthetic entry (id "0", name 全部, sort_id
 * 0) inserted at index 0, so the list is never empty and that entry always comes first.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections.Generic;
    using System.Linq;

    public class Tb_DinnerareaBLL : BaseBLL
    {
        private Tb_DinnerareaDAL DAL = new Tb_DinnerareaDAL(BaseBLL.dbType);

        public List<Tb_Dinnerarea> GetList()
        {
            var param = new { flag_delete = 0, flag_stop = 0 };
            List<Tb_Dinnerarea> list = this.DAL.GetList(param).OrderBy<Tb_Dinnerarea, int>(t => t.sort_id).ToList<Tb_Dinnerarea>();
            list.Insert(0, new Tb_Dinnerarea { 
                id = "0",
                mc = "全部",
                sort_id = 0
            });
            return list;
        }
    }
}

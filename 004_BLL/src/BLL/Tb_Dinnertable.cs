/*
 * Wraps Tb_DinnertableDAL for dining-table queries: paging, single lookups, the active list, and
 * used-table and detail queries that pass straight through.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class Tb_DinnertableBLL : BaseBLL
    {
        private Tb_DinnertableDAL DAL = new Tb_DinnertableDAL(BaseBLL.dbType);

        public PageNavigate<Tb_Dinnertable_Query> GetPage(PageParameters pcp, Hashtable ht = null)
        {
            PageNavigate<Tb_Dinnertable_Query> local = new PageNavigate<Tb_Dinnertable_Query> {
                Success = true
            };
            // Only Data and PageCount are copied from the DAL page, and Success is set true
            // regardless of what the page holds.
            PageData<Tb_Dinnertable_Query> page = this.DAL.GetPage(pcp, ht);
            local.Data = page.Data;
            local.PageCount = page.PageCount;
            return local;
        }

        public Tb_Dinnertable GetItem(object param)
        {
            return this.DAL.GetItem(param);
        }

        public List<Tb_Dinnertable> GetList()
        {
            var param = new { flag_delete = 0, flag_stop = 0 };
            // Stopped and deleted tables are excluded, and the rest are ordered by sort_id before
            // the synthetic entry is put at index 0.
            List<Tb_Dinnertable> list = this.DAL.GetAll(param).OrderBy<Tb_Dinnertable, int>(t => t.sort_id).ToList<Tb_Dinnertable>();
            // Unlike the area list, this leading entry sets no id, so its id keeps the model's
            // default.
            list.Insert(0, new Tb_Dinnertable { 
                mc = "全部",
                sort_id = 0
            });
            return list;
        }

        public List<Tb_Dinnertable_Query> GetUsedList()
        {
            return this.DAL.GetUsedList();
        }

        public Tb_Dinnertable_Query GetTableDetail(string id)
        {
            return this.DAL.GetTableDetail(id);
        }

        public List<Tb_Dinnertable_Query> GetTableDetailIsMain(string id)
        {
            return this.DAL.GetTableDetailIsMain(id);
        }
    }
}

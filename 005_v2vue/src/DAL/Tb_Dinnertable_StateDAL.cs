/*
 * Reads and writes tb_dinnertable_state rows, and lists every active table with its state, filling
 * defaults where a table has no state row.
 */
using System.Linq;
using Model;
using Model.Enums;
using System.Collections.Generic;

namespace DAL
{
    public class Tb_Dinnertable_StateDAL : BaseDAL<Tb_Dinnertable_State>
    {
        public Tb_Dinnertable_StateDAL(FlagDbType type)
            : base(type)
        {
        }

        /// <summary>
        /// 获取所有实体
        /// </summary>
        public List<Tb_Dinnertable_State> GetList(object param = null)
        {
            // Starts from tb_dinnertable, so a table without a state row still appears, with
            // flag_state 1, flag_delete 0 and a null b.id.
            string sql = "select b.id, ifnull(b.flag_state,1) flag_state,a.mc,ifnull(b.flag_delete,0) flag_delete,dinnertable,id_bill from tb_dinnertable a left join tb_dinnertable_state b on a.id=b.dinnertable WHERE a.flag_delete=0 and a.flag_stop=0";
            return QueryList(sql, param).ToList();
        }

        /// <summary>
        /// 获取Count
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns></returns>
        public int GetCount(object param)
        {
            // Counts state rows, with param forwarded as the condition object.
            return Count(param);
        }

        public long GetNlast(object param = null)
        {
            string sql = "select max(nlast) from tb_dinnertable_state";
            long successlast = 0;
             // max(nlast) is null on an empty table; string.Concat turns that into "", TryParse
             // fails, and 0 is returned.
             long.TryParse(string.Concat(ExecuteScalar(sql)),out successlast);
            return successlast;
        }

        public bool Update(Model.Tb_Dinnertable_State model)
        {
            return UpdatePart(model);
        }

        public Tb_Dinnertable_State GetItem(object param)
        {
            return QueryList<Tb_Dinnertable_State>(param).FirstOrDefault();
        }


        public int Add(Tb_Dinnertable_State model)
        {
           return Insert(model);
        }

    }
}

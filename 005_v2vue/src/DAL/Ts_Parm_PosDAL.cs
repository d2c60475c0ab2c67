/*
 * Inserts ts_parm_pos rows, reads them all back, and reports the largest nlast value in the table.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;
namespace DAL
{
    public class Ts_Parm_PosDAL : BaseDAL<Ts_Parm_Pos>
    {
        public Ts_Parm_PosDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public int Add(Ts_Parm_Pos model)
        {
            return base.Insert<Ts_Parm_Pos>(model);
        }

        public List<Ts_Parm_Pos> Get()
        {
            string sql = string.Format("select * from Ts_Parm_Pos");
            return base.QueryList<Ts_Parm_Pos>(sql).ToList();
        }

        /// <summary>
        /// 获取nlast值
        /// </summary>
        /// <returns></returns>
        public long GetNlast(object param = null)
        {
            string sql = @"select max(nlast) from Ts_Parm_Pos";
            long val;
            // The scalar is turned into text and parsed. A NULL max from an empty table, or any
            // non-integer value, leaves val at 0. The param argument is not used in the query.
            long.TryParse(base.ExecuteScalar(sql) + "", out val);
            return val;
        }
    }

}

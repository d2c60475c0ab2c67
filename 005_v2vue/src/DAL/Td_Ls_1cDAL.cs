/*
 * Data access for the td_ls_1c table. It reads the newest rq value, lists and counts rows through
 * BaseDAL, and purges every row dated on or before a cutoff. The purge also removes the matching
 * td_ls_2c and td_ls_skc rows, which point back to the bill through id_bill.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_1cDAL : BaseDAL<Td_Ls_1c>
    {
        public Td_Ls_1cDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public object GetMaxDate()
        {
            string sql = "select rq from td_ls_1c order by rq desc limit 1";
            return base.ExecuteScalar(sql);
        }

        public void DeleteHistory(string datetime)
        {
            this.ExecTransaction((conn, tran) =>
            {
                // Empty td_id_tmp first so that ids left over from an earlier run are not purged
                // as well.
                conn.Execute("delete from td_id_tmp", null, tran);

                string sql = "insert into td_id_tmp (id) select id from td_ls_1c where rq <= @datetime";
                conn.Execute(sql, new { datetime }, tran);

                sql = "delete from td_ls_1c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_1c.id)";
                conn.Execute(sql, null, tran);

                sql = "delete from td_ls_2c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_2c.id_bill)";
                conn.Execute(sql, null, tran);

                sql = "delete from td_ls_skc where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_skc.id_bill)";
                conn.Execute(sql, null, tran);

                conn.Execute("delete from td_id_tmp", null, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
        }

        public List<Td_Ls_1c> GetList(object param)
        {
            return base.QueryList<Td_Ls_1c>(param).ToList();
        }

        public int GetCount(object param)
        {
            return base.Count(param);
        }
    }
}

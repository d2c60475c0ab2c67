/*
 * Maintains ts_langpack rows. Add replaces any row with the same id, and there are partial
 * updates, deletes, single and full reads, and a lookup of the highest nlast value.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_LangpackDAL : BaseDAL<Ts_Langpack>
    {
        public Ts_LangpackDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }


        public int Add(Ts_Langpack model)
        {
            int res = 0;
            // Deleting by id before inserting on the same tran lets Add overwrite an existing
            // entry instead of duplicating it. res is the return value of conn.Insert.
            this.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from ts_langpack where id =@id";
                conn.Execute(sql, new { id = model.id }, tran);

                res = conn.Insert(model, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;

        }


        public bool Update(Ts_Langpack model)
        {
            return base.UpdatePart(model);
        }

        public bool delete(Ts_Langpack model)
        {
            return base.Delete(model);
        }

        public Ts_Langpack Get(object parm)
        {
            string sql = "select * from ts_langpack ";
            return QueryModel(sql, parm);
        }

        public List<Ts_Langpack> GetList()
        {
            string sql = "select * from ts_langpack ";
            return base.QueryList<Ts_Langpack>(sql).ToList();
        }

        public long GetMaxNlast()
        {
            string sql = "select max(nlast) from ts_langpack";
            long val;
            // The scalar is turned into text and parsed. A NULL max from an empty table, or any
            // non-integer value, leaves val at 0; a max of 42 returns 42.
            long.TryParse(base.ExecuteScalar(sql) + "", out val);
            return val;
        }
    }
}

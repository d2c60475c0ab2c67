/*
 * Stores ts_key rows by replacing any existing row with the same id, and reads back the whole
 * table.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_KeyDAL : BaseDAL<Ts_Key>
    {
        public Ts_KeyDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public int Save(Ts_Key model)
        {
            int res = 0;
            // Deleting and then inserting on one tran acts as an upsert keyed on model.id. res is
            // whatever conn.Insert returns.
            this.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from ts_key where id =@id";
                conn.Execute(sql, new { id = model.id }, tran);

                res = conn.Insert(model, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }

        public List<Ts_Key> Get()
        {
            string sql = string.Format("select * from ts_key");
            return base.QueryList<Ts_Key>(sql).ToList();
        }
    }
}

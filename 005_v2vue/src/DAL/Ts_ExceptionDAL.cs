/*
 * Adds, lists and deletes ts_exception rows. Deletion works by bill id, so every exception row of
 * one bill goes at once.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_ExceptionDAL : BaseDAL<Ts_Exception>
    {
        public Ts_ExceptionDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public int Add(Ts_Exception model)
        {
            return base.Insert<Ts_Exception>(model);
        }

        public List<Ts_Exception> Get()
        {
            return base.QueryList<Ts_Exception>().ToList();
        }

        //删除异常行为
        public bool Delete(string id_bill)
        {
            string sql = @"delete from ts_exception where id_bill=@id_bill";
            bool res = false;
            // The statement runs on the tran from ExecTransaction. res becomes true only when at
            // least one row had this id_bill; an id with no rows gives false.
            this.ExecTransaction((conn, tran) =>
            {
                res = conn.Execute(sql, new { id_bill }, tran) > 0;
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }
    }
}

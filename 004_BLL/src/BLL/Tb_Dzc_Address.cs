/*
 * Maintains Tb_Dzc_Address rows by id. Add deletes any row sharing an id with an incoming item and
 * then batch-inserts the list, so a re-sent item replaces its earlier row. Delete runs the same
 * deletes without inserting, and Get returns what the DAL reads. Each write runs inside one
 * transaction.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Tb_Dzc_AddressBLL : BaseBLL
    {
        private Tb_Dzc_AddressDAL DAL = new Tb_Dzc_AddressDAL(BaseBLL.dbType);

        public BaseResult Add(List<Tb_Dzc_Address> list)
        {
            return base.Transaction(delegate (IDbConnection conn, IDbTransaction tran) {
                BaseResult result = new BaseResult {
                    Success = true
                };
                string sql = string.Empty;
                foreach (Tb_Dzc_Address address in list)
                {
                    // One delete per item is appended to a single semicolon-separated script that
                    // runs in one call; quotes in id are doubled.
                    sql = sql + "delete from tb_dzc_address where id='" + address.id?.Replace("'", "''") + "';";
                }
                conn.Execute(sql, tran, null);
                // The insert runs 500 rows per batch, after the deletes and inside the same
                // transaction.
                conn.BatchInsert<Tb_Dzc_Address>(list, 500, tran, null);
                return result;
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
        }

        public BaseResult Delete(List<Tb_Dzc_Address> list)
        {
            return base.Transaction(delegate (IDbConnection conn, IDbTransaction tran) {
                BaseResult result = new BaseResult {
                    Success = true
                };
                string sql = string.Empty;
                foreach (Tb_Dzc_Address address in list)
                {
                    // The same delete script as in Add, run without any insert afterwards.
                    sql = sql + "delete from tb_dzc_address where id='" + address.id?.Replace("'", "''") + "';";
                }
                conn.Execute(sql, tran, null);
                return result;
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
        }

        public List<Tb_Dzc_Address> Get()
        {
            return this.DAL.Get();
        }
    }
}

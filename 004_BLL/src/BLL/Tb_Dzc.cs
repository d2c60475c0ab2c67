/*
 * Reads Tb_Dzc rows and replaces every row of one zh group in a single transaction.
 */
namespace BLL
{
    using DAL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Tb_DzcBLL : BaseBLL
    {
        private Tb_DzcDAL DAL = new Tb_DzcDAL(BaseBLL.dbType);

        public List<Tb_Dzc> Get(object param = null)
        {
            return this.DAL.Get(param);
        }

        public BaseResult Save(List<Tb_Dzc> list, string zh)
        {
            return base.Transaction(delegate (IDbConnection conn, IDbTransaction tran) {
                BaseResult result = new BaseResult {
                    Success = true
                };
                // All rows for zh are deleted before the new list is inserted in batches of 500,
                // so the stored group ends up matching list; quotes in zh are doubled for the
                // literal.
                conn.Execute("delete from tb_dzc where zh='" + zh?.Replace("'", "''") + "'", tran, null);
                conn.BatchInsert<Tb_Dzc>(list, 500, tran, null);
                return result;
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
        }
    }
}

/*
 * Reads ts_Lszd rows by id or all at once, and saves a row by replacing any existing row that has
 * the same id.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Ts_LszdDAL : BaseDAL<Ts_Lszd>
    {
        public Ts_LszdDAL(Model.Enums.FlagDbType type)
            : base(type, null, 300)
        {

        }

        public Ts_Lszd Get(string id)
        {
            string sql = "select * from ts_Lszd where id=@id";
            // Returns what QueryModel yields for the id, which is a single model rather than a
            // list.
            return base.QueryModel(sql, new { id });
        }

        /// <summary>
        /// 获取支付列表
        /// </summary>
        /// <returns></returns>
        public List<Ts_Lszd> GetList()
        {
            string sql = "select * from ts_Lszd ";
            return base.QueryList<Ts_Lszd>(sql).ToList();
        }

        //添加流水账单
        public int Add(Ts_Lszd model)
        {
            int res = 0;
            // Delete then insert on one tran, so Add overwrites a row with the same id instead of
            // adding a second one. res is what conn.Insert returns.
            this.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from Ts_Lszd where id =@id";
                conn.Execute(sql, new { id = model.id }, tran);

                res = conn.Insert(model, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
            return res;
        }
    }
}

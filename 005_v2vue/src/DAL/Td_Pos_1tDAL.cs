/*
 * Reads and writes Td_Pos_1t headers with their td_pos_2t lines, and purges old bills. The purge
 * stages ids in td_id_tmp, skipping bills that have a ts_exception row. It then deletes the
 * headers, td_pos_2t lines and td_pos_sk rows with those ids, all on one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Dapper;
namespace DAL
{
    public class Td_Pos_1tDAL : BaseDAL<Td_Pos_1t>
    {
        public Td_Pos_1tDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 获取最大的营业日期
        /// </summary>
        public object GetMaxDate()
        {
            // Sorting rq descending with limit 1 returns the latest rq value as a raw object.
            string sql = @"select rq from Td_Pos_1t order by rq desc limit 1";
            return ExecuteScalar(sql);
        }

        /// <summary>
        /// 删除历史整单
        /// </summary>
        /// <param name="datetime">日期</param>
        public void DeleteHistory(string datetime)
        {
            datetime = datetime?.Replace("'", "''");
            ExecTransaction((conn, tran) =>
            {
                // Clearing td_id_tmp first keeps leftover ids out of this purge, and it is cleared
                // again at the end. The ids must be staged before the header delete, because the
                // line and td_pos_sk deletes find their rows through td_id_tmp, not through
                // Td_Pos_1t.
                conn.Execute("delete from td_id_tmp", null, tran);
                // rq <= is compared against the quoted argument, so bills whose rq equals the
                // argument are purged too.
                conn.Execute($"insert into td_id_tmp (id) select id from Td_Pos_1t where rq <= '{datetime}' and not exists(select * from ts_exception where ts_exception.id_bill=Td_Pos_1t.id)", null, tran);
                conn.Execute($"delete from Td_Pos_1t where exists(select 1 from td_id_tmp where td_id_tmp.id=Td_Pos_1t.id)", null, tran);

                conn.Execute($"delete from td_pos_2t where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_2t.id_bill)", null, tran);

                conn.Execute($"delete from td_pos_sk where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_sk.id_bill)", null, tran);

                conn.Execute($"delete from td_id_tmp", null, tran);
            });
        }

        public Td_Pos_1t GetItem(object param)
        {
            return QueryList<Td_Pos_1t>(param).FirstOrDefault();
        }
        public int Add(Td_Pos_1t model)
        {
            return Insert(model);
        }

        public bool Update(Td_Pos_1t model)
        {
            return UpdatePart(model);
        }
        public bool DeleteBill(string id_bill)
        {
            id_bill = id_bill?.Replace("'", "''");
            ExecTransaction((conn, tran) =>
            {
                // The header and its lines are removed on the same transaction. true is returned
                // without checking how many rows changed.
                conn.Execute($"delete from Td_Pos_1t where id='{id_bill}'", transaction: tran);
                conn.Execute($"delete from td_pos_2t where id_bill='{id_bill}'", transaction: tran);
            });
            return true;
        }
        public bool UpdateBill(string id_bill, int nlast)
        {
            id_bill = id_bill?.Replace("'", "''");
            ExecTransaction((conn, tran) =>
            {
                // nlast is written as a quoted literal, and true is returned whatever the update
                // affected.
                conn.Execute($"Update Td_Pos_1t set nlast ='{nlast}' where id='{id_bill}'", transaction: tran);
            });
            return true;
        }
        public List<Td_Pos_1t> GetList()
        {
            return QueryList<Td_Pos_1t>().ToList();
        }
    }
}

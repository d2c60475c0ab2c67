/*
 * Manages POS bill headers in td_pos_1 together with their td_pos_2 lines and td_pos_sk payments.
 * Bills can be added, partly updated, deleted by id or purged by date. Both the purge and the
 * exception query consult ts_exception, so a bill that has any exception row survives the purge.
 * Unsolved type-0 exceptions keep a bill in GetExceptionPos until updatets_exception_type marks
 * them solved.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Pos_1DAL : BaseDAL<Td_Pos_1>
    {
        public Td_Pos_1DAL(Model.Enums.FlagDbType type) : base(type, null, 300)
        {

        }

        public object GetMaxDate()
        {
            string sql = "select rq from td_pos_1 order by rq desc limit 1";
            return base.ExecuteScalar(sql);
        }

        /// <summary>
        /// Uses the same staging pattern as the td_ls_1c purge. Ids are gathered into td_id_tmp
        /// before the td_pos_1 rows go, so td_pos_2 and td_pos_sk can still be matched by id_bill
        /// afterwards.
        /// </summary>
        public void DeleteHistory(string datetime)
        {
            this.ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from td_id_tmp", null, tran);

                // Any ts_exception row for the bill, solved or not and of any flag_type, keeps
                // that bill out of the purge.
                string sql = "insert into td_id_tmp (id) select id from td_pos_1 where rq <= @datetime and not exists(select * from ts_exception where ts_exception.id_bill=td_pos_1.id)";
                conn.Execute(sql, new { datetime }, tran);

                sql = "delete from td_pos_1 where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_1.id)";
                conn.Execute(sql, null, tran);

                sql = "delete from td_pos_2 where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_2.id_bill)";
                conn.Execute(sql, null, tran);

                sql = "delete from td_pos_sk where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_sk.id_bill)";
                conn.Execute(sql, null, tran);

                conn.Execute("delete from td_id_tmp", null, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
        }

        public Td_Pos_1 GetItem(object param)
        {
            return base.QueryList<Td_Pos_1>(param).FirstOrDefault();
        }

        //添加
        public int Add(Td_Pos_1 model)
        {
            return base.Insert<Td_Pos_1>(model);
        }

        //修改
        public bool Update(Td_Pos_1 model)
        {
            return base.UpdatePart(model);
        }

        //删除
        public bool DeleteBill(string id_bill)
        {
            // Removes the header row and its td_pos_2 lines on one tran. The method returns true
            // once ExecTransaction returns.
            this.ExecTransaction((conn, tran) =>
            {
                string sql = "delete from td_pos_1 where id=@id_bill";
                conn.Execute(sql, new { id_bill }, tran);

                sql = "delete from td_pos_2 where id_bill=@id_bill";
                conn.Execute(sql, new { id_bill }, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
            return true;
        }
        /// <summary>
        /// 获取所有异常行为POS主单
        /// </summary>
        /// <returns></returns>
        public List<Td_Pos_1> GetExceptionPos()
        {
            // Drops type-0 ts_exception rows whose bill is no longer in td_pos_1, so the query
            // below only sees live bills.
            this.ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from ts_exception where id_bill not in (select id from td_pos_1) and flag_type=0", tran);
            }, System.Data.IsolationLevel.ReadCommitted);

            // Keeps bills that have an unsolved (flag_solved=0) type-0 exception and whose id has
            // not yet appeared in td_ls_1 or td_ls_1c.
            string sql = @"select * from td_pos_1 where id in (select id_bill from ts_exception where flag_solved=0 and flag_type=0)and id not in (select id from  td_ls_1) and id not in (select id from  td_ls_1c)";
            return base.QueryList<Td_Pos_1>(sql).ToList();
        }
        public void updatets_exception_type(string id)
        {
            // Matches either id_bill or the exception row's own id, so the caller may pass a bill
            // id or an exception id. Every matching row gets flag_solved '1'.
            string sql = "update ts_exception set flag_solved ='1' where id_bill =@id or id =@id";
            base.QueryList<Td_Pos_1>(sql, new { id }).ToList();

        }

    }
}

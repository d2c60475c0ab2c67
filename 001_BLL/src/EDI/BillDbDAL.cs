/*
 * Reads and moves retail bill data in the local SQLite bill database. The data is header rows
 * (td_ls_1), line rows (td_ls_2) and payment rows (td_ls_sk), and each has a _tmp staging copy and
 * a c-suffixed archive copy. An upload run calls DeleteDataTmp, then AddLs1Tmp, then AddSkTmp and
 * AddLs2Tmp, because the last two select only rows whose id_bill is in td_ls_1_tmp. The total
 * queries then check the staged data. After a successful send, DeleteAddTmpTable copies staging
 * into the archives, and only then do the three ...ExistsTmp deletes strip archived rows from the
 * live tables. The date-range readers serve resends and member notifications, filtering on the
 * header's rq column.
 */
using System.Data.SQLite;
using log4net;
using System.Data;
using Utility;
using System;
using System.Linq;

namespace EDI
{
    public  class BillDbDAL
    {
        /// <summary>
        /// Every method goes through this one helper, opened on Data\yposbill.db under the
        /// application base directory, so all queries share that file.
        /// </summary>
        private SQLiteHelper helper = new SQLiteHelper(AppDomain.CurrentDomain.BaseDirectory + @"Data\yposbill.db");
        private static ILog Log = LogManager.GetLogger("EDILOG");

        /// <summary>
        /// 获取两个时间点之间的收款c表数据
        /// </summary>
        /// <param name="rq_b"></param>
        /// <param name="rq_e"></param>
        /// <returns></returns>
        public DataTable GetSkcTable(string rq_b, string rq_e)
        {
            // Payment rows are filtered by their bill header's rq. The WHERE equality drops rows
            // with no matching header, so the left join acts as an inner join. Both bounds are
            // inclusive and rq is compared as text, so bounds must use the same sortable format as
            // the stored values, such as the yyyy-MM-dd HH:mm:ss strings the callers build.
            string sql = @"
                    select td_ls_skc.* 
                    from td_ls_skc 
                    left join td_ls_1c 
                    on td_ls_1c.id = td_ls_skc.id_bill 
                    where td_ls_skc.id_bill=td_ls_1c.id 
                    and td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            // Null bounds are bound as empty strings, not as SQL NULL.
            return helper.ExecuteDataTable(sql,
                new SQLiteParameter("@rq_b", rq_b ?? string.Empty),
                new SQLiteParameter("@rq_e", rq_e ?? string.Empty));
        }
        /// <summary>
        /// 获取两个时间点之间的td_ls_1c的数据
        /// </summary>
        /// <param name="rq_b"></param>
        /// <param name="rq_e"></param>
        /// <returns></returns>
        public DataTable GetLs1Table(string rq_b, string rq_e)
        {
            // Uses the same inclusive text comparison on rq as GetSkcTable, applied to the
            // archived headers themselves.
            string sql = @"
                    select * from td_ls_1c 
                    where td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            return helper.ExecuteDataTable(sql,
                new SQLiteParameter("@rq_b", rq_b ?? string.Empty),
                new SQLiteParameter("@rq_e", rq_e ?? string.Empty));
        }

        /// <summary>
        /// 获取两个时间点之间的td_ls_2c的数据
        /// </summary>
        /// <param name="rq_b"></param>
        /// <param name="rq_e"></param>
        /// <returns></returns>
        public DataTable GetLs2Table(string rq_b, string rq_e)
        {
            // Line rows are tied to their header the same way payments are in GetSkcTable.
            string sql = @"
                    select td_ls_2c.* 
                    from td_ls_2c left join td_ls_1c 
                    on td_ls_1c.id = td_ls_2c.id_bill 
                    where td_ls_2c.id_bill=td_ls_1c.id 
                    and td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            return helper.ExecuteDataTable(sql,
                new SQLiteParameter("@rq_b", rq_b ?? string.Empty),
                new SQLiteParameter("@rq_e", rq_e ?? string.Empty));
        }

        /// <summary>
        /// 根据小票ID 获取收款
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public DataTable GetVTdLsSk(string id_bill)
        {
            // Totals je per id_pay separately in the live and archived payment tables. UNION ALL
            // keeps both results, so a payment type present in both tables yields two rows. SQLite
            // ignores the length in varchar(10), so the sum simply becomes text. flag_type is an
            // empty placeholder that WxTemplateSendBLL fills per id_pay.
            string sql = @"SELECT  CAST(SUM(ifnull(a.je,0))as varchar(10)) je_czk,'' flag_type,a.id_pay id_pay
                            FROM td_ls_sk a
                            WHERE a.id_bill = @id_bill GROUP BY a.id_pay
                            UNION ALL
                            SELECT  CAST(SUM(ifnull(a.je,0))as varchar(10)) je_czk,'' flag_type,a.id_pay id_pay
                            FROM td_ls_skc a
                            WHERE a.id_bill = @id_bill GROUP BY a.id_pay";
            return helper.ExecuteDataTable(sql, new SQLiteParameter("@id_bill", id_bill ?? string.Empty));
        }

        /// <summary>
        /// 插入微信消息表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int AddSendWxMessage(string id)
        {
            // The VALUES list gives one value, so the insert relies on td_sendwxmessage having
            // exactly one column. GetHyXf treats any id stored here as already notified.
            string sqlInsert = "insert into td_sendwxmessage values(@id)";
            return helper.ExecuteNonQuery(sqlInsert, new SQLiteParameter("@id", id ?? string.Empty));
        }

        /// <summary>
        /// 查询时间段内尚未发送微信通知的会员消费单据
        /// </summary>
        /// <param name="rq_b"></param>
        /// <param name="rq_e"></param>
        /// <returns></returns>
        public DataTable GetHyXf(string rq_b, string rq_e)
        {
            // Merges live and archived headers with UNION, which also drops identical duplicate
            // rows. It then keeps those whose rq falls in the inclusive range and whose id is not
            // yet in td_sendwxmessage. The name column is an empty placeholder for the caller to
            // fill.
            string sql = "select a.id, a.id_hy id_hy, a.je_ys, a.jf_yd_mxtotal,'' name from (select * from td_ls_1 union select * from td_ls_1c) a where "
           + " a.rq  >= @rq_b and a.rq <= @rq_e and not exists (select 1 from td_sendwxmessage b where a.id = b.id)";
            return helper.ExecuteDataTable(sql,
                new SQLiteParameter("@rq_b", rq_b ?? string.Empty),
                new SQLiteParameter("@rq_e", rq_e ?? string.Empty));
        }

        /// <summary>
        /// 查询需要上传的单据个数
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public int GetLs1Count(string datetime)
        {   
            // Counts live headers at or before the cutoff, the same filter AddLs1Tmp uses to stage
            // them. Only the SQL text, not the parameter value, is logged.
            string sqlCount = "select count(1) from td_ls_1 where rq <= @datetime";
            Log.Debug("     " + sqlCount);
            return Convert.ToInt32(helper.ExecuteScalar(sqlCount, new SQLiteParameter("@datetime", datetime ?? string.Empty)));
        }


        /// <summary>
        /// 删除临时数据
        /// </summary>
        /// <returns></returns>
        public int DeleteDataTmp()
        {
            // Clears all three staging tables in one batch, payments first and headers last.
            string sql = "delete from td_ls_sk_tmp;delete from td_ls_2_tmp;delete from td_ls_1_tmp;";
            Log.Debug(string.Format("     清空临时表数据 {0}",sql));
            return helper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 往临时表插入需要上传的小票头数据
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public int AddLs1Tmp(string datetime)
        {
            // SELECT * copies whole rows, so td_ls_1_tmp must have the same columns in the same
            // order as td_ls_1. The result is the number of headers staged, which SendBLL requires
            // to be positive.
            string sqlOne = @" insert into td_ls_1_tmp select * from td_ls_1 where td_ls_1.rq <= @datetime;";
            Log.Debug(string.Format("     插入数据到临时表 {0}",sqlOne));
            return helper.ExecuteNonQuery(sqlOne, new SQLiteParameter("@datetime", datetime ?? string.Empty));            
        }

        /// <summary>
        /// 往临时表插入需要上传的收款数据
        /// </summary>
        /// <returns></returns>
        public int AddSkTmp()
        {
            // Stages only payments whose id_bill matches a staged header, so AddLs1Tmp must run
            // first. With an empty td_ls_1_tmp nothing is inserted.
            string sqlOne = @"insert into td_ls_sk_tmp select td_ls_sk.* from td_ls_sk,td_ls_1_tmp where td_ls_sk.id_bill=td_ls_1_tmp.id;";
            Log.Debug(string.Format("     插入数据到临时表 {0}", sqlOne));
            return helper.ExecuteNonQuery(sqlOne); 
        }
        
        /// <summary>
        /// 往临时表插入需要上传的小票体数据
        /// </summary>
        /// <returns></returns>
        public int AddLs2Tmp()
        {
            // Follows the same pattern as AddSkTmp for bill lines, and likewise depends on
            // td_ls_1_tmp being filled.
            string sqlOne = @"insert into td_ls_2_tmp select td_ls_2.* from td_ls_2,td_ls_1_tmp where td_ls_2.id_bill=td_ls_1_tmp.id;";
            Log.Debug(string.Format("     插入数据到临时表 {0}", sqlOne));
            return helper.ExecuteNonQuery(sqlOne);
        }

         /// <summary>
         /// 获取临时表单头总金额和应收金额
         /// </summary>
         /// <returns></returns>
        public DataTable GetLs1TmpTotal()
        {
            // Returns one row. Column 0 is the staged goods total, which SendBLL compares with the
            // line total; column 1 is the amount due, which it compares with the payment total.
            // SUM over no rows gives NULL.
            string sql=
                @"select sum(je_mxtotal), sum(je_ys) from td_ls_1_tmp;";
            return  helper.ExecuteDataTable(sql); 
        }

        /// <summary>
        /// 获取临时表单体总金额
        /// </summary>
        /// <returns></returns>
        public DataTable GetLs2TmpTotal()
        {
            string sql = "select sum(je) from td_ls_2_tmp;";
            return  helper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取临时表收款的总金额
        /// </summary>
        /// <returns></returns>
        public DataTable GetSkTmpTotal()
        {
            string sql = "select sum(je) from td_ls_sk_tmp;";
            return helper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 获取临时表的数据
        /// </summary>
        /// <param name="table_name"></param>
        /// <returns></returns>
        public DataTable GetTmpDataTable(string table_name)
        {
            // Appends _tmp to the given name and wraps it in double quotes, doubling any embedded
            // quote so the text stays one identifier. For example, td_ls_2 becomes select * from
            // "td_ls_2_tmp".
            string sql = string.Format("select * from \"{0}_tmp\"", (table_name ?? string.Empty).Replace("\"", "\"\""));
            return helper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 由临时表移动到C表
        /// </summary>
        /// <returns></returns>
        public int DeleteAddTmpTable()
        {
            // Each archive table first loses the rows whose id is being staged, then receives the
            // staged rows. A bill sent again therefore replaces its archived copy instead of
            // duplicating it.
            string sqlDeleteSkC = "delete from td_ls_skc where exists(select * from td_ls_sk_tmp where td_ls_sk_tmp.id=td_ls_skc.id);";
            string sqlAddSkC = "insert into td_ls_skc select * from td_ls_sk_tmp;";
            string sqlDeleteLs2C = "delete from td_ls_2c where exists(select * from td_ls_2_tmp  where  td_ls_2_tmp.id=td_ls_2c.id);";
            string sqlAddLs2C = "insert into td_ls_2c select * from  td_ls_2_tmp;";
            string sqlDeleteLs1C = "delete from td_ls_1c where exists(select * from td_ls_1_tmp  where  td_ls_1_tmp.id=td_ls_1c.id);";
            string sqlAddLs1C = "insert into td_ls_1c select * from  td_ls_1_tmp;";

            // All six statements go to the helper as one batch, in payment, line, header order.
            // SendBLL treats a positive result as success before deleting the live rows.
            return helper.ExecuteNonQuery(sqlDeleteSkC + sqlAddSkC + sqlDeleteLs2C + sqlAddLs2C + sqlDeleteLs1C + sqlAddLs1C);
        }

        /// <summary>
        /// 删除td_ls_1中已存在td_ls_1c的小票
        /// </summary>
        /// <returns></returns>
        public int DeleteLs1ExistsTmp()
        {
            // Removes live headers whose id already exists in td_ls_1c, so every row removed here
            // has an archived copy.
            string sql = "delete from td_ls_1 where exists(select 1 from td_ls_1c where td_ls_1c.id = td_ls_1.id);";
            return helper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除td_ls_2中已存在于td_ls_2c的记录
        /// </summary>
        /// <returns></returns>
        public int DeleteLs2ExistsTmp()
        {
            string sql = "delete from td_ls_2 where exists(select 1 from td_ls_2c where td_ls_2c.id = td_ls_2.id);";
            return helper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除td_ls_sk中已存在于td_ls_skc的记录
        /// </summary>
        /// <returns></returns>
        public int DeleteSkExistsTmp()
        {
            string sql = "delete from td_ls_sk where exists(select 1 from td_ls_skc where td_ls_skc.id = td_ls_sk.id);";
            return helper.ExecuteNonQuery(sql);
        }

        //检查出异常单据
        public void CheckLs()
        {
            // Finds live headers that have neither a line row nor a payment row. SendBLL runs this
            // when the staged totals disagree.
            string checkLs = @"select id,dh from td_ls_1 where 
                 id not in  (select id_bill from td_ls_2)
                and id not in  (select id_bill from td_ls_sk)";

            DataTable dt = helper.ExecuteDataTable(checkLs);

            if (dt.Rows.Count == 0)
                return;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Log.Info("异常单据 dh:" + dt.Rows[i]["dh"]);
                string sql_table = "select id from td_ls_1c where id =@id";
                DataTable table_o = helper.ExecuteDataTable(sql_table, new SQLiteParameter("@id", dt.Rows[i]["id"]));

                // A header is deleted only when its id is found exactly once in td_ls_1c, meaning
                // it is already archived. Otherwise it is only logged and stays in td_ls_1.
                if (table_o.Rows.Count == 1)
                {
                    string sql = "delete from td_ls_1 where id=@id;";
                    if (helper.ExecuteNonQuery(sql, new SQLiteParameter("@id", dt.Rows[i]["id"])) == 1)
                    {
                        Log.Info("删除异常单据 dh:" + dt.Rows[i]["dh"]);
                    }
                }
            }
        }




    }
}

/*
 * Reads the payment rows of a retail bill from the local database. It combines two payment tables,
 * td_ls_skc and td_ls_sk, that are assumed to share column layouts. Most methods run raw SQL
 * through the inherited Transaction helper, whose callback fills a list captured from the
 * enclosing method. The refund and member-card lookups load the pay types from Tb_PayBLL and pick
 * rows by comparing each row's id_pay with the ids of pay types that carry a given flag_type.
 */
using System.Collections.Generic;
using System.Linq;
using Model;
using DAL;
using Model.Enums;
using Utility;

namespace BLL
{
    /// <summary>
    /// 零售收款
    /// </summary>
    public class Td_Ls_SkcBLL : BaseBLL
    {
        /// <summary>
        /// 获取零售单收款列表
        /// </summary>
        public List<Td_Ls_Skc> GetList(string id_bill)
        {
            // Two data-access objects are created on every call, one for each payment table.
            Td_Ls_SkcDAL skcdal = new Td_Ls_SkcDAL(FlagDbType.SqlLocal);
            Td_Ls_SkDAL skdal = new Td_Ls_SkDAL(FlagDbType.SqlLocal);

            //收款表
            var skcList = skcdal.GetList(new { id_bill = id_bill });
            //历史收款表
            var skList = skdal.GetList(new { id_bill = id_bill });

            // Union removes duplicates by Td_Ls_Skc equality, unlike the union all queries below,
            // which keep every row from both tables.
            return skcList.Union(EntityUtil.Mapper<Td_Ls_Skc, Td_Ls_Sk>(skList)).ToList();
        }
        /// <summary>
        /// 补传前获取零售单收款列表
        /// </summary>
        public List<Td_Ls_Skc> GetListBeforeNotUpload(string id_bill)
        {
            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();
            // The list is filled only inside the callback, so if the callback does not run, the
            // empty list created above is returned.
            Transaction((conn, tran) =>
            {
                // select * over both tables in one union all requires their columns to line up by
                // position.
                string sql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill ";
                skcList = conn.QueryList<Td_Ls_Skc>(sql: sql, param: new { id_bill = id_bill }, transaction: tran).ToList();
            }, FlagDbType.SqlLocal);

            return skcList;
        }
        /// <summary>
        /// 获取退货收款
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Td_Ls_Skc GetRefundItem(string id_bill)
        {
            var payTypeList = new Tb_PayBLL().Get();

            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();
            Transaction((conn, tran) =>
            {
                // Only rows whose id_yhq is an empty string are read, so SQL rows where it is NULL
                // are excluded as well.
                string sql = "select * from td_ls_skc where id_bill=@id_bill and id_yhq='' union all select * from td_ls_sk where id_bill=@id_bill and id_yhq=''";
                skcList = conn.QueryList<Td_Ls_Skc>(sql: sql, param: new { id_bill = id_bill }, transaction: tran).ToList();
            }, FlagDbType.SqlLocal);
            Td_Ls_Skc model = new Td_Ls_Skc();
            // When any row was paid with a type other than 微信 or 支付宝, the first such row is
            // preferred. For example, rows [微信, other] yield the other row, and rows [微信, 支付宝]
            // fall to the else branch and yield the 微信 row.
            if (skcList.Any(s => payTypeList.Where(p => p.flag_type != PayType.微信.GetHashCode() && p.flag_type != PayType.支付宝.GetHashCode()).Any(a => a.id == s.id_pay)))
            {
                // If no pay type carries the 微信 or 支付宝 flag, the ?.id gives null, and that
                // comparison then excludes only rows whose id_pay is null.
                model = skcList.FirstOrDefault(s => s.id_pay != payTypeList.FirstOrDefault(p => p.flag_type == PayType.微信.GetHashCode())?.id && s.id_pay != payTypeList.FirstOrDefault(p => p.flag_type == PayType.支付宝.GetHashCode())?.id);
            }
            else
            {
                // This gives null when the bill has no matching rows.
                model = skcList.FirstOrDefault();
            }
            return model;
        }
        /// <summary>
        /// 获取会员卡
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Td_Ls_Skc GetMemberCardPay(string id_bill)
        {
            var payTypeList = new Tb_PayBLL().Get();

            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();
            Transaction((conn, tran) =>
            {
                string sql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill";
                skcList = conn.QueryList<Td_Ls_Skc>(sql: sql, param: new { id_bill = id_bill }, transaction: tran).ToList();
            }, FlagDbType.SqlLocal);

            // Picks the first row paid with the first pay type flagged 会员卡. If no such type
            // exists, rows whose id_pay is null would match instead.
            return skcList.FirstOrDefault(s => s.id_pay == payTypeList.FirstOrDefault(p => p.flag_type == PayType.会员卡.GetHashCode())?.id);
        }
        /// <summary>
        /// 根据单据Id获取详细支付方式
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_Skc_Query> GetPayTypesByBillId(string id_bill)
        {
            List<Td_Ls_Skc_Query> list = new List<Td_Ls_Skc_Query>();
            Transaction((conn, tran) =>
            {
                string sql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill";
                list = conn.QueryList<Td_Ls_Skc_Query>(sql: sql, param: new { id_bill = id_bill }, transaction: tran).ToList();
            }, FlagDbType.SqlLocal);

            List<Tb_Pay> payList = new List<Tb_Pay>();
            // This query passes no database type, so Transaction's default applies, unlike the
            // local payment queries above.
            Transaction((conn, tran) =>
            {
                string sql = $"select *  from tb_pay";
                payList = conn.QueryList<Tb_Pay>(sql: sql, transaction: tran).ToList();
            });

            // Each row gets the name and flag of its pay type; rows whose id_pay matches no pay
            // type keep null for both.
            foreach (var l in list)
            {
                var payItem = payList.FirstOrDefault(s => s.id == l.id_pay);
                l.pay_type_name = payItem?.mc;
                l.pay_flag_type = payItem?.flag_type;
            }
            return list;
        }
    }
}

/*
 * Builds the restaurant's report datasets: product sales summary, product sales detail, cashier
 * receipts by day, sales bills, daily sales and shift handover rows. Each method reads the date
 * range from the Hashtable keys "dateb" and "datee". Each then loads whole master tables
 * (products, shops, users, tables, pay methods, members) through BaseBLL.dbType and the
 * date-bounded flow tables through FlagDbType.Ls. Flow queries union the td_*_1/td_*_2 tables with
 * their "c"-suffixed counterparts. All joining, filtering, grouping, rounding and row numbering
 * then happen in memory with LINQ to Objects, and each result is a fully materialized list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DAL;
using Model;
using Model.Enums;
using System.Collections;
using Utility;
using Newtonsoft.Json;

namespace BLL
{
    /// <summary>
    /// 报表
    /// </summary>
    public class ReportBLL : BaseBLL
    {


        /// <summary>
        /// Returns one row per product sold between "dateb" and "datee" (compared against
        /// td_ls_1.rq_create), with quantities and amounts summed across every sale line of that
        /// product. Both keys must be present, because ToString on a missing entry throws.
        /// </summary>
        public List<CpxshzModel> GetCpxshz(Hashtable ht)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();

            #region  商品信息获取

            // Each Transaction call runs its lambda, which replaces the outer list with the query
            // result, so the lists are ready once the call returns.
            var spList = new List<Tb_Shopsp_Query>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl=b.id";
                spList = conn.QueryList<Tb_Shopsp_Query>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);

            //无码商品
            spList.Add(new Tb_Shopsp_Query()
            {
                id_sp = "0",
                zjm = "",
                bm = "",
                gg = "",
                id_spfl = "",
                mc = "无码商品",
                mc_spfl = ""
            });


            #endregion

            #region  门店信息获取

            var shopList = new List<Tb_Shop>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_shop";
                shopList = conn.QueryList<Tb_Shop>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 流水信息获取

            // Only lines whose bill falls in the date range are read, from both td_ls_2 and
            // td_ls_2c via union all, so duplicates across the two tables are kept.
            var lsList = new List<Td_Ls_2>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from td_ls_2 where id_bill in (select id from td_ls_1 where rq_create>=@date_b and rq_create<=@date_e) union all select * from td_ls_2c where id_bill in (select id from td_ls_1c where rq_create>=@date_b and rq_create<=@date_e)";
                lsList = conn.QueryList<Td_Ls_2>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);

            #endregion

            // xh is incremented inside the group projection, so numbers follow group order, which
            // is the order each product first appears in the date-descending sequence, before the
            // final OrderByDescending re-sorts rows.
            int xh = 1;
            // Inner joins drop sale lines whose product or shop is not found. A zero dj marks a
            // gift line: its price falls back to dj_ls, its quantity counts as sl_zs, and sl *
            // dj_ls counts as gift amount; negative quantities count as returns.
            var data = (from a in lsList
                        join b in spList on a.id_sp equals b.id_sp
                        join c in shopList on a.id_shop equals c.id
                        orderby a.rq_create descending
                        select new CpxshzModel
                        {
                            // Per line, je_ss is je_ys minus je_yh_fp and je_yh is je_yh_total
                            // plus je_yh_fp. For example, je_ys 50, je_yh_fp 5 and je_yh_total 3
                            // give je_ss 45 and je_yh 8.
                            rq_create = Convert.ToDateTime(a.rq_create),
                            id_sp = b.id_sp,
                            je = a.je,
                            dj = a.dj == 0 ? a.dj_ls : a.dj,
                            sl = a.sl,
                            zjm = b.zjm,
                            sl_zs = a.dj == 0 ? a.sl : 0,
                            je_zs = a.dj == 0 ? a.sl * a.dj_ls : 0,
                            je_ss = a.je_ys - a.je_yh_fp,
                            je_yh = a.je_yh_total + a.je_yh_fp,
                            je_th = a.sl < 0 ? a.je_ys : 0,
                            bm = b.bm,
                            gg = b.gg,
                            id_spfl = b.id_spfl,
                            mc = b.mc,
                            mc_shop = c.mc,
                            mc_spfl = b.mc_spfl,
                            sl_ss = a.sl,
                            sl_th = a.sl < 0 ? a.sl : 0
                        }).GroupBy(x => new { x.id_sp })
                      .Select(g => new CpxshzModel
                      {
                          zjm = g.FirstOrDefault()?.zjm,
                          bm = g.FirstOrDefault()?.bm,
                          gg = g.FirstOrDefault()?.gg,
                          id_sp = g.FirstOrDefault()?.id_sp,
                          id_spfl = g.FirstOrDefault()?.id_spfl,
                          je = Utility.DecimalExtension.Digit(g.Sum(t => t.je), je_digit),
                          dj = Utility.DecimalExtension.Digit(g.FirstOrDefault().dj, dj_digit),
                          je_ss = Utility.DecimalExtension.Digit(g.Sum(t => t.je_ss), je_digit),
                          je_th = Utility.DecimalExtension.Digit(g.Sum(t => t.je_th), je_digit),
                          je_yh = Utility.DecimalExtension.Digit(g.Sum(t => t.je_yh), je_digit),
                          je_zs = Utility.DecimalExtension.Digit(g.Sum(t => t.je_zs), je_digit),
                          mc = g.FirstOrDefault()?.mc,
                          mc_shop = g.FirstOrDefault()?.mc_shop,
                          mc_spfl = g.FirstOrDefault()?.mc_spfl,
                          sl = Utility.DecimalExtension.Digit(g.Sum(t => t.sl), sl_digit),
                          sl_ss = Utility.DecimalExtension.Digit(g.Sum(t => t.sl_ss), sl_digit),
                          sl_th = Utility.DecimalExtension.Digit(g.Sum(t => t.sl_th), sl_digit),
                          sl_zs = Utility.DecimalExtension.Digit(g.Sum(t => t.sl_zs), sl_digit),
                          rq_create = Convert.ToDateTime(g.FirstOrDefault()?.rq_create),
                          xh=xh++
                      }).OrderByDescending(t => t.rq_create).ToList();
            // Grouping is by id_sp only, so descriptive fields, unit price, shop name and date
            // come from the first, most recent line of each product, while amounts and quantities
            // are group sums rounded to je_digit or sl_digit places.
            return data;
        }



        /// <summary>
        /// Returns per-line sales detail filtered by date, product category or name, bill number,
        /// bill type, table and sale kind. iRowCount receives the filtered count before paging, and
        /// total receives sums over every filtered line, not only the returned page.
        /// </summary>
        public List<CpxsmxModel> GetCpxsmx(Hashtable ht, ref int iRowCount, ref CpxsmxModel total)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();
            // offset and pagesize are parsed later with Convert.ToInt32, so they must be numeric
            // strings; all six keys must exist or ToString throws.
            string offset = ht["offset"].ToString();
            string pagesize = ht["pagesize"].ToString();
            string spfl = ht["spfl"].ToString();
            string mc = ht["mc"].ToString();


            #region 员工信息获取
            var userList = new List<Tb_User>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_user";
                userList = conn.QueryList<Tb_User>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 桌台信息获取
            var tableList = new List<Tb_Dinnertable_Query>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select a.*,b.mc as mc_area from tb_dinnertable a left join tb_dinnerarea b on a.id_area = b.id";
                tableList = conn.QueryList<Tb_Dinnertable_Query>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region  商品信息获取

            var spList = new List<Tb_Shopsp_Query>();
            this.Transaction((conn, tran) =>
            {
                // The "where 1=1" lets each optional condition be appended with a leading "and"
                // whether or not a previous one was added.
                string sql = "select a.*,b.mc as mc_spfl from tb_shopsp a left join tb_spfl b on a.id_spfl=b.id where 1=1";
                if (!string.IsNullOrEmpty(spfl))
                {
                    // A category filter matches the category itself or any category whose
                    // id_father is it, covering one level of children.
                    sql += " and (b.id=@spfl or b.id_father =@spfl)";
                }
                if (!string.IsNullOrEmpty(mc))
                {
                    sql += " and (a.mc like @mc_like or a.zjm like @mc_like)";
                }

                // The parameter object always carries mc_like, so with an empty name it is "%%"
                // but unused because the like clause is not appended.
                spList = conn.QueryList<Tb_Shopsp_Query>(sql, new { spfl, mc_like = "%" + mc + "%" }, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);

            //无码商品
            if (string.IsNullOrEmpty(spfl))
            {
                // The literal has four characters; removing mc from it shortens it only when mc
                // occurs inside it. For example, mc "无码" leaves "商品" (length 2), so the item is
                // added, while mc "abc" leaves all four characters, so it is not.
                if (mc == "" || (mc != "" && "无码商品".Replace(mc, "").Length < 4))
                {
                    spList.Add(new Tb_Shopsp_Query()
                    {
                        id_sp = "0",
                        zjm = "",
                        bm = "",
                        gg = "",
                        id_spfl = "",
                        mc = "无码商品",
                        mc_spfl = ""
                    });
                }
            }


            #endregion

            #region  门店信息获取

            var shopList = new List<Tb_Shop>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_shop";
                shopList = conn.QueryList<Tb_Shop>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 流水信息获取

            var lsList = new List<Td_Ls_2_Query>();
            this.Transaction((conn, tran) =>
            {
                // Header columns from td_ls_1/td_ls_1c (date, bill number, bill type, channel,
                // table, queue number, operator aliased as id_jbr, packing total) are attached to
                // every line, and the date range is applied to the header's rq rather than
                // rq_create.
                string sql = @"	 
	 select  * from  (select b.*,a.rq,a.dh,a.flag_type,a.flag_channel,a.id_table,a.paihao,a.id_user id_jbr,a.je_dabao_total from td_ls_2 b left join td_ls_1 a on a.id = b.id_bill
                                where a.rq>=@date_b and a.rq<=@date_e
                                union all 
                                select b.*,a.rq,a.dh,a.flag_type,a.flag_channel,a.id_table,a.paihao,a.id_user id_jbr,a.je_dabao_total from td_ls_2c b left join td_ls_1c a on a.id = b.id_bill
                                where a.rq>=@date_b and a.rq<=@date_e
	                ) as X1
                ORDER BY  X1.rq_create ,id_sp";
                lsList = conn.QueryList<Td_Ls_2_Query>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);

            #endregion

            // The inner join against the already filtered product list applies the category and
            // name filters to the flow lines.
            var qryList = (from a in lsList
                           join b in spList on a.id_sp equals b.id_sp
                           orderby a.rq_create descending
                           select (a)).ToList();
            //单号、账单类型、餐台、销售方式（报表界面的条件；导出自己筛）
            string dh = ht["dh"] as string, flag_type = ht["flag_type"] as string, id_table = ht["id_table"] as string, mc_sale = ht["mc_sale"] as string;
            // Sale kind is derived the same way as mc_sale below: a negative je is 退货; zero je
            // with zero sl_tuicai is 赠菜; anything else is 销售. The filter value must equal one of
            // these words.
            qryList = qryList.Where(a => (string.IsNullOrEmpty(dh) || a.dh.Contains(dh)) && (string.IsNullOrEmpty(flag_type) || a.flag_type.ToString() == flag_type)
                && (string.IsNullOrEmpty(id_table) || a.id_table == id_table)
                && (string.IsNullOrEmpty(mc_sale) || mc_sale == (a.je < 0 ? "退货" : (a.sl_tuicai == 0 && a.je == 0 ? "赠菜" : "销售")))).ToList();

            // Totals use fixed precision (0 places for quantities, 2 for amounts) rather than the
            // configured digit fields that the rows use, and the packing total sums the line-level
            // je_dabao.
            total = new CpxsmxModel
            {
                dj = null,
                sl = Utility.DecimalExtension.Digit(qryList.Sum(t => t.sl), 0),
                je = Utility.DecimalExtension.Digit(qryList.Sum(t => t.je), 2),
                je_yh = Utility.DecimalExtension.Digit(qryList.Sum(t => t.je_yh_fp + t.je_yh_total), 2),
                je_ss = Utility.DecimalExtension.Digit(qryList.Sum(t => t.je_ys - t.je_yh_fp), 2),
                sl_tuicai = Utility.DecimalExtension.Digit(qryList.Sum(t => t.sl_tuicai), 0),
                je_tuicai = Utility.DecimalExtension.Digit(qryList.Sum(t => t.je_tuicai), 2),
                je_dabao_total = Utility.DecimalExtension.Digit(qryList.Sum(t => t.je_dabao), 2)
            };

            iRowCount = qryList.Count;
            if (pagesize != "0")
            {
                qryList = qryList.Skip(Convert.ToInt32(offset)).Take(Convert.ToInt32(pagesize)).ToList();
            }
            // Row numbers start at 1 for each page, because xh restarts on every call regardless
            // of offset.
            int xh = 1;
            // Shop is an inner join, so lines with an unknown shop are dropped from the page,
            // while operator and table use left joins and leave their names null when unmatched.
            var data = (from a in qryList
                        join b in spList on a.id_sp equals b.id_sp
                        join c in shopList on a.id_shop equals c.id
                        join d in userList on a.id_jbr equals d.id into d1
                        from d2 in d1.DefaultIfEmpty()
                        join e in tableList on a.id_table equals e.id into e1
                        from e2 in e1.DefaultIfEmpty()
                        orderby a.rq_create descending
                        select new CpxsmxModel
                        {
                            rq = a.rq,
                            id_sp = b.id_sp,
                            je = Utility.DecimalExtension.Digit(a.je >= 0 ? a.je + a.je_tuicai : a.je, je_digit),
                            dj = Utility.DecimalExtension.Digit(a.dj, dj_digit),
                            sl = Utility.DecimalExtension.Digit(a.sl, sl_digit),
                            zjm = b.zjm,
                            je_dabao_total = a.je_dabao,
                            je_ss = Utility.DecimalExtension.Digit(a.je_ys - a.je_yh_fp, je_digit),
                            je_yh = Utility.DecimalExtension.Digit(a.je_yh_total + a.je_yh_fp, je_digit),
                            bm = b.bm,
                            id_spfl = b.id_spfl,
                            mc = b.mc,
                            mc_spfl = b.mc_spfl,
                            dh = a.dh,
                            falg_tag = a.sl_tuicai > 0 ? "退菜" : (a.je == 0 ? "赠送" : (a.zk < 1 ? "打折" : (a.dj != a.dj_ls && a.dj != a.dj_hy ? "改价" : ""))),
                            mc_channel = a.flag_channel == 1 ? "POS点餐" : "外卖平台",
                            mc_type = a.flag_type == 1 ? "堂食" : "外卖",
                            flag_channel = a.flag_channel,
                            flag_type = a.flag_type,
                            id_shop = a.id_shop,
                            id_jbr = a.id_jbr,
                            mc_jbr = d2?.name,
                            mc_sale = a.je < 0 ? "退货" : (a.sl_tuicai == 0 && a.je == 0 ? "赠菜" : "销售"),
                            gg = b.gg,
                            id_area = e2?.id_area,
                            id_table = a.id_table,
                            mc_area = e2?.mc_area,
                            mc_table = e2?.mc,
                            paihao = a.paihao,
                            xh=xh++,
                            sl_tuicai = Utility.DecimalExtension.Digit(a.sl_tuicai, sl_digit),
                            je_tuicai =Utility.DecimalExtension.Digit(a.je_tuicai, je_digit)
                        }).ToList();

            return data;
        }



        /// <summary>
        /// Returns cashier receipts per day, with each payment split into a column by the pay
        /// method's flag_type, summed per calendar day.
        /// </summary>
        public List<SybbModel> GetSybb(Hashtable ht)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();
            #region 员工信息获取
            var users = new List<Tb_User>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_user";
                users = conn.QueryList<Tb_User>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 支付方式信息获取
            var pays = new List<Tb_Pay>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_pay";
                pays = conn.QueryList<Tb_Pay>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region  流水1获取
            var ls1s = new List<Td_Ls_1>();
            this.Transaction((conn, tran) =>
            {
                string sql = @"select * from td_ls_1 where rq>=@date_b and rq<=@date_e
                                union all 
                                select * from td_ls_1c where rq>=@date_b and rq<=@date_e";
                ls1s = conn.QueryList<Td_Ls_1>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);
            #endregion

            #region  收款信息获取
            // Receipts are read without a date filter; the inner join with the date-bounded bills
            // below limits them to the range.
            var sks = new List<Td_Ls_Sk>();
            this.Transaction((conn, tran) =>
            {
                string sql = @"select * from td_ls_sk
                                union all 
                                select * from td_ls_skc";
                sks = conn.QueryList<Td_Ls_Sk>(sql, null, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);

            #endregion

            int xh = 1;
            // Receipts whose pay method, bill or bill operator is not found are dropped by the
            // inner joins.
            var data = (from a in sks
                        join b in pays on a.id_pay equals b.id
                        join c in ls1s on a.id_bill equals c.id
                        join d in users on c.id_user equals d.id
                        orderby c.rq_create descending
                        select new SybbModel
                        {
                            // Each receipt amount lands in the column matching its pay method's
                            // flag_type and in je_total. Types not listed here, such as 9, count
                            // only toward je_total. Type 6 is written to both je_gwq and je_yhq.
                            je_xj = b.flag_type == 1 ? a.je : 0,
                            je_yhk = b.flag_type == 2 ? a.je : 0,
                            je_yj = b.flag_type == 105 ? a.je : 0,
                            je_hygz = b.flag_type == 106 ? a.je : 0,
                            je_czk = b.flag_type == 3 ? a.je : 0,
                            je_zfb = b.flag_type == 4 ? a.je : 0,
                            je_wx = b.flag_type == 5 ? a.je : 0,
                            je_gwq = b.flag_type == 6 ? a.je : 0,
                            je_hyck = b.flag_type == 8 ? a.je : 0,
                            je_jd = b.flag_type == 12 ? a.je : 0,
                            je_jfdx = b.flag_type == 7 ? a.je : 0,
                            je_qt = b.flag_type == 99 ? a.je : 0,
                            je_qt2 = b.flag_type == 100 ? a.je : 0,
                            je_qt3 = b.flag_type == 101 ? a.je : 0,
                            je_qt4 = b.flag_type == 102 ? a.je : 0,
                            je_qt5 = b.flag_type == 103 ? a.je : 0,
                            je_qt6 = b.flag_type == 104 ? a.je : 0,
                            je_total = a.je,
                            je_wxrl = b.flag_type == 11 ? a.je : 0,
                            je_ysf = b.flag_type == 10 ? a.je : 0,
                            je_yhq = b.flag_type == 6 ? a.je : 0,
                            je_onlinepay = b.flag_type == 88 ? a.je : 0,
                            je_dycoupon = b.flag_type == 44 ? a.je : 0,
                            mc_user = d.name,
                            rq_create = Convert.ToDateTime(Convert.ToDateTime(c.rq).ToString("yyyy-MM-dd"))
                        }).GroupBy(x => new { x.rq_create })
                      .Select(g => new SybbModel
                      {
                          xh = xh++,
                          je_xj = Utility.DecimalExtension.Digit(g.Sum(t => t.je_xj), je_digit),
                          je_yhk = Utility.DecimalExtension.Digit(g.Sum(t => t.je_yhk), je_digit),
                          je_yj = Utility.DecimalExtension.Digit(g.Sum(t => t.je_yj), je_digit),
                          je_hygz = Utility.DecimalExtension.Digit(g.Sum(t => t.je_hygz), je_digit),
                          je_czk = Utility.DecimalExtension.Digit(g.Sum(t => t.je_czk), je_digit),
                          je_zfb = Utility.DecimalExtension.Digit(g.Sum(t => t.je_zfb), je_digit),
                          je_wx = Utility.DecimalExtension.Digit(g.Sum(t => t.je_wx), je_digit),
                          je_gwq = Utility.DecimalExtension.Digit(g.Sum(t => t.je_gwq), je_digit),
                          je_hyck = Utility.DecimalExtension.Digit(g.Sum(t => t.je_hyck), je_digit),
                          je_jd = Utility.DecimalExtension.Digit(g.Sum(t => t.je_jd), je_digit),
                          je_jfdx = Utility.DecimalExtension.Digit(g.Sum(t => t.je_jfdx), je_digit),
                          je_qt = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt), je_digit),
                          je_qt2 = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt2), je_digit),
                          je_qt3 = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt3), je_digit),
                          je_qt4 = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt4), je_digit),
                          je_qt5 = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt5), je_digit),
                          je_qt6 = Utility.DecimalExtension.Digit(g.Sum(t => t.je_qt6), je_digit),
                          je_total = Utility.DecimalExtension.Digit(g.Sum(t => t.je_total), je_digit),
                          je_wxrl = Utility.DecimalExtension.Digit(g.Sum(t => t.je_wxrl), je_digit),
                          je_ysf = Utility.DecimalExtension.Digit(g.Sum(t => t.je_ysf), je_digit),
                          je_yhq = Utility.DecimalExtension.Digit(g.Sum(t => t.je_yhq), je_digit),
                          je_onlinepay = Utility.DecimalExtension.Digit(g.Sum(t => t.je_onlinepay), je_digit),
                          je_dycoupon = Utility.DecimalExtension.Digit(g.Sum(t => t.je_dycoupon), je_digit),
                          mc_user = g.FirstOrDefault()?.mc_user,
                          rq_create = Convert.ToDateTime(g.FirstOrDefault()?.rq_create),
                      }).ToList();

            return data;
        }



        /// <summary>
        /// Returns one row per bill whose rq falls in the range, with member, operator and table
        /// names resolved by left joins so bills without them are still listed.
        /// </summary>
        public List<XsdModel> GetXsd(Hashtable ht)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();

            #region 员工信息获取
            var users = new List<Tb_User>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_user";
                users = conn.QueryList<Tb_User>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 会员信息获取
            var hys = new List<Tb_Hy>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select * from tb_hy";
                hys = conn.QueryList<Tb_Hy>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region 桌台信息获取
            var tableList = new List<Tb_Dinnertable_Query>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select a.*,b.mc as mc_area from tb_dinnertable a left join tb_dinnerarea b on a.id_area = b.id";
                tableList = conn.QueryList<Tb_Dinnertable_Query>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region  流水1获取
            var ls1s = new List<Td_Ls_1>();
            this.Transaction((conn, tran) =>
            {
                string sql = @"select a.* from td_ls_1 a where a.rq>=@date_b and a.rq<=@date_e
                                union all 
                                select a.* from td_ls_1c a where a.rq>=@date_b and a.rq<=@date_e";
                ls1s = conn.QueryList<Td_Ls_1>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);
            #endregion

            int xh = 1;
            // orderby precedes select, so xh numbers bills in rq_create-descending order.
            var data = (from a in ls1s
                        join b in hys on a.id_hy equals b.id into b1
                        from b2 in b1.DefaultIfEmpty()
                        join d in users on a.id_user equals d.id into d1
                        from d2 in d1.DefaultIfEmpty()
                        join e in tableList on a.id_table equals e.id into d3
                        from d4 in d3.DefaultIfEmpty()
                        orderby a.rq_create descending
                        select new XsdModel
                        {
                            xh = xh++,
                            dh = a.dh,
                            je = Utility.DecimalExtension.Digit(a.je_mxtotal, je_digit),
                            je_ss = Utility.DecimalExtension.Digit(a.je_ss, je_digit),
                            je_yh = Utility.DecimalExtension.Digit(a.je_yh_total, je_digit),
                            je_ys = Utility.DecimalExtension.Digit(a.je_ys, je_digit) - Utility.DecimalExtension.Digit(a.je_fwf, je_digit),
                            je_fwf = Utility.DecimalExtension.Digit(a.je_fwf, je_digit),
                            je_zh = Utility.DecimalExtension.Digit(a.je_zh, je_digit),
                            jf = Utility.DecimalExtension.Digit(a.jf_yd_mxtotal, je_digit),
                            table_name = d4 == null ? "" : d4.mc,
                            mc_hy = b2?.name,
                            mc_jbr = d2?.name,
                            rq = a.rq,
                            zk = Utility.DecimalExtension.Digit(a.zk, zk_digit)
                        }).ToList();

            return data;
        }

        /// <summary>
        /// Returns one row per calendar day with bill totals, diner count and amount per diner.
        /// </summary>
        public List<XsrbbModel> GetXsrbb(Hashtable ht)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();

            #region 桌台信息获取
            var tables = new List<Tb_Dinnertable_Query>();
            this.Transaction((conn, tran) =>
            {
                string sql = "select a.*,b.mc as mc_area from tb_dinnertable a left join tb_dinnerarea b on a.id_area = b.id";
                tables = conn.QueryList<Tb_Dinnertable_Query>(sql, null, tran).ToList();
            }, BaseBLL.dbType, IsolationLevel.ReadCommitted);
            #endregion

            #region  流水1获取
            var ls1s = new List<Td_Ls_1>();
            this.Transaction((conn, tran) =>
            {
                string sql = @"select * from td_ls_1 where rq>=@date_b and rq<=@date_e
                                union all 
                                select * from td_ls_1c where rq>=@date_b and rq<=@date_e";
                ls1s = conn.QueryList<Td_Ls_1>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);
            #endregion

            int xh = 1;
            var data = (from a in ls1s
                        group a by new { rq = Convert.ToDateTime(a.rq).ToString("yyyy-MM-dd") } into g
                        select new XsrbbModel
                        {
                            xh = xh++,
                            rq = g.Key.rq,
                            je_mx = Utility.DecimalExtension.Digit(g.Sum(a => a.je_mxtotal), je_digit),
                            je_ys = Utility.DecimalExtension.Digit(g.Sum(a => a.je_ys), je_digit) - Utility.DecimalExtension.Digit(g.Sum(a => a.je_fwf), je_digit),
                            je_yh = Utility.DecimalExtension.Digit(g.Sum(a => a.je_yh_total), je_digit),
                            je_ss = Utility.DecimalExtension.Digit(g.Sum(a => a.je_ys), je_digit),
                            sl_rs = g.Sum(a => (int?)a.rs_table),
                            dj_rs = g.Sum(a => a.rs_table) == 0 ? (decimal?)null : Utility.DecimalExtension.Digit(Utility.DecimalExtension.Digit(g.Sum(a => a.je_ys), je_digit) / (decimal)g.Sum(a => (int?)a.rs_table), je_digit),
                        }).ToList();

            return data;
        }

        /// <summary>
        /// Returns shift handover lines (one per payment row of each handover) whose rq_create
        /// falls in the range, labelled with operator name, pay method name and business type.
        /// </summary>
        public List<LsjbModel> GetLsjb(Hashtable ht)
        {
            string date_b = ht["dateb"].ToString();
            string date_e = ht["datee"].ToString();

            var payList = new Tb_PayDAL(BaseBLL.dbType).GetList();

            var userList = new Tb_UserDAL(BaseBLL.dbType).GetList();
            
            var ls_jb1 = new List<LsjbModel>();
            this.Transaction((conn, tran) =>
            {
                // The left join keeps handovers without payment rows, but their null id_pay
                // matches no pay method in the inner join below, so they do not reach the result.
                string sql = @"select a.rq,a.rq_firstbill,a.rq_lastbill,a.je_xs,
                     
                        a.je_cz,a.id_user,b.id_pay,b.je je_pay,b.flag_type,b.bs bs_xs from td_ls_jb_1 a left join td_ls_jb_2 b on a.id = b.id_bill where a.rq_create>=@date_b and a.rq_create<=@date_e";
                ls_jb1 = conn.QueryList<LsjbModel>(sql, new { date_b, date_e }, tran).ToList();
            }, FlagDbType.Ls, IsolationLevel.ReadCommitted);

            // Maps the payment row's flag_type to a business label; flag_type values not in the
            // map, such as 4, are labelled 其他.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            dic.Add(1, "销售");
            dic.Add(2, "退货");
            dic.Add(3, "充值");
            dic.Add(5, "押金");
            dic.Add(6, "挂账");

            int xh = 1;
            #region  数据处理
            // Rows are sorted by rq descending before numbering, so xh follows that order; rows
            // whose pay method or operator is not in the fetched lists are dropped.
            List<LsjbModel> resultList = (from a in ls_jb1
                                          join b in payList on a.id_pay equals b.id
                                          join c in userList on a.id_user equals c.id
                                          orderby a.rq descending
                                          select new LsjbModel
                                          {
                                              xh=xh++,
                                              rq = a.rq,
                                              mc_user = c.name,
                                              type = dic.ContainsKey(a.flag_type) ? dic[a.flag_type] : "其他",
                                              pay_type = b.mc,
                                              bs_xs = a.bs_xs,
                                              je_cz = a.je_cz,
                                              id_user = a.id_user,
                                              id_pay = a.id_pay,
                                              je_pay = Utility.DecimalExtension.Digit(a.je_pay, je_digit),
                                              je_xs = Utility.DecimalExtension.Digit(a.je_pay, je_digit),
                                              rq_firstbill = a.rq_firstbill,
                                              rq_lastbill = a.rq_lastbill
                                          }).ToList();
            #endregion

            return resultList;
        }

    }
}

/*
 * Validates a POS sale and saves it into the td_pos_1, td_pos_2 and td_pos_sk tables, then copies
 * it into the td_ls_1, td_ls_2 and td_ls_sk retail tables; it also builds online orders and
 * payment requests around those two steps. Save stamps and rounds the header, rows and payments,
 * checks each row's arithmetic and then the header totals against the row and payment sums, and
 * only then deletes earlier copies and inserts the bill plus a Ts_Exception marker inside one
 * Transaction. Transfer deletes that marker and copies the bill into the td_ls tables, unless the
 * id is already in td_ls_1 or td_ls_1c. SaveOnline turns an online order into the three lists,
 * spreads any coupon over the rows and adds member points. Then, under the static lock1, it runs a
 * duplicate order-number check, Save and Transfer in that order. Pay, the two UpdatePayyhFp
 * overloads, SaveRefund, CheckPos and delete_pos_sk are separate entry points.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using Promote;
using Newtonsoft.Json;

namespace BLL
{
    /// <summary>
    /// POS保存单据
    /// </summary>
    public class SaveBillBLL : BaseBLL
    {
        //收银台修改付款表方式
        public bool Update(Td_Pos_Sk model)
        {
            // Goes straight to the SQLite store through Td_Pos_SkDAL, outside any Transaction, and
            // returns the DAL's own success flag.
            Td_Pos_SkDAL dbSql = new Td_Pos_SkDAL(FlagDbType.SQLite);
            return dbSql.Update(model);
        }

        /// <summary>
        /// Static, so one lock is shared by every SaveBillBLL instance in the process; only
        /// SaveOnline takes it, to serialize its duplicate check with the Save and Transfer that
        /// follow.
        /// </summary>
        private static readonly object lock1 = new object();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null passes through, and AppendFormat then writes it as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 正式POS上传
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <param name="sks"></param>
        /// <returns></returns>
        public BaseResult Save(Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks)
        {
            // Starts as success; the Transaction call below replaces it with whatever the lambda
            // returns, which is this same object on every path.
            BaseResult br = new BaseResult() { Success = true };
                // Every validation failure returns from the lambda with Success false before any
                // SQL runs, so nothing is deleted or inserted for a rejected bill.
                br = Transaction((conn, tran) =>
                {
                    #region 数据初始
                    Log.Info("单号：" + head.dh);
                    #region 表头
                    // Client-sent shop, level, terminal and user ids are overwritten with the
                    // values held by this BaseBLL instance, so the saved bill carries the caller's
                    // context, not the payload's.
                    head.id_shop = id_shop;
                    head.id_lsjb = id_lsjb;
                    head.id_lszd = id_lszd;
                    head.id_user = id_user;
                    // The document type is forced to POS and softversion to the API version,
                    // whatever the client sent.
                    head.bm_djlx = FlagDjlx.POS.ToString();
                    head.softversion = VersionUtil.APIVERSION;
                    #endregion

                    #region 表体
                    // Row numbers are rebuilt from 1 in list order, so any xh sent by the client
                    // is discarded; the validation messages below quote these new numbers.
                    int xh = 0;
                    foreach (var item in body)
                    {
                        item.id_shop = head.id_shop;
                        // Prices use dj_digit, amounts je_digit and quantities sl_digit; the rows
                        // are rounded before any check, so all later comparisons are between
                        // rounded values.
                        item.dj = item.dj.Digit(dj_digit);
                        item.dj_hy = item.dj_hy.Digit(dj_digit);
                        item.dj_ls = item.dj_ls.Digit(dj_digit);
                        item.je = item.je.Digit(je_digit);
                        item.je_yh = item.je_yh.Digit(je_digit);
                        item.je_yh_cx = item.je_yh_cx.Digit(je_digit);
                        item.je_yh_cx_zsz = item.je_yh_cx_zsz.Digit(je_digit);
                        item.je_yh_fp = item.je_yh_fp.Digit(je_digit);
                        item.je_yh_total = item.je_yh_total.Digit(je_digit);
                        item.je_ys = item.je_ys.Digit(je_digit);
                        item.je_zk = item.je_zk.Digit(je_digit);
                        item.sl = item.sl.Digit(sl_digit);
                        item.sl_cx = item.sl_cx.Digit(sl_digit);
                        item.sl_cx_zsz = item.sl_cx_zsz.Digit(sl_digit);
                        xh++;
                        item.xh = xh;

                        // A row without id_shopsp aborts the whole save. Rows earlier in the list
                        // have already been rounded and renumbered in place.
                        if (string.IsNullOrEmpty(item.id_shopsp))
                        {
                            br.Message.Add("单据异常，请重新开单");
                            br.Success = false;
                            return br;
                        }
                    }
                    #endregion

                    #region 收款表
                    // Payment rows take the header's shop id and have their amount rounded to
                    // je_digit; their sum is checked against the header receivable further down.
                    foreach (var item in sks)
                    {
                        item.id_shop = head.id_shop;
                        item.je = item.je.Digit(je_digit);
                    }
                    #endregion

                    #region 数据校验
                    Log.Info("开始数据校验");
                    #region 表体运算
                    foreach (var item in body)
                    {
                        // Forward check value, e.g. dj 3.50 × sl 2 = 7.00, which must match je.
                        decimal dj_sl = DecimalExtension.Digit(item.dj * item.sl, je_digit); // 单价 * 数量
                        decimal je = item.je.Digit(je_digit);        // 金额
                        // Reverse check value: je ÷ dj. With dj 0 the divisor becomes 1, so sl
                        // here equals je.
                        decimal sl = DecimalExtension.Digit(item.je / (item.dj == 0 ? 1 : item.dj), sl_digit); // 金额 ÷ 单价

                        // With dj 0 this is forced to 0, so for free items the reverse test
                        // compares je against 0.
                        decimal sl2 = item.dj == 0 ? 0 : item.sl.Digit(sl_digit);
                        //折扣金额
                        decimal dj_zk_sl = DecimalExtension.Digit(DecimalExtension.Digit(item.dj * item.zk, dj_digit) * item.sl, je_digit); // ( 单价 × 折扣) × 数量
                        decimal je_zk = item.je_zk.Digit(je_digit);   // 折扣金额
                        // When je_zk is 0, the numerator falls back to dj. Zero dj or zk are
                        // replaced by 1 as divisors.
                        decimal sl_zk = DecimalExtension.Digit((item.je_zk == 0 ? item.dj : item.je_zk) / (item.dj == 0 ? 1 : item.dj) / (item.zk == 0 ? 1 : item.zk), sl_digit); // (折扣金额 ？？ 单价)÷ 单价 ÷ 折扣 

                       decimal je_yh_total = item.je_yh_total.Digit(je_digit);
                       // Expected total discount: manual + promotion + stacked promotion + (je −
                       // je_zk). For example, je 20, je_zk 16, je_yh 1 and no promotions give 1 +
                       // 0 + 0 + 4 = 5.00.
                       decimal je_yh_total2 = DecimalExtension.Digit(item.je_yh + item.je_yh_cx + item.je_yh_cx_zsz + (je - je_zk), je_digit);
                        decimal je_ys = item.je_ys.Digit(je_digit);
                        // Expected receivable: je − je_yh_total; with the numbers above, 20 − 5 =
                        // 15.00.
                        decimal je_ys2 = DecimalExtension.Digit(item.je - item.je_yh_total, je_digit);
                        // A row is rejected only when both the forward amount and the reverse
                        // quantity disagree. For example, dj 3, sl 3, je 9 passes on the first
                        // test alone, whatever the reverse quantity gives.
                        if (dj_sl != je && sl != sl2)
                        {
                            Log.Info(string.Format(
                                "     商品明细计算不正确：单价({0}) x 数量({1}) = 金额({2})  金额({3})÷单价({4}) = 数量({5})",
                                item.dj,
                                item.sl,
                                item.je,
                                item.je,
                                item.dj,
                                item.sl
                                ));
                            br.Message.Add(string.Format("第{0}行商品明细的运算规则不正确", item.xh));
                            br.Success = false;
                            return br;
                        }
                        // Same rule for the discounted amount: the row fails only if je_zk and the
                        // reverse quantity both mismatch.
                        if (dj_zk_sl != je_zk && sl_zk != sl2)
                        {
                            Log.Info(string.Format(
                                 "     商品明细计算不正确：数量({0}) x 单价({1}) x 折扣({2}) = 折扣金额({3})  金额({4})÷单价({5}) ÷ 折扣({6}) = 数量({7})",
                                 item.sl,
                                 item.dj,
                                 item.zk,
                                 item.je_zk,
                                 item.je,
                                 item.dj,
                                 item.zk,
                                 item.sl
                                 ));
                            br.Message.Add(string.Format("第{0}行商品明细的运算规则不正确", item.xh));
                            br.Success = false;
                            return br;
                        }
                        // Exact decimal equality after rounding; a difference of one unit in the
                        // last je_digit place is enough to reject the bill.
                        if (je_yh_total != je_yh_total2)
                        {
                            Log.Info(string.Format(
                                "     商品明细计算不正确：优惠总金额({0}) = 手工优惠金额({1}) + 促销优惠金额({2}) + 促销折上折优惠金额({3}) + 折扣金额(金额({4}) - 折扣金额({5}))",
                                je_yh_total,
                                item.je_yh,
                                item.je_yh_cx,
                                item.je_yh_cx_zsz,
                                je,
                                je_zk
                                ));
                            br.Message.Add(string.Format("第{0}行商品明细的运算规则不正确", item.xh));
                            br.Success = false;
                            return br;
                        }
                        // The first failing row stops the loop, so at most one row message is
                        // reported per call.
                        if (je_ys != je_ys2)
                        {
                            Log.Info(string.Format(
                                "     商品明细计算不正确：应收金额({0}) = 金额({1}) - 金额总优惠({2})",
                                item.je_ys,
                                item.je,
                                item.je_yh_total
                                ));
                            br.Message.Add(string.Format("第{0}行商品明细的运算规则不正确", item.xh));
                            br.Success = false;
                            return br;
                        }
                    }
                    #endregion

                    #region 汇总表头和表体数据是否一致
                    // The header item total must equal the rounded sum of the rows' je, after
                    // those rows were already rounded one by one above.
                    decimal je_mxtotal = head.je_mxtotal.Digit(je_digit); // 表头商品总额（商品原价）
                    decimal je_mxtotal_body = body.Sum(t => t.je).Digit(je_digit);    // 表体商品总额（商品原价）
                    if (je_mxtotal != je_mxtotal_body)
                    {

                        string error_message = string.Format("明细总金额：{0}\r不等于表头商品总金额：{1}", je_mxtotal_body, je_mxtotal);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }
                    // 汇总优惠明细
                    decimal je_yh_mxtotal = head.je_yh_mxtotal.Digit(je_digit); // 表头优惠总金额
                    // The header item-discount total must equal the sum of the rows' je_yh_total.
                    // The body sum computed here is reused in the whole-bill discount formula
                    // below.
                    decimal je_yh_mxtotal_body = body.Sum(t => t.je_yh_total).Digit(je_digit);    // 表体优惠总金额
                    if (je_yh_mxtotal != je_yh_mxtotal_body)
                    {
                        string error_message = string.Format("明细总优惠：{0}\r不等于表头商品总优惠：{1}", je_yh_mxtotal_body, je_yh_mxtotal);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }
                    // 汇总应收
                    decimal je_ys_mxtotal = head.je_ys_mxtotal.Digit(je_digit); // 表头商品总应收（商品实际总金额）
                    // The header item receivable must equal the sum of the rows' je_ys.
                    decimal je_ys_mxtotal_body = body.Sum(t => t.je_ys).Digit(je_digit);    // 表体商品总应收（商品实际总金额）
                    if (je_ys_mxtotal != je_ys_mxtotal_body)
                    {
                        string error_message = string.Format("明细总应收：{0}\r不等于表头商品应收：{1}", je_ys_mxtotal_body, je_ys_mxtotal);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }
                    #endregion

                    #region 优惠总额
                    // 表头总优惠
                    decimal je_yhzd_total_head = head.je_yh_total.Digit(je_digit);
                    // 表体总优惠
                    decimal je_yhzd_total_body = body.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys);
                    // Packing fees of those same rows join the base only when the header reports a
                    // positive packing total.
                    if (head.je_dabao_total > 0)
                    {
                        decimal dabao = body.Where(s => s.flag_nozk == 0).Sum(s => s.je_dabao).Digit(je_digit);
                        je_yhzd_total_body += dabao;
                    }
                    // 表体总优惠 + 整单优惠(整单折扣) + 整单优惠金额 = 表头总优惠
                    decimal je_yhzd_total_total = ((je_yhzd_total_body + head.je_fy_ps) * (1 - head.zk) + head.je_yhzd + je_yh_mxtotal_body).Digit(je_digit);
                    if (je_yhzd_total_head != je_yhzd_total_total)
                    {
                        string error_message = string.Format("整单总优惠：{0}\r与其他优惠汇总不相等：{1}", je_yhzd_total_head, je_yhzd_total_total);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }
                    #endregion

                    #region 应收总额 = 商品总额 - 总优惠 + 打包费 + 运费 + 服务费
                    // 应收总额
                    decimal je_ys_head = head.je_ys.Digit(je_digit);
                    // Receivable = row total + packing + delivery − total discount + service fee.
                    // For example, 120 + 0 + 10 − 36 + 0 = 94.00, which must equal head.je_ys.
                    decimal je_mxtotal_yszong = (je_mxtotal_body + head.je_dabao_total + head.je_fy_ps - je_yhzd_total_head + head.je_fwf).Digit(je_digit);
                    if (je_ys_head != je_mxtotal_yszong)
                    {
                        string error_message = string.Format("应收金额：{0}\r不等于明细总金额减整单总优惠：{1}", je_ys_head, je_mxtotal_yszong);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }
                    #endregion
                    #region 整单优惠金额明细总优惠金额
                    // Header total discount minus header item discounts is the whole-bill share,
                    // e.g. 36 − 20 = 16.00. That share must equal the sum of the rows' je_yh_fp.
                    decimal je_yhzd_total_head_zongyh = (je_yhzd_total_head - je_yh_mxtotal).Digit(je_digit);
                    decimal je_yhzd_total_head_zongyhmingxi = body.Sum(t => t.je_yh_fp).Digit(je_digit);
                    if (je_yhzd_total_head_zongyh != je_yhzd_total_head_zongyhmingxi)
                    {
                        string error_message = string.Format("整单优惠金额：{0}\r不等于明细商品优惠分摊金额：{1}", je_yhzd_total_head_zongyh, je_yhzd_total_head_zongyhmingxi);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }

                    #endregion

                    #region 表体实收总额 = 表头实收总额
                    // The payment rows must add up exactly to the header receivable checked above,
                    // so an overpayment is rejected too.
                    decimal je_total_sks = sks.Sum(t => t.je).Digit(je_digit);
                    decimal je_total_ys_head = je_ys_head;

                    if (je_total_ys_head != je_total_sks)
                    {
                        string error_message = string.Format("POS收款表金额汇总：{0}\r不等于表头商品应收：{1}", je_total_sks, je_total_ys_head);
                        Log.Info(error_message);
                        br.Message.Add(error_message);

                        br.Success = false;
                        return br;
                    }

                    #endregion
                    Log.Info("数据校验结束");
                    #endregion
                    #endregion

                   

                    #region 保存表
                    // 删除 POS 上传数据
                    StringBuilder sbsql = new StringBuilder();
                    // The first three deletes clear any earlier upload under this header id, so a
                    // resubmitted bill replaces its old rows instead of duplicating them.
                    sbsql.AppendFormat("delete from td_pos_1 where id='{0}';", SqlText(head.id));
                    sbsql.AppendFormat("delete from td_pos_2 where id_bill='{0}';", SqlText(head.id));
                    sbsql.AppendFormat("delete from td_pos_sk where id_bill='{0}';", SqlText(head.id));
                    // These two deletes also remove any other bill that already holds the first
                    // row or first payment id. This needs body and sks to hold at least one entry
                    // each, since index 0 is read.
                    sbsql.AppendFormat("delete from td_pos_2 where id_bill in (SELECT id_bill FROM td_pos_2 where id ='{0}');", SqlText(body[0].id));
                    sbsql.AppendFormat("delete from td_pos_sk where id_bill in (SELECT id_bill FROM td_pos_sk where id ='{0}');", SqlText(sks[0].id));
                    // All five deletes go to the database in one Execute call, inside the same
                    // transaction as the inserts that follow.
                    conn.Execute(sbsql.ToString(), tran);

                    Log.Info("开始插入Td_Pos_1");
                    // Header first, then rows and payments, each inserted in batches of 500 within
                    // the same transaction.
                    conn.Insert(head, tran);

                    Log.Info("开始插入Td_Pos_2");
                    conn.BatchInsert(body, 500, tran);

                    Log.Info("开始插入Td_Pos_Sk");
                    conn.BatchInsert(sks, 500, tran);

                    Log.Info("开始保存单据到异常表");
                    // This marker row, with flag_solved 0 and the bill id, stays until Transfer
                    // calls Ts_ExceptionBLL.Delete with that id. A bill that is saved here but
                    // never transferred therefore keeps its record.
                    var ex = new Ts_Exception
                    {
                        bz = "餐饮异常单据记录",
                        dh = head.dh,
                        dh_trade_no = head.dh,
                        flag_solved = 0,
                        flag_type = 0,
                        id = Guid.NewGuid().ToString(),
                        id_bill = head.id,
                        rq_create = DateTime.Now,
                    };
                    conn.Insert(ex, tran);
                    #endregion

                    // On success the caller receives the bill number, not the generated id.
                    br.Data = head.dh;
                    return br;
                    
                });
            
            return br;
        }

        /// <summary>
        /// 从POS表转移到LS表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public BaseResult Transfer(string id_bill)
        {
            #region 从异常单据表移除，避免后续提示
            // This runs before, and outside, the copying transaction below, so it is not undone if
            // the copy later fails.
            Log.Info("开始移除异常单据");
            new Ts_ExceptionBLL().Delete(id_bill);
            #endregion

            // Starts as failure; only the last statement of the lambda sets Success, so an early
            // return leaves it false.
            BaseResult br = new BaseResult() { Success = false };
            Transaction((conn, tran) =>
            {
                #region 零售单保存
                Log.Info("从POS表转移到LS表开始id_bill=" + id_bill);
                //存在性验证
                int count = conn.Count("select COUNT(1) from (select 1 from td_ls_1 where ID ='" + SqlText(id_bill) + "' UNION ALL select 1 from td_ls_1c where ID ='" + SqlText(id_bill) + "')", null, tran);
                if (count > 0)
                {
                    Log.Info("LS1表已存在,id="+id_bill);
                    br.Success = false;
                    br.Message.Add("该订单已存在,请确认是否已经结账.");
                    return;
                }

                // This is an INSERT ... SELECT, so the header is copied by the database from
                // td_pos_1 and the in-memory objects are not used. The column lists must stay in
                // the same order on both sides.
                var sql = "insert into td_ls_1("
                + "dh, id, id_shop, rq, id_bill_origin, "
                + "zk, id_lszd, id_lsjb, id_hy, je_yhzd, "
                + "je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, "
                + "je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, "
                + "bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, "
                + "je_cl, id_jbr, softversion, id_table, rs_table, flag_channel, "
                + "je_dabao_total, je_fy_ps,je_fwf "
                + ") select "
                + "dh, id, id_shop, rq, id_bill_origin,"
                + "zk, id_lszd, id_lsjb, id_hy, je_yhzd, "
                + "je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, "
                + "je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, "
                + "bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, "
                + "je_cl, id_jbr, softversion, id_table, rs_table, flag_channel, "
                + "je_dabao_total, je_fy_ps,je_fwf "
                + "from td_pos_1 "
                + "where id ='" + SqlText(id_bill) + "';";

                conn.Execute(sql, tran);
                Log.Info("转移POS单据到零售表_1");

                #region td_ls_2
                Log.Info("转移POS单据到零售表_2");
                // The package field taocan is cut to its first 3980 characters with SUBSTR as it
                // is copied; every other row column is copied unchanged.
                sql = "insert into td_ls_2(" +
                        "id_shop, id, id_bill, xh, id_shopsp, " +
                        "id_sp, sl, dj, dj_ls, dj_hy, " +
                        "zk, je, je_zk, je_yh, je_yh_total, " +
                        "je_yh_fp, je_ys, jf_sp, jf_yd, bz, " +
                        "dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, " +
                        "sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, " +
                        "sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, " +
                        "dj_dabao, je_dabao, je_payyh_fp, taocan,rq_create " +
                        ") select " +
                        "id_shop, id, id_bill, xh, id_shopsp, " +
                        "id_sp, sl, dj, dj_ls, dj_hy, " +
                        "zk, je, je_zk, je_yh, je_yh_total, " +
                        "je_yh_fp, je_ys, jf_sp, jf_yd, bz, " +
                        "dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, " +
                        "sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, " +
                        "sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, " +
                        "dj_dabao, je_dabao, je_payyh_fp, SUBSTR(taocan,1,3980),rq_create " +
                        "from td_pos_2 "
                    + "where id_bill = '" + SqlText(id_bill) + "';";
                conn.Execute(sql, tran);
                #endregion

                #region td_ls_sk
                Log.Info("转移POS单据到零售表_3");
                // Payment rows are copied the same way. rq_create is not in this column list and
                // is not carried over.
                sql = "insert into td_ls_sk(" +
                        "id_shop, id, id_bill, xh, id_pay, " +
                        "je, flag_sk, id_hy, membercard, je_ye, " +
                        "dh_pay, id_yhq, bm_yhq " +
                        ") select " +
                        "id_shop, id, id_bill, xh, id_pay, " +
                        "je, flag_sk, id_hy, membercard, je_ye, " +
                        "dh_pay, id_yhq, bm_yhq " +
                        "from td_pos_sk " +
                        "where id_bill ='" + SqlText(id_bill) + "';";
                conn.Execute(sql, tran);
                Log.Info("转移POS单据到零售表_4");
                #endregion
                Log.Info("保存零售单据结束");
                // Reached only after all three inserts have run without an early return.
                br.Success = true;
                #endregion
            });
            return br;
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <param name="je_pay"></param>
        /// <param name="pay_type"></param>
        /// <param name="auth_code"></param>
        /// <param name="dh_pay"></param>
        /// <returns></returns>
        public BaseResult Pay(Td_Pos_1 head, List<Td_Pos_2> body, decimal je_pay, PayType pay_type, string auth_code, string dh_pay, bool flag_notcheck_hypwd = false, ThirdPartyHy _thirdPartyHy = null)
        {
            BaseResult br = new BaseResult() { Success = true };
            #region 首先判断支付方式是否启用
            // A pay type counts as enabled only if some Tb_Pay entry has a flag_type equal to the
            // enum value and a non-empty id.
            if (string.IsNullOrEmpty(new Tb_PayDAL(dbType).GetList().FirstOrDefault(t => t.flag_type == (int)pay_type)?.id))
            {
                br.Success = false;
                br.Message.Add("商家暂未启用此支付方式，请使用其他支付方式！");
                return br;
            }
            #endregion

            #region 获取支付入参
            // The paid amount is rounded to 2 places here, not to je_digit.
            decimal je = je_pay.Digit(2);
            string json_goods = string.Empty;
            if (body != null)
            {
                // Only rows with positive quantity are sent. Quantity is floored at 1 and
                // converted with Convert.ToInt32, which rounds halves to even. Price is je_ys in
                // cents, e.g. 12.345 × 100 = 1234.5, which becomes 1234.
                json_goods = Utility.JsonConvert.SerializeObject(body.Where(t => t.sl > 0).Select(t => new PayGoods()
                {
                    goods_id = t.id.DelQuota(),
                    quantity = Convert.ToInt32(t.sl < 1 ? 1 : t.sl),
                    price = Convert.ToInt32(t.je_ys * 100)
                }), "");
            }

            // auth_code is sent both as auth_code and as openid, and the terminal id is cut to its
            // first 32 characters for op_device_id.
            Hashtable ht = new Hashtable()
            {
                { "json_data",json_goods },
                { "je_pay",je },
                { "auth_code",auth_code },
                { "pay_type",(int)pay_type },
                { "dh",dh_pay },
                { "id_bill",head.id },
                { "flag_type",head.flag_type },
                { "id_hy",head.id_hy },
                { "bm_djlx",head.bm_djlx },
                { "openid",auth_code },
                { "flag_notcheck_hypwd",flag_notcheck_hypwd ? 1 : 0},
                { "op_device_id",id_lszd.Length > 32 ? id_lszd.Substring(0,32) : id_lszd}
            };
            // The member keys are added only when this setting is "1"; a missing third-party
            // member, or one with empty fields, sends empty strings.
            if (flag_payment_use_hyid == "1")
            {
                ht.Add("member_user_code_en", (_thirdPartyHy != null && !string.IsNullOrEmpty(_thirdPartyHy.id)) ? _thirdPartyHy.id : "");
                ht.Add("member_openid", (_thirdPartyHy != null && !string.IsNullOrEmpty(_thirdPartyHy.alipayUid)) ? _thirdPartyHy.alipayUid : "");
            }
            #endregion

            // The payment class is looked up by the pay_type name through ReflectUtil. Its result
            // replaces br entirely.
            br = Utility.ReflectUtil.Create<BasePayBLL>(pay_type.ToString()).Pay(ht);

            return br;
        }

        /// <summary>
        /// 2019-11-04 保存在线订单
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public BaseResult SaveOnline(Td_Ls_Dd_1_Query query)
        {
            BaseResult br = new BaseResult() { Success = true };
            // Rows without id_shopsp are dropped before any totals are computed, so they count
            // toward neither the header nor the rows.
            query.body = query.body.Where(s => !string.IsNullOrEmpty(s.id_shopsp)).ToList();
            // Keeps at most the first 200 characters of the remark for the third_remark check and
            // for the non-delivery header remark.
            var third_remark = query.bz.Length <= 200 ? query.bz : query.bz.Substring(0, 200);
            try
            {
                // This only tests whether the trimmed remark still parses as Td_Ls_Dd_Wm JSON. A
                // failure is logged with both the full and the cut text and does not stop the
                // order.
                Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(third_remark);
            }
            catch (Exception)
            {
                BaseBLL.Log.Error("网上接单备注过长，原始数据："+query.bz+"，截取数据："+third_remark);
            }
            // For flag_type 2 with an address, the header remark is the full original remark plus
            // comma-joined consignee, phone and address parts. In every other case it is the
            // 200-character cut.
            var td_pos_1_bz = query.bz;
            #region 上传的备注
            //2条备注存在同时传入情况。  1.上传的备注  2.收货人，电话，收货地址
            if (query.flag_type == 2 && !string.IsNullOrEmpty(query.shr_address))
            {

                if (td_pos_1_bz.Length > 0)
                {
                    td_pos_1_bz += ",";
                }
                if (!string.IsNullOrEmpty(query.shr))
                {
                    td_pos_1_bz += "收货人:" + query.shr + ",";
                }
                if (!string.IsNullOrEmpty(query.shr_phone))
                {
                    td_pos_1_bz += "联系电话:" + query.shr_phone + ",";
                }
                if (!string.IsNullOrEmpty(query.shr_address))
                {
                    td_pos_1_bz += "收货地址:" + query.shr_address;
                }
             }
            else
            {
                td_pos_1_bz = third_remark;
            }
            #endregion
            #region 表头
            // Both je_ss and je_ys are je_pay + je_yh, zk is 1 and je_yhzd is 0. The promotion
            // total fills both discount fields, and the header receivable feeds the default
            // payment row.
            Td_Pos_1 pos_1 = new Td_Pos_1()
            {
                bm_djlx = FlagDjlx.POS.ToString(),
                bm_djlx_origin = query.bm_djlx,
                bz = td_pos_1_bz,
                third_remark= query.bz,
                dh = query.dh,
                flag_channel = query.flag_channel.Value,
                flag_type = query.flag_type.Value,
                id = Guid.NewGuid().ToString(),
                id_bill_origin = query.id,
                id_hy = query.id_hy,
                id_jbr = query.id_jbr,
                id_lsjb = id_lsjb,
                id_lszd = id_lszd,
                id_shop = id_shop,
                id_table = query.id_table,
                id_user = this.id_user,
                je_cl = 0,
                je_mxtotal = query.je_mxtotal.Value,
                je_ss = query.je_pay.Value + query.je_yh.Value,
                je_yhzd = 0,
                je_yh_mxtotal = query.je_yh_cx_mxtotal,
                je_yh_total = query.je_yh_cx_mxtotal,
                je_ys = query.je_pay.Value + query.je_yh.Value,
                je_ys_mxtotal = query.body.Sum(t => t.je - ((t.dj * t.sl) * (1 - (t.zk == 0 ? 1 : t.zk.Value)) + t.je_yh_cx + t.je_yh_cx_zsz).Value).Value,
                je_zh = 0,
                jf_sp_mxtotal = 0,
                jf_yd_mxtotal = 0,
                paihao = query.mc_table,
                rq = query.rq.ToString("yyyy-MM-dd HH:mm:ss"),
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                rs_table = (int)query.rs_table,
                softversion = VersionUtil.APIVERSION,
                zk = 1,
                je_dabao_total = query.je_dabao_total,
                je_fy_ps = query.je_fy_ps
            };
            #endregion

            #region 表体
            List<Td_Pos_2> body = new List<Td_Pos_2>();
            var index = 1;
            foreach (var item in query.body)
            {
                // A zero discount rate means no discount, so it is stored as 1.
                var item_zk = item.zk == 0 ? 1 : item.zk.Value;

                // This is built to match Save's rule: with je_yh 0 and je_zk = zk × dj × sl, the
                // term je − je_zk equals dj × sl × (1 − zk). For example, dj 10, sl 2, zk 0.8 give
                // je_zk 16 and a discount of 4 plus promotions.
                var pos2_je_yh_total = ((item.dj * item.sl) * (1 - item_zk) + item.je_yh_cx + item.je_yh_cx_zsz).Value;
                body.Add(new Td_Pos_2()
                {
                    zk = item_zk,
                    bz = item.bz,
                    dj = item.dj,
                    dj_hy = item.dj,
                    dj_ls = item.dj,
                    dj_tj = item.dj,
                    dw = item.dw,
                    id = Guid.NewGuid().ToString(),
                    id_bill = pos_1.id,
                    id_billcx = item.id_billcx,
                    id_billcx_zsz = item.id_billcx_zsz,
                    id_shop = pos_1.id_shop,
                    id_shopsp = item.id_shopsp,
                    id_sp = item.id_sp,
                    id_timecard = "",
                    je = (decimal)item.je,
                    je_yh = 0,
                    je_yh_cx = (decimal)item.je_yh_cx,
                    je_yh_cx_zsz = (decimal)item.je_yh_cx_zsz,
                    je_yh_fp = 0,
                    je_yh_total = pos2_je_yh_total,
                    je_ys = ((decimal)item.je - pos2_je_yh_total),
                    je_zk = (item_zk * item.dj * item.sl).Value,
                    jf_sp = 0,
                    jf_yd = 0,
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    rulename_cx = item.rulename_cx,
                    rulename_cx_zsz = item.rulename_cx_zsz,
                    sl = (decimal)item.sl,
                    sl_cx = (decimal)item.sl_cx,
                    sl_cx_zsz = (decimal)item.sl_cx_zsz,
                    xh = index++,
                    taste = item.taste,
                    cause_tuicai = item.cause_tuicai,
                    dj_dabao = item.dj_dabao,
                    dj_jl = item.dj_jl,
                    je_dabao = item.je_dabao,
                    je_payyh_fp = item.je_payyh_fp,
                    je_tuicai = item.je_tuicai,
                    sl_tuicai = item.sl_tuicai,
                    taocan = item.taocan

                });
            }
            // A positive coupon is spread over the in-memory rows as je_payyh_fp before they are
            // saved.
            if (query.je_coupon > 0.00m)
            {
                UpdatePayyhFp(query.id, query.je_coupon.Value, body);
            }
            #endregion

            #region 收款表
            // The online payment method is the Tb_Pay entry with flag_type 88. Without it, the
            // order is refused before anything is saved.
            var id_pay = new Tb_PayDAL(dbType).GetList().FirstOrDefault(t => t.flag_type == 88)?.id;
            if (string.IsNullOrEmpty(id_pay))
            {
                br.Success = false;
                br.Message.Add("请登录后台开启线上支付方式再接单");
                return br;
            }

            List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();
            // Payment lines from the order are copied with amounts rounded to je_digit and
            // numbered from 1. When the order carries none, one payment of the full header
            // receivable is made below.
            if (query.sk != null && query.sk.Count() > 0)
            {
                index = 1;
                foreach (var item in query.sk)
                {
                    sks.Add(new Td_Pos_Sk()
                    {
                        bm_yhq = "",
                        dh_pay = item.dh_pay,
                        flag_sk = 1,
                        id = Guid.NewGuid().ToString(),
                        id_bill = pos_1.id,
                        id_hy = item.id_hy,
                        id_pay = item.id_pay,
                        id_shop = id_shop,
                        id_yhq = item.id_yhq,
                        je = item.je.Digit(je_digit),
                        je_ye = item.je_ye.Digit(je_digit),
                        membercard = "",
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        xh = index++
                    });
                }
            }
            else
            {
                // This single row uses the flag_type 88 method, so in this path the payment sum
                // equals je_ys by construction.
                sks.Add(new Td_Pos_Sk()
                {
                    bm_yhq = "",
                    dh_pay = "",
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = pos_1.id,
                    id_hy = pos_1.id_hy,
                    id_pay = id_pay,
                    id_shop = id_shop,
                    id_yhq = "",
                    je = pos_1.je_ys,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    xh = 1
                });
            }
            #endregion
            #region 营销积分计算
            // Points are computed only when a member is found for id_hy; otherwise jf_sp_mxtotal
            // and jf_yd_mxtotal stay 0 from the header initializer.
            var baseinfo = new MemberBLL().GetItem(query.id_hy);
            if (baseinfo != null)
            {
                var member = new Member() { baseinfo = baseinfo };
                decimal je_budan = 0;
                var _line = EntityUtil.Mapper<Line, Td_Pos_2>(body);
                // CalculationIntegral fills jf_sp per mapped line and returns extra points in
                // je_budan. Header earned points are the line sum, and header due points are that
                // sum plus je_budan.
                new MemberBLL().CalculationIntegral(member, ref _line, ref je_budan);
                if (!string.IsNullOrEmpty(member?.baseinfo?.id))
                {
                    BaseBLL.Log.Info($"网上订单 会员id:{ member?.baseinfo?.id} 应得积分:{_line.Sum(t => t.jf_sp) + je_budan}");
                }
                pos_1.jf_sp_mxtotal = _line.Sum(t => t.jf_sp);
                pos_1.jf_yd_mxtotal = _line.Sum(t => t.jf_sp) + je_budan;
                foreach (var item in body)
                {
                    // Points are copied back onto each row by matching the row id on the mapped
                    // lines.
                    item.jf_sp = _line.Where(a => a.id == item.id).FirstOrDefault().jf_sp;
                    item.jf_yd = _line.Where(a => a.id == item.id).FirstOrDefault().jf_yd;
                }
            }
            #endregion
            #region 保存三大表
            // Holding the static lock across the check, Save and Transfer means two concurrent
            // submissions of the same order number in this process cannot both pass the duplicate
            // check.
            lock (lock1)
            {
                if (!br.Success)
                {
                    return br;
                }
                #region 子系统接收不到返回结果，限制重复的在线订单接入
                br = this.Transaction((conn, tran) =>
                {
                    //存在性验证
                    int count = conn.Count("select COUNT(1) from (select 1 from td_ls_1 where dh ='" + SqlText(query.dh) + "' UNION ALL select 1 from td_ls_1c where dh ='" + SqlText(query.dh) + "')", null, tran);
                    if (count > 0)
                    {
                        BaseBLL.Log.Info("网上接单 检测单号是否重复,防止重复接单" + query.dh);
                        Log.Info("LS1表已存在,dh=" + query.dh);
                        br.Success = false;
                        br.Message.Add("请勿重复接单");
                    }
                    return br;
                });
                if (!br.Success)
                {
                    return br;
                }
                #endregion
                // Save writes the staging tables and Transfer copies them, in that order. A Save
                // failure returns before anything is copied.
                br = this.Save(pos_1, body, sks);
                if (!br.Success)
                {
                    return br;
                }
                br = this.Transfer(pos_1.id);
            }
            #endregion
            // Data is set on whatever Transfer returned, and it replaces the bill number that Save
            // had put there.
            br.Data = new Td_Ls_Dd_1_Print
            {
                head = pos_1,
                body = body,
                sks = sks
            };

            return br;

        }
        /// <summary>
        /// 更新整单优惠金额分摊(支付优惠)
        /// </summary>
        /// <returns></returns>
        public  BaseResult UpdatePayyhFp(string id_bill, decimal je)
        {
            BaseResult br = new BaseResult() { Success = true };
            #region 整单优惠金额分摊
            // Loads the bill's saved rows from SQLite, spreads je over them in proportion to each
            // row's je, and writes them back. Unlike the list overload, je itself is not rounded
            // first.
            Td_Pos_2DAL posSource = new Td_Pos_2DAL(FlagDbType.SQLite);
            var trols2 = posSource.GetList(new { id_bill = id_bill });
            foreach (var t in trols2)
            {
                if (trols2.Count() == 1)
                {
                    t.je_payyh_fp = je;
                }
                else
                {
                    // Share = row je × je ÷ total of the rows' je, rounded to je_digit. A single
                    // row simply takes all of je.
                    t.je_payyh_fp = (t.je * (je / trols2.Sum(s => s.je))).Digit(je_digit);
                }
            }
            var _je_payyh_fp = trols2.Sum(t => t.je_payyh_fp);
            var maxLs2 = trols2.OrderByDescending(t => t.je_payyh_fp).FirstOrDefault();
            if (maxLs2 != null)
            {
                // The rounding remainder goes to the row with the largest share, so the shares add
                // up exactly to je. For example, with je_digit 2, 10 over three equal rows gives
                // 3.33 each; the 0.01 left over goes to the first of them, which becomes 3.34.
                maxLs2.je_payyh_fp += (je - _je_payyh_fp);
            }
            // Nothing is written if the bill has no rows; the loop and the remainder step are then
            // skipped.
            posSource.Update(trols2);
            #endregion
            return br;
        }
        /// <summary>
        /// 更新整单优惠金额分摊(支付优惠)
        /// </summary>
        /// <returns></returns>
        public BaseResult UpdatePayyhFp(string id_bill, decimal je, List<Td_Pos_2> list)
        {
            // Same proportional split as the overload above, but on the caller's list in memory
            // with nothing saved, and je is rounded to je_digit first.
            je = je.Digit(je_digit);
            BaseResult br = new BaseResult() { Success = true };
            #region 整单优惠金额分摊
            foreach (var t in list)
            {
                if (list.Count() == 1)
                {
                    t.je_payyh_fp = je.Digit(je_digit);
                }
                else
                {
                    // Each share uses the list's total je, recomputed on every pass through the
                    // loop.
                    t.je_payyh_fp = (t.je * (je / list.Sum(s => s.je))).Digit(je_digit);
                }
            }
            var _je_payyh_fp = list.Sum(t => t.je_payyh_fp);
            var maxLs2 = list.OrderByDescending(t => t.je_payyh_fp).FirstOrDefault();
            if (maxLs2 != null)
            {
                // The largest share absorbs the difference, so the list's je_payyh_fp values add
                // up exactly to the rounded je.
                maxLs2.je_payyh_fp += (je - _je_payyh_fp);
            }
            #endregion
            return br;
        }
        public BaseResult SaveRefund(Td_Ls_1 head, List<Td_Ls_2> body, List<Td_Ls_Sk> sks)
        {
            BaseResult br = new BaseResult() { Success = true };
            // Writes a refund directly into td_ls_1, td_ls_2 and td_ls_sk in one transaction,
            // without the staging tables, the validation or the exception marker that Save uses.
            br = Transaction((conn, tran) =>
            {
                Log.Info("开始插入退单单头Td_Ls_1");
                conn.Insert(head, tran);

                Log.Info("开始插入退单单体Td_Ls_2");
                conn.BatchInsert(body, 500, tran);

                Log.Info("开始插入退单收款表Td_Ls_Sk");
                conn.BatchInsert(sks, 500, tran);

                br.Data = head.dh;
                return br;
            });
            return br;
        }


        /// <summary>
        /// 保存数据后判断收款表金额是否正确
        /// </summary>
        public BaseResult CheckPos(string head_id)
        {
            BaseResult br = new BaseResult() { Success = true };
            // Re-reads the saved header and its payment rows and compares the rounded receivable
            // with the rounded payment sum.
            Td_Pos_1DAL dalPos = new Td_Pos_1DAL(FlagDbType.SQLite);
            var head = dalPos.GetItem(new { id = head_id });
            Td_Pos_SkBLL bllPosSk = new Td_Pos_SkBLL();
            var SkITems = bllPosSk.GetList(new { id_bill = head_id });
            decimal je_total_ys_head = head.je_ys.Digit(je_digit);
            decimal je_total_sks = SkITems.Sum(t => t.je).Digit(je_digit);
            if (je_total_ys_head != je_total_sks)
            {
                string error_message = string.Format("POS收款表金额汇总：{0}\r不等于表头商品应收：{1}", je_total_sks, je_total_ys_head);
                // On a mismatch, every payment row of the bill is deleted, so the caller can write
                // them again; the header and the item rows are left as they are.
                Transaction((conn, tran) =>
                {
                    StringBuilder sbsql = new StringBuilder();
                    sbsql.AppendFormat("delete from td_pos_sk where id_bill='{0}';", SqlText(head_id));
                    conn.Execute(sbsql.ToString(), tran);
                });
                Log.Info(error_message);
                br.Message.Add(error_message);
                br.Success = false;
                return br;
            }
            return br;
        }

        /// <summary>
        /// CD商城单保存失败就删除有数据的单子。然后重新保存
        /// </summary>
        public BaseResult delete_pos_sk(Td_Pos_1 head)
        {
            BaseResult br = new BaseResult() { Success = true };
            // Clears only the payment rows of the given bill; its header and item rows stay in
            // place.
            br = Transaction((conn, tran) =>
            {
                StringBuilder sbsql = new StringBuilder();
                sbsql.AppendFormat("delete from td_pos_sk where id_bill='{0}';", SqlText(head.id));
                conn.Execute(sbsql.ToString(), tran);
                return br;
            });
            return br;

        }
    }
}

/*
 * Prints a shift-handover slip to a receipt printer. Print_Jb reads print template "400" and stops
 * early when its style is "0". Otherwise it takes the handover header, detail rows and summary
 * query from the hashtable and renders the slip once per configured copy. Each copy picks a
 * driver-based printer or a NoDriverPrint from the template style, then prints the header,
 * sections chosen by each detail row's flag_type, per-payment-method totals, and a Finish call.
 * Exceptions are logged and returned as a failed result carrying the exception message.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using Utility;
using DAL;
using Promote;
using System.Linq;
using System.Data;

namespace BLL
{
    /// <summary>
    /// 打印机业务逻辑
    /// </summary>
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 交班打印
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult Print_Jb(Hashtable ht)
        {
            // Success starts true; only the no-print early return and the catch block set it to
            // false.
            Model.BaseResult result = new Model.BaseResult() { Success = true };

            try
            {
                // Template "400" is read once, and its style, printer name, paper size and copy
                // count are reused for every copy. A missing template means driver printing on the
                // default printer at 80mm.
                var printWay = new Ts_Print_TemplateDAL(dbType).Get(new { id = "400" }).FirstOrDefault();

                // Style "0" means printing is turned off. Returning here happens before anything
                // is read from ht, so the hashtable contents do not matter in that case.
                if (printWay != null && printWay.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }

                // The timestamp is taken once, so every copy shows the same print time.
                var rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                //交班头
                var jb_1 = new Td_Ls_Jb_1();
                //交班明细
                var jb_2 = new List<Td_Ls_Jb_2>();
                //标题
                var jb_title = "交班单";
                // The operator printed is the logged-on user, not a value taken from the handover
                // record.
                var jb_userName = Utility.LogonModel.user.name;//操作员
                var lsjb = new Lsjb_Query();

                // The three entries are read only when "_head" is present; otherwise the empty
                // defaults created above are printed. The "as" casts yield null if a stored value
                // has a different type.
                if (ht.ContainsKey("_head"))
                {
                    jb_1 = ht["_head"] as Td_Ls_Jb_1;
                    jb_2 = ht["_body"] as List<Td_Ls_Jb_2>;
                    lsjb = ht["_lsjb"] as Lsjb_Query;
                }
                // The title stays 交班单 unless the caller supplies "_title".
                if (ht.ContainsKey("_title"))
                {
                    jb_title = ht["_title"].ToString();
                }
                // Payment methods are loaded once. They map each detail row's id_pay to a display
                // name and supply the method for each flag_type in the totals at the end.
                List<Tb_Pay> pays = new Tb_PayBLL().GetAllList(); //支付方式
                // The deposit section needs parameter "yj" and the member-repayment section needs
                // "hygz"; only the exact string "1" enables either one.
                string is_yj = new Ts_ParmBLL().Get("yj");
                string is_hygz = new Ts_ParmBLL().Get("hygz");

                // With no template, printWay?.Count.ToString() is null, so TryParse fails and
                // count becomes 0. That case, like a stored 0, is raised to 1 so at least one copy
                // prints; a stored 2 prints two copies.
                int.TryParse(printWay?.Count.ToString(), out int count);
                if (count == 0) { count = 1; }
                for (int item = 0; item < count; item++)
                {
                    // A new PrintDocument per copy is used here only to read the system default
                    // printer name.
                    var doc = new PrintDocument();


                    // An empty printer name in the template falls back to the default printer.
                    var printName = printWay == null || printWay.PrintName == "" ? doc.PrinterSettings.PrinterName : printWay.PrintName;
                    int fontSize = 9;
                    PaperWidth paperSize = PaperWidth.Size58;
                    if (printWay == null)
                    {
                        paperSize = PaperWidth.Size80;
                    }
                    else
                    {
                        printName = printWay?.PrintName == "" ? doc.PrinterSettings.PrinterName : printWay.PrintName;
                        // Size 58 maps to Size58, 76 to Size76, and any other value to Size80. For
                        // example, a stored 57 gives 80mm paper with the 12pt body font.
                        paperSize = printWay?.Size == 58 ? PaperWidth.Size58 : printWay.Size == 76 ? PaperWidth.Size76 : PaperWidth.Size80;
                    }

                    // The body font is 9 on 58mm and 76mm paper and 12 on 80mm paper. The title
                    // (16) and shop name (12) keep fixed sizes.
                    if (paperSize == PaperWidth.Size80)
                    {
                        fontSize = 12;
                    }
                    IPrinter printer;
                    // Style "1", or no template, uses the factory printer bound to printName. Any
                    // other non-"0" style uses NoDriverPrint, which receives only the paper size,
                    // so the printer name is not used on that path.
                    if (printWay == null || printWay.Style == "1")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, paperSize);
                    }
                    else
                    {
                        printer = new NoDriverPrint(paperSize);
                    }
                    // Every row opens with NewRow. Label/value rows then make two PrintText calls:
                    // the label, and the value with Near alignment and the arguments 0.3f, 0.7f.
                    printer.NewRow();
                    printer.PrintText(jb_title, 16, StringAlignment.Center);
                    printer.NewRow();
                    printer.PrintText(mc_shop, 12, StringAlignment.Center);
                    printer.NewRow();
                    printer.PrintText("打印时间:" + rq, fontSize);
                    printer.NewRow();
                    printer.PrintText("操作员:" + jb_userName, fontSize);
                    printer.NewRow();
                    printer.PrintText("当班时间:" + jb_1.rq, fontSize);
                    printer.NewRow();
                    printer.PrintText("交班时间:" + jb_1.rq_create, fontSize);
                    printer.NewRow();
                    printer.PrintLine(9);
                    #region 打印销售收款明细
                    // Rows with flag_type 1 give the per-payment sales lines. The sales summary
                    // figures above them come from jb_1 and lsjb.head, not from summing these
                    // rows.
                    List<Td_Ls_Jb_2> xs_all = jb_2.Where(t => t.flag_type == 1).ToList();
                    printer.NewRow();
                    printer.PrintText("销售总数量", fontSize);
                    // Format "0.###" shows up to three decimals without trailing zeros, so 12.5m
                    // prints as "12.5" and 3m prints as "3".
                    printer.PrintText((jb_1.sl_sum.Digit(sl_digit)).ToString("0.###"), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("销售金额", fontSize);
                    printer.PrintText((lsjb.head.je_ys).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("销售笔数", fontSize);
                    // The transaction count adds returns to sales: sl_ys 40 plus sl_th 2 prints
                    // 42.
                    printer.PrintText((lsjb.head.sl_ys + lsjb.head.sl_th).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("退单金额", fontSize);
                    printer.PrintText((lsjb.head.je_th).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("退单笔数", fontSize);
                    printer.PrintText((lsjb.head.sl_th).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("销售实收", fontSize);
                    printer.PrintText((lsjb.head.je_ss).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    printer.NewRow();
                    printer.PrintText("明细", fontSize);
                    foreach (var item1 in xs_all)
                    {
                        printer.NewRow();
                        // The name comes from the first payment method with a matching id. If no
                        // method matches, FirstOrDefault returns null, .mc throws, and the
                        // exception ends in the catch block below. The same applies to the other
                        // detail loops.
                        printer.PrintText("     " + pays.FirstOrDefault(t => t.id == item1.id_pay).mc, fontSize);
                        printer.PrintText((item1.je.Digit(je_digit)).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    #endregion
                    #region 打印充值明细
                    // The recharge section prints only when flag_type 3 rows exist. Unlike the
                    // sales section, its amount and count are summed from the rows' je and bs, and
                    // the total is printed without Digit.
                    List<Td_Ls_Jb_2> cz_all = jb_2.Where(t => t.flag_type == 3).ToList();
                    if (cz_all.Count > 0)
                    {
                        printer.NewRow();
                        printer.PrintLine(9);
                        printer.NewRow();
                        printer.PrintText("充值金额", fontSize);
                        printer.PrintText(cz_all.Sum(t => t.je).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("笔数", fontSize);
                        printer.PrintText(cz_all.Sum(t => t.bs).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("明细", fontSize);
                        foreach (var item1 in cz_all)
                        {
                            printer.NewRow();
                            printer.PrintText("     " + pays.FirstOrDefault(t => t.id == item1.id_pay).mc, fontSize);
                            printer.PrintText((item1.je.Digit(je_digit)).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        }
                    }
                    #endregion
                    #region 打印押金明细
                    // The deposit section needs both flag_type 5 rows and yj set to "1". Its
                    // figures come from lsjb.jb_1 rather than from the rows.
                    List<Td_Ls_Jb_2> yj_all = jb_2.Where(t => t.flag_type == 5).ToList();
                    if (yj_all.Count > 0 && is_yj == "1")
                    {
                        printer.NewRow();
                        printer.PrintLine(9);
                        printer.NewRow();
                        printer.PrintText("押金实收", fontSize);
                        printer.PrintText((lsjb.jb_1.yj_ss).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("押金笔数", fontSize);
                        printer.PrintText((lsjb.jb_1.yj_bs).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("押金抵扣", fontSize);
                        printer.PrintText((lsjb.jb_1.yj_dk).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("剩余押金", fontSize);
                        // Remaining deposit is collected minus deducted; yj_ss 100 and yj_dk 30
                        // prints 70.
                        printer.PrintText((lsjb.jb_1.yj_ss - lsjb.jb_1.yj_dk).Digit(2).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("明细", fontSize);
                        foreach (var item1 in yj_all)
                        {
                            printer.NewRow();
                            printer.PrintText("     " + pays.FirstOrDefault(t => t.id == item1.id_pay).mc, fontSize);
                            printer.PrintText((item1.je.Digit(je_digit)).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        }
                    }
                    #endregion
                    #region 打印会员还款明细
                    // Member repayment needs flag_type 6 rows and hygz set to "1". Its total is
                    // summed from the rows and printed without Digit.
                    List<Td_Ls_Jb_2> hy_all = jb_2.Where(t => t.flag_type == 6).ToList();
                    if (hy_all.Count > 0 && is_hygz == "1")
                    {
                        printer.NewRow();
                        printer.PrintLine(9);
                        printer.NewRow();
                        printer.PrintText("会员还款", fontSize);
                        printer.PrintText(hy_all.Sum(t => t.je).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        printer.NewRow();
                        printer.PrintText("明细", fontSize);
                        foreach (var item1 in hy_all)
                        {
                            printer.NewRow();
                            printer.PrintText("     " + pays.FirstOrDefault(t => t.id == item1.id_pay).mc, fontSize);
                            printer.PrintText((item1.je.Digit(je_digit)).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                        }
                    }
                    #endregion

                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    printer.PrintText("备用金", fontSize);
                    // The backup float is printed as stored, without Digit.
                    printer.PrintText((jb_1.je_backup).ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);

                    // Each payment total takes the first method with the given flag_type and sums
                    // every jb_2 row paid with that method, across all sections. The sum goes
                    // through Digit(je_digit) and is printed only if positive. For example, cash
                    // rows of 200 in sales and 50 in recharge print one line of 250.
                    decimal chashu = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 1)?.id).Sum(t => t.je)).Digit(je_digit);
                    //现金
                    if (chashu > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 1)?.mc + "缴款", fontSize);
                        printer.PrintText(chashu.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    //微信
                    decimal wxpay = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 2)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (wxpay > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 2)?.mc + "缴款", fontSize);
                        printer.PrintText(wxpay.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    //押金退还
                    decimal yjt = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 5)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (yjt > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 5)?.mc + "缴款", fontSize);
                        printer.PrintText(yjt.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    //支付宝
                    decimal zfb = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 4)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (zfb > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 4)?.mc + "缴款", fontSize);
                        printer.PrintText(zfb.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    //翼支付
                    decimal yzf = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 10)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (yzf > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 10)?.mc + "缴款", fontSize);
                        printer.PrintText(yzf.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    // Payment flag_types 99 through 104 below repeat the same lookup, sum and
                    // positive-only print. Each line is labelled with the method's name.
                    decimal mc = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 99)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (mc > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 99)?.mc + "缴款", fontSize);
                        printer.PrintText(mc.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    decimal ms = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 100)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (ms > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 100)?.mc + "缴款", fontSize);
                        printer.PrintText(ms.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    decimal smm = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 101)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (smm > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 101)?.mc + "缴款", fontSize);
                        printer.PrintText(smm.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    decimal ls = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 102)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (ls > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 102)?.mc + "缴款", fontSize);
                        printer.PrintText(ls.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    decimal sk = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 103)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (sk > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 103)?.mc + "缴款", fontSize);
                        printer.PrintText(sk.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    decimal sl = (jb_2.Where(t => t.id_pay == pays.FirstOrDefault(x => x.flag_type == 104)?.id).Sum(t => t.je)).Digit(je_digit);
                    if (sl > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(pays.FirstOrDefault(t => t.flag_type == 104)?.mc + "缴款", fontSize);
                        printer.PrintText(sl.ToString(), fontSize, StringAlignment.Near, 0.3f, 0.7f);
                    }
                    // Each copy ends with its own Finish call, so count copies mean count separate
                    // Finish calls.
                    printer.NewRow();
                    printer.Finish();
                }
                // Success is reached only after every copy has finished without an exception.
                result.Success = true;
            }
            catch (Exception ex)
            {
                // An exception in a later copy stops the remaining copies, but copies already
                // finished are not undone. The caller sees only the failure message.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }

            return result;
        }
    }
}

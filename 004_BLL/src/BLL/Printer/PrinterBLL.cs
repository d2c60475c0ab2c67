/*
 * Formats short paper slips and sends them to a receipt printer. Each public method reads its data
 * from a Hashtable under fixed keys and looks up the operator by id_user. It then uses a print
 * template or printer configuration to choose the printer name, paper width and printer kind, and
 * writes rows through an IPrinter. Every slip follows the same call order: NewRow before each
 * row's PrintText, PrintLine or PrintImage calls, and one Finish as the last call on that printer.
 * No exception leaves these methods: each catches, adds the message to the BaseResult and logs it,
 * so callers must check Success and Message.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 会员充值赠送
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_HyczZs(Hashtable ht)
        {
            // Success is assigned true only as the last step of the try block, so any exception
            // thrown earlier leaves it unassigned.
            BaseResult result = new BaseResult();
            try
            {
                // Template id "500" supplies the printer name, width and style. FirstOrDefault
                // gives null when no row matches, and the code below then uses the default
                // printer, 80 mm paper and the factory printer.
                Model.Ts_Print_Template ts_Print_Template = new Ts_Print_TemplateDAL(dbType).Get(new { id = "500" }).FirstOrDefault();
                Td_Pos_1 td_Pos_ = new Td_Pos_1();
                var td_Pos_Lines = new List<Line>();
                var td_Pos_Sks = new List<Td_Pos_Sk>();
                // Without a _head key, the head, lines and payment list stay as the freshly
                // created empty objects, so the slip prints blank fields and no item rows.
                if (ht.ContainsKey("_head"))
                {
                    td_Pos_ = ht["_head"] as Td_Pos_1;
                    td_Pos_Lines = ht["_lines"] as List<Line>;
                    td_Pos_Sks = ht["_sks"] as List<Td_Pos_Sk>;
                }

                Model.Tb_User userinfo = new Tb_UserBLL().GetItem(new { id = id_user });
                // The timestamp is captured once, before the copy loop, so every copy shows the
                // same time.
                var sysDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Log.Info(string.Format("打印会员充值赠品单, 单号:" + td_Pos_.dh + " "));
                int fontSize = 12;
                // nums is the number of copies. At 1 the body runs once; a higher value repeats
                // the whole slip, including printer selection and Finish.
                int nums = 1;
                for (int j = 0; j < nums; j++)
                {
                    #region 打小票话费
                    PrintDocument printDocument = new PrintDocument();
                    string printName = printDocument.PrinterSettings.PrinterName;
                    PaperWidth width = PaperWidth._80mm;
                    if (ts_Print_Template != null)
                    {
                        // A null or empty PrintName falls back to PrinterSettings.PrinterName of a
                        // new PrintDocument, which holds the system default printer.
                        printName = (ts_Print_Template?.PrintName == "" || ts_Print_Template?.PrintName == null) ? printDocument.PrinterSettings.PrinterName : ts_Print_Template.PrintName;
                        // Size 58 maps to _58mm, 76 maps to _76mm, and any other value (for
                        // example 60 or 0) maps to _80mm.
                        width = ts_Print_Template?.Size == 58 ? PaperWidth._58mm : (ts_Print_Template.Size == 76 ? PaperWidth._76mm : PaperWidth._80mm);
                    }

                    IPrinter printer = null;
                    // A missing template or Style "1" uses the factory printer bound to printName.
                    // Any other Style uses NoDriverPrint, which receives only the width, so
                    // printName has no effect on that path.
                    if (ts_Print_Template == null || ts_Print_Template.Style == "1")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, width);
                    }
                    else
                    {
                        printer = new NoDriverPrint(width);
                    }


                    printer.NewRow();
                    printer.PrintText("会员充值赠品单", 20, System.Drawing.StringAlignment.Center, 1f, 0f);

                    printer.NewRow();
                    // The shop name comes from the logged-on shop, then from a fresh Tb_ShopBLL
                    // lookup, and finally falls back to an empty string. If no shop is found, the
                    // slip prints a blank centred row instead of stopping.
                    printer.PrintText(LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc ?? "", 12, System.Drawing.StringAlignment.Center, 1f, 0f);

                    printer.NewRow();
                    printer.PrintText("时间：" + sysDate, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                    printer.NewRow();
                    printer.PrintText("操作员：" + userinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                    printer.NewRow();
                    printer.PrintText("单号：" + td_Pos_.dh, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    // The three columns use the fraction pairs (0.5, 0), (0.3, 0.5) and (0.2,
                    // 0.8). Each second value is the sum of the first values before it, and the
                    // item rows reuse the same pairs so each value lines up with its heading.
                    printer.PrintText("菜品", fontSize, System.Drawing.StringAlignment.Near, 0.5f, 0f);
                    printer.PrintText("数量", fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.5f);
                    printer.PrintText("金额", fontSize, System.Drawing.StringAlignment.Far, 0.2f, 0.8f);
                    printer.NewRow();
                    printer.PrintLine(9);
                    // Each Line prints one row. An empty list prints only the separators above and
                    // below.
                    foreach (var item in td_Pos_Lines)
                    {
                        printer.NewRow();
                        printer.PrintText(item.mc, fontSize, System.Drawing.StringAlignment.Near, 0.5f, 0f);
                        printer.PrintText(item.sl.ToString(), fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.5f);
                        printer.PrintText(item.je.ToString(), fontSize, System.Drawing.StringAlignment.Far, 0.2f, 0.8f);
                    }
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    printer.PrintText(string.Format("整单优惠：{0}", td_Pos_.je_yhzd), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText(string.Format("原零售价总金额：{0}", td_Pos_.je_ys_mxtotal), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    // The piece count is summed from the lines' sl values, not read from the head:
                    // lines with sl 2 and 3 print 5, and an empty list prints 0. The next
                    // PrintText is placed Far on the same row.
                    printer.PrintText(string.Format("件数：{0}", td_Pos_Lines.Sum(a => a.sl)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.PrintText(string.Format("应收：{0}", td_Pos_.je_ys), fontSize, System.Drawing.StringAlignment.Far, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText(string.Format("现金：{0}", td_Pos_.je_ss), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText(string.Format("找零：{0}", td_Pos_.je_zh), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText("谢谢惠顾！", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    // Finish follows the final NewRow. Every method in this class makes it the
                    // last call on its printer object.
                    printer.Finish();
                    #endregion
                }
                result.Success = true;
            }
            catch (Exception exc)
            {
                // Any exception from the lookups, the hashtable casts or the printer calls lands
                // here. Its message is added to the result and logged instead of being rethrown.
                result.Message.Add(exc.Message);
                Log.Error(exc);
            }
            return result;
        }

        /// <summary>
        /// 会员积分调整
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_HyJfTz(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                // member is read with as, so a missing key or a value of another type gives null.
                Member member = ht["member"] as Member;
                decimal beforeVal = 0;
                // TryParse leaves 0 when the text is not a number, so "abc" prints as 0. A missing
                // key makes the ToString call throw a NullReferenceException, which the catch
                // records.
                decimal.TryParse((ht["beforeVal"]).ToString(), out beforeVal);
                decimal jf = 0;
                decimal.TryParse((ht["jf"]).ToString(), out jf);
                decimal afterVal = 0;
                decimal.TryParse((ht["afterVal"]).ToString(), out afterVal);


                Model.Tb_User userinfo = new Tb_UserBLL().GetItem(new { id = id_user });
                var sysDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Model.Ts_Print_Template ts_Print_Template = new Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();
                #region 打小票话费
                PrintDocument printDocument = new PrintDocument();
                string printName = printDocument.PrinterSettings.PrinterName;
                PaperWidth width = PaperWidth._80mm;
                if (ts_Print_Template != null)
                {
                    // An empty PrintName falls back to the default printer. Otherwise the
                    // template's name is used as is.
                    printName = ts_Print_Template?.PrintName == "" ? printDocument.PrinterSettings.PrinterName : ts_Print_Template.PrintName;
                    width = ts_Print_Template?.Size == 58 ? PaperWidth._58mm : (ts_Print_Template.Size == 76 ? PaperWidth._76mm : PaperWidth._80mm);
                }

                // This slip always goes through PrinterFactory. The template's Style is not read,
                // so there is no NoDriverPrint path here.
                Utility.IPrinter printer = new PrinterFactory().GetPrinter(printName, width);

                int fontSize = 12;
                printer.NewRow();
                printer.PrintText("会员积分调整", 20, System.Drawing.StringAlignment.Center, 1f, 0f);
                printer.NewRow();
                printer.PrintText("时间：" + sysDate, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                printer.PrintText("操作员：" + userinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                // If member is null, the label prints with an empty value, because concatenating a
                // null string yields an empty string.
                printer.PrintText("会员姓名：" + member?.baseinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();
                printer.PrintText("会员电话：" + member?.baseinfo.phone, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();
                printer.PrintLine(9);

                printer.NewRow();
                // The three values come straight from the hashtable and each is passed through
                // Digit(je_digit) before formatting. None of them is derived from the others.
                printer.PrintText(string.Format("调整前积分：{0}", beforeVal.Digit(je_digit)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();
                printer.PrintText(string.Format("调整积分：{0}", jf.Digit(je_digit)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();
                printer.PrintText(string.Format("调整后积分：{0}", afterVal.Digit(je_digit)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                printer.PrintLine(9);
                printer.NewRow();
                printer.Finish();

                #endregion
                result.Success = true;
            }
            catch (Exception exc)
            {
                result.Message.Add(exc.Message);
                Log.Error(exc);
            }
            return result;
        }

        /// <summary>
        /// 一单通机打
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Yj(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                // Each key read here with ToString must be present and non-null, or the call
                // throws into the catch. date and je print exactly as the caller formatted them.
                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                string name = ht["name"].ToString();
                string phone = ht["phone"].ToString();
                string je = ht["je"].ToString();
                string pay_type = ht["pay_type"].ToString();
                string date = ht["date"].ToString();
                // The barcode bitmap for dh is built at 280 by 80 on every call, but only the 押金单
                // title prints it, at the same size.
                System.Drawing.Bitmap barImage = ZXingHelper.Generate2(dh, 280, 80);

                Model.Tb_User userinfo = new Tb_UserBLL().GetItem(new { id = id_user });

                Model.Ts_Print_Template ts_Print_Template = new Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();

                #region 打小票话费
                PrintDocument printDocument = new PrintDocument();
                string printName = printDocument.PrinterSettings.PrinterName;
                // The _58mm start value is overwritten in both branches. The template's Size is
                // used when a template exists, so a missing template prints at 80 mm.
                PaperWidth width = PaperWidth._58mm;
                if (ts_Print_Template != null)
                {
                    printName = ts_Print_Template?.PrintName == "" ? printDocument.PrinterSettings.PrinterName : ts_Print_Template.PrintName;
                    width = ts_Print_Template?.Size == 58 ? PaperWidth._58mm : (ts_Print_Template.Size == 76 ? PaperWidth._76mm : PaperWidth._80mm);
                }
                else
                {
                    width = PaperWidth._80mm;
                }

                Utility.IPrinter printer = new PrinterFactory().GetPrinter(printName, width);


                int fontSize = 9;
                printer.NewRow();
                printer.PrintText(title, 16, System.Drawing.StringAlignment.Center, 1f, 0f);
                printer.NewRow();
                // The shop name here comes only from shop.mc. A null mc prints an empty centred
                // row.
                printer.PrintText(shop.mc ?? "", 12, System.Drawing.StringAlignment.Center, 1f, 0f);
                printer.NewRow();
                printer.PrintText("时间：" + date, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                printer.PrintText("操作员：" + userinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                // The title literal chooses the layout. 会员还款单 prints member name and phone with no
                // number; every other title prints the order number plus customer name and phone.
                if (title == "会员还款单")
                {
                    printer.NewRow();
                    printer.PrintText("会员姓名：" + name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText("会员电话：" + phone, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                }
                else
                {
                    printer.NewRow();
                    printer.PrintText("单号：" + dh, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText("客户姓名：" + name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                    printer.NewRow();
                    printer.PrintText("客户电话：" + phone, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                }

                printer.NewRow();
                printer.PrintLine(9);


                printer.NewRow();
                // The label is placed Near and je is placed Far over the same full-width pair (1,
                // 0), which puts them at opposite ends of one row.
                printer.PrintText(((title == "会员还款单") ? "还款金额：" : "押金金额："), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.PrintText(je ?? "", fontSize, System.Drawing.StringAlignment.Far, 1, 0);
                printer.NewRow();
                printer.PrintLine(9);


                printer.NewRow();
                // je is printed a second time, beside pay_type, using the same Near/Far split as
                // the amount row.
                printer.PrintText(pay_type + "：", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.PrintText(je ?? "", fontSize, System.Drawing.StringAlignment.Far, 1, 0);
                printer.NewRow();
                printer.PrintLine(9);

                if (title == "押金单")
                {
                    printer.NewRow();
                    printer.PrintImage(barImage, System.Drawing.StringAlignment.Center, 280, 80);
                }

                printer.NewRow();
                printer.Finish();

                #endregion
                result.Success = true;
            }
            catch (Exception exc)
            {
                result.Message.Add(exc.Message);
                Log.Error(exc);
            }
            return result;
        }

        /// <summary>
        /// 打寄存，取存小票
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_JC(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                Model.Ts_Print_Template ts_Print_Template = new Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();

                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                string name = ht["name"].ToString();
                string phone = ht["phone"].ToString();
                string date = ht["date"].ToString();

                Model.Tb_User userinfo = new Tb_UserBLL().GetItem(new { id = id_user });


                #region 打小票话费
                PrintDocument printDocument = new PrintDocument();
                // A null PrintName falls back to the default printer through the ?? operator.
                string printName = ts_Print_Template.PrintName ?? printDocument.PrinterSettings.PrinterName;
                // Width is fixed at _58mm for this slip. The template's Size is not read.
                PaperWidth width = PaperWidth._58mm;
                IPrinter printer = null;
                // Style "1" takes the factory path with an explicit null third argument. Any other
                // style uses NoDriverPrint with the fixed width.
                if (ts_Print_Template.Style == "1")
                {
                    printer = new PrinterFactory().GetPrinter(printName, width, default(int?));
                }
                else
                {
                    printer = new NoDriverPrint(width);
                }

                int fontSize = 9;
                printer.NewRow();
                printer.PrintText(title, 16, System.Drawing.StringAlignment.Center, 1f, 0f);
                printer.NewRow();
                printer.PrintText(shop.mc ?? "", 12, System.Drawing.StringAlignment.Center, 1f, 0f);

                printer.NewRow();
                printer.PrintText("单号：" + dh, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();

                printer.PrintText("收银员：" + userinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                printer.PrintText("时间：" + date, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                // Name and phone share one row: name A and phone 123 print as 会员：A(123).
                printer.PrintText("会员：" + name + "(" + phone + ")", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                printer.NewRow();
                printer.PrintLine(9);


                // The title literal chooses the item table. 寄货单 expects ht["item"] as a List of
                // Td_Ls_Jc_2_Query, and 取货单 expects a List of Td_Ls_Jc_Zb_Query. Any other title
                // skips straight to the closing rows.
                if (title == "寄货单")
                {
                    printer.NewRow();
                    printer.PrintText("品名", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.PrintText("寄存数量", fontSize, System.Drawing.StringAlignment.Far, 1, 0);

                    printer.NewRow();
                    printer.PrintLine(9);
                    var lines = ht["item"] as List<Model.Td_Ls_Jc_2_Query>;
                    foreach (var line in lines)
                    {
                        // The quantity is passed through Digit(sl_digit) and converted back to
                        // decimal so that the "0.###" format can drop trailing zeros: 2.500 prints
                        // as 2.5 and 3.000 as 3.
                        decimal sl_show = Convert.ToDecimal(line.sl.Digit(sl_digit));
                        printer.NewRow();
                        printer.PrintText(line.shopspName, fontSize, System.Drawing.StringAlignment.Near, 0.5f, 0f);
                        // The unit suffix is gg when gg is non-empty, otherwise dw. With gg "" and
                        // dw "kg", a quantity of 2.5 prints 2.5/kg; with both empty it prints
                        // 2.5/.
                        printer.PrintText(sl_show.ToString("0.###") + "/" + (line.gg == "" ? (line.dw == "" ? "" : line.dw) : line.gg), fontSize, System.Drawing.StringAlignment.Far, 1, 0.5f);
                        if (line.bz != "")
                        {
                            printer.NewRow();
                            printer.PrintText("【备注:" + line.bz + "】", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                        }
                    }
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    // The total sums the raw sl values and applies Digit once to the sum, rather
                    // than adding the per-line rounded values.
                    printer.PrintText(string.Format("合计数量 {0}", lines.Sum(a => a.sl).Digit(sl_digit)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                }
                else if (title == "取货单")
                {
                    var lines = ht["item"] as List<Model.Td_Ls_Jc_Zb_Query>;

                    printer.NewRow();
                    // The column pairs (0.45, 0), (0.3, 0.45) and (0.3, 0.75) place the three
                    // headings, and the item rows reuse the same pairs.
                    printer.PrintText("品名", fontSize, System.Drawing.StringAlignment.Near, 0.45f, 0f);
                    printer.PrintText("取货数量", fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.45f);
                    printer.PrintText("剩余数量", fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.75f);


                    printer.NewRow();
                    printer.PrintLine(9);
                    foreach (var line in lines)
                    {
                        decimal sl_t = Convert.ToDecimal(line.sl_qh.Digit(sl_digit));
                        // The remaining quantity is sl_qm minus sl_qh, each passed through Digit
                        // first. With sl_qm 5 and sl_qh 2, the row prints 2 under pickup and 3
                        // under remaining.
                        decimal sl_show = Convert.ToDecimal(line.sl_qm.Digit(sl_digit) - line.sl_qh.Digit(sl_digit));
                        printer.NewRow();
                        printer.PrintText(line.mc, fontSize, System.Drawing.StringAlignment.Near, 0.45f, 0f);
                        printer.PrintText(sl_t.ToString("0.###") + "/" + (line.gg == "" ? (line.dw == "" ? "" : line.dw) : line.gg), fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.45f);
                        printer.PrintText(sl_show.ToString("0.###") + "/" + (line.gg == "" ? (line.dw == "" ? "" : line.dw) : line.gg), fontSize, System.Drawing.StringAlignment.Far, 0.3f, 0.75f);
                        // A remark row is added only when bz is neither null nor empty.
                        if (line.bz != null && line.bz != "")
                        {
                            printer.NewRow();
                            printer.PrintText("【备注:" + line.bz + "】", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                        }
                    }
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    // The total counts only the picked-up quantities (sl_qh), not what remains.
                    printer.PrintText(string.Format("合计数量 {0}", lines.Sum(a => a.sl_qh).Digit(sl_digit)), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                }
                // These closing rows print for every title, including titles that matched neither
                // table.
                printer.NewRow();
                printer.PrintLine(9);
                printer.NewRow();
                printer.PrintText("谢谢惠顾!", fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                printer.NewRow();
                printer.Finish();

                #endregion
                result.Success = true;
            }
            catch (Exception exc)
            {
                result.Message.Add(exc.Message);
                Log.Error(exc);
            }
            return result;
        }

        /// <summary>
        /// 厨房打印小票
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Turn(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                // The kitchen_flag_print setting gates the whole method. Only the value "1" lets
                // printing go on, and a missing setting counts as "0".
                string isStop = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value ?? "0";


                if (isStop != "1")
                {
                    // This early return adds a message and leaves Success unassigned.
                    result.Message.Add("未开启厨房打印");
                    return result;
                }

                string dh = ht["dh"].ToString();
                string title = ht["title"].ToString();
                string content = ht["content"].ToString();

                Model.Tb_User userinfo = new Tb_UserBLL().GetItem(new { id = id_user });

                //打印机配置
                var printconfigList = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.templatetype == 1 && t.flag_delete == 0).ToList();

                // Configurations are kept when templatetype is 1 and flag_delete is 0. If none
                // remain, the method only logs and returns with Success false and no message in
                // the result.
                if (printconfigList == null || printconfigList.Count <= 0)
                {
                    result.Success = false;
                    Log.Info("未配置厨房小票打印");
                    return result;
                }

                else if ((printconfigList = printconfigList.Where(s => s.flag_stop == 0).ToList()) == null || printconfigList.Count <= 0)
                {
                    // The else-if condition reassigned printconfigList to the rows with flag_stop
                    // 0, so the loop below sees only active printers. If every configured printer
                    // is stopped, this message is returned.
                    result.Success = false;
                    result.Message.Add("打印机已停用");
                    return result;
                }
                #region 因为打印机模板是两个表, 所以进行单独查询
                // Type-3 templates are loaded once, then matched to each configuration in memory
                // by both flag_online and Id against id_template.
                var printTemplateAll = new Ts_Print_TemplateBLL().GetListByTypes(new List<int> { 3 });
                foreach (var item in printconfigList)
                {
                    var template = printTemplateAll.FirstOrDefault(a => a.flag_online == item.flag_online && a.Id == item.id_template);
                    // A missing template returns at once. Printers earlier in the list have
                    // already printed, later ones print nothing, and Success becomes false even
                    // though some slips came out.
                    if (template == null)
                    {
                        result.Success = false;
                        result.Message.Add(item.name + "模板不存在");
                        return result;
                    }
                    string printName = item.printername;
                    PrintDocument printDocument = new PrintDocument();
                    // Only Size 58 maps to _58mm here. Every other Size, including 76, prints at
                    // _80mm.
                    var width = template.Size == 58 ? PaperWidth._58mm : PaperWidth._80mm;
                    IPrinter printer = null;
                    // An empty name or the placeholder text 请选择打印机 selects NoDriverPrint. Any
                    // other name goes to PrinterFactory.
                    if (!string.IsNullOrEmpty(printName) && printName != "请选择打印机")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, width);
                    }
                    else
                    {
                        printer = new NoDriverPrint(width);
                    }

                    int fontSize = 9;
                    printer.NewRow();
                    printer.PrintText(title, 18, System.Drawing.StringAlignment.Center, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText(shop.mc ?? "", 12, System.Drawing.StringAlignment.Center, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText("单号：" + dh, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);

                    printer.NewRow();
                    // The time is read separately for each printer, so slips from different
                    // printers can show slightly different seconds.
                    printer.PrintText("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintText("操作员：" + userinfo.name, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintLine(9);

                    printer.NewRow();
                    // content is printed through a single PrintText call on one row. There is no
                    // item table in this slip.
                    printer.PrintText(content, fontSize, System.Drawing.StringAlignment.Near, 1f, 0f);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();
                    printer.Finish();

                    // Success is set after each printer's Finish, so it stays true only when the
                    // loop reaches the end of every active configuration.
                    result.Success = true;
                }
                #endregion

            }
            catch (Exception exc)
            {
                // As in the other methods, the exception message is added to the result and
                // logged, and the method still returns normally.
                result.Message.Add(exc.Message);
                Log.Error(exc);
            }
            return result;
        }
    }
}

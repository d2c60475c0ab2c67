/*
 * Prints a settlement receipt (template "100") or a pre-settlement bill (template "200") from an
 * order passed in a Hashtable, laid out by a JSON online template. It first checks the settings
 * and the template, then reads the order header, item lines, payment records and optional extras
 * from the hashtable keys, and derives member, stored-value balance and takeaway data. For each
 * copy it creates a printer, walks the template versions, rows and components, and draws text,
 * payment blocks, an item table and images through IPrinter before calling Finish. The template
 * objects are deserialized once and changed in place, so later copies see any widths and blank
 * counts already adjusted. Any exception is caught and returned as a failed BaseResult, not
 * thrown.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Utility;
using static Model.GoodEnum;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        #region 结账单-在线版
        /// <summary>
        /// 结账单、预结单打印
        /// </summary>
        /// <param name="ht">数据包</param>
        /// <param name="templateId">100：结账单；200：预结单</param>
        /// <returns></returns>
        public BaseResult Print_OnlineJzd(Hashtable ht, string templateId, bool isTest = true)
        {
            // Start optimistic; every early exit below sets Success to false and adds a message
            // before returning.
            var result = new BaseResult { Success = true };
            try
            {
                // title appears only in messages, flag_type (1 or 2) filters QueryJzdList, and
                // isRefund switches how quantities are printed. Any templateId other than "100" or
                // "200" keeps flag_type 1 and an empty title.
                string title = string.Empty;
                int flag_type = 1;
                string isRefund = string.Empty;
                // A settlement receipt needs the local setting with code "print" set to "1"; a
                // pre-settlement bill skips this check.
                if (templateId == "100")
                {
                    flag_type = 1;
                    title = "结账单";
                    // The null-conditional means a missing "print" row counts as not enabled and
                    // also blocks printing.
                    var payway = new Ts_LocalDAL(dbType).Get().FirstOrDefault(t => t.bm == "print");
                    if (payway?.value != "1")
                    {
                        result.Success = false;
                        result.Message.Add($"请先开启收款后打印小票");
                        return result;
                    }
                }
                else if (templateId == "200")
                {
                    flag_type = 2;
                    title = "预结单";
                }
                // The template row is found by an Id equal to templateId, so "100" and "200" are
                // template ids as well as types.
                var modelPrintTemplate = new Ts_Print_TemplateDAL(dbType).Get(new { Id = templateId }).FirstOrDefault();
                if (modelPrintTemplate == null)
                {
                    result.Success = false;
                    result.Message.Add($"未找到{title}打印模板");
                    return result;
                }
                // Style "0" means do not print. Below, Style "1" uses a named driver printer and
                // any other value uses NoDriverPrint.
                if (modelPrintTemplate.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }
                // Parameter "ewmjz" equal to "1" adds the scan-to-pay QR code, but only on the
                // "200" bill.
                string ewmjz = new Ts_ParmBLL().Get("ewmjz");
                // Local setting "mergextsp" equal to "1" turns on merging of identical item lines
                // in the table body.
                string mergextTitle = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
                string ticket_name = string.Empty;
                // Defaults for when the hashtable has no "_head": an empty header, no lines and no
                // payments, so member lookup and totals work on empty data.
                Td_Pos_1 model = new Td_Pos_1();
                List<Line> modelLines = new List<Line>();
                List<Td_Pos_Sk> modelSks = new List<Td_Pos_Sk>();
                string couponName = string.Empty;
                // "_refund" holds a marker string; only the exact value "退单" switches quantity
                // printing to refund mode.
                if (ht.ContainsKey("_refund"))
                {
                    isRefund = ht["_refund"].ToString();
                }
                if (ht.ContainsKey("_head"))
                {
                    model = ht["_head"] as Td_Pos_1;
                    var modelLinestemp = ht["_lines"] as List<Line>;
                    // A missing or mistyped "_sks" becomes an empty list, so later Sum and Where
                    // calls on modelSks have a list to work on.
                    modelSks = ht["_sks"] as List<Td_Pos_Sk>;
                    if (modelSks == null)
                        modelSks = new List<Td_Pos_Sk>();
                    foreach (var item in modelLinestemp)
                    {
                        // Drops lines that were fully returned, meaning sl is 0 and sl_tuicai is
                        // above 0. Example: sl 0, sl_tuicai 2 is dropped; sl 0, sl_tuicai -1 or sl
                        // 1, sl_tuicai 1 is kept.
                        if (item.sl_tuicai <= 0 || item.sl != 0)
                        {
                            modelLines.Add(item);
                        }
                    }
                }
                // Deposit change arrives as ready-made text. It is printed only when the header's
                // own change amount je_zh is not positive.
                string yjzh = string.Empty;//押金找零
                if (ht.ContainsKey("_yjzh"))
                {
                    yjzh = ht["_yjzh"].ToString();
                }
                // The full payment-method list serves two purposes: finding the stored-value
                // method (flag_type 3) and turning id_pay into a display name.
                var tbpays = new Tb_PayBLL().Get();
                var printset = mc_shop;
                // Stays "0" unless the member balance fallback below runs. While it is "0",
                // stored-value payments print as plain name/amount lines instead of the card
                // block.
                string morecardxf = "0";
                var modelMember = new MemberBLL().GetItem(model.id_hy);
                Td_Ls_Dd_Wm thirdModel = null;
                // For takeaway orders the bz field carries JSON of the third-party order. A parse
                // failure is swallowed, which leaves thirdModel null and prints the order like a
                // normal one.
                if (model.flag_type == (int)Flag_TypeEnum.wmdd)//第三方
                {
                    try
                    {
                        thirdModel = Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(model.bz);
                    }
                    catch { }
                }
                // "_title" overrides the text of any component whose placeholder contains
                // "ticket_name".
                if (ht.ContainsKey("_title"))
                {
                    ticket_name = ht["_title"].ToString();
                }
                // A coupon name is printed once, just before the first "合计" component.
                if (ht.ContainsKey("_coupnname"))
                {
                    couponName = ht["_coupnname"].ToString();
                }
                // The first payment method with flag_type 3 is the stored-value card. Its payments
                // feed czk_yue, the balance passed on to the text components.
                var czk = tbpays.FirstOrDefault(t => t.flag_type == 3);
                var itemsSk = modelSks?.ToList().Where(t => t.id_pay == czk?.id).ToList();
                bool czk_iscontain = false;
                decimal czk_yue = 0;
                if (itemsSk != null && itemsSk.Count > 0)
                {
                    // The balance is the sum of je_ye over card payments, rounded to je_digit.
                    // Example: two card payments leaving 30.5 and 12 give 42.5.
                    czk_yue = itemsSk.Sum(t => t.je_ye).Digit(je_digit);
                }
                // Fallback for a member order with no positive card balance from payments,
                // settlement receipt only: read the member's current balance je_qm instead, and
                // load the multi-card setting that controls the card detail block.
                if (!string.IsNullOrEmpty(model.id_hy) && czk_yue <= 0 && templateId == "100")
                {
                    var msUse = new MemberBLL().GetMemberByPhone("", modelMember?.id);
                    if (msUse.Success)
                    {
                        if (msUse.Data is Member modelMemberUse)
                        {
                            // A member without balance data gives 0.
                            czk_yue = (modelMemberUse.je?.je_qm ?? 0).Digit(je_digit);
                        }
                    }
                    morecardxf = new Ts_ParmBLL().Get("use_morecardxf");
                }

                var now = DateTime.Now;
                var buyDate = now.ToString("yyyy-MM-dd HH:mm:ss");
                #region 打印机
                // A printer name is required only for driver printing (Style "1"). Other styles
                // print without one.
                string printName = modelPrintTemplate.PrintName;
                if (string.IsNullOrEmpty(printName) && modelPrintTemplate.Style == "1")
                {
                    result.Success = false;
                    result.Message.Add($"{title}未设置打印机");
                    return result;
                }

                // Paper width: 58 gives p58, 76 gives p76, and any other size, including 80 or
                // unset, gives p80.
                PaperWidth paperwidth = modelPrintTemplate.Size == 58 ? PaperWidth.p58 : modelPrintTemplate.Size == 76 ? PaperWidth.p76 : PaperWidth.p80;
                var attrs = Utility.JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(modelPrintTemplate?.Attribute);
                // Base font size: 9 on 58 mm paper and 11 on every other width. The font size
                // index of each component is added to it.
                int fontsize = 9;
                if (modelPrintTemplate.Size == 58)
                {
                    fontsize = 9;
                }
                else if (modelPrintTemplate.Size == 76)
                {
                    fontsize = 11;
                }
                else
                {
                    fontsize = 11;
                }
                // Size used for the large font choices (index 4 gives this value, index 6 gives it
                // plus 2): 16/18 on 58 mm paper, 20/22 otherwise.
                int font_h_adjust = 20;
                if (modelPrintTemplate.Size == 58)
                {
                    font_h_adjust = 16;
                }
                //打印份数
                int.TryParse(modelPrintTemplate?.Count.ToString(), out int count);
                // A count of 0 or an unparsable count still prints one copy.
                if (count == 0)
                {
                    count = 1;
                }
                // Sleep is stored in seconds and turned into milliseconds, e.g. 2 becomes 2000. It
                // is only used between copies.
                int.TryParse(modelPrintTemplate?.Sleep.ToString(), out int timeout);
                if (timeout > 0)
                {
                    timeout = 1000 * timeout;
                }
                int.TryParse(modelPrintTemplate?.Blank.ToString(), out int blank);//空行数量

                // The online layouts for this template id and type. The one used is chosen by
                // id_online below.
                List<Model.Ts_Print_Template> jzdss = new Ts_Print_TemplateBLL().QueryJzdList(new { templateId = templateId, flag_type = flag_type }); ;
                string id_online = modelPrintTemplate.id_online;
                // A caller-supplied "_onlineId" replaces the template's default online layout id.
                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }
                // Only a row with a matching Id and flag_online 1 supplies the layout JSON, a list
                // of versions each holding rows of components.
                List<Model.Other.PrintTemplateOnlineAttr> versions = Utility.JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(jzdss.FirstOrDefault(s => s.Id == id_online && s.flag_online == 1)?.Attribute);
                //循环打印份数
                for (int ncount = 0; ncount < count; ncount++)
                {
                    // With no layout, nothing is printed and the loop ends, but the result stays
                    // successful.
                    if (versions == null)
                    {
                        break;
                    }


                    // The pause runs only before the second and later copies, never before the
                    // first.
                    if (ncount > 0)
                    {
                        //打印间隔
                        System.Threading.Thread.Sleep(timeout);
                    }
                    // Each copy gets its own printer object, and Finish at the end of the copy
                    // closes it out.
                    IPrinter printer;//打印机类
                    if (modelPrintTemplate.Style == "1")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, paperwidth);
                    }
                    else
                    {
                        printer = new NoDriverPrint(paperwidth);
                    }

                    // Versions print in list order, each as rows of components. Every component
                    // ends with a new row unless isNewline is cleared.
                    foreach (var itemVersion in versions)
                    {
                        #region 列表模块
                        //列表布局
                        foreach (var row in itemVersion.rows)
                        {
                            //行距处理
                            if (row.blankNumber >= 24)
                            {
                                // Large values are scaled to row counts: 24 becomes 2 and 48
                                // becomes 3. The value is written back, but the result is below
                                // 24, so later copies leave it as is.
                                row.blankNumber = (row.blankNumber / 24) + 1;
                            }
                            // The loop starts at 1, so blankNumber n adds n-1 empty rows, and 0 or
                            // 1 adds none. Example: 48 becomes 3, which gives 2 empty rows.
                            for (int i = 1; i < row.blankNumber; i++)
                            {
                                printer.NewRow();
                            }
                            foreach (var item1 in row.components)
                            {
                                #region 列表模块数据
                                bool isNewline = true;
                                string key = string.IsNullOrEmpty(item1.placeholder) ? "" : item1.placeholder.ToString();
                                // Payment and queue-number components manage their own rows, so no
                                // trailing new row is added after them.
                                if (key.ToString().Contains("pay_way_je") || key.ToString().Contains("paihao"))
                                {
                                    isNewline = false;
                                }
                                // Size is the base plus the font size index, with 4 and 6 mapped
                                // to the large sizes. Example on 80 mm paper: index 2 gives 13,
                                // index 4 gives 20, index 6 gives 22. A non-numeric index throws,
                                // and the outer catch then aborts the print.
                                int size = fontsize;
                                int sizeNum = int.Parse(item1.valueStyle?.fontSize ?? "1");
                                size += sizeNum;
                                if (sizeNum == 4)
                                {
                                    size = font_h_adjust;
                                }
                                else if (sizeNum == 6)
                                {
                                    size = font_h_adjust + 2;
                                }
                                if (item1.type == "text")
                                {
                                    // Hidden text components print nothing. The one exception is a
                                    // flag_type placeholder, which still uses up one empty row.
                                    if (!item1.isShow)
                                    {
                                        if (!key.ToString().Contains("flag_type"))
                                        {
                                            continue;
                                        }
                                        printer.NewRow();
                                        continue;
                                    }
                                    // For real takeaway prints, module 2 components are skipped
                                    // unless their placeholder contains "rq".
                                    if (!isTest && thirdModel != null && itemVersion.moduleId == 2 && !key.Contains("rq"))//外卖订单
                                    {
                                        continue;
                                    }
                                    // Alignment: empty or "left" gives Near, "center" gives
                                    // Center, and anything else, including a null style or align,
                                    // gives Far.
                                    System.Drawing.StringAlignment strfa = (item1.valueStyle?.align == "" ? System.Drawing.StringAlignment.Near : item1.valueStyle?.align == "left" ? System.Drawing.StringAlignment.Near :
                                        item1.valueStyle?.align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far);
                                    if (key.Contains("ticket_name") && !string.IsNullOrEmpty(ticket_name))
                                    {
                                        item1.value = ticket_name;
                                    }
                                    // Payment section, printed only for real prints. In test mode
                                    // the placeholder falls through to ordinary text handling.
                                    if (key.Contains("pay_way_je") && !isTest)
                                    {
                                        if (thirdModel != null)
                                        {
                                            // Takeaway orders print a single line with the total
                                            // of all payment amounts, rounded to 2 places.
                                            printer.PrintText(string.Format("付款 {0}", modelSks.Sum(t => t.je).Digit(2)), size, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                        }
                                        else
                                        {
                                            printer.PrintText("付款", size, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            // Only payment records with flag_sk 1 are listed, each
                                            // under the "付款" header.
                                            foreach (var item in modelSks?.ToList().Where(t => t.flag_sk == 1))
                                            {
                                                var payObj = tbpays.FirstOrDefault(t => t.id == item.id_pay);
                                                // Stored-value payments print a card block only when
                                                // the multi-card setting is "1". With a card number
                                                // of exactly "", such a payment prints nothing at
                                                // all.
                                                if (payObj.flag_type == 3 && morecardxf == "1")
                                                {
                                                    if (item.membercard != "")//会员卡消费时打印一卡通余额信息
                                                    {
                                                        string czkhm = item.membercard;
                                                        // Masks every character except the last four.
                                                        // Example: "12345678" becomes "****5678". Numbers of
                                                        // four characters or fewer print unmasked.
                                                        if (!string.IsNullOrEmpty(czkhm) && czkhm.Length > 4)
                                                        {
                                                            int lenT = czkhm.Substring(0, czkhm.Length - 4).Length;
                                                            System.Text.StringBuilder ssb = new System.Text.StringBuilder();
                                                            for (int j = 0; j < lenT; j++)
                                                            {
                                                                ssb.Append("*");
                                                            }
                                                            ssb = ssb.Append(czkhm.Substring(czkhm.Length - 4, 4));
                                                            czkhm = ssb.ToString();
                                                        }
                                                        printer.NewRow();
                                                        printer.PrintText($"{"卡号".GetLanguageText_print()}:{czkhm}", size, strfa, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                        printer.NewRow();
                                                        // The card block prints the masked card number, then
                                                        // the method name and amount, then the balance left
                                                        // after this payment (je_ye), each on its own row.
                                                        printer.PrintText($"{payObj?.mc} {item.je.Digit(je_digit)}", size, strfa, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                        printer.NewRow();
                                                        printer.PrintText(string.Format("{0}:{1}", "余额".GetLanguageText_print(), item.je_ye.Digit(je_digit)), size, strfa, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                    }
                                                }
                                                else
                                                {
                                                    // Other methods print name and amount right-aligned
                                                    // at the base font size, with amounts rounded to 2
                                                    // places instead of je_digit.
                                                    printer.PrintText(string.Format("{0} {1}", tbpays.FirstOrDefault(t => t.id == item.id_pay).mc, item.je.Digit(2)), fontsize, System.Drawing.StringAlignment.Far, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                    printer.NewRow();
                                                }
                                            }
                                            // Cash change takes priority. Deposit change prints
                                            // only when there is no positive je_zh, and otherwise
                                            // one empty row closes the section.
                                            if (model.je_zh > 0)
                                            {
                                                printer.PrintText(string.Format("找零 {0}", model.je_zh.Digit(je_digit)), fontsize, System.Drawing.StringAlignment.Far, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                printer.NewRow();
                                            }
                                            else if (yjzh != "")
                                            {
                                                printer.PrintText("押金找零 " + yjzh, fontsize, System.Drawing.StringAlignment.Far, 1, 0, false);
                                                printer.NewRow();

                                            }
                                            else
                                            {
                                                printer.NewRow();
                                            }
                                        }
                                    }
                                    else if (key.Contains("je_dabao_total") && !isTest)
                                    {
                                        // Packaging fee and delivery fee print on their own rows,
                                        // only when positive. The packaging label comes from the
                                        // component's user_label, or the default when that is
                                        // empty.
                                        if (model.je_dabao_total > 0)
                                        {
                                            printer.NewRow();
                                            printer.PrintText(string.Format("{0} {1}", item1.user_label == "" ? "打包费" : item1.user_label, model.je_dabao_total.Digit(je_digit)), fontsize, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                        }
                                        if (model.je_fy_ps > 0)
                                        {
                                            printer.NewRow();
                                            printer.PrintText(string.Format("配送费 {0}", model.je_fy_ps.Digit(je_digit)), fontsize, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                        }
                                    }
                                    else
                                    {
                                        // On a takeaway order, the quantity-total component is
                                        // preceded by each third-party discount in brackets, then
                                        // a rule line.
                                        if (key.Contains("sl_total") && !isTest && thirdModel != null)
                                        {
                                            foreach (var item in thirdModel.discounts)
                                            {
                                                printer.NewRow();
                                                printer.PrintText("[" + item + "]", fontsize, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            }
                                            printer.NewRow();
                                            printer.PrintLine();
                                            printer.NewRow();
                                        }
                                        // The custom-content component carries the takeaway
                                        // recipient name, the address, and each comma-separated
                                        // part of the user note on its own row, ahead of the
                                        // component's own text.
                                        if (item1.label == "自定义内容" && !isTest && thirdModel != null)//外卖收件人信息
                                        {
                                            printer.NewRow();
                                            printer.PrintText(thirdModel.shr, size, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                            printer.PrintText(thirdModel.shr_address, size, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            foreach (var item in thirdModel.userNote?.Split(',') ?? new string[0])
                                            {
                                                printer.NewRow();
                                                printer.PrintText(item, size, System.Drawing.StringAlignment.Near, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            }
                                            printer.NewRow();
                                        }
                                        bool IsShowFont = true;
                                        // GetTemplateTextValue resolves the component's
                                        // placeholder against the order, lines, payments, member
                                        // and card balance. Its out flag reports whether there is
                                        // anything to print.
                                        string content = GetTemplateTextValue(model, modelLines, modelSks, item1, modelMember, czk_yue, out IsShowFont, isTest);
                                        // czk_iscontain is declared outside the copy loop and
                                        // never reset, so the coupon line prints only once per
                                        // call, on the first copy.
                                        if (item1.label == "合计" && !czk_iscontain)
                                        {
                                            czk_iscontain = true;
                                            if (couponName != "")
                                            {
                                                printer.PrintText("优惠券:" + couponName, size, strfa, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                                printer.NewRow();
                                            }
                                        }
                                        if (IsShowFont)
                                        {
                                            float offset = 0;
                                            // Text for a flag_type placeholder starts halfway
                                            // across the paper.
                                            if (key.Contains("flag_type"))
                                            {
                                                offset = 0.5f;//停车码中的区域
                                            }
                                            printer.PrintText(content, size, strfa, 1, offset, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                        }
                                        else
                                        {
                                            // An empty component leaves no blank row behind.
                                            isNewline = false;//如果行内无数据则不换行
                                        }
                                    }
                                }
                                else if (item1.type == "gridShowChildren")
                                {
                                    /*行内列合并*/
                                    int maxothers = 1;/*合并列处理参数*/
                                    // nextwidth is the running left offset as a fraction of the
                                    // paper width. Each column starts where the previous one
                                    // ended.
                                    float nextwidth = 0;
                                    //最大金额宽度
                                    Line modelLineMax = modelLines.OrderByDescending(a => a.je_ys).FirstOrDefault();//最大金额
                                    // The amount column needs about 4 units per character of the
                                    // largest rounded line amount, capped at 30. Example: the
                                    // largest je_ys 1234.50 gives "1234.50", 7 characters, so 28.
                                    int maxWidth = (modelLineMax == null ? 0 : modelLineMax.je_ys).Digit(je_digit).ToString().Length * 4;//需要保留的金额列宽度
                                    if (maxWidth > 30)//限制30mm宽
                                    {
                                        maxWidth = 30;
                                    }
                                    Model.Other.Columnset columnsetName = item1.thead.tableRowSet.columnSet.FirstOrDefault(a => a.value == "品名");
                                    Model.Other.Columnset columnsetMoney = item1.thead.tableRowSet.columnSet.FirstOrDefault(a => a.value == "金额");
                                    // When the amount column is narrower than needed, it grows to
                                    // maxWidth and the name column shrinks by the same amount.
                                    // Example: name 50 and amount 20 with maxWidth 28 become 42
                                    // and 28. The change is written into the template, so later
                                    // copies already meet the need.
                                    if (columnsetName != null && columnsetMoney != null && columnsetMoney.isShow && columnsetName.isShow)
                                    {
                                        float nameWidth = float.Parse(columnsetName.width); float moneyWidth = float.Parse(columnsetMoney.width);
                                        if (maxWidth > moneyWidth)
                                        {
                                            columnsetName.width = ((nameWidth + moneyWidth) - maxWidth).ToString();
                                            columnsetMoney.width = maxWidth.ToString();
                                        }
                                    }

                                    foreach (var item in item1.thead.tableRowSet.columnSet)
                                    {
                                        // Hidden header columns take up no space, but their widths
                                        // still count in the divisor below.
                                        if (!item.isShow)
                                        {
                                            maxothers += 1;
                                            continue;
                                        }
                                        int sizeother = fontsize;
                                        int sizeNumother = int.Parse(item.valueStyle?.fontSize ?? "1");
                                        // Header and table cells add the size index only above 1,
                                        // so index 1 keeps the base size here, unlike text
                                        // components.
                                        if (sizeNumother > 1)//默认加号字体不加
                                        {
                                            sizeother += sizeNumother;
                                        }
                                        if (sizeNumother == 4)
                                        {
                                            sizeother = font_h_adjust;
                                        }
                                        else if (sizeNumother == 6)
                                        {
                                            sizeother = font_h_adjust + 2;
                                        }
                                        // In the header only "left" gives Near, and both "center"
                                        // and anything else give Far.
                                        System.Drawing.StringAlignment strfaother = item.valueStyle.align == "left" ? System.Drawing.StringAlignment.Near : item.valueStyle.align == "center" ? System.Drawing.StringAlignment.Far : System.Drawing.StringAlignment.Far;
                                        // Each column's share is its width over the sum of all
                                        // header widths, hidden ones included. Example: widths 42,
                                        // 28 and 30 give the first column 0.42.
                                        float back = 1 * (float.Parse(item.width) / item1.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width)));
                                        printer.PrintText(item.value, sizeother, strfaother, back, nextwidth, item.valueStyle?.fontWeight == "bold" ? true : false);
                                        nextwidth += back;
                                        maxothers += 1;
                                    }
                                    // The header is followed by a rule line, and the body starts
                                    // on a fresh row.
                                    printer.NewRow();
                                    printer.PrintLine();
                                    printer.NewRow();
                                    // Test prints fill the body with the template's own sample
                                    // cell values instead of order lines.
                                    if (isTest)
                                    {
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            float nextwidthtbody = 0;
                                            maxothers = 1;
                                            foreach (var item2 in item.columnSet)
                                            {
                                                if (!item2.isShow)
                                                {
                                                    continue;
                                                }
                                                int sizeotherbody = fontsize;
                                                int sizeNumotherbody = int.Parse(item2.valueStyle?.fontSize ?? "1");
                                                if (sizeNumotherbody > 1)//默认加号字体不加
                                                {
                                                    sizeotherbody += sizeNumotherbody;
                                                }
                                                if (sizeNumotherbody == 4)
                                                {
                                                    sizeotherbody = font_h_adjust;
                                                }
                                                else if (sizeNumotherbody == 6)
                                                {
                                                    sizeotherbody = font_h_adjust + 2;
                                                }
                                                System.Drawing.StringAlignment strfaotherbody = item2.valueStyle.align == "left" ? System.Drawing.StringAlignment.Near : item2.valueStyle.align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far;
                                                // Body cells are also sized against the header's
                                                // total width, so body and header columns line up
                                                // when their widths match.
                                                float backbody = 1 * (float.Parse(item2.width) / item1.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width)));
                                                printer.PrintText(item2.value, sizeotherbody, strfaotherbody, backbody, nextwidthtbody, item2.valueStyle?.fontWeight == "bold" ? true : false);
                                                maxothers += 1;
                                                nextwidthtbody += backbody;
                                            }
                                            printer.NewRow();
                                        }
                                    }
                                    else
                                    {
                                        // Taste/add-on text is shown unless the template has a
                                        // "口味/加料" column that is hidden. With no such column, it
                                        // is shown.
                                        bool showTaste = true;//口味加料是否显示
                                        Model.Other.Columnset1 bodytaste = null;
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            bodytaste = item.columnSet.FirstOrDefault(s => s.label == "口味/加料");
                                            if (bodytaste != null)
                                            {
                                                break;
                                            }
                                        }
                                        showTaste = bodytaste == null ? true : bodytaste.isShow;

                                        // Per-item remarks (price change, discount, remark) follow
                                        // the "单品备注" column's visibility, and are shown when that
                                        // column is absent.
                                        bool showbz = true;//备注是否显示
                                        Model.Other.Columnset1 bodybz = null;
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            bodybz = item.columnSet.FirstOrDefault(s => s.label == "单品备注");
                                            if (bodybz != null)
                                            {
                                                break;
                                            }
                                        }
                                        showbz = bodybz == null ? true : bodybz.isShow;

                                        //折扣
                                        Model.Other.Columnset1 bodyzk = null;
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            // The first cell whose value contains "折扣" supplies
                                            // the bold setting for discount notes. The Replace and
                                            // length test is a substring check.
                                            bodyzk = item.columnSet.FirstOrDefault(s => s.value.Replace("折扣", "").Length != s.value.Length);
                                            if (bodyzk != null)
                                            {
                                                break;
                                            }
                                        }

                                        //备单
                                        Model.Other.Columnset1 bodybd = null;
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            // The first cell whose value contains "备注" supplies
                                            // the bold setting for remark notes.
                                            bodybd = item.columnSet.FirstOrDefault(s => s.value.Replace("备注", "").Length != s.value.Length);
                                            if (bodybd != null)
                                            {
                                                break;
                                            }
                                        }
                                        // Maps each known column label to its cell. Add throws if
                                        // the same label appears in two body rows, and that aborts
                                        // the print through the outer catch.
                                        Dictionary<string, Model.Other.Columnset1> dicColumn = new Dictionary<string, Model.Other.Columnset1>();
                                        foreach (var item in item1.tbody.tableRowSet)
                                        {
                                            Model.Other.Columnset1 columnset = item.columnSet.FirstOrDefault(s => s.label == "品名");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("品名", columnset);
                                            }
                                            columnset = item.columnSet.FirstOrDefault(s => s.label == "数量");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("数量", columnset);
                                            }
                                            columnset = item.columnSet.FirstOrDefault(s => s.label == "金额");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("金额", columnset);
                                            }
                                            // Both "单价" and "零售价" are stored under "单价", so a
                                            // template should contain only one of them.
                                            columnset = item.columnSet.FirstOrDefault(s => s.label == "单价" || s.label == "零售价");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("单价", columnset);
                                            }
                                            columnset = item.columnSet.FirstOrDefault(s => s.label == "原价");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("原价", columnset);
                                            }
                                            columnset = item.columnSet.FirstOrDefault(s => s.label == "原价金额");
                                            if (columnset != null)
                                            {
                                                dicColumn.Add("原价金额", columnset);
                                            }
                                        }

                                        // The same amount-column widening as in the header,
                                        // applied to the body cells, which have their own widths.
                                        if (dicColumn.ContainsKey("品名") && dicColumn.ContainsKey("金额") && dicColumn["品名"].isShow && dicColumn["金额"].isShow)
                                        {
                                            float nameWidth = float.Parse(dicColumn["品名"].width); float moneyWidth = float.Parse(dicColumn["金额"].width);
                                            if (maxWidth > moneyWidth)
                                            {
                                                dicColumn["品名"].width = ((nameWidth + moneyWidth) - maxWidth).ToString();
                                                dicColumn["金额"].width = maxWidth.ToString();
                                            }
                                        }
                                        #region 菜品合单处理
                                        var modelLinesCP = new List<Line>();//菜品合单集合
                                        if (mergextTitle == "1")
                                        {
                                            // Merging takes the first remaining line and adds the
                                            // sl, je and je_ys of every later line that matches
                                            // it. Unmatched lines wait for the next round, so
                                            // output keeps first-appearance order. Example: A×2,
                                            // B, A×1 gives A×3, B.
                                            var tagLines = Utility.EntityUtil.Mapper<Line, Line>(modelLines);
                                            while (tagLines.Count > 0)
                                            {
                                                var tagLine = tagLines[0];
                                                tagLines.RemoveAt(0);
                                                var newtags = new List<Line>();
                                                foreach (var item in tagLines)
                                                {
                                                    //不是套餐商品且菜品口味一样
                                                    var is_taste = (tagLine.taste == null || tagLine.taste == "") && (item.taste == null || item.taste == "") || (item.taste != null && !string.IsNullOrEmpty(item.taste) && item.taste.Equals(tagLine.taste));
                                                    // A candidate merges only if it is not a combo and
                                                    // has the same product id, taste, discount rate,
                                                    // remark and unit price.
                                                    if ((item.taocan == null || item.taocan == "") && item.id_sp.Equals(tagLine.id_sp) && is_taste && item.zk.Equals(tagLine.zk) && string.Equals(item.bz, tagLine.bz) && item.dj.Equals(tagLine.dj))
                                                    {
                                                        tagLine.sl += item.sl;
                                                        tagLine.je += item.je;
                                                        tagLine.je_ys += item.je_ys;
                                                    }
                                                    else
                                                    {
                                                        newtags.Add(item);
                                                    }
                                                }
                                                tagLines = newtags;
                                                modelLinesCP.Add(tagLine);
                                            }
                                        }
                                        else
                                        {
                                            modelLinesCP = modelLines;
                                        }
                                        #endregion

                                        foreach (var item in modelLinesCP)
                                        {
                                            // Fully returned lines are skipped here too, because
                                            // merged or unmerged lists may still contain them.
                                            if (item.sl == 0 && item.sl_tuicai > 0)
                                            {
                                                continue;
                                            }
                                            float nextwidthbody = 0;
                                            // A line with no name prints its remark as the name.
                                            // The remark is cleared so it does not print a second
                                            // time as a remark note.
                                            if (string.IsNullOrEmpty(item.mc))
                                            {
                                                item.mc = item.bz;
                                                item.bz = null;
                                            }
                                            bool isShow = false;
                                            bool isBlod = true;
                                            string align = "left";
                                            float bodyback = 0;
                                            int sizebody = fontsize;

                                            if (dicColumn.ContainsKey("品名"))
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["品名"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["品名"].isShow;
                                                isBlod = (dicColumn["品名"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["品名"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["品名"].width);
                                                // Body widths are read as percentages of the paper
                                                // width, e.g. 42 becomes 0.42, unlike the header,
                                                // which divides by the column total.
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            if (isShow)
                                            {
                                                printer.PrintText(item.mc, sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, 0, isBlod);
                                                nextwidthbody += bodyback;
                                            }

                                            sizebody = fontsize;
                                            // The quantity cell is shown by default. Without a
                                            // "数量" column it prints with the size, alignment and
                                            // width share left over from the name column.
                                            isShow = true;
                                            if (dicColumn.ContainsKey("数量"))
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["数量"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["数量"].isShow;
                                                isBlod = (dicColumn["数量"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["数量"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["数量"].width);
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            // Normal prints show the quantity as an absolute
                                            // value, or the negative return count when sl is 0.
                                            // The unit is cut to 3 characters. "0.###" drops
                                            // trailing zeros, e.g. 2.500 prints "2.5".
                                            if (isRefund != "退单")
                                            {
                                                decimal sltuicai = (item.sl_tuicai < 0 && item.sl == 0 ? item.sl_tuicai : Math.Abs(item.sl)).Digit(sl_digit);
                                                if (isShow)
                                                {
                                                    printer.PrintText(sltuicai.ToString("0.###") + "/" + (item.gg?.Length > 3 ? item.gg?.Substring(0, 3) : (item.gg ?? "")), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                                    nextwidthbody += bodyback;
                                                }
                                            }
                                            else if (isRefund == "退单")
                                            {
                                                if (isShow)
                                                {
                                                    // Refund prints show sl plus sl_tuicai, e.g. 3 and 1
                                                    // give 4, and cut the unit to 2 characters.
                                                    decimal sltuicai = (item.sl_tuicai < 0 && item.sl == 0 ? item.sl_tuicai : (item.sl + item.sl_tuicai)).Digit(sl_digit);
                                                    printer.PrintText(sltuicai.ToString("0.###") + "/" + (item.gg?.Length > 2 ? item.gg?.Substring(0, 2) : (item.gg ?? "")), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                                    nextwidthbody += bodyback;
                                                }
                                            }

                                            sizebody = fontsize;
                                            isShow = false;
                                            // Unit price prints only when its column exists and is
                                            // visible, rounded to je_digit.
                                            if (dicColumn.ContainsKey("单价") && dicColumn["单价"].isShow)
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["单价"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["单价"].isShow;
                                                isBlod = (dicColumn["单价"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["单价"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["单价"].width);
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            if (isShow)
                                            {
                                                printer.PrintText(string.Format("{0}", item.dj.Digit(je_digit)), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                                nextwidthbody += bodyback;
                                            }

                                            sizebody = fontsize;
                                            isShow = false;
                                            if (dicColumn.ContainsKey("原价"))
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["原价"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)//默认加号字体不加
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["原价"].isShow;
                                                isBlod = (dicColumn["原价"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["原价"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["原价"].width);
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            if (isShow)
                                            {
                                                // Original price uses the retail price dj_ls rounded
                                                // to dj_digit.
                                                printer.PrintText(string.Format("{0}", item.dj_ls.Digit(dj_digit)), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                                nextwidthbody += bodyback;
                                            }

                                            sizebody = fontsize;
                                            isShow = false;
                                            if (dicColumn.ContainsKey("原价金额"))
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["原价金额"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)//默认加号字体不加
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["原价金额"].isShow;
                                                isBlod = (dicColumn["原价金额"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["原价金额"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["原价金额"].width);
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            if (isShow)
                                            {
                                                // Original amount is the retail price times
                                                // quantity. Example: 12.5 × 2 gives 25.
                                                printer.PrintText(string.Format("{0}", (item.dj_ls * item.sl).Digit(je_digit)), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                                nextwidthbody += bodyback;
                                            }

                                            sizebody = fontsize;
                                            isShow = false;
                                            if (dicColumn.ContainsKey("金额"))
                                            {
                                                int sizeNumbody = int.Parse(dicColumn["金额"].valueStyle.fontSize ?? "1");
                                                if (sizeNumbody > 1)//默认加号字体不加
                                                {
                                                    sizebody += sizeNumbody;
                                                }
                                                isShow = dicColumn["金额"].isShow;
                                                isBlod = (dicColumn["金额"].valueStyle?.fontWeight == "bold" ? true : false);
                                                align = dicColumn["金额"].valueStyle.align;
                                                bodyback = float.Parse(dicColumn["金额"].width);
                                                bodyback = 1 * (bodyback / 100);
                                            }
                                            if (isShow)
                                            {
                                                // Amount is the receivable je_ys. As the last column
                                                // it does not advance the offset.
                                                printer.PrintText(string.Format("{0}", item.je_ys.Digit(je_digit)), sizebody, (align == "left" ? System.Drawing.StringAlignment.Near : align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far), bodyback, nextwidthbody, isBlod);
                                            }
                                            //套餐信息
                                            var items = Utility.JsonConvert.DeserializeObject<List<MealItem>>(item.taocan ?? "");
                                            if (items != null)
                                            {
                                                sizebody = fontsize;
                                                isShow = true;
                                                if (dicColumn.ContainsKey("品名"))
                                                {
                                                    int sizeNumbody = int.Parse(dicColumn["品名"].valueStyle.fontSize ?? "1");
                                                    // Here the name column's size index is always added,
                                                    // even when it is 1, so combo parts can print one
                                                    // step larger than the name.
                                                    sizebody += sizeNumbody;
                                                    isShow = dicColumn["品名"].isShow;
                                                    isBlod = (dicColumn["品名"].valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                                foreach (var item2 in items)
                                                {
                                                    printer.NewRow();
                                                    string othertaste = string.Empty;
                                                    if (item2.taste != null && item2.taste.kw != null)
                                                    {
                                                        othertaste = string.Join(";", item2.taste?.kw.Select(s => s.text).ToArray());
                                                    }
                                                    if (isShow)
                                                    {
                                                        printer.PrintText(string.Format("{0}*{1}/{2}{3}{4}", item2.name, item2.sl.Digit(sl_digit), item2.gg ?? "份", string.IsNullOrEmpty(othertaste) ? "" : ",", othertaste), sizebody, System.Drawing.StringAlignment.Near, 1, 0, isBlod);
                                                    }
                                                }
                                            }

                                            //口味
                                            var tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(item.taste);
                                            System.Text.StringBuilder tastText = new System.Text.StringBuilder();
                                            System.Text.StringBuilder tastBz = new System.Text.StringBuilder();
                                            if (tastes == null)
                                            {
                                                tastes = new Model.Tastes();
                                            }
                                            if (tastes.jl == null)
                                            {
                                                tastes.jl = new List<Taste>();
                                            }
                                            if (tastes.kw == null)
                                            {
                                                tastes.kw = new List<Taste>();
                                            }
                                            //口味包括标签
                                            foreach (var taste in tastes.kw)
                                            {
                                                tastText.Append("；");
                                                tastText.Append(taste.text);
                                            }
                                            foreach (var taste in tastes.jl)
                                            {
                                                tastText.Append("；");
                                                tastText.Append(taste.text);
                                                tastText.Append("*");
                                                // Add-ons print as text*count with the count rounded
                                                // to whole units. Example: kw [辣] and jl [蛋, 2] give
                                                // "辣；蛋*2".
                                                tastText.Append(taste.sl.Digit(0));
                                            }
                                            tastBz.Append(item.bz);
                                            if (tastText.Length > 0)
                                            {
                                                // Each entry was prefixed with a full-width
                                                // separator, so the first character is removed.
                                                tastText.Remove(0, 1);
                                            }
                                            //口味加料
                                            if (showTaste && !string.IsNullOrEmpty(tastText.ToString()))
                                            {
                                                printer.NewRow();
                                                printer.PrintText("【" + tastText.ToString() + "】", fontsize, System.Drawing.StringAlignment.Near, 1, 0, bodytaste?.valueStyle?.fontWeight == "bold" ? true : false);
                                            }
                                            if (showbz)
                                            {
                                                // A price-change note prints for flagged lines with
                                                // a positive price and no returns. Its label can be
                                                // replaced by the user_label of the body row whose
                                                // first cell is the #{body_bz2} placeholder.
                                                if (item.flag_dj == 1 && item.dj > 0 && item.sl_tuicai == 0)
                                                {
                                                    //改价
                                                    string gaijian = "改价";
                                                    Model.Other.Tablerowset1 tableitem = item1.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz2}");
                                                    if (tableitem != null && tableitem.columnSet[0].user_label != "")
                                                    {
                                                        gaijian = tableitem.columnSet[0].user_label;
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText(string.Format("【{0}：{1}】", gaijian, item.dj.Digit(je_digit)), fontsize, System.Drawing.StringAlignment.Near, 1, 0, bodybz?.valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                                // A discount note prints the discount rate rounded
                                                // to zk_digit. Its label can be replaced through the
                                                // #{body_bz3} row.
                                                if (item.flag_zk == 1)
                                                {
                                                    //折扣
                                                    string zhekou = "折扣";
                                                    Model.Other.Tablerowset1 tableitem = item1.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz3}");
                                                    if (tableitem != null && tableitem.columnSet[0].user_label != "")
                                                    {
                                                        zhekou = tableitem.columnSet[0].user_label;
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText(string.Format("【{0}：{1}】", zhekou, item.zk.Digit(zk_digit)), fontsize, System.Drawing.StringAlignment.Near, 1, 0, bodyzk?.valueStyle?.fontWeight == "bold" ? true : false);
                                                }

                                                // The line remark prints in brackets. Its label can
                                                // be replaced through the #{body_bz4} row.
                                                if (!string.IsNullOrEmpty(tastBz.ToString()))
                                                {
                                                    //备
                                                    string bk = "备注";
                                                    Model.Other.Tablerowset1 tableitem = item1.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz4}");
                                                    if (tableitem != null && tableitem.columnSet[0].user_label != "")
                                                    {
                                                        bk = tableitem.columnSet[0].user_label;
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText("【" + bk + "：" + tastBz.ToString() + "】", fontsize, System.Drawing.StringAlignment.Near, 1, 0, bodybd?.valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                            }
                                            // Every printed line ends its row here, after any
                                            // combo parts and notes.
                                            printer.NewRow();
                                        }
                                    }
                                }
                                else if (item1.type == "logo" || item1.type == "img")
                                {
                                    // Before the merchant logo, a takeaway order prints its
                                    // third-party number centered, even when the logo is hidden or
                                    // has no URL.
                                    if (item1.label == "商户logo")
                                    {
                                        string orderCode = string.Empty;
                                        if (thirdModel?.thirdSn != null)
                                        {
                                            orderCode = "#" + thirdModel.thirdSn + " 外卖";
                                            printer.PrintText(orderCode ?? "", fontsize, System.Drawing.StringAlignment.Center, 1, 0, item1.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                        }
                                    }
                                    // For image components the placeholder holds the image URL.
                                    // Without a URL, or when hidden, nothing more is drawn.
                                    if (!item1.isShow || string.IsNullOrEmpty(item1.placeholder))
                                    {
                                        continue;
                                    }
                                    System.Drawing.StringAlignment strfa = item1.valueStyle?.align == "" ? System.Drawing.StringAlignment.Near : item1.valueStyle?.align == "left" ? System.Drawing.StringAlignment.Near :
                                       item1.valueStyle?.align == "center" ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Far;
                                    try
                                    {
                                        System.Drawing.Image bm = null;
                                        if (item1.placeholder.Contains("https:"))
                                        {
                                            // https URLs are downloaded over http.
                                            item1.placeholder = item1.placeholder.Replace("https:", "http:");
                                        }
                                        // WebP images go through the ImageMagick helper. Other
                                        // formats are downloaded with a 3000 timeout and decoded
                                        // by System.Drawing, after moving to a new row.
                                        if (item1.placeholder.Contains(".webp"))
                                        {
                                            bm = Utility.ImageConvertUtil.ConvertWithImageMagick(item1.placeholder);
                                        }
                                        else
                                        {
                                             bm = System.Drawing.Image.FromStream(new NewWebClient(3000).OpenRead(item1.placeholder));
                                            printer.NewRow();
                                        }
                                        int width = bm.Width;
                                        int height = bm.Height;
                                        // The image is printed at its own pixel size with the
                                        // component's alignment.
                                        printer.PrintImage(bm, strfa, width, height);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // Unless the component cleared it, each component ends with a new
                                // row.
                                if (isNewline)
                                {
                                    printer.NewRow();
                                }
                                #endregion
                            }
                            // A row marked showLine ends with a rule line and a new row.
                            if (row.showLine)
                            {
                                printer.PrintLine();
                                printer.NewRow();
                            }
                        }
                        #endregion
                    }

                    //打印二维码
                    if (ewmjz == "1" && templateId == "200")
                    {
                        // The 180×180 QR code links the bill to the scan-to-pay page, carrying the
                        // master user, the shop and the order id, followed by a centered caption.
                        var bm = ZXingHelper.Generate_qrcode($"https://app.shop.example/smdcxcx/index?action=goxcx&id_masteruser={id_masteruser}&id_shop={id_shop}&id={model.id}", 180, 180);
                        printer.PrintImage(bm, System.Drawing.StringAlignment.Center, 180, 180);
                        printer.NewRow();
                        printer.PrintText("微信扫码结账", fontsize, System.Drawing.StringAlignment.Center, 1, 0, false);
                    }
                    // Each copy is finished on its own, so copies already finished are not undone
                    // if a later copy fails.
                    printer.Finish();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, such as bad JSON, a non-numeric size or width, a duplicate column
                // label or a printer error, ends the call as a failed result with the exception
                // message, and the exception is logged.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
        #endregion 结账单
    }
}

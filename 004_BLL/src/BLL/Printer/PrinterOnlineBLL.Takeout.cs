/*
 * Prints a takeout or online receipt from a layout template and from order data passed in a
 * Hashtable. The template record sets the paper size, copy count, pause between copies and print
 * style. A separate online layout, chosen by id, supplies the modules, rows and components, which
 * are walked in order for each copy. The order head, lines and payments come from the Hashtable,
 * and the member, card balance and third-party order details are looked up along the way. Each
 * copy gets a new printer that receives text, tables, images and separator lines and is then
 * finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using DAL;
using Model;
using Model.Other;
using Utility;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
        /// <summary>
        /// Returns Success true when printing ran, or when there was no layout to print. Returns
        /// false with a message when the template is missing, is set to not print or lacks a
        /// printer name, or when any step throws. isTest makes the item table print the template's
        /// own sample rows and turns off the takeout-specific and payment branches, so a layout can
        /// be previewed.
        /// </summary>
        public BaseResult Print_OnlineWmd(Hashtable ht, string templateId, bool isTest = true)
        {
            var result = new BaseResult { Success = true };
            try
            {
                // label names the receipt kind in error messages. nums is passed as the online
                // filter when the layout list is queried.
                var label = string.Empty;
                var nums = 1;
                var refund = string.Empty;
                // Template "300" selects the takeout receipt: layouts are queried with online = 5
                // and messages say 外卖单. Any other id keeps online = 1 and an empty label.
                if (templateId == "300")
                {
                    nums = 5;
                    label = "外卖单";
                }
                // The template is looked up by its Id and the first match is used.
                var temp = new Ts_Print_TemplateDAL(dbType).Get(new { Id = templateId }).FirstOrDefault();
                if (temp == null)
                {
                    result.Success = false;
                    result.Message.Add($"未找到{label}打印模板");
                    return result;
                }
                else if (temp.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }
                var title = string.Empty;
                // These defaults keep the later code working when the Hashtable has no _head: head
                // is an empty record, and the lines and payments stay empty.
                var head = new Td_Pos_1();
                var lines = new List<Line>();
                var sks = new List<Td_Pos_Sk>();
                decimal? realPay = 0;
                // _refund holds a marker string. Only the value 退单 changes how item quantities are
                // printed further down.
                if (ht.ContainsKey("_refund"))
                {
                    refund = ht["_refund"].ToString();
                }
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    // A _head entry is expected to come with a _lines list, which is iterated
                    // directly. _sks may be missing and is replaced by an empty list.
                    var tmpLines = ht["_lines"] as List<Line>;
                    var tmpSks = ht["_sks"] as List<Td_Pos_Sk>;
                    if (tmpSks == null)
                    {
                        tmpSks = new List<Td_Pos_Sk>();
                    }
                    foreach (var line in tmpLines)
                    {
                        // Drops fully returned lines, those with a positive sl_tuicai and sl at
                        // zero. A line with sl 2 and sl_tuicai 1 is kept, and so is one with sl 0
                        // and sl_tuicai -1.
                        if (!(line.sl_tuicai > 0 && line.sl == 0))
                        {
                            lines.Add(line);
                        }
                    }
                    sks = tmpSks;
                }
                // Pay types are needed both to find the stored-value card pay id and to print each
                // payment's name.
                var ts_pays = new Tb_PayBLL().Get();
                var districtName = mc_shop;
                var member = new MemberBLL().GetItem(head.id_hy);
                Td_Ls_Dd_Wm configWm = null;
                // For orders that IsTakeoutPlatform accepts, third-party order details are read as
                // JSON. They come first from the third_remark of the online record whose
                // id_relate_rev equals this order's dh, and otherwise from the head's bz text. Any
                // failure is swallowed and configWm stays null. A non-null configWm is what turns
                // on the takeout-specific printing below.
                if (IsTakeoutPlatform(head.bm_djlx_origin))
                {
                    try
                    {
                        var wm = new Td_Pos_1DAL(Model.Enums.FlagDbType.OnNet).GetItem(new { id_relate_rev = head.dh });
                        if (wm != null)
                        {
                            configWm = Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(wm.third_remark);
                        }
                        else
                        {
                            configWm = Utility.JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(head.bz);
                        }
                    }
                    catch { }
                }
                // _title, when present, replaces the value of every ticket_name component.
                if (ht.ContainsKey("_title"))
                {
                    title = ht["_title"].ToString();
                }
                // real_pay_je feeds the 线上支付 line of 实付 components and stays 0 when absent.
                if (ht.ContainsKey("real_pay_je"))
                {
                    realPay = Convert.ToDecimal(ht["real_pay_je"].ToString());
                }
                // The stored-value card pay type is the first one with flag_type 3. cardBalance is
                // the sum of je_ye over the payments made with it, rounded to je_digit. With no
                // such pay type, czkid is null, no payment matches and the balance stays 0.
                var czkid = ts_pays.FirstOrDefault(t => t.flag_type == 3)?.id;
                var czks = sks != null ? sks.Where(t => t.id_pay == czkid).ToList() : null;
                decimal cardBalance = default;
                if (czks != null && czks.Count > 0)
                {
                    cardBalance = czks.Sum(t => t.je_ye).Digit(je_digit);
                }
                // Only for template "100", with a member and no positive balance from the
                // payments, the member record is fetched instead. Its closing balance je_qm is
                // used, or 0 when it is missing.
                if (!string.IsNullOrEmpty(head.id_hy) && cardBalance <= 0 && templateId == "100")
                {
                    var response = new MemberBLL().GetMemberByPhone("", member?.id);
                    if (response.Success)
                    {
                        if (response.Data is Member data)
                        {
                            cardBalance = (data.je?.je_qm ?? 0).Digit(je_digit);
                        }
                    }
                }
                var dt = DateTime.Now;
                var rq = dt.ToString("yyyy-MM-dd HH:mm:ss");
                var printName = temp.PrintName;
                // Style "1" prints through a named driver, so it needs a printer name. Other
                // styles use NoDriverPrint and need none.
                if (string.IsNullOrEmpty(printName) && temp.Style == "1")
                {
                    result.Success = false;
                    result.Message.Add($"{label}未设置打印机");
                    return result;
                }
                // Size 58 gives 58 mm paper, 76 gives 76 mm, and any other value falls back to 80
                // mm.
                var paperWidth = temp.Size == 58 ? Model.PaperWidth.Paper58MM : temp.Size == 76 ? Model.PaperWidth.Paper76MM : Model.PaperWidth.Paper80MM;
                var print_g = Utility.JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(temp?.Attribute);
                // The base font size follows the paper: 9 for 58 mm, 11 for 76 mm and 12
                // otherwise. Component font settings are offsets added to this base.
                var fontSize = 9;
                if (temp.Size == 58)
                {
                    fontSize = 9;
                }
                else if (temp.Size == 76)
                {
                    fontSize = 11;
                }
                else
                {
                    fontSize = 12;
                }
                // fontSizeT is the title size, used when a font setting is 4: 16 on 58 mm paper
                // and 20 on wider paper.
                int fontSizeT = 20;
                if (temp.Size == 58)
                {
                    fontSizeT = 16;
                }
                // The copy count becomes 1 when the template value is 0 or does not parse. Sleep
                // is given in seconds and turned into milliseconds, so 2 becomes 2000.
                int.TryParse(temp?.Count.ToString(), out var count);
                if (count == 0)
                {
                    count = 1;
                }
                int.TryParse(temp?.Sleep.ToString(), out var sleep);
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                int.TryParse(temp?.Blank.ToString(), out var blank);
                // The online layout list is filtered by template id and the online value chosen
                // above. An _onlineId entry in the Hashtable overrides the layout id stored on the
                // template.
                var configTemps = new Ts_Print_TemplateBLL().QueryJzdList(new { templateId, online = nums });
                var onlineId = temp.id_online;
                if (ht.ContainsKey("_onlineId"))
                {
                    onlineId = ht["_onlineId"]?.ToString();
                }
                // Only a layout whose Id matches and whose flag_online is 1 is used. Its Attribute
                // JSON holds the modules, rows and components to print.
                var printList = Utility.JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(configTemps.FirstOrDefault(s => s.Id == onlineId && s.flag_online == 1)?.Attribute);
                for (int i = 0; i < count; i++)
                {
                    // Without a layout nothing is printed, and the result returns with Success
                    // still true.
                    if (printList == null)
                    {
                        return result;
                    }
                    // The pause comes only before the second and later copies, so a single copy
                    // never waits.
                    if (i > 0)
                    {
                        System.Threading.Thread.Sleep(sleep);
                    }
                    IPrinter printer;
                    if (temp.Style == "1")
                    {
                        // A new printer is built for each copy and closed by Finish at the end of
                        // the loop body.
                        printer = new PrinterFactory().GetPrinter(printName, paperWidth);
                    }
                    else
                    {
                        // Every style other than "1" that passed the earlier checks gets a
                        // NoDriverPrint sized only by the paper width.
                        printer = new NoDriverPrint(paperWidth);
                    }
                    // flag gates the 第三方优惠信息 block. It starts true for each copy and flips each
                    // time such a component is reached, so only the first, third and later odd
                    // occurrences in a copy print the discounts.
                    bool flag = true;
                    foreach (var modules in printList)
                    {
                        foreach (var row in modules.rows)
                        {
                            // Large blank counts are scaled down, so 48 becomes 48 / 24 + 1 = 3.
                            // The result is written back into the row object, which later copies
                            // reuse. The loop then emits blankNumber minus one empty rows: 3 gives
                            // two, and 1 or 0 gives none.
                            if (row.blankNumber >= 24)
                            {
                                row.blankNumber = (row.blankNumber / 24) + 1;
                            }
                            for (int n = 1; n < row.blankNumber; n++)
                            {
                                printer.NewRow();
                            }
                            foreach (var component in row.components)
                            {
                                // isSpacing decides whether a new row follows the component.
                                // Components with pay_way_je or paihao placeholders do not get
                                // one, and text that ends up not printed clears it as well.
                                var isSpacing = true;
                                string placeholder = string.IsNullOrEmpty(component.placeholder) ? "" : component.placeholder.ToString();
                                if (placeholder.ToString().Contains("pay_way_je") || placeholder.ToString().Contains("paihao"))
                                {
                                    isSpacing = false;
                                }
                                // The component font is the base size plus the component's
                                // fontSize offset, which defaults to 1, and an offset of 4 means
                                // the title size. On 80 mm paper, "2" gives 14 and "4" gives 20. A
                                // non-numeric value throws, and the outer catch fails the call.
                                var fontSizeA2 = fontSize;
                                var fontSizeA = int.Parse(component.valueStyle?.fontSize ?? "1");
                                fontSizeA2 += fontSizeA;
                                if (fontSizeA == 4)
                                {
                                    fontSizeA2 = fontSizeT;
                                }
                                if (component.type == "text")
                                {
                                    if (!component.isShow)
                                    {
                                        continue;
                                    }
                                    // When a real takeout order is printed, module 2 is reduced to
                                    // components whose placeholder contains rq. The rest of that
                                    // module is skipped.
                                    if (!isTest)
                                    {
                                        if (configWm != null)
                                        {
                                            if (modules.moduleId == 2)
                                            {
                                                if (!placeholder.Contains("rq"))
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // An empty or "left" align gives Near, and "center" gives
                                    // Center. Any other value, including a missing valueStyle,
                                    // gives Far.
                                    var align = component.valueStyle?.align == "" ? StringAlignment.Near : component.valueStyle?.align == "left" ? StringAlignment.Near : component.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                    // Placeholders containing flag_type are always right-aligned,
                                    // whatever the style says.
                                    if (placeholder.Contains("flag_type"))
                                    {
                                        align = StringAlignment.Far;
                                    }
                                    if (placeholder.Contains("ticket_name"))
                                    {
                                        if (!string.IsNullOrEmpty(title))
                                        {
                                            component.value = title;
                                        }
                                    }
                                    // For a real order the payment block is printed here. Takeout
                                    // orders get a single 付款 line with the total of all payments.
                                    // Otherwise each payment with flag_sk 1 is listed
                                    // right-aligned by pay type name and amount, followed by the
                                    // change when je_zh is positive.
                                    if (placeholder.Contains("pay_way_je") && !isTest)
                                    {
                                        if (configWm != null)
                                        {
                                            printer.PrintText($"付款 {sks.Sum(t => t.je).Digit(2)}", fontSizeA2, StringAlignment.Near, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                        }
                                        else
                                        {
                                            printer.PrintText("付款", fontSizeA2, StringAlignment.Near, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            foreach (var sk in sks?.Where(t => t.flag_sk == 1))
                                            {
                                                // The pay type name comes from the list loaded at
                                                // the start, matched on id_pay.
                                                printer.PrintText($"{ts_pays.FirstOrDefault(t => t.id == sk.id_pay).mc} {sk.je.Digit(2)}", fontSize, StringAlignment.Far, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                                printer.NewRow();
                                            }
                                            if (head.je_zh > 0)
                                            {
                                                printer.NewRow();
                                                printer.PrintText($"找零 {head.je_zh.Digit(je_digit)}", fontSize, StringAlignment.Far, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                                printer.NewRow();
                                            }
                                            else
                                            {
                                                printer.NewRow();
                                            }
                                        }
                                    }
                                    else if (component.label == "合计")
                                    {
                                        var user_label = component.value;
                                        if (head.je_dabao_total > 0 && component.value == "打包费")
                                        {
                                            printer.NewRow();
                                            printer.PrintText($"{(component.user_label == "" ? "打包费" : component.user_label)} ", fontSize, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.PrintText($" {head.je_dabao_total.Digit(je_digit)}", fontSize, StringAlignment.Far, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                        }
                                        if (head.je_fy_ps > 0 && component.value == "配送费")
                                        {
                                            printer.NewRow();
                                            printer.PrintText($"配送费 ", fontSize, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.PrintText($" {head.je_fy_ps.Digit(je_digit)}", fontSize, StringAlignment.Far, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                        }
                                        if (head.je_ys > 0 && component.value == "原价")
                                        {
                                            printer.NewRow();
                                            printer.PrintText($"原价 ", fontSize, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.PrintText($" {head.je_ys.Digit(je_digit)}", fontSize, StringAlignment.Far, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                        }
                                    }
                                    else if (component.label == "第三方优惠信息" && flag)
                                    {
                                        if (configWm != null)
                                        {
                                            foreach (var item in configWm.discounts)
                                            {
                                                printer.PrintText($"[{item}]", fontSize, StringAlignment.Near, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                                printer.NewRow();
                                            }
                                            printer.PrintLine(9);
                                        }
                                        flag = !flag;
                                    }
                                    // This check runs for every text component except 合计 and
                                    // 第三方优惠信息, including a payment component already handled
                                    // above. GetTemplateTextValue builds the text and also reports
                                    // through needPrint whether to print it.
                                    if (component.label != "第三方优惠信息" && component.label != "合计")
                                    {
                                        var needPrint = true;
                                        var info = GetTemplateTextValue(head, lines, sks, component, member, cardBalance, out needPrint, isTest, 1, configWm);
                                        // 实付 components print a fixed label or the online amount
                                        // instead of the computed text. 实付 alone prints without a
                                        // following new row, so the next component continues on
                                        // the same line. 线上支付 prints realPay and ends the row, and
                                        // any other value is dropped.
                                        if (component.label == "实付" && component.value == "实付")
                                        {
                                            printer.PrintText($"实付", fontSizeA2, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            continue;
                                        }
                                        else if (component.label == "实付" && component.value == "线上支付")
                                        {
                                            printer.PrintText($"线上支付 " + $"{realPay.Digit(je_digit)}", fontSizeA2, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            printer.NewRow();
                                            continue;
                                        }
                                        else if (component.label == "实付")
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            // For takeout orders, the order number text keeps the
                                            // part before the first colon and shows the platform's
                                            // external order number after it. For example,
                                            // "No:123" with extOrderNo "A9" becomes "No:A9".
                                            if (placeholder == "#{dh}" && configWm != null)
                                            {
                                                info = info.Split(':')[0] + ":" + configWm.extOrderNo;
                                            }
                                            // When GetTemplateTextValue says not to print, neither
                                            // the text nor the trailing new row is emitted.
                                            if (needPrint)
                                            {
                                                printer.PrintText(info, fontSizeA2, align, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                            }
                                            else
                                            {
                                                isSpacing = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // 合计 and 第三方优惠信息 skip the trailing new row, because their
                                        // branches above place their own rows.
                                        continue;
                                    }
                                }
                                else if (component.type == "gridShowChildren")
                                {
                                    // index counts only the visible columns, so position 1 is the
                                    // first shown column even when an earlier one is hidden. The
                                    // position sets the alignment and the horizontal offset.
                                    int index = 1;
                                    foreach (var cell in component.thead.tableRowSet.columnSet)
                                    {
                                        if (cell.isShow)
                                        {
                                            // Cell fonts follow the same offset rule, plus one
                                            // more case: an offset of 6 gives the title size plus
                                            // 2.
                                            var fontSize2 = fontSize;
                                            var fontSize1 = int.Parse(cell.valueStyle?.fontSize ?? "1");
                                            fontSize2 += fontSize1;
                                            if (fontSize1 == 4)
                                            {
                                                fontSize2 = fontSizeT;
                                            }
                                            else if (fontSize1 == 6)
                                            {
                                                fontSize2 = fontSizeT + 2;
                                            }
                                            // The first visible column is left-aligned at offset
                                            // 0. The others are right-aligned at offset 0.6, or
                                            // 0.8 for the third.
                                            var align = index == 1 ? StringAlignment.Near : StringAlignment.Far;
                                            float offsetY = index == 3 ? 0.8f : index == 1 ? 0 : 0.6f;
                                            // A column's width is its share of the summed widths
                                            // of all header columns, hidden ones included. With
                                            // widths 60, 20 and 20 the shares are 0.6, 0.2 and
                                            // 0.2. The header then uses 0.5 for the first column,
                                            // and 0.25 at offsets 0.5 and 0.75 for the second and
                                            // third.
                                            var divAA = 1f * (float.Parse(cell.width) / component.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width)));
                                            if (divAA == 0.6f)
                                            {
                                                divAA = 0.5f;
                                            }
                                            if (index == 2 && divAA == 0.2f)
                                            {
                                                offsetY = 0.5f;
                                                divAA = 0.25f;
                                            }
                                            if (index == 3 && divAA == 0.2f)
                                            {
                                                offsetY = 0.75f;
                                                divAA = 0.25f;
                                            }
                                            printer.PrintText(cell.value, fontSize2, align, divAA, offsetY, cell.valueStyle?.fontWeight == "bold" ? true : false);
                                            index++;
                                        }
                                    }
                                    // The header row is closed, then a separator line and a new
                                    // row start the body.
                                    printer.NewRow();
                                    printer.PrintLine(9);
                                    printer.NewRow();
                                    // In test mode the body shows the template's own sample cells,
                                    // with the same width and offset rules and slightly different
                                    // adjustments. A 0.6 share becomes 0.55, and a second column
                                    // of 0.2 moves to offset 0.55 but keeps width 0.2.
                                    if (isTest)
                                    {
                                        foreach (var bodyRow in component.tbody.tableRowSet)
                                        {
                                            index = 1;
                                            foreach (var cell in bodyRow.columnSet)
                                            {
                                                if (cell.isShow)
                                                {
                                                    var fontSize2 = fontSize;
                                                    var fontSize1 = int.Parse(cell.valueStyle?.fontSize ?? "1");
                                                    fontSize2 += fontSize1;
                                                    if (fontSize1 == 4)
                                                    {
                                                        fontSize2 = fontSizeT;
                                                    }
                                                    else if (fontSize1 == 6)
                                                    {
                                                        fontSize2 = fontSizeT + 2;
                                                    }
                                                    var align = index == 1 ? StringAlignment.Near : StringAlignment.Far;
                                                    float offsetY = index == 3 ? 0.8f : index == 1 ? 0 : 0.6f;
                                                    // Shares are taken against the header's total width,
                                                    // so body cell widths are read on the header's
                                                    // scale.
                                                    var divAA = 1f * (float.Parse(cell.width) / component.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width)));
                                                    if (divAA == 0.6f)
                                                    {
                                                        divAA = 0.55f;
                                                    }
                                                    if (index == 2 && divAA == 0.2f)
                                                    {
                                                        offsetY = 0.55f;
                                                    }
                                                    if (index == 3 && divAA == 0.2f)
                                                    {
                                                        offsetY = 0.75f;
                                                        divAA = 0.25f;
                                                    }
                                                    printer.PrintText(cell.value, fontSize2, align, divAA, offsetY, cell.valueStyle?.fontWeight == "bold" ? true : false);
                                                    index++;
                                                }
                                            }
                                            printer.NewRow();
                                        }
                                    }
                                    else
                                    {
                                        // For real orders, the template body rows only supply
                                        // settings: which note rows appear and the fonts of the
                                        // name, quantity and amount. The first body row that has a
                                        // 口味/加料 column decides whether tastes print. When no row
                                        // has one, they print.
                                        var body_bz1_flag = true;
                                        Columnset1 body_bz1 = null;
                                        foreach (var body in component.tbody.tableRowSet)
                                        {
                                            body_bz1 = body.columnSet.FirstOrDefault(s => s.label == "口味/加料");
                                            if (body_bz1 != null)
                                            {
                                                break;
                                            }
                                        }
                                        body_bz1_flag = body_bz1 == null || body_bz1.isShow;
                                        var body_bz4_flag = true;
                                        Columnset1 body_bz4 = null;
                                        foreach (var body in component.tbody.tableRowSet)
                                        {
                                            // In the same way, the first 单品备注 or 备注 column found
                                            // decides whether the price change, discount and note
                                            // rows print, and supplies the note's bold setting.
                                            body_bz4 = body.columnSet.FirstOrDefault(s => s.label == "单品备注" || s.label == "备注");
                                            if (body_bz4 != null)
                                            {
                                                break;
                                            }
                                        }
                                        body_bz4_flag = body_bz4 == null || body_bz4.isShow;
                                        // The name, quantity and amount columns are keyed by label
                                        // so each item cell can take its font and bold setting.
                                        // Dictionary.Add throws on a repeated key, so two body
                                        // rows with the same label end the call through the outer
                                        // catch with a failed result.
                                        Dictionary<string, Columnset1> keyValuePairs = new Dictionary<string, Columnset1>();
                                        Columnset1 column = null;
                                        foreach (var body in component.tbody.tableRowSet)
                                        {
                                            column = body.columnSet.FirstOrDefault(s => s.label == "品名" || s.label == "商品");
                                            if (column != null)
                                            {
                                                keyValuePairs.Add("品名", column);
                                            }
                                            column = body.columnSet.FirstOrDefault(s => s.label == "数量");
                                            if (column != null)
                                            {
                                                keyValuePairs.Add("数量", column);
                                            }
                                            column = body.columnSet.FirstOrDefault(s => s.label == "金额");
                                            if (column != null)
                                            {
                                                keyValuePairs.Add("金额", column);
                                            }
                                        }
                                        foreach (var item in lines)
                                        {
                                            // A line with no name prints its bz as the name. bz is
                                            // then cleared on the line object passed in, so it is
                                            // not printed again as a note.
                                            if (string.IsNullOrEmpty(item.mc))
                                            {
                                                item.mc = item.bz;
                                                item.bz = null;
                                            }
                                            // color is the bold flag. When a column is missing
                                            // from the map, the previous column's setting carries
                                            // over.
                                            bool color = false;
                                            var fontSizeA1 = fontSize;
                                            if (keyValuePairs.ContainsKey("品名"))
                                            {
                                                var fontSizeB = int.Parse(keyValuePairs["品名"].valueStyle.fontSize ?? "1");
                                                fontSizeA1 += fontSizeB;
                                                color = keyValuePairs["品名"].valueStyle?.fontWeight == "bold" ? true : false;
                                            }
                                            // The name takes the left half of the row. The
                                            // quantity and amount follow at offsets 0.5 and 0.75.
                                            printer.PrintText(item.mc, fontSizeA1, StringAlignment.Near, 0.5f, 0, color);
                                            // On a refund receipt the quantity is printed in base
                                            // font. It is sl_tuicai alone when sl is 0 and
                                            // sl_tuicai is negative, and sl + sl_tuicai otherwise,
                                            // so sl 2 with sl_tuicai -1 shows 1.
                                            if (refund == "退单")
                                            {
                                                printer.PrintText($"{(item.sl_tuicai < 0 && item.sl == 0 ? item.sl_tuicai : (item.sl + item.sl_tuicai)).Digit(sl_digit)} ", fontSize, StringAlignment.Far, 0.25f, 0.5f, color);
                                            }
                                            fontSizeA1 = fontSize;
                                            if (keyValuePairs.ContainsKey("数量"))
                                            {
                                                var fontSizeB = int.Parse(keyValuePairs["数量"].valueStyle.fontSize ?? "1");
                                                fontSizeA1 += fontSizeB;
                                                color = keyValuePairs["数量"].valueStyle?.fontWeight == "bold" ? true : false;
                                            }
                                            // On other receipts the quantity is sl_tuicai under
                                            // the same condition, and otherwise the absolute value
                                            // of sl. It is formatted with up to three decimals, so
                                            // 2.000 prints as 2.
                                            if (refund != "退单")
                                            {
                                                var sl = (item.sl_tuicai < 0 && item.sl == 0 ? item.sl_tuicai : Math.Abs(item.sl)).Digit(sl_digit);
                                                printer.PrintText($"{sl.ToString("0.###") ?? ""}", fontSizeA1, StringAlignment.Far, 0.3f, 0.5f, color);
                                            }
                                            fontSizeA1 = fontSize;
                                            if (keyValuePairs.ContainsKey("金额"))
                                            {
                                                var fontSizeB = int.Parse(keyValuePairs["金额"].valueStyle.fontSize ?? "1");
                                                fontSizeA1 += fontSizeB;
                                                color = keyValuePairs["金额"].valueStyle?.fontWeight == "bold" ? true : false;
                                            }
                                            // The amount is je_ys rounded to je_digit and printed
                                            // right-aligned in the last quarter.
                                            printer.PrintText($"{item.je_ys.Digit(je_digit)}", fontSizeA1, StringAlignment.Far, 0.25f, 0.75f, color);
                                            // taocan holds set-meal items as JSON. Each item
                                            // prints on its own row in the name column's style as
                                            // name*quantity/spec, with the spec defaulting to 份,
                                            // followed by its kw taste names. For example, an item
                                            // with no spec and the taste "no ice" ends in "/份,no
                                            // ice".
                                            var taocan = Utility.JsonConvert.DeserializeObject<List<MealItem>>(item.taocan ?? "");
                                            if (taocan != null)
                                            {
                                                fontSizeA1 = fontSize;
                                                if (keyValuePairs.ContainsKey("品名"))
                                                {
                                                    var fontSizeB = int.Parse(keyValuePairs["品名"].valueStyle.fontSize ?? "1");
                                                    fontSizeA1 += fontSizeB;
                                                    color = keyValuePairs["品名"].valueStyle?.fontWeight == "bold" ? true : false;
                                                }
                                                foreach (var item1 in taocan)
                                                {
                                                    printer.NewRow();
                                                    string tastestr = string.Empty;
                                                    if (item1.taste != null && item1.taste.kw != null)
                                                        tastestr = string.Join(";", item1.taste?.kw?.Select(Xz => Xz.name).ToArray());
                                                    printer.PrintText($"{item1.name}*{item1.sl.Digit(sl_digit)}/{item1.gg ?? "份"}{(string.IsNullOrEmpty(tastestr) ? "" : ",")}{tastestr}", fontSizeA1, StringAlignment.Near, 1f, 0, color);
                                                }
                                            }
                                            // The taste JSON may lack either list. Missing parts
                                            // become empty lists, so the loops below need no
                                            // checks.
                                            var tastes = Utility.JsonConvert.DeserializeObject<Tastes>(item.taste);
                                            var tasteSb = new StringBuilder();
                                            var bzSb = new StringBuilder();
                                            if (tastes == null)
                                            {
                                                tastes = new Tastes();
                                            }
                                            if (tastes.jl == null)
                                            {
                                                tastes.jl = new List<Taste>();
                                            }
                                            if (tastes.kw == null)
                                            {
                                                tastes.kw = new List<Taste>();
                                            }
                                            // kw entries add their text, and jl entries add
                                            // text*count, each after a full-width semicolon. The
                                            // first separator is removed afterwards, so kw "spicy"
                                            // and jl "egg" with sl 2 give "spicy；egg*2".
                                            foreach (var item2 in tastes.kw)
                                            {
                                                tasteSb.Append("；");
                                                tasteSb.Append(item2.text);
                                            }
                                            foreach (var item2 in tastes.jl)
                                            {
                                                tasteSb.Append("；");
                                                tasteSb.Append(item2.text);
                                                tasteSb.Append("*");
                                                tasteSb.Append(item2.sl.Digit(0));
                                            }
                                            bzSb.Append(item.bz);
                                            if (tasteSb.Length > 0)
                                            {
                                                tasteSb.Remove(0, 1);
                                            }
                                            // Tastes print in brackets on their own row, only when
                                            // the taste column is shown and there is text to
                                            // print.
                                            if (body_bz1_flag && !string.IsNullOrEmpty(tasteSb.ToString()))
                                            {
                                                printer.NewRow();
                                                printer.PrintText($"【{tasteSb.ToString()}】", fontSize, StringAlignment.Near, 1, 0, body_bz1?.valueStyle?.fontWeight == "bold" ? true : false);
                                            }
                                            // The price change, discount and note rows all depend
                                            // on the note column being visible.
                                            if (body_bz4_flag)
                                            {
                                                // A price change row needs flag_dj 1, a positive dj
                                                // and no returned quantity. The new price is shown
                                                // rounded to je_digit.
                                                if (item.flag_dj == 1 & item.dj > 0 && item.sl_tuicai == 0)
                                                {
                                                    var body_bz2 = component.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz2}");
                                                    var user_label = "";
                                                    if (body_bz2 != null)
                                                    {
                                                        if (body_bz2.columnSet[0].user_label != "")
                                                        {
                                                            user_label = body_bz2.columnSet[0].user_label;
                                                        }
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText($"【改价：{item.dj.Digit(je_digit)}】", fontSize, StringAlignment.Near, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                                // A discount row shows zk rounded to zk_digit
                                                // whenever flag_zk is 1.
                                                if (item.flag_zk == 1)
                                                {
                                                    var body_bz3 = component.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz3}");
                                                    var user_label = "";
                                                    if (body_bz3 != null)
                                                    {
                                                        if (body_bz3.columnSet[0].user_label != "")
                                                        {
                                                            user_label = body_bz3.columnSet[0].user_label;
                                                        }
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText($"【折扣：{item.zk.Digit(zk_digit)}】", fontSize, StringAlignment.Near, 1, 0, component.valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                                // The note row shows bz in brackets. It is skipped
                                                // when bz is empty, including when it was moved into
                                                // the name above.
                                                if (!string.IsNullOrEmpty(bzSb.ToString()))
                                                {
                                                    var body_bz4X = component.tbody.tableRowSet.FirstOrDefault(a => a.columnSet[0].placeholder == "#{body_bz4}");
                                                    var user_label = "";
                                                    if (body_bz4X != null)
                                                    {
                                                        if (body_bz4X.columnSet[0].user_label != "")
                                                        {
                                                            user_label = body_bz4X.columnSet[0].user_label;
                                                        }
                                                    }
                                                    printer.NewRow();
                                                    printer.PrintText("【备注：" + bzSb.ToString() + "】", fontSize, StringAlignment.Near, 1, 0, body_bz4?.valueStyle?.fontWeight == "bold" ? true : false);
                                                }
                                            }
                                            // Ends the item's block, so the next line starts on a
                                            // new row.
                                            printer.NewRow();
                                        }
                                    }
                                }
                                else if (component.type == "logo" || component.type == "img")
                                {
                                    // Hidden images are skipped, and so are images without a
                                    // placeholder. The placeholder is used as the image address.
                                    if (!component.isShow)
                                    {
                                        continue;
                                    }
                                    if (string.IsNullOrEmpty(component.placeholder))
                                    {
                                        continue;
                                    }
                                    var align = component.valueStyle?.align == "" ? StringAlignment.Near : component.valueStyle?.align == "left" ? StringAlignment.Near : component.valueStyle?.align == "center" ? StringAlignment.Center : StringAlignment.Far;
                                    // The image is downloaded and printed on a new row at its own
                                    // pixel width and height. Any download or decoding failure is
                                    // ignored, so the receipt still prints without the image.
                                    try
                                    {
                                        NewWebClient Client = new Utility.NewWebClient(3000);
                                        var image = System.Drawing.Image.FromStream(Client.OpenRead(component.placeholder));
                                        var imageWidth = image.Width;
                                        var imageHeight = image.Height;
                                        printer.NewRow();
                                        printer.PrintImage(image, align, imageWidth, imageHeight);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // Ends the component's row, unless a branch above cleared
                                // isSpacing or skipped ahead with continue.
                                if (isSpacing)
                                {
                                    printer.NewRow();
                                }
                            }
                            // showLine adds a separator line and a new row after the row's
                            // components.
                            if (row.showLine)
                            {
                                printer.PrintLine(9);
                                printer.NewRow();
                            }
                        }
                    }
                    // Finish is called once per copy, after every module has been walked.
                    printer.Finish();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception fails the whole call, adds its message to the result and is
                // logged.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
    }
}

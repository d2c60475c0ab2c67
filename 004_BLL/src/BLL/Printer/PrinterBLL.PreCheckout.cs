/*
 * Prints a pre-checkout receipt for one order from a Hashtable that carries the order head and its
 * lines. It loads the print template, stops early when there is no template or printing is turned
 * off, and hands qualifying orders to PrinterOnlineBLL. Otherwise it reads paper size, fonts, copy
 * count, delay and padding from the template and chooses a driver-based or driverless printer.
 * Each copy prints the template-selected header fields, the dish table (optionally with identical
 * dishes merged), totals and discounts, footers, an optional QR code and blank rows, then calls
 * Finish. Exceptions are caught, logged and returned as result messages.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Threading;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// Reads "_head", "_lines" and "_czk_test" from ht; the returned result carries Success and
        /// any messages for the caller to show.
        /// </summary>
        public BaseResult Print_Yjd(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // The template is fetched by a fixed ID, and the same ID is passed on when online
                // printing takes over.
                var tl = new Ts_Print_TemplateDAL(dbType);

                var template = tl.Get(new Ts_Print_TemplateModel() { ID = "200" }).FirstOrDefault();
                if (template == null)
                {
                    // Success is not set on this path; the caller sees only the message.
                    result.Message.Add("未找到预结单打印模板");
                    return result;
                }

                // Style "0" means printing is off, so nothing is printed and Success is explicitly
                // false.
                if (template.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }

                var head = new Td_Pos_1();
                var lines = new List<Line>();
                var sks = new List<Td_Pos_Sk>();

                // Without "_head", head stays an empty Td_Pos_1 and lines stays empty, so the
                // receipt prints a blank order instead of failing here.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Td_Pos_1;
                    lines = ht["_lines"] as List<Line>;
                    
                    var _sks = ht["_sks"] as List<Td_Pos_Sk>;
                }
                Log.Info(string.Format("打印预结单, 单号:{0} ", head.dh));
                //是否测试打印
                bool flag_test = false;
                // Only the presence of the key matters; a test print shows the template's own shop
                // text instead of the real shop name.
                if (ht.ContainsKey("_czk_test"))
                {
                    flag_test = true;
                }

                // Online printing is skipped for test prints and for the two listed origin types;
                // every other order goes to the online path when the template enables it.
                if (template.flag_online == 1 && !ht.ContainsKey("_czk_test") && head.bm_djlx_origin != "WD004" && head.bm_djlx_origin != "WD003")
                {
                    //云端下单即时打印
                    return new PrinterOnlineBLL().Print_OnlineJzd(ht, "200", false);
                }

                //支付方式
                var allpay = new Tb_PayBLL().Get();

                //门店信息
                var shop = mc_shop;

                var user = new Tb_UserBLL().GetItem(new Tb_UserModel() { id = head.id_jbr });

                // May be null; the member row then prints "无".
                Baseinfo hy = new MemberBLL().GetItem(head.id_hy);

                //打印时间
                var reportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string PrintName = template.PrintName;
                // A missing printer name only blocks Style "1"; other styles print without a named
                // printer.
                if (string.IsNullOrEmpty(PrintName) && template.Style == "1")
                {
                    result.Success = false;
                    result.Message.Add("预结单未设置打印机");
                    return result;
                }
                // When this parameter is "1", a scan-to-pay QR code is added near the end of each
                // copy.
                var ewm_jz = new Ts_ParmBLL().Get("ewmjz");
                // 58 maps to mm58, 76 to mm76, and any other size, including 80 or unset, falls
                // back to mm80.
                PaperWidth papersize = template.Size == 58 ? PaperWidth.mm58 : template.Size == 76 ? PaperWidth.mm76 : PaperWidth.mm80;

                // Each entry has a Field key; a layout row prints only when its key is present, so
                // removing an entry hides that row.
                var attrs = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);

                // Body font follows paper width: 58 → 9, 76 → 11, anything else → 12.
                var fontsize = 9;
                if (template.Size == 58)
                    fontsize = 9;
                else if (template.Size == 76)
                    fontsize = 11;
                else
                    fontsize = 12;

                // The table/number line and dine-in type use this larger font: 16 on 58 mm paper,
                // 20 otherwise.
                var serialfontsize = 20;
                if (template.Size == 58)
                    serialfontsize = 16;

                int count;
                // A count of zero, or text that fails to parse, becomes one copy.
                int.TryParse(template?.Count.ToString(), out count);
                if (count == 0)
                    count = 1;
                int sleep;
                // The template gives seconds; for example, 3 becomes 3000 ms, waited only before
                // the second and later copies.
                int.TryParse(template?.Sleep.ToString(), out sleep);
                if (sleep > 0)
                    sleep = 1000 * sleep;


                int blank;
                // Number of dot rows added at the end of each copy to feed paper; zero or
                // unparsable means none.
                int.TryParse(template?.Blank.ToString(), out blank);


                // Local setting "mergextsp" equal to "1" turns on merging of identical dish lines
                // below.
                var dllsetting = new Ts_LocalBLL().Get()?.FirstOrDefault(t => t.bm == "mergextsp")?.value;
                IPrinter printer;
                // Style "1" or no style uses the named printer via PrinterFactory; any other
                // non-zero style uses NoDriverPrint at the same width.
                if (template.Style == "1" || template.Style == null)
                    printer = new PrinterFactory().GetPrinter(PrintName, papersize);
                else
                    printer = new NoDriverPrint(papersize);

                // The whole layout is rebuilt on every pass, so each copy ends with its own Finish
                // call.
                for (int i = 0; i < count; i++)
                {
                    if (i > 0)
                        Thread.Sleep(sleep);
                    var pddoc = new PrintDocument();

                    // Logo text is URL-token-encoded image data; alignment "1" centres it, and any
                    // other value aligns it left.
                    var attr = attrs.FirstOrDefault(t => t.Field == "headpic");
                    if (attr != null && !string.IsNullOrEmpty(attr.Text))
                    {
                        //打印logo
                        var logo = System.Web.HttpServerUtility.UrlTokenDecode(attr.Text).ToImage();
                        printer.NewRow();
                        printer.PrintImage(logo, attr.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, attr.Width, attr.Height);
                    }

                    var head1 = attrs.FirstOrDefault(t => t.Field == "head");
                    if (!string.IsNullOrEmpty(head1?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head1.Text ?? "", head1.FontSize, head1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var head_mc = attrs.FirstOrDefault(t => t.Field == "head1");
                    if (!string.IsNullOrEmpty(head_mc?.Text))
                    {
                        printer.NewRow();
                        // The attribute's text only decides whether the row appears; a live print
                        // shows the shop name, while a test print shows the template text.
                        printer.PrintText((!flag_test ? shop : head_mc?.Text) ?? "", head_mc.FontSize, head_mc.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var head2 = attrs.FirstOrDefault(t => t.Field == "head2");
                    if (!string.IsNullOrEmpty(head2?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head2.Text ?? "", head2.FontSize, head2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var head3 = attrs.FirstOrDefault(t => t.Field == "head3");
                    if (!string.IsNullOrEmpty(head3?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head3.Text ?? "", head3.FontSize, head3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    if (attrs.FirstOrDefault(t => t.Field == "paihao") != null)
                    {
                        printer.NewRow();
                        var paihaotxt = "牌号:";
                        // Label defaults to 牌号 and changes to 桌号 only when head.id_table matches a
                        // dinner table's bh.
                        var tablestr = new Tb_DinnertableBLL().GetItem(new Tb_DinnertableModel() { bh = head?.id_table });
                        if (tablestr != null)
                            paihaotxt = "桌号:";
                        printer.PrintText(paihaotxt + head.paihao, serialfontsize);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "flag_type") != null)
                    {
                        // No NewRow here, so the order type shares the number row, right-aligned:
                        // 1 → 堂食, 2 → 外卖, anything else → 打包.
                        printer.PrintText(head.flag_type == 1 ? "堂食" : head.flag_type == 2 ? "外卖" : "打包", serialfontsize, StringAlignment.Far);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "dinnerrs") != null)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("人数：{0}", head.rs_table), fontsize);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "dh") != null)
                    {
                        printer.NewRow();
                        // Drops the first four characters of the order number, so dh must have at
                        // least four characters.
                        printer.PrintText("单号：" + head.dh.Substring(4), fontsize);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "mc_jbr") != null)
                    {
                        printer.NewRow();
                        // Shows the logged-on user, not the handler stored on the order.
                        printer.PrintText("收银员：" + LogonModel.user?.name, fontsize);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "rq") != null)
                    {
                        printer.NewRow();
                        printer.PrintText("下单时间：" + head.rq, fontsize);
                    }
                    if (attrs.FirstOrDefault(t => t.Field == "hy") != null)
                    {
                        printer.NewRow();
                        printer.PrintText("会员：" + (hy?.name ?? "无"), fontsize);
                    }
                    var bz = string.IsNullOrEmpty(head?.bz) ? "无" : head.bz;
                    if (attrs.FirstOrDefault(t => t.Field == "head_bz") != null)
                    {
                        printer.NewRow();
                        printer.PrintText("整单备注：" + bz, fontsize);
                    }
                    printer.NewRow();
                    printer.PrintLine();
                    printer.NewRow();
                    // Header columns take 60/20/20 percent of the width, starting at 0, 0.6 and
                    // 0.8.
                    printer.PrintText("菜品", fontsize, StringAlignment.Near, 0.6f, 0f, false);
                    printer.PrintText("数量", fontsize, StringAlignment.Far, 0.2f, 0.6f, false);
                    printer.PrintText("金额", fontsize, StringAlignment.Far, 0.2f, 0.8f, false);
                    printer.NewRow();
                    printer.PrintLine();
                    var _lines = new List<Line>();
                    if (dllsetting == "1")
                    {
                        // Merging works on the mapped list, so the totals below still come from
                        // the original lines.
                        var left = EntityUtil.Mapper<Line, Line>(lines);
                        // Each pass takes the first remaining line, folds every later matching
                        // line into it, and keeps the rest for the next pass. For example, A×2
                        // (20), B, A×1 (10) becomes A×3 (30), B, with first-seen order kept.
                        while (left.Count > 0)
                        {
                            Line first = left[0];
                            left.RemoveAt(0);
                            List<Line> next = new List<Line>();
                            foreach (var l in left)
                            {
                                // A line merges only if it is not a set meal and matches on dish,
                                // taste (both empty or equal), discount, remark and unit price;
                                // its quantity and both amounts are added.
                                if (l.taocan == null || l.taocan == "")
                                {
                                    if (l.id_sp.Equals(first.id_sp))
                                    {
                                        if (((l.taste == null || l.taste == "") && (first.taste == null || first.taste == "")) || (l.taste != null && first.taste != null && l.taste.Equals(first.taste)))
                                        {
                                            if (l.zk.Equals(first.zk) && object.Equals(l.bz, first.bz))
                                            {
                                                if (l.dj.Equals(first.dj))
                                                {
                                                    first.sl += l.sl;
                                                    first.je += l.je;
                                                    first.je_ys += l.je_ys;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                                next.Add(l);
                            }
                            left = next;
                            _lines.Add(first);
                        }
                    }
                    else
                        _lines = lines;

                    foreach (var line in _lines)
                    {
                        // Lines whose whole quantity was returned (sl 0 with sl_tuicai above 0)
                        // are left off the receipt.
                        if (line.sl == 0 && line.sl_tuicai > 0)
                            continue;
                        printer.NewRow();
                        printer.PrintText(line.mc, fontsize, StringAlignment.Near, 0.5f, 0f, false);
                        // The quantity column is 30 percent wide at offset 0.5, and the unit is
                        // cut to two characters. For example, gg "大份装" prints "2/大份"; a null gg
                        // prints "份".
                        printer.PrintText(string.Format("{0}/{1}", (line.sl as decimal?).Digit(sl_digit), (line.gg?.Length > 2) ? line.gg?.Substring(0, 2) : line.gg ?? "份"), fontsize, StringAlignment.Far, 0.3f, 0.5f, false);
                        printer.PrintText(string.Format("{0}", (line.je_ys as decimal?).Digit(je_digit)), fontsize, StringAlignment.Far, 0.2f, 0.8f, false);

                        // Set-meal contents are stored as JSON; a plain dish has no content, so no
                        // sub-rows print. Each item prints as name*quantity plus a comma and its
                        // tastes joined by ";".
                        var taocan = JsonConvert.DeserializeObject<List<MealItem>>(line.taocan ?? "");
                        if (taocan != null)
                        {
                            foreach (var item in taocan)
                            {
                                printer.NewRow();
                                var tastestr = string.Empty;
                                if (item.taste != null && item.taste.kw != null)
                                    tastestr = string.Join(";", item.taste.kw.Select(a => a.text).ToArray());

                                printer.PrintText(string.Format("{0}*{1}{2}{3}", item.name, (item.sl as decimal?).Digit(sl_digit), string.IsNullOrEmpty(tastestr) ? "" : ",", tastestr), fontsize);
                            }
                        }
                        // Any attribute whose Field contains "body_bz" turns on per-line taste and
                        // remark rows.
                        if (attrs.FirstOrDefault(t => !string.IsNullOrEmpty(t.Field) && t.Field.Contains("body_bz")) != null)
                        {
                            var taste = JsonConvert.DeserializeObject<Tastes>(line.taste);
                            var kw = new StringBuilder();
                            var js = new StringBuilder();
                            if (taste == null)
                            {
                                taste = new Tastes();
                                taste.kw = new List<Taste>();
                                taste.jl = new List<Taste>();
                            }
                            // Each entry is prefixed with "；" and the leading one is removed
                            // later. For example, tastes 辣, 少盐 and add-on 蛋 qty 2 give "辣；少盐；蛋*2".
                            foreach (Taste t1 in taste.kw)
                            {
                                kw.Append("；");
                                kw.Append(t1.text);
                            }
                            foreach (Taste t2 in taste.jl)
                            {
                                kw.Append("；");
                                kw.Append(t2.text);
                                kw.Append("*");
                                kw.Append(((decimal?)t2.sl).Digit(0));
                            }
                            js.Append(line.bz);
                            if (kw.Length > 0)
                            {
                                kw.Remove(0, 1);
                            }
                            if (!string.IsNullOrEmpty(kw.ToString()))
                            {
                                printer.NewRow();
                                printer.PrintText("(" + kw.ToString() + ")", fontsize);
                            }
                            // The line remark prints on its own row, separate from the tastes.
                            if (!string.IsNullOrEmpty(js.ToString()))
                            {
                                printer.NewRow();
                                printer.PrintText("(" + js.ToString() + ")", fontsize);
                            }
                        }
                    }
                    printer.NewRow();
                    printer.PrintLine();
                    printer.NewRow();
                    // Total quantity sums the original lines, including fully returned ones, not
                    // the merged or filtered list.
                    printer.PrintText(string.Format("合计数量 {0}", Math.Abs(lines.Sum(t => t.sl).Digit(sl_digit))), fontsize);
                    printer.PrintText(string.Format("合计金额 {0}", (head?.je_mxtotal).Digit(je_digit)), fontsize, StringAlignment.Far);
                    if (head.je_dabao_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("打包费 {0}", (head?.je_dabao_total).Digit(je_digit)), fontsize);
                    }
                    if (head.je_fy_ps > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("配送费 {0}", (head.je_fy_ps).Digit(je_digit)), fontsize);
                    }
                    // The order discount is the total discount minus the order offer. For example,
                    // je_yh_total 15 and je_yhzd 5 print 整单打折 10, 整单优惠 5 and 优惠总额 15.
                    if (head.je_yh_total - head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("整单打折 {0}", (head?.je_yh_total - head.je_yhzd).Digit(je_digit)), fontsize);
                    }
                    if (head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("整单优惠 {0}", (head?.je_yhzd).Digit(je_digit)), fontsize);
                    }
                    if (head.je_yh_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText(string.Format("优惠总额 {0}", (head?.je_yh_total).Digit(je_digit)), fontsize);
                    }

                    printer.NewRow();
                    printer.PrintText(string.Format("应付金额 {0}", (head.je_ys).Digit(je_digit)), fontsize);

                    printer.NewRow();
                    printer.PrintLine();
                    printer.NewRow();
                    var foot1 = attrs.FirstOrDefault(t => t.Field == "foot1");
                    if (!string.IsNullOrEmpty(foot1?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(foot1.Text ?? "", foot1.FontSize, foot1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var foot2 = attrs.FirstOrDefault(t => t.Field == "foot2");
                    if (!string.IsNullOrEmpty(foot2?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(foot2.Text ?? "", foot2.FontSize, foot2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }
                    var foot3 = attrs.FirstOrDefault(t => t.Field == "foot3");
                    if (!string.IsNullOrEmpty(foot3?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(foot3.Text ?? "", foot3.FontSize, foot3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var footpic = attrs.FirstOrDefault(t => t.Field == "footpic");
                    if (footpic != null && !string.IsNullOrEmpty(footpic.Text))
                    {
                        //打印logo
                        var logo = System.Web.HttpServerUtility.UrlTokenDecode(footpic.Text).ToImage();
                        printer.NewRow();
                        printer.PrintImage(logo, footpic.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, footpic.Width, footpic.Height);
                    }

                    //打印二维码
                    printer.NewRow();
                    // The QR code encodes id_masteruser, id_shop and head.id in a fixed scan
                    // address, at 180×180 and centred, with a caption below.
                    if (ewm_jz == "1")
                    {
                        var bitmap = ZXingHelper.Generate_qrcode("https://scan.shop.example/smdcxcx/index?action=goxcx&id_masteruser=" + id_masteruser + "&id_shop=" + id_shop + "&id=" + head.id, 180, 180);
                        printer.PrintImage(bitmap, StringAlignment.Center, 180, 180);
                        printer.NewRow();
                        printer.PrintText("微信扫码结账", fontsize, StringAlignment.Center);
                    }

                    if (blank > 0)
                    {
                        // Each blank row prints a single dot in font 9 so the row has content and
                        // the paper actually advances.
                        for (int j = 0; j < blank; j++)
                        {
                            printer.NewRow();
                            printer.PrintText(".", 9);
                        }
                    }

                    // Sends this copy to the printer; with several copies, each Finish is followed
                    // by the delay before the next one.
                    printer.Finish();
                }
                // Set only after every copy has finished; an exception in any copy skips this
                // line.
                result.Success = true;
            }

            catch (Exception ex)
            {
                // Only the exception message reaches the caller; the full exception goes to the
                // log.
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;

        }


    }
}

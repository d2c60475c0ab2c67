/*
 * Prints a restaurant checkout receipt from a Hashtable that holds the order head, dish lines and
 * payment rows. It stops early, with a failure message, if receipt printing is switched off, the
 * template with id "100" is missing, or the template is set not to print. An online template hands
 * the whole job to PrinterOnlineBLL. Otherwise it picks a driver printer or a driverless printer
 * and prints each copy top to bottom. A copy runs from logo and header through dish lines, totals,
 * payments and footer, and Finish is called once per copy. Exceptions are caught and turned into a
 * failed BaseResult.
 */
using DAL;
using Model;
using Model.Enums;
using System;
using System.Linq;
using Utility;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Promote;
using ConvertUtil = Utility.ConvertUtil;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {

        /// <summary>
        /// 结账单打印
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult Print_Jzd(Hashtable ht)
        {
            // Starts as success; each early return and the catch block set it back to false and
            // add a message.
            Model.BaseResult result = new Model.BaseResult();
            result.Success = true;
            try
            {
                #region 基本信息

                //是否打印收款
                var printType = new Ts_LocalDAL(BaseBLL.dbType).Get().FirstOrDefault(t => t.bm == "print")?.value;

                // Printing runs only when the local setting "print" is exactly "1"; a missing
                // setting also gives null here and stops with the message.
                if (printType != "1")
                {
                    result.Success = false;
                    result.Message.Add("请先开启收款后打印小票");
                    return result;
                }

                //获取结账单打印模版
                Model.Ts_Print_Template template = new DAL.Ts_Print_TemplateDAL(BaseBLL.dbType).Get(new { id = "100" })?.FirstOrDefault();
                // The checkout receipt always uses the template row with id "100"; without it
                // there is no layout to follow.
                if (template == null)
                {
                    result.Success = false;
                    result.Message.Add("未找到结账单打印模板");
                    return result;
                }
                // Style "0" means the template is set not to print, "1" means a driver printer
                // (see 187), and any other value falls to the driverless printer.
                if (template.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }

                // These defaults are replaced only when the table holds "_head"; "_lines" and
                // "_sks" are read only in that same case.
                Model.Td_Pos_1 head = new Model.Td_Pos_1();
                List<Model.Line> lines = new List<Model.Line>();
                List<Model.Td_Pos_Sk> sks = new List<Model.Td_Pos_Sk>();
                // Compared later with "退单": that value switches the header to a refund header and
                // changes the quantity and packaging-fee totals.
                string refund = string.Empty;
                string yjzh = string.Empty;    //押金找零
                string couponName = string.Empty;//优惠券
                // The three order parts are read with "as", so a value of the wrong type becomes
                // null rather than throwing here.
                if (ht.ContainsKey("_head"))
                {
                    head = ht["_head"] as Model.Td_Pos_1;
                    lines = ht["_lines"] as List<Model.Line>;
                    sks = ht["_sks"] as List<Model.Td_Pos_Sk>;
                }

                // Optional deposit change text; when present it is printed as its own payment row
                // at 580.
                if (ht.ContainsKey("_yjzh"))
                {
                    yjzh = ht["_yjzh"].ToString();
                }

                Log.Info($"打印结账单, 单号:{head.dh} ");
                if (ht.ContainsKey("_refund"))
                {
                    refund = ht["_refund"].ToString();
                }
                // An online template sends the job to PrinterOnlineBLL with the same table and
                // template id. Test runs ("_czk_test") and takeout-platform orders always stay on
                // this local path.
                if (template.flag_online == 1 && !ht.ContainsKey("_czk_test") && !IsTakeoutPlatform(head.bm_djlx_origin))
                {
                    result = new PrinterOnlineBLL().Print_OnlineJzd(ht, "100");
                    return result;
                }

                //加载支付方式
                List<Model.Tb_Pay> tb_pays = new Tb_PayBLL().Get();

                // Member record for the order; printed under "会员" at 326, with "无" when it is
                // null.
                var hy = new MemberBLL().GetItem(head.id_hy);
                //是否测试账号
                bool isTest = false;
                // The mere presence of "_czk_test" marks a test print, whatever its value. It
                // changes the head1 text at 247 and can print a balance line at 591.
                if (ht.ContainsKey("_czk_test"))
                {
                    isTest = true;
                }
                Model.Td_Ls_Dd_Wm model_wm = null;

                // For takeout-platform orders, the takeout details come from JSON. The JSON is
                // read from third_remark on the order found in the ActiveSell database, or from
                // the head's bz when that order is not found.
                if (IsTakeoutPlatform(head.bm_djlx_origin))
                {
                    // Any failure while parsing is swallowed, and model_wm stays null; the ticket
                    // then uses the ordinary dine-in layout below.
                    try
                    {
                        //开启初始化后必然存在
                        var head2 =  new Td_Pos_1DAL(FlagDbType.ActiveSell).GetItem(new { dh = head.dh });
                        if (head2 != null)
                        {
                            model_wm = Utility.JsonConvert.DeserializeObject<Model.Td_Ls_Dd_Wm>(head2.third_remark);
                        }
                        else
                        {
                            model_wm = Utility.JsonConvert.DeserializeObject<Model.Td_Ls_Dd_Wm>(head.bz);
                        }
                    }
                    catch { }
                }

                // The coupon name, when given, is printed before the totals at 497.
                if (ht.ContainsKey("_coupnname"))
                {
                    couponName = ht["_coupnname"].ToString();
                }

                #endregion 基本信息

                #region 取储值卡信息

                //储值卡余额支付id
                string czkid = tb_pays.FirstOrDefault(t => t.flag_type == 3)?.id;

                //根据储值卡支付获取储值卡支付明细
                var czk = sks.Where(t => t.id_pay == czkid).ToList();

                // Set only when at least one payment row uses the stored-value pay type; it gates
                // the balance line at 585.
                bool hasCzk = false;

                decimal czklastje = 0;
                // The stored-value balance is the sum of je_ye over those payment rows, rounded to
                // je_digit.
                if (czk != null && czk.Count > 0)
                {
                    //储值卡剩余金额
                    czklastje = czk.Sum(t => t.je_ye).Digit(BaseBLL.je_digit);
                    hasCzk = true;
                }

                #endregion

                #region 开始打印

                //根据storeId获取打印模板
                string PrintName = template.PrintName;
                // A driver printer needs a printer name; the driverless style does not, so only
                // style "1" fails here.
                if (string.IsNullOrEmpty(PrintName) && template.Style == "1")
                {
                    result.Success = false;
                    result.Message.Add("结账单未设置打印机");
                    return result;
                }
                // The paper width comes from the template size: 58 gives 58 mm, 76 gives 76 mm,
                // and any other value (0, 80 and so on) gives 80 mm.
                Model.PaperWidth size = (template.Size == 58) ? PaperWidth.FiftyEightMM : (template.Size == 76 ? PaperWidth.SeventySixMM : PaperWidth.EightyMM);
                //模板配置的属性
                List<TemplateAttribute> ms = Utility.JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(template?.Attribute);

                //获取商品明细打印字体大小与备注字体大小，58取9，76取11，其他取12
                int ZB_font = 9;
                // The font for dish lines and detail rows: 9 on 58 mm paper, 11 on 76 mm, and 12
                // on any other size.
                if (template.Size == 58)
                {
                    ZB_font = 9;
                }
                else if (template.Size == 76)
                {
                    ZB_font = 11;
                }
                else
                {
                    ZB_font = 12;
                }
                // The font for the table or tag number row at 286: 16 on 58 mm paper, 20
                // otherwise.
                int BZ_font = 20;
                if (template.Size == 58)
                {
                    BZ_font = 16;
                }
                // A copy count that is zero or cannot be parsed gives one copy.
                int.TryParse(template?.Count.ToString(), out int copies);
                if (copies == 0)
                    copies = 1;
                // The template delay is in seconds and becomes milliseconds; for example 2 gives a
                // 2000 ms pause between copies. Zero or an unparseable value gives no pause.
                int.TryParse(template?.Sleep.ToString(), out int sleepTime);
                if (sleepTime > 0)
                    sleepTime = 1000 * sleepTime;
                // The number of filler rows fed at the end of each copy (see 662); 0 when it
                // cannot be parsed.
                int.TryParse(template?.Blank.ToString(), out int blank);

                // Each copy below writes to the same printer object, and each copy ends with
                // Finish.
                IPrinter printer = null;
                if (template.Style == "1")
                { 
                    printer = new PrinterFactory().GetPrinter(PrintName, size);
                }
                else
                {
                    printer = new NoDriverPrint(size);
                }

                //是否合并相同菜品
                var tsp = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;

                // Everything from here to Finish is repeated once per copy, and the pause runs
                // only between copies, never before the first.
                for (int i = 0; i < copies; i++)
                {
                    if (i > 0)
                        Thread.Sleep(sleepTime);

                    //表头logo
                    var l_headePic = ms.FirstOrDefault(t => t.Field == "headpic");
                    // The logo is stored as URL-token-encoded bytes in the attribute Text. It is
                    // decoded and turned into an image, then printed centred when StringAlignment
                    // is "1" and left-aligned otherwise.
                    if (l_headePic != null && !string.IsNullOrEmpty(l_headePic.Text))
                    {
                        Image logo = ConvertUtil.ToImage(System.Web.HttpServerUtility.UrlTokenDecode(l_headePic.Text));

                        printer.NewRow();

                        printer.PrintImage(logo, l_headePic.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, l_headePic.Width, l_headePic.Height);
                    }

                    var l_header = ms.FirstOrDefault(t => t.Field == "head");
                    //打单
                    if (!string.IsNullOrEmpty(l_header?.Text))
                    {
                        printer.NewRow();

                        //小票头部
                        var header = string.Empty;

                        // A takeout order with a platform serial prints the platform name, the
                        // serial and "外卖" in place of the template header text.
                        if (model_wm?.thirdSn != null)
                        {
                            header = $"{GetTakeoutName(head.bm_djlx_origin)}#{model_wm.thirdSn}外卖";
                            printer.PrintText(header ?? "", l_header.FontSize, l_header.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                        }
                        else
                        {
                            // This assignment changes the shared template attribute, so later
                            // copies in the loop also print "退单结账单".
                            if (refund == "退单")
                            {
                                l_header.Text = "退单结账单";
                            }
                            printer.PrintText(l_header.Text ?? "", l_header.FontSize, l_header.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                        }

                    }

                    var l_head1 = ms.FirstOrDefault(t => t.Field == "head1");
                    if (!string.IsNullOrEmpty(l_head1?.Text))
                    {

                        printer.NewRow();

                        //测试账号显示小票头部内容，否则显示门店名称
                        printer.PrintText((isTest == false ? shop.mc : l_head1?.Text) ?? "", l_head1.FontSize, l_head1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var l_head2 = ms.FirstOrDefault(t => t.Field == "head2");
                    if (!string.IsNullOrEmpty(l_head2?.Text))
                    {
                        printer.NewRow();

                        printer.PrintText(l_head2.Text ?? "", l_head2.FontSize, l_head2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    var l_head3 = ms.FirstOrDefault(t => t.Field == "head3");
                    if (!string.IsNullOrEmpty(l_head3?.Text))
                    {
                        printer.NewRow();

                        printer.PrintText(l_head3.Text ?? "", l_head3.FontSize, l_head3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                    }

                    // Takeout orders skip this block of table, type, count, cashier, member and
                    // remark rows, and print only the external order number and time in the else
                    // branch.
                    if (model_wm == null)//外卖(回显没有是外卖)单号不再换行
                    {
                        if (ms.FirstOrDefault(t => t.Field == "paihao") != null)
                        {
                            printer.NewRow();

                            var paihao = "牌号:";

                            // The label is "桌号" when head.id_table matches a dinner table,
                            // otherwise "牌号"; with an empty paihao no label is printed at all.
                            var tb = new Tb_DinnertableBLL().GetItem(new { id = head?.id_table });
                            if (tb != null)
                            {
                                paihao = "桌号:";
                            }


                            if (String.IsNullOrEmpty(head.paihao))
                            {
                                paihao = "";
                            }

                            printer.PrintText(paihao + head.paihao, BZ_font, StringAlignment.Near);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "flag_type") != null)
                        {
                            // Printed on the same row as the number, right-aligned, because no
                            // NewRow comes before it.
                            printer.PrintText(head.flag_type == 1 ? "堂食" : head.flag_type == 2 ? "外卖" : "外卖", BZ_font, StringAlignment.Far);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "dinnerrs") != null)
                        {
                            printer.NewRow();

                            printer.PrintText($"人数：{head.rs_table}", ZB_font, StringAlignment.Near);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "dh") != null)
                        {
                            printer.NewRow();

                            // The first four characters of the order number are dropped, so for
                            // example "ABCD000123" prints as "000123".
                            printer.PrintText("单号：" + head.dh.Substring(4), ZB_font, StringAlignment.Near);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "mc_jbr") != null)
                        {
                            printer.NewRow();

                            printer.PrintText("收银员：" + LogonModel.user?.name, ZB_font, StringAlignment.Near);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "rq") != null)
                        {
                            printer.NewRow();

                            printer.PrintText("时间：" + head.rq, ZB_font, StringAlignment.Near);
                        }

                        if (ms.FirstOrDefault(t => t.Field == "hy") != null)
                        {
                            printer.NewRow();

                            printer.PrintText("会员：" + (hy?.name ?? "无"), ZB_font, StringAlignment.Near);
                        }

                        var head_bz = string.IsNullOrEmpty(head?.bz) ? "无" : head.bz;
                        // The remark row prints "无" when the head has no remark; the model_wm
                        // check is always true inside this branch.
                        if (ms.FirstOrDefault(t => t.Field == "head_bz") != null && model_wm == null)
                        {
                            printer.NewRow();

                            printer.PrintText("整单备注：" + head_bz, ZB_font, StringAlignment.Near);
                        }

                        printer.NewRow();
                        printer.PrintLine();
                    }
                    else
                    {
                        printer.NewRow();
                        // Takeout orders show the platform's external order number instead of the
                        // local number.
                        printer.PrintText("单号：" + model_wm.extOrderNo, ZB_font, StringAlignment.Near);

                        printer.NewRow();
                        printer.PrintText("时间：" + head.rq, ZB_font, StringAlignment.Near);

                        printer.NewRow();
                    }

                    printer.NewRow();

                    // The fractional arguments split the row into three columns: name, quantity
                    // and amount. The dish lines at 408-410 use the same splits, so headings and
                    // values line up.
                    printer.PrintText("菜品", ZB_font, StringAlignment.Near, 0.5f);
                    printer.PrintText("数量", ZB_font, StringAlignment.Far, 0.3f, 0.5f);
                    printer.PrintText("金额", ZB_font, StringAlignment.Far, 0.2f, 0.8f);

                    printer.NewRow();
                    printer.PrintLine();

                    // Holds the dish lines to print; it is the merged copy when merging is on, and
                    // the original list otherwise.
                    List<Model.Line> ms_c = new List<Model.Line>();
                    //合并相同菜品明细
                    if (tsp == "1")
                    {
                        //需要深复制list集合，防止菜品信息改变，后续保存使用时数据错误
                        var lines_cp = EntityUtil.Mapper<Model.Line, Model.Line>(lines);
                        // Merges by taking the first remaining line and folding every matching
                        // line into it by adding sl, je and je_ys. Lines that do not match are
                        // kept for the next round. For example, lines A(1), B(1), A(2) give A(3)
                        // and then B(1).
                        while (lines_cp.Count > 0)
                        {
                            Model.Line item = lines_cp[0];
                            lines_cp.RemoveAt(0);
                            List<Model.Line> lines_ot = new List<Model.Line>();
                            foreach (Model.Line item2 in lines_cp)
                            {
                                // A candidate matches only when it is not a set meal and has the
                                // same dish id, the same taste (both empty or equal), and equal
                                // zk, bz and dj.
                                if ((string.IsNullOrEmpty(item2.taocan) && item2.id_sp.Equals(item.id_sp)) && //菜品id相等
                                      (
                                          (string.IsNullOrEmpty(item2.taste) && string.IsNullOrEmpty(item.taste)) ||
                                          (!string.IsNullOrEmpty(item2.taste) && !string.IsNullOrEmpty(item.taste) && item2.taste.Equals(item.taste)) //备注相等
                                      ) &&
                                    item2.zk.Equals(item.zk) && string.Equals(item2.bz, item.bz) && item2.dj.Equals(item.dj)//折扣，价格，金额相等
                                   )
                                {
                                    item.sl = item.sl + item2.sl;
                                    item.je = item.je + item2.je;
                                    item.je_ys = item.je_ys + item2.je_ys;
                                    continue;
                                }
                                lines_ot.Add(item2);
                            }
                            lines_cp = lines_ot;
                            ms_c.Add(item);
                        }
                    }
                    else
                    {
                        // Without merging, the original line objects are printed, so the name and
                        // remark swap at 404 also changes them.
                        ms_c = lines;
                    }
                    foreach (var item in ms_c)
                    {
                        //数量为0且有退菜，退菜不打印
                        if (item.sl == 0 && item.sl_tuicai > 0)
                            continue;

                        // A line with no name shows its remark as the name, and the remark is
                        // cleared so it is not printed a second time in the remark row at 470.
                        if (String.IsNullOrEmpty(item.mc))
                        {
                            item.mc = item.bz;
                            item.bz = null;
                        }
                        printer.NewRow();
                        printer.PrintText(item.mc, ZB_font, StringAlignment.Near, 0.5f);
                        // The quantity is rounded to sl_digit and shown with up to three decimals.
                        // For non-takeout orders it is followed by the unit, cut to three
                        // characters, or "份" when there is no unit; for example 2 with unit "大份装x"
                        // prints "2/大份装".
                        printer.PrintText(item.sl.Digit(sl_digit).ToString("0.###") + (!IsTakeoutPlatform(head.bm_djlx_origin) ? "/" + (item.gg?.Length > 3 ? item.gg?.Substring(0, 3) : item.gg ?? "份") : ""), ZB_font, StringAlignment.Far, 0.3f, 0.5f);
                        printer.PrintText($"{item.je_ys.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Far, 0.2f, 0.8f);
                        // The taocan JSON lists the items in a set meal; each item gets its own
                        // row as name*quantity, followed by its joined taste texts when there are
                        // any.
                        var mealItems = Utility.JsonConvert.DeserializeObject<List<MealItem>>(item.taocan ?? "");
                        if (mealItems != null)
                        {
                            foreach (var itemd in mealItems)
                            {
                                printer.NewRow();
                                string tastaStr = string.Empty;
                                if (itemd.taste != null && itemd.taste.kw != null)
                                {
                                    tastaStr = string.Join(";", itemd.taste?.kw?.Select(x => x.textfull).ToArray());
                                }
                                printer.PrintText($"{itemd.name}*{itemd.sl.Digit(sl_digit)}{(string.IsNullOrEmpty(tastaStr) ? "" : ",")}{tastaStr}", ZB_font, StringAlignment.Near);
                            }
                        }

                        {
                            // Taste and remark rows are printed only when some template field
                            // contains "body_bz".
                            if (ms.FirstOrDefault(t => !string.IsNullOrEmpty(t.Field) && t.Field.Contains("body_bz")) != null)
                            {
                                // When the taste JSON parses to null, empty lists are used, so the
                                // loops below just add nothing.
                                var tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(item.taste);

                                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                System.Text.StringBuilder sb_bz = new System.Text.StringBuilder();
                                if (tastes == null)
                                {
                                    tastes = new Tastes()
                                    {
                                        kw = new List<Taste>(),
                                        jl = new List<Taste>()
                                    };
                                }

                                // Flavour entries have no quantity and add-on entries carry one.
                                // For example, flavour 辣 and add-on 蛋 with sl 2 build "；辣；蛋*2".
                                // The leading separator is then removed, and the row prints
                                // "(辣；蛋*2)".
                                foreach (var itemt in tastes.kw)
                                {
                                    sb.Append($"；{itemt.text}"); //口味没有数量
                                }

                                foreach (var itemj in tastes.jl)
                                {
                                    sb.Append($"；{itemj.text}*{itemj.sl.Digit(0)}"); //；因为有时候口味名称会含有,(逗号)
                                }

                                sb_bz.Append(item.bz);

                                if (sb.Length > 0)
                                {
                                    sb.Remove(0, 1); //去掉第一个;
                                }

                                if (!string.IsNullOrEmpty(sb.ToString()))
                                {
                                    printer.NewRow();

                                    printer.PrintText($"({sb.ToString()})", ZB_font, StringAlignment.Near);
                                }

                                if (!string.IsNullOrEmpty(sb_bz.ToString()))
                                {
                                    printer.NewRow();

                                    printer.PrintText($"({sb_bz.ToString()})", ZB_font, StringAlignment.Near);
                                }
                            }
                        }
                    }

                    printer.NewRow();
                    printer.PrintLine();
                    printer.NewRow();

                    #region 外卖

                    // For takeout orders, each platform discount entry is printed in brackets,
                    // followed by a separator line.
                    if (model_wm != null)
                    {
                        foreach (var item in model_wm.discounts)
                        {
                            printer.NewRow();
                            printer.PrintText($"[{item}]", ZB_font, StringAlignment.Near);
                        }
                        printer.NewRow();
                        printer.PrintLine();

                        printer.NewRow();
                    }

                    #endregion

                    // Printed without a NewRow before it, so it shares the row left open by the
                    // separator section.
                    if (couponName != "")
                    {
                        printer.PrintText($"优惠券  {couponName}", ZB_font, StringAlignment.Near);
                        printer.NewRow();
                    }

                    var je_dabao_total = head.je_dabao_total;
                    // A refund shows the signed quantity sum and negates the packaging fee before
                    // the positive check at 514. A normal sale shows the absolute value of the
                    // quantity sum.
                    if (refund == "退单")
                    {
                        printer.PrintText($"合计数量 {lines.Sum(t => t.sl).Digit(sl_digit)}", ZB_font, StringAlignment.Near);
                        je_dabao_total = -je_dabao_total;
                    }                    
                    else
                    {
                        printer.PrintText($"合计数量 {Math.Abs((lines.Sum(t => t.sl).Digit(sl_digit)))}", ZB_font, StringAlignment.Near);
                    }
                    printer.PrintText($"合计金额 {head.je_mxtotal.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Far);
                    if (je_dabao_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"打包费 {je_dabao_total.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    if (head.je_fy_ps > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"配送费 {head.je_fy_ps.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    // The whole-order discount is the total discount minus the order-level offer.
                    // For example, je_yh_total 15 and je_yhzd 5 print "整单打折 10", "整单优惠 5" and
                    // "优惠总额 15".
                    if ((head.je_yh_total - head.je_yhzd) > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"整单打折 {(head.je_yh_total - head.je_yhzd).Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    if (head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"整单优惠 {head.je_yhzd.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    if (head.je_yh_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"优惠总额 {head.je_yh_total.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    printer.NewRow();
                    printer.PrintText($"应付金额 {head.je_ys.Digit(BaseBLL.je_digit)}", ZB_font);

                    printer.NewRow();
                    printer.PrintLine();
                    printer.NewRow();

                    // The payment rows and the takeout footer share this size; takeout orders use
                    // the head1 font size when that attribute exists.
                    var fontSize = ZB_font;
                    if (model_wm != null)
                    {
                        //外卖小票上面的预计总额和小字都比外面的大
                        fontSize = l_head1?.FontSize ?? ZB_font;

                        // Takeout orders print one line with the sum of je over all payment rows
                        // instead of one line per payment method.
                        printer.PrintText($"付款 {sks.Sum(t => t.je).Digit(2)}", fontSize, StringAlignment.Near);
                        printer.NewRow();
                    }
                    else
                    {
                        printer.PrintText("付款", ZB_font, StringAlignment.Near);
                        printer.NewRow();

                        //实收
                        foreach (var item in sks.Where(t => t.flag_sk == 1))
                        {
                            printer.PrintText($"{tb_pays.FirstOrDefault(t => t.id == item.id_pay).mc} {item.je.Digit(2)}", ZB_font, StringAlignment.Far);
                            printer.NewRow();
                        }
                        if (head.je_zh > 0)
                        {
                            printer.NewRow();
                            printer.PrintText($"找零 {head.je_zh.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Far);
                        }

                        if (yjzh != "")
                        {
                            printer.NewRow();
                            printer.PrintText("押金找零 " + yjzh, ZB_font, StringAlignment.Far);
                        }
                    }

                    var hy_czkye = ms.FirstOrDefault(t => t.Field == "hy_czkye");
                    // The stored-value balance prints only when the template has the hy_czkye
                    // field and the order has a stored-value payment.
                    if (hy_czkye != null && hasCzk)//先这样适用，方便有时候退单
                    {
                        printer.NewRow();
                        printer.PrintText($"储值卡余额：{czklastje.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }
                    //试卖
                    if (isTest && (hy_czkye != null))
                    {
                        printer.NewRow();
                        printer.PrintText($"储值卡余额：{czklastje.Digit(BaseBLL.je_digit)}", ZB_font, StringAlignment.Near);
                    }

                    printer.NewRow();
                    printer.PrintLine();

                    //外卖底部说明
                    if (model_wm != null)
                    {
                        printer.NewRow();
                        printer.PrintText(model_wm.shr, fontSize, StringAlignment.Near);

                        printer.NewRow();
                        printer.PrintText($"{model_wm.shr_address}", fontSize, StringAlignment.Near);

                        if (!string.IsNullOrEmpty(model_wm.shr_phone))
                        {
                            printer.NewRow();
                            printer.PrintText($"{model_wm.shr_phone}", fontSize, StringAlignment.Near);
                        }

                        if (!string.IsNullOrEmpty(model_wm.sendTime))
                        {
                            printer.NewRow();
                            // When sendTime cannot be parsed, TryParse leaves DateTime.MinValue,
                            // which prints as "00:00:00送达".
                            DateTime.TryParse(model_wm.sendTime, out var sendTime);
                            printer.PrintText($"{sendTime.ToString("HH:mm:ss")}送达", fontSize, StringAlignment.Near);
                        }

                        foreach (var remark in model_wm.userNote?.Split(',') ?? new string[0])
                        {
                            printer.NewRow();
                            printer.PrintText($"{remark}", fontSize, StringAlignment.Near);
                        }
                    }
                    else
                    {
                        var l_foot1 = ms.FirstOrDefault(t => t.Field == "foot1");

                        if (!string.IsNullOrEmpty(l_foot1?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(l_foot1.Text ?? "", l_foot1.FontSize, l_foot1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                        }
                        var l_foot2 = ms.FirstOrDefault(t => t.Field == "foot2");
                        if (!string.IsNullOrEmpty(l_foot2?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(l_foot2.Text ?? "", l_foot2.FontSize, l_foot2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                        }

                        var l_foot3 = ms.FirstOrDefault(t => t.Field == "foot3");
                        if (!string.IsNullOrEmpty(l_foot3?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(l_foot3.Text ?? "", l_foot3.FontSize, l_foot3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near);
                        }

                        var footpic = ms.FirstOrDefault(t => t.Field == "footpic");
                        if (footpic != null && !string.IsNullOrEmpty(footpic.Text))
                        {
                            // Decoded the same way as the header logo at 208.
                            Image footimg = ConvertUtil.ToImage(System.Web.HttpServerUtility.UrlTokenDecode(footpic.Text));
                            printer.NewRow();

                            printer.PrintImage(footimg, footpic.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, footpic.Width, footpic.Height);
                        }
                        printer.NewRow();
                    }

                    // Each filler row prints a single "." at font size 9, so the paper moves past
                    // the tear-off point.
                    if (blank > 0)
                    {
                        for (int j = 0; j < blank; j++)
                        {
                            printer.NewRow();
                            printer.PrintText(".", 9, StringAlignment.Near);
                        }
                    }

                    // Finishes this copy; the next copy, if any, starts after the pause at the top
                    // of the loop.
                    printer.Finish();

                }

                result.Success = true;

                #endregion 开始打印
            }
            catch (Exception ex)
            {
                // Any exception during lookup, parsing or printing ends the job as a failure; its
                // message is returned to the caller and the exception is logged.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }

            return result;
        }

    }
}

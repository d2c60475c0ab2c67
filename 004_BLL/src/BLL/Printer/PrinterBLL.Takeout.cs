/*
 * Prints a takeout receipt for one order passed in a Hashtable (header "_head", lines "_lines",
 * payments "_sks", plus optional "_refund" and "_czk_test" flags). It first requires the local
 * "print" setting to be "1" and loads print template 300. An online template hands the whole
 * request to PrinterOnlineBLL. A template with no printer name falls back to template 100. For
 * platform orders it then loads the platform order JSON, from the online database or else from the
 * local remark. For each copy it opens a fresh IPrinter and emits header, order info, item table,
 * totals, payments, stored-value balance, then delivery details or footer, and finishes the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Model;

using System.Collections;
using DAL;
using Model.Enums;
using Utility;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using Promote;
using Promote.ReadWriteFile;
using Model.OrderModel;
using System.Xml.Linq;
using static BLL.RelationDataBLL;
using ConvertUtil = Utility.ConvertUtil;

namespace BLL
{
    /// <summary>
    /// 打印接口
    /// </summary>
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 外卖单打印
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Print_Wmd(Hashtable ht)
        {
            // Starts as success; every early return below flips it to false with a message, and
            // any exception is turned into a failure by the outer catch.
            BaseResult result = new BaseResult();
            result.Success = true;

            try
            {
                // A missing "print" row gives null, which is not "1", so printing is refused both
                // when the setting is off and when it is absent.
                if (new Ts_LocalDAL(dbType).Get().FirstOrDefault(t => t.bm == "print")?.value != "1")
                {
                    result.Success = false;
                    result.Message.Add("请先开启收款后打印小票");
                    return result;
                }
                // Template 300 is the takeout receipt template; its Attribute JSON drives which
                // sections are printed below.
                var _fields = new Ts_Print_TemplateDAL(dbType).Get(new { id = "300" }).FirstOrDefault();
                if (_fields == null)
                {
                    result.Success = false;
                    result.Message.Add("未找到外卖单打印模板");
                    return result;
                }

                string refundmsg = string.Empty;

                Td_Pos_1 _head = new Td_Pos_1();//单头信息
                List<Line> _lines = new List<Line>();//单身信息列表
                List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();//单据收款
                // Without "_head" the empty defaults stay, so the receipt prints an empty order
                // rather than failing. The "as" casts yield null if a value has another type.
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Pos_1;
                    _lines = ht["_lines"] as List<Line>;
                    _sks = ht["_sks"] as List<Model.Td_Pos_Sk>;
                }

                Log.Info($"打印外卖单, 单号:{_head.dh} ");
                if (ht.ContainsKey("_refund"))
                {
                    refundmsg = ht["_refund"].ToString(); 
                }

                // Online templates return here, before the template-100 fallback, so they are
                // never replaced. The "_czk_test" flag forces local printing even for an online
                // template.
                if (_fields.flag_online == 1 && !ht.ContainsKey("_czk_test"))
                {
                    return new PrinterOnlineBLL().Print_OnlineWmd(ht, "300");
                }
                
                // With no printer name on an offline template, the settings of template 100 are
                // used instead, including its Style, Size, Count and Attribute.
                if (string.IsNullOrEmpty(_fields.PrintName) && _fields.flag_online == 0)
                {
                    _fields = new Ts_Print_TemplateDAL(dbType).Get(new { id = "100" }).FirstOrDefault();
                }
                // Style "0" means do not print; "1" is a named driver printer (checked at the
                // printer-name test); any other value uses NoDriverPrint.
                if (_fields.Style == "0")
                {
                    result.Success = false;
                    result.Message.Add("设置的打印方式为不打印");
                    return result;
                }
                #region 准备打印所需参数

                // payList supplies payment names and the stored-value pay type id; hy supplies the
                // member name for the "hy" field.
                List<Tb_Pay> payList = new Tb_PayBLL().Get();
                Tb_User paper = new Tb_UserBLL().GetItem(new { id = _head.id_jbr }); //交班人

                Model.Baseinfo hy = new MemberBLL().GetItem(_head.id_hy);//会员
                #region 充值卡打印需求对储值卡进行特殊处理
                // The "_czk_test" key only has to be present; its value is never read. It makes
                // head1 print the template text and forces the stored-value balance section.
                bool isczk = false;
                if (ht.ContainsKey("_czk_test"))
                {
                    isczk = true;
                }
                #endregion


                Td_Ls_Dd_Wm td_Ls_Dd_Wm = null;//外卖订单
                // Only platform orders load td_Ls_Dd_Wm. Its non-null value selects the platform
                // layout for the order info, the payment block and the closing section.
                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                {
                    try
                    {
                        // The online copy of the order, looked up by the same dh, is preferred;
                        // its third_remark holds the platform order JSON.
                        var wmDd = new Td_Pos_1DAL(Model.Enums.FlagDbType.ONLINE).GetItem(new { dh = _head.dh });
                        if (wmDd != null)
                        {
                            td_Ls_Dd_Wm = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(wmDd.third_remark);
                        }
                        else
                        {
                            //云端没有以本地的为准
                            td_Ls_Dd_Wm = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(_head.bz);
                        }
                    }
                    catch { }
                }

                if (ht.ContainsKey("_title")) { var _title = ht["_title"].ToString(); }
                // The stored-value pay type is the first pay type with flag_type 3; every payment
                // with that id counts as a stored-value payment.
                string czkid = payList.FirstOrDefault(t => t.flag_type == 3)?.id;//储值支付
                List<Td_Pos_Sk> czkSk = _sks.Where(t => t.id_pay == czkid).ToList();//本单使用储值的
                bool isShowCzk = false; //是否有储值支付
                decimal czkBlance = 0; //本单使用储值后的余额
                if (czkSk != null && czkSk.Count > 0)
                {
                    // The je_ye values of all stored-value payments are summed and rounded to
                    // je_digit. For example, two such rows with je_ye 50 and 30 give 80.
                    czkBlance = czkSk.Sum(t => t.je_ye).Digit(je_digit); //本单使用储值后的余额
                    isShowCzk = true;
                }

                DateTime orderOverTime = DateTime.Now;
                string date = orderOverTime.ToString("yyyy-MM-dd HH:mm:ss");
                #endregion
                #region 检验是否可以打印
                string printName;
                printName = _fields.PrintName; //要打印的打印机名;
                // Only driver printing needs a name; the no-driver path gets by with just the
                // paper width.
                if (string.IsNullOrEmpty(printName) && _fields.Style == "1")
                {
                    result.Success = false;
                    result.Message.Add("外卖单未设置打印机");
                    return result;
                }
                #endregion

                #region 打印单据
                PaperWidth paperWidth;

                // Sizes map 58 to W58 and 76 to W76; any other value, including 80 or 0, becomes
                // W80.
                paperWidth = _fields.Size == 58 ? PaperWidth.W58 : (_fields.Size == 76 ? PaperWidth.W76 : PaperWidth.W80);


                List<TemplateAttribute> attrs = JsonConvert.DeserializeObject<List<TemplateAttribute>>(_fields?.Attribute);

                // The default font follows paper size: 58 gives 9, 76 gives 11, anything else 12.
                // bigFont is 16 on 58 mm and 20 otherwise; it is used for the plate number and
                // dine-in/takeout labels.
                int dfontsize = 9;
                if (_fields.Size == 58)
                {
                    dfontsize = 9;
                }
                else if (_fields.Size == 76)
                {
                    dfontsize = 11;
                }
                else
                {
                    dfontsize = 12;
                }
                int bigFont = 20;
                if (_fields.Size == 58)
                {
                    bigFont = 16;
                }

                // Count is parsed from its string form; 0 or unparsable text becomes one copy,
                // while a negative count leaves the loop with nothing to print.
                int.TryParse(_fields?.Count.ToString(), out int countNum);//打印总份数
                if (countNum == 0)
                {
                    countNum = 1;
                }
                // Sleep is given in seconds and turned into milliseconds, e.g. 2 becomes 2000; 0
                // means no pause.
                int.TryParse(_fields?.Sleep.ToString(), out int sleep);//打印机打印等待时间
                if (sleep > 0)
                {
                    sleep = 1000 * sleep;
                }
                int.TryParse(_fields?.Blank.ToString(), out int blanknum);//打印机下方空行数


                for (int i = 0; i < countNum; i++)
                {
                    // The pause is only between copies, never before the first.
                    if (i > 0)
                    {
                        Thread.Sleep(sleep);
                    }
                    // A new printer object is built for each copy, and each copy is closed by its
                    // own Finish call.
                    IPrinter printer;
                    if (_fields.Style == "1")
                    {
                        printer = new PrinterFactory().GetPrinter(printName, paperWidth);

                    }
                    else
                    {
                        printer = new NoDriverPrint(paperWidth);
                    }

                    TemplateAttribute image_head = attrs.FirstOrDefault(t => t.Field == "headpic");//打印头图片
                    if (image_head != null && !string.IsNullOrEmpty(image_head.Text))
                    {
                        // The header image is stored as URL-token base64 text, decoded to bytes
                        // and then to an Image. Alignment "1" means centered and anything else
                        // left.
                        Image img = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(image_head.Text));
                        printer.NewRow();
                        printer.PrintImage(img,
                            image_head.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near,
                            image_head.Width, image_head.Height);
                    }
                    TemplateAttribute head = attrs.FirstOrDefault(t => t.Field == "head");//“外卖单”
                    if (!string.IsNullOrEmpty(head?.Text))
                    {
                        printer.NewRow();
                        // A platform order with a third-party serial number prints a title made of
                        // the platform name, "#", the serial and "外卖". head.Text then only serves
                        // as the switch that enables this row.
                        if (td_Ls_Dd_Wm?.thirdSn != null)
                        {
                            string _title = GetTakeoutName(_head.bm_djlx_origin) + "#" + td_Ls_Dd_Wm.thirdSn +"外卖";
                            printer.PrintText(_title??"", head.FontSize,
                                head.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f,
                                false);
                        }
                        else
                        {
                            if (refundmsg == "退单")
                            {
                                // This overwrites the shared template attribute, so the refund
                                // title stays in place for all later copies of this call.
                                head.Text = "退单外卖单";
                            }
                            printer.PrintText(head.Text??"", head.FontSize,
                                head.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f,
                                false);
                        }
                    }
                    TemplateAttribute head_1 = attrs.FirstOrDefault(t => t.Field == "head1");//门店名称
                    if (!string.IsNullOrEmpty(head_1?.Text))
                    {
                        printer.NewRow();
                        // head1 normally prints the shop name, using the template text only as an
                        // on/off switch; in stored-value test mode it prints the template text
                        // itself.
                        printer.PrintText((isczk ? head_1.Text : shop.mc) ?? "", head_1.FontSize,
                            head_1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f, false);
                    }

                    TemplateAttribute head_2 = attrs.FirstOrDefault(t => t.Field == "head2");//门店地址
                    if (!string.IsNullOrEmpty(head_2?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head_2.Text ?? "", head_2.FontSize,
                            head_2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f, false);

                    }


                    TemplateAttribute head_3 = attrs.FirstOrDefault(t => t.Field == "head3"); //门店电话及单号，客户地址
                    if (!string.IsNullOrEmpty(head_3?.Text))
                    {
                        printer.NewRow();
                        printer.PrintText(head_3.Text ?? "", head_3.FontSize,
                            head_3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f, false);

                    }

                    // Local orders use the template fields below as presence switches: the
                    // attribute's Text is ignored and fixed labels are printed.
                    if (td_Ls_Dd_Wm == null)
                    {
                        if (attrs.FirstOrDefault(t => t.Field == "paihao") != null) //牌号
                        {
                            printer.NewRow();

                            string pre = "牌号:";
                            // The prefix is "桌号:" when id_table resolves to a dining table and
                            // "牌号:" otherwise; an empty paihao drops the prefix, leaving an empty
                            // row.
                            var table = new Tb_DinnertableBLL().GetItem(new { id = _head?.id_table });
                            if (table != null)
                            {
                                pre = "桌号:";
                            }
                            if (string.IsNullOrEmpty(_head.paihao))
                            {
                                pre = "";
                            }
                            printer.PrintText(pre + _head.paihao, bigFont, StringAlignment.Near, 1f, 0f,
                                false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "flag_type") != null) //堂食/外卖
                        {
                            // No NewRow here, so the label shares the plate-number row,
                            // right-aligned. flag_type 1 prints dine-in, and every other value
                            // prints takeout.
                            printer.PrintText(_head.flag_type == 1 ? "堂食" : (_head.flag_type == 2 ? "外卖" : "外卖"),
                                bigFont, StringAlignment.Far, 1f, 0f, false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "dinnerrs") != null) //就餐人数
                        {
                            printer.NewRow();
                            printer.PrintText($"人数：{_head.rs_table}", dfontsize, StringAlignment.Near, 1f, 0f,
                                false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "dh") != null) //单号
                        {
                            printer.NewRow();
                            // The first four characters of dh are dropped, e.g. "ABCD000123"
                            // prints as "000123"; a dh shorter than four characters throws and the
                            // whole print is reported as failed.
                            printer.PrintText("单号：" + _head.dh.Substring(4), dfontsize, StringAlignment.Near, 1f, 0f,
                                false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "mc_jbr") != null) //收银员
                        {
                            printer.NewRow();
                            // The cashier shown is the currently logged-in user, not the order's
                            // id_jbr.
                            printer.PrintText("收银员：" + LogonModel.user?.name, dfontsize, StringAlignment.Near, 1f, 0f,
                                false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "rq") != null) //日期
                        {
                            printer.NewRow();
                            printer.PrintText("时间：" + _head.rq, dfontsize, StringAlignment.Near, 1f, 0f, false);
                        }

                        if (attrs.FirstOrDefault(t => t.Field == "hy") != null) //会员
                        {
                            printer.NewRow();
                            printer.PrintText("会员：" + (hy?.name ?? "无"), dfontsize, StringAlignment.Near, 1f, 0f,
                                false);
                        }

                        // An empty order remark prints as "无".
                        string _head_bz = string.IsNullOrEmpty(_head?.bz) ? "无" : _head.bz;
                        if (attrs.FirstOrDefault(t => t.Field == "head_bz") != null &&
                            td_Ls_Dd_Wm == null) //本单备注头部显示
                        {
                            printer.NewRow();
                            printer.PrintText("整单备注：" + _head_bz, dfontsize, StringAlignment.Near, 1f, 0f,
                                false);
                        }
                        printer.NewRow();
                        printer.PrintLine(9);
                    }
                    else
                    {
                        // Platform orders show the platform's external order number instead of dh,
                        // followed by the order time.
                        printer.NewRow();
                        printer.PrintText("单号：" + td_Ls_Dd_Wm.extOrderNo, dfontsize, StringAlignment.Near, 1f, 0f,
                            false);
                        printer.NewRow();
                        printer.PrintText("时间：" + _head.rq, dfontsize, StringAlignment.Near, 1f, 0f, false);
                        printer.NewRow();
                    }

                    #region 商品信息

                    printer.NewRow();
                    // The three columns take 50%, 30% and 20% of the width, starting at 0, 0.5 and
                    // 0.8, which is why the item rows below repeat the same pairs.
                    printer.PrintText("菜品", dfontsize, StringAlignment.Near, 0.5f, 0f, false);
                    printer.PrintText("数量", dfontsize, StringAlignment.Far, 0.3f, 0.5f, false);
                    printer.PrintText("金额", dfontsize, StringAlignment.Far, 0.2f, 0.8f, false);
                    printer.NewRow();

                    printer.PrintLine(9);

                    foreach (var obj in _lines)
                    {
                        // Lines whose whole quantity was returned are skipped; a zero-quantity
                        // line with no returned quantity still prints.
                        if (obj.sl == 0 && obj.sl_tuicai > 0)
                        {
                            continue;//数量为0且有退菜数量的商品不打印
                        }
                        if (string.IsNullOrEmpty(obj.mc))
                        {
                            // An unnamed line shows its remark as the name, and the remark is
                            // cleared so it does not print again as a note. This changes the
                            // shared Line object for later copies too.
                            obj.mc = obj.bz;
                            obj.bz = null;
                        }
                        printer.NewRow();
                        printer.PrintText(obj.mc, dfontsize, StringAlignment.Near, 0.5f, 0f, false);
                        // Quantity is rounded to sl_digit and shown with up to three decimals.
                        // Non-platform orders append "/" plus the first two characters of gg, or
                        // "份" when gg is null. For example, sl 2 with gg "大份装" prints "2/大份".
                        printer.PrintText(obj.sl.Digit(sl_digit).ToString("0.###")+(IsTakeoutPlatform(_head.bm_djlx_origin)?"":("/"+ (obj.gg?.Length > 2 ? obj.gg?.Substring(0, 2) : obj.gg??"份"))), dfontsize, StringAlignment.Far, 0.3f, 0.5f, false);
                        printer.PrintText($"{obj.je_ys.Digit(je_digit)}", dfontsize, StringAlignment.Far, 0.2f, 0.8f, false);

                        // A null taocan is passed as an empty string, which deserializes to null,
                        // so the line gets no set-meal rows.
                        List<MealItem> mealItems = JsonConvert.DeserializeObject<List<MealItem>>(obj.taocan ?? "");
                        if (mealItems != null)
                        {
                            foreach (MealItem item in mealItems)
                            {
                                printer.NewRow();
                                string _taste = string.Empty;
                                if (item.taste != null && item.taste.kw != null)
                                {
                                    _taste = string.Join(";", item.taste?.kw?.Select(us => us.text)?.ToArray());
                                }
                                // Each set-meal item prints as name*quantity, then a comma and its
                                // flavors joined by ";", e.g. "可乐*1,少冰;去糖".
                                printer.PrintText($"{item.name}*{item.sl.Digit(sl_digit)}{(string.IsNullOrEmpty(_taste) ? "" : ",")}{_taste}", dfontsize, StringAlignment.Near, 1f, 0f, false);
                            }

                        }
                        // Any attribute whose Field contains "body_bz" turns on the per-line
                        // flavor and remark rows.
                        if (attrs.FirstOrDefault(t =>
                                !string.IsNullOrEmpty(t.Field) && t.Field.Contains("body_bz")) != null) //菜品明细备注
                        {
                            Tastes tastes = JsonConvert.DeserializeObject<Tastes>(obj.taste);
                            StringBuilder tastesStr = new StringBuilder(); //菜品口味展示
                            StringBuilder jl = new StringBuilder(); //加料展示


                            //拼装口味字符串 口味
                            if (tastes == null)
                            {
                                // A taste string that deserializes to null is replaced by empty
                                // lists, so both loops below run zero times.
                                tastes = new Tastes();
                                tastes.kw = new List<Taste>();
                                tastes.jl = new List<Taste>();
                            }
                            foreach (var t in tastes.kw)
                            {
                                // Each entry is prefixed with "；", and the leading one is removed
                                // afterwards. Flavor "微辣" plus add-on "加蛋" with sl 2 gives
                                // "微辣；加蛋*2"; add-on quantities are rounded to whole numbers.
                                tastesStr.Append("；");
                                tastesStr.Append(t.text);
                            }

                            foreach (var t in tastes.jl)
                            {
                                tastesStr.Append("；");
                                tastesStr.Append(t.text);
                                tastesStr.Append("*");
                                tastesStr.Append(t.sl.Digit(0));
                            }

                            // Despite its name, jl carries the line remark bz and is printed on
                            // its own row in parentheses.
                            jl.Append(obj.bz);
                            if (tastesStr.Length > 0)
                            {
                                tastesStr = tastesStr.Remove(0, 1);
                            }


                            if (!string.IsNullOrEmpty(tastesStr.ToString()))
                            {
                                //偏底菜品+备注展示
                                printer.NewRow();
                                printer.PrintText("(" + tastesStr + ")", dfontsize, StringAlignment.Near, 1f, 0f,
                                    false);
                            }

                            if (!string.IsNullOrEmpty(jl.ToString()))
                            {
                                //偏底菜品+备注展示
                                printer.NewRow();
                                printer.PrintText("(" + jl + ")", dfontsize, StringAlignment.Near, 1f, 0f,
                                    false);
                            }
                        }
                    }


                    #endregion

                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();

                    if (td_Ls_Dd_Wm != null)
                    {
                        // Each platform discount description is printed in brackets on its own
                        // row, followed by a separator line.
                        foreach (var djts in td_Ls_Dd_Wm.discounts)
                        {
                            printer.NewRow();
                            printer.PrintText($"[{djts}]", dfontsize, StringAlignment.Near, 1f, 0f, false);
                        }
                        printer.NewRow();
                        printer.PrintLine(9);
                        printer.NewRow();
                    }

                    if (refundmsg == "退单")
                    {
                        // A refund keeps the signed total quantity and negates the packing fee, so
                        // a positive fee becomes negative and fails the > 0 test that prints the
                        // packing-fee row.
                        printer.PrintText(
                            $"合计数量 {_lines.Sum(t => t.sl).Digit(sl_digit)}",
                            dfontsize, StringAlignment.Near, 1f, 0f, false);
                        _head.je_dabao_total = -_head.je_dabao_total;
                    }
                    else
                    {
                        // Normal receipts print the absolute quantity total, so a sum of -3 shows
                        // as 3.
                        printer.PrintText(
                            $"合计数量 {Math.Abs(_lines.Sum(t => t.sl).Digit(sl_digit))}",
                            dfontsize, StringAlignment.Near, 1f, 0f, false);
                    }

                    // No NewRow before this, so the detail total sits right-aligned on the same
                    // row as the quantity total.
                    printer.PrintText($"合计金额 {_head.je_mxtotal.Digit(je_digit)}", dfontsize,
                        StringAlignment.Far, 1f, 0f, false);
                    if (_head.je_dabao_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"打包费 {_head.je_dabao_total.Digit(je_digit)}", dfontsize,
                            StringAlignment.Near, 1f, 0f, false);
                    }

                    if (_head.je_fy_ps > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"配送费 {_head.je_fy_ps.Digit(je_digit)}", dfontsize, StringAlignment.Near,
                            1f, 0f, false);
                    }

                    // Whole-order discount is the total discount minus the order-level
                    // preferential amount. For example, je_yh_total 10 and je_yhzd 4 print a
                    // discount of 6, a preferential amount of 4 and a total of 10.
                    if (_head.je_yh_total - _head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"整单打折 {(_head.je_yh_total - _head.je_yhzd).Digit(je_digit)}", dfontsize,
                            StringAlignment.Near, 1f, 0f, false);
                    }

                    if (_head.je_yhzd > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"整单优惠 {_head.je_yhzd.Digit(je_digit)}", dfontsize,
                            StringAlignment.Near, 1f, 0f, false);
                    }

                    if (_head.je_yh_total > 0)
                    {
                        printer.NewRow();
                        printer.PrintText($"优惠总额 {_head.je_yh_total.Digit(je_digit)}", dfontsize, StringAlignment.Near,
                            1f, 0f, false);
                    }

                    printer.NewRow();
                    printer.PrintText($"应付金额 {_head.je_ys.Digit(je_digit)}", dfontsize, StringAlignment.Near, 1f,
                        0f, false);
                    printer.NewRow();
                    printer.PrintLine(9);
                    printer.NewRow();

                    int nums = dfontsize;
                    if (td_Ls_Dd_Wm != null)
                    {
                        // Platform orders print the payment and delivery block in head1's font
                        // size when head1 exists, otherwise in the default size.
                        nums = head_1?.FontSize ?? dfontsize;
                        // Platform orders show one paid total over every payment row, whatever its
                        // flag_sk, fixed to two decimals.
                        printer.PrintText($"付款 {_sks.Sum(t => t.je).Digit(2)}", nums, StringAlignment.Near,
                            1f, 0f, false);
                        printer.NewRow();
                    }
                    else
                    {
                        printer.PrintText("付款", dfontsize, StringAlignment.Near, 1f, 0f, false);
                        printer.NewRow();

                        // Local orders list only rows with flag_sk 1, each named from payList,
                        // with amounts fixed to two decimals rather than je_digit.
                        foreach (Td_Pos_Sk item in _sks.Where(t => t.flag_sk == 1))
                        {
                            printer.PrintText($"{payList.FirstOrDefault(t => t.id == item.id_pay).mc} {item.je.Digit(2)}",
                                dfontsize, StringAlignment.Far, 1f, 0f, false);
                            printer.NewRow();
                        }

                        if (_head.je_zh > 0)
                        {
                            printer.NewRow();
                            printer.PrintText($"找零 {_head.je_zh.Digit(je_digit)}", dfontsize, StringAlignment.Far,
                                1f, 0f, false);
                        }
                    }

                    #region 会员储值
                    //储值卡余额是否需要在单据中展示
                    TemplateAttribute hy_czkye = attrs.FirstOrDefault(t => t.Field == "hy_czkye");//储值卡
                    // The balance only prints when the template has hy_czkye and this order used
                    // stored-value payment.
                    if (hy_czkye != null)
                    {
                        if (isShowCzk)
                        {
                            printer.NewRow();
                            printer.PrintText($"储值卡余额：{czkBlance.Digit(je_digit)}", dfontsize, StringAlignment.Near, 1f, 0f, false);
                        }

                    }
                    //充值卡打印需求对储值卡进行特殊处理
                    if (isczk)
                    {
                        if (hy_czkye != null)
                        {
                            printer.NewRow();
                            printer.PrintText($"储值卡余额：{czkBlance.Digit(je_digit)}", dfontsize, StringAlignment.Near, 1f, 0f, false);
                        }
                    }
                    #endregion
                    printer.NewRow();
                    printer.PrintLine(9);

                    if (td_Ls_Dd_Wm != null)
                    {
                        printer.NewRow();
                        // Recipient name and address are printed unconditionally for platform
                        // orders; the phone row is skipped when empty.
                        printer.PrintText(td_Ls_Dd_Wm.shr, nums, StringAlignment.Near, 1f, 0f, false);
                        printer.NewRow();
                        printer.PrintText(td_Ls_Dd_Wm.shr_address, nums, StringAlignment.Near, 1f, 0f, false);
                        if (!string.IsNullOrEmpty(td_Ls_Dd_Wm.shr_phone))
                        {
                            printer.NewRow();
                            printer.PrintText(td_Ls_Dd_Wm.shr_phone ?? "", nums, StringAlignment.Near,
                            1f, 0f, false);
                        }


                        if (!string.IsNullOrEmpty(td_Ls_Dd_Wm.sendTime))
                        {
                            printer.NewRow();
                            // An unparsable sendTime leaves orderTime at DateTime.MinValue, which
                            // prints as "00:00:00送达".
                            DateTime.TryParse(td_Ls_Dd_Wm.sendTime, out DateTime orderTime);
                            printer.PrintText(orderTime.ToString("HH:mm:ss") + "送达", nums,
                                StringAlignment.Near, 1f, 0f, false);
                        }


                        // The customer note is split on commas and each part gets its own row; a
                        // null note prints nothing.
                        foreach (string item in td_Ls_Dd_Wm.userNote?.Split(',') ?? new string[0])
                        {
                            printer.NewRow();
                            printer.PrintText(item, nums, StringAlignment.Near, 1f, 0f, false);
                        }

                    }
                    else
                    {
                        // Footer texts and the footer image are printed only for local orders;
                        // platform receipts end with delivery details instead.
                        TemplateAttribute foot1 = attrs.FirstOrDefault(t => t.Field == "foot1"); //门店电话及单号，客户地址  
                        if (!string.IsNullOrEmpty(foot1?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot1.Text ?? "", foot1.FontSize,
                                foot1.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f,
                                false);

                        }

                        TemplateAttribute foot2 = attrs.FirstOrDefault(t => t.Field == "foot2");//门店电话及单号，客户地址
                        if (!string.IsNullOrEmpty(foot2?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot2.Text ?? "", foot2.FontSize,
                                foot2.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f,
                                false);

                        }

                        TemplateAttribute foot3 = attrs.FirstOrDefault(t => t.Field == "foot3");//门店电话及单号，客户地址
                        if (!string.IsNullOrEmpty(foot3?.Text))
                        {
                            printer.NewRow();
                            printer.PrintText(foot3.Text ?? "", foot3.FontSize,
                                foot3.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near, 1f, 0f,
                                false);

                        }

                        TemplateAttribute image_foot = attrs.FirstOrDefault(t => t.Field == "footpic"); //二维码
                        if (image_foot != null && !string.IsNullOrEmpty(image_foot.Text))
                        {
                            Image img = ConvertUtil.ToImage(HttpServerUtility.UrlTokenDecode(image_foot.Text));
                            printer.NewRow();
                            printer.PrintImage(img,
                                image_foot.StringAlignment == "1" ? StringAlignment.Center : StringAlignment.Near,
                                image_foot.Width, image_foot.Height);
                        }

                        printer.NewRow();
                    }

                    #region 空行打印

                    // Each extra blank row carries a "." so it is actually fed; the count comes
                    // from the template's Blank setting.
                    if (blanknum > 0)
                    {
                        for (int j = 0; j < blanknum; j++)
                        {
                            printer.NewRow();
                            printer.PrintText(".", 9, StringAlignment.Near, 1f, 0f, false);//清除上次打印留下空白问题
                        }
                    }
                    #endregion

                    // Called once per copy, so each copy is finished on its own.
                    printer.Finish();//切纸、钱箱
                }
                #endregion
                // Reached only when every copy was emitted without an exception.
                result.Success = true;
            }
            catch (Exception ex)
            {
                // An exception in any copy stops the remaining copies; copies already finished are
                // not undone, and the message is returned and logged.
                result.Success = false;
                result.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return result;
        }
    }
}

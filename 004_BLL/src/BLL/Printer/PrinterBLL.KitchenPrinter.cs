using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// 厨打小票：按一个厨房打印机设置（本地模板）打印
        /// 一菜一单（printtype 3）每行一张；按菜品打印的只打设置的菜品；其他按设置的分类过滤，
        /// 分类打印机不打已设置按菜品打印的菜品
        /// </summary>
        /// <param name="ht">打印参数（_printName 指定打印机）</param>
        /// <param name="_liness">要打印的行</param>
        /// <param name="_head">单头</param>
        /// <param name="kitchen_print_tc_fk">套餐分开打印</param>
        /// <param name="item">打印机设置</param>
        /// <param name="printtype">打印方式</param>
        /// <param name="_title">抬头</param>
        /// <param name="vm">外卖平台信息</param>
        /// <returns></returns>
        public BaseResult Print_CDXPItem(Hashtable ht, List<Line> _liness, Td_Pos_1 _head, string kitchen_print_tc_fk, Ts_Print_Config item, int printtype, string _title, Td_Ls_Dd_Wm vm)
        {
            // Success starts true, so a print_count of zero or less sends nothing and still
            // reports success. Every early return below sets it back to false.
            BaseResult br = new BaseResult
            {
                Success = true
            };
            try
            {
                //有按菜品打印的打印机
                bool hasDishPrinter = new Ts_Print_ConfigDAL(dbType).GetList().Any(a => a.printtype == 3 && a.flag_delete == 0 && !string.IsNullOrEmpty(a.id_sps));
                // A missing template fails the whole call before any copy is printed.
                Ts_Print_Template template = new Ts_Print_TemplateDAL(dbType).Get(new { id = item.id_template }).FirstOrDefault();
                if (template == null)
                {
                    br.Success = false;
                    br.Message.Add(item.name + "模板不存在");
                    return br;
                }

                List<Line> lines = _liness;
                string printerName = item.printername;
                // A "_printName" entry in ht overrides the printer stored on the config.
                if (ht.ContainsKey("_printName"))
                {
                    printerName = ht["_printName"].ToString();
                }

                List<TemplateAttribute> attributes = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template.Attribute);
                // Attributes are ordered by DisplayOrder, then RowNo. The number line below takes
                // the first one in this order, whatever its Name.
                attributes = attributes.OrderBy((TemplateAttribute x) => x.DisplayOrder).ThenBy((TemplateAttribute x) => x.RowNo).ToList();
                // Filtering runs inside this copy loop, so every copy re-filters the already
                // narrowed lines. It also re-reads product categories each time. Each filter gives
                // the same result when run again.
                for (int copy = 0; copy < item.print_count; copy++)
                {
                    if (item.printtype == 3)
                    {
                        // This writes back into item, so the caller's config object keeps
                        // printstyle 1 after the call.
                        item.printstyle = 1;
                    }

                    int printstyle = item.printstyle;
                    // Printtype 2 skips all filtering and prints every line it was given, even
                    // when that list is empty.
                    if (item.printtype != 2)
                    {
                        if (item.printtype == 3 && item.printflorsp == 1)
                        {
                            // id_sps is a quoted, comma-separated list; the quotes are stripped
                            // before splitting. For example, "'a','b'" gives ["a","b"]. An empty
                            // id_sps keeps every line.
                            lines = lines.Where((Line t) => string.IsNullOrEmpty(item.id_sps) || item.id_sps.Replace("'", "").Split(',').Contains(t.id_sp)).ToList();
                            if (lines == null || lines.Count <= 0)
                            {
                                br.Success = false;
                                br.Message.Add("该打印项按菜品打印没有符合的菜品");
                                Log.Info("PrinterBLL.Print_CDXP 该打印项按菜品打印没有符合的菜品 printtype = 3");
                                return br;
                            }
                        }
                        else
                        {
                            // Categories are refreshed from the product table. Lines with no
                            // id_sp, or whose product is not found, keep the id_spfl they arrived
                            // with.
                            foreach (Line line in (from t in lines
                                                   where !string.IsNullOrEmpty(t.id_sp)
                                                   select t).ToList())
                            {
                                Tb_Shopsp item2 = new Tb_ShopspBLL().GetItem(new { id = line.id_sp });
                                if (item2 != null)
                                {
                                    line.id_spfl = item2.id_spfl;
                                }
                            }

                            // Each of these values means "all categories": "''," "0" "-1" "'0',"
                            // or empty. Lines without a category always pass. Otherwise the test
                            // is a plain substring Contains on the stored category string.
                            lines = lines.Where((Line t) => item.id_spfl == "''," || string.IsNullOrEmpty(t.id_spfl) || item.id_spfl == "0" || item.id_spfl == "-1" || item.id_spfl == "'0'," || string.IsNullOrEmpty(item.id_spfl) || (!string.IsNullOrEmpty(item.id_spfl) && !string.IsNullOrEmpty(t.id_spfl) && item.id_spfl.Contains(t.id_spfl))).ToList();
                            if (lines == null || lines.Count <= 0)
                            {
                                br.Success = false;
                                br.Message.Add("此分类没有打印项");
                                Log.Info("PrinterBLL.Print_CDXP此分类没有打印项 printtype!=2");
                                return br;
                            }

                            if (item.printtype == 1 && hasDishPrinter)
                            {
                                // A line already bound to another print config is dropped from
                                // this category printer. Unbound lines and lines bound to this
                                // config stay.
                                lines = lines.Where((Line x) => string.IsNullOrEmpty(x.printConfigId) || x.printConfigId == item.id).ToList();
                                // Lines with printFlag 2 are only logged here; this step does not
                                // remove them from lines.
                                List<Line> source = lines.Where((Line x) => x.printFlag == 2).ToList();
                                if (source.Count() > 0)
                                {
                                    foreach (Line item3 in source)
                                    {
                                        Log.Info(item3.mc + " 设置了按菜品打印,按分类则不再打印");
                                    }
                                }
                            }
                        }
                    }

                    // With printstyle 1 each line gets its own ticket, so 3 lines give 3 tickets.
                    // Otherwise all lines go on one ticket.
                    int num = 1;
                    if (printstyle == 1)
                    {
                        num = lines.Count();
                    }
                    for (int i = 0; i < num; i++)
                    {
                        // Template sizes other than 58 all print at 80 width.
                        PaperWidth printWidth = (PaperWidth)((template.Size == 58) ? 58 : 80);
                        // A new printer object is made for each ticket, and each ends with its own
                        // Finish.
                        IPrinter printer;
                        // "请选择打印机" is the unselected placeholder text and is treated like an empty
                        // name.
                        if (string.IsNullOrEmpty(printerName) || printerName == "请选择打印机")
                        {
                            printer = new NoDriverPrint(printWidth);
                        }
                        else
                        {
                            printer = new PrinterFactory().GetPrinter(printerName, printWidth, null);
                        }

                        if (!string.IsNullOrEmpty(_title))
                        {
                            printer.NewRow();
                            printer.PrintText(_title, 16, StringAlignment.Near, 1f, 0f, isBold: false);
                        }

                        TemplateAttribute templateAttribute = attributes.FirstOrDefault();
                        if (templateAttribute != null)
                        {
                            printer.NewRow();
                            string text = "牌号:";
                            Tb_DinnertableBLL tb_DinnertableBLL = new Tb_DinnertableBLL();
                            // _head must not be null; the lines after this dereference it
                            // directly. A table found by _head.id_table switches the label to
                            // "桌号:".
                            Tb_Dinnertable item4 = tb_DinnertableBLL.GetItem(new { id = _head?.id_table });
                            if (item4 != null)
                            {
                                text = "桌号:";
                            }

                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                            {
                                // Takeout-platform orders replace the label with "#", the platform
                                // serial and the platform name. A null vm leaves the serial blank.
                                text = "#" + vm?.thirdSn + "  " + GetTakeoutName(_head.bm_djlx_origin);
                            }

                            printer.PrintText(text + _head.paihao, templateAttribute.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute.Bold);
                        }

                        TemplateAttribute templateAttribute2 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "pt");
                        if (templateAttribute2 != null)
                        {
                            // flag_type 1 is dine-in and 2 is takeout; any other value prints as
                            // takeaway. There is no NewRow, so this shares the row with the number
                            // line at offset 0.6.
                            string text2 = _head.flag_type == 1 ? "堂食" : ((_head.flag_type == 2) ? "外卖" : "打包");
                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                            {
                                text2 = "外卖";
                            }

                            printer.PrintText(text2, templateAttribute2.FontSize, StringAlignment.Near, 0.4f, 0.6f, templateAttribute2.Bold);
                        }

                        TemplateAttribute templateAttribute3 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "dh");
                        if (templateAttribute3 != null)
                        {
                            printer.NewRow();
                            string text3 = _head.dh;
                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                            {
                                text3 = vm?.extOrderNo;
                            }
                            else
                            {
                                // The first four characters of dh are dropped; "ABCD0012" prints
                                // as "0012". A dh shorter than four characters throws into the
                                // catch.
                                text3 = _head.dh.Substring(4);
                            }

                            printer.PrintText("单号:" + text3, templateAttribute3.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute3.Bold);
                        }

                        TemplateAttribute templateAttribute4 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "sj");
                        if (templateAttribute4 != null)
                        {
                            printer.NewRow();
                            printer.PrintText("时间:" + _head.rq, templateAttribute4.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute4.Bold);
                        }

                        printer.NewRow();
                        printer.PrintLine(9);
                        printer.NewRow();
                        TemplateAttribute data = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "slt");
                        TemplateAttribute data2 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "pmt");
                        // Templates "1" and "3" put quantity first (30%) and name second (70%).
                        // All other templates reverse the columns. The body rows below must keep
                        // the same split.
                        if (template.Id == "1" || template.Id == "3")
                        {
                            if (data != null)
                            {
                                printer.PrintText("数量", data.FontSize, StringAlignment.Near, 0.3f, 0f, data.Bold);
                            }

                            if (data2 != null)
                            {
                                printer.PrintText("品名", data2.FontSize, StringAlignment.Near, 0.7f, 0.3f, data2.Bold);
                            }
                        }
                        else
                        {
                            if (data2 != null)
                            {
                                printer.PrintText("品名", data2.FontSize, StringAlignment.Near, 0.7f, 0f, data2.Bold);
                            }

                            if (data != null)
                            {
                                printer.PrintText("数量", data.FontSize, StringAlignment.Near, 0.3f, 0.7f, data.Bold);
                            }
                        }

                        List<Line> list2 = new List<Line>();
                        if (printstyle == 1)
                        {
                            list2.Add(lines[i]);
                        }
                        else
                        {
                            list2 = lines;
                        }

                        IOrderedEnumerable<TemplateAttribute> source2;
                        foreach (Line item5 in list2)
                        {
                            // Lines with zero quantity print nothing at all: no row, set items,
                            // tastes or remarks.
                            if (!(item5.sl == 0m))
                            {
                                if (template.Id == "1" || template.Id == "3")
                                {
                                    printer.NewRow();
                                    if (data != null)
                                    {
                                        // A gg longer than two characters is cut to two, and a
                                        // null gg shows "份". For example, 2 with "大份装" prints
                                        // "2/大份". Takeout-platform orders show the bare quantity.
                                        printer.PrintText((item5.sl_tuicai > 0m && item5.sl == 0m ? -item5.sl_tuicai : item5.sl).Digit(sl_digit) + (IsTakeoutPlatform(_head.bm_djlx_origin) ? "" : ("/" + ((item5.gg?.Length > 2) ? item5.gg?.Substring(0, 2) : item5.gg ?? "份"))), data.FontSize + 2, StringAlignment.Near, 0.3f, 0f, data.Bold);
                                    }

                                    if (data2 != null)
                                    {
                                        // flag_zddj 1 marks the dish with a "【等】" prefix.
                                        printer.PrintText((item5.flag_zddj == 1) ? ("【等】" + item5.mc) : item5.mc, data2.FontSize + 2, StringAlignment.Near, 0.7f, 0.3f, data2.Bold);
                                    }
                                }
                                else
                                {
                                    printer.NewRow();
                                    if (data2 != null)
                                    {
                                        printer.PrintText((item5.flag_zddj == 1) ? ("【等】" + item5.mc) : item5.mc, data2.FontSize + 2, StringAlignment.Near, 0.7f, 0f, data2.Bold);
                                    }

                                    if (data != null)
                                    {
                                        // This layout appends the unit dw instead of the shortened
                                        // gg.
                                        printer.PrintText((item5.sl_tuicai > 0m && item5.sl == 0m ? -item5.sl_tuicai : item5.sl).Digit(sl_digit) + item5.dw, data.FontSize + 2, StringAlignment.Near, 0.3f, 0.7f, data.Bold);
                                    }
                                }

                                // A null taocan becomes "", and a null result prints no set rows.
                                // Each set item prints as name*qty, then its tastes, for example
                                // "可乐*1,少冰".
                                List<MealItem> list3 = JsonConvert.DeserializeObject<List<MealItem>>(item5.taocan ?? "");
                                if (list3 != null)
                                {
                                    foreach (MealItem item6 in list3)
                                    {
                                        printer.NewRow();
                                        string text4 = string.Empty;
                                        if (item6.taste != null && item6.taste.kw != null)
                                        {
                                            text4 = string.Join(";", item6.taste.kw.Select((Taste x) => x.text).ToArray());
                                        }

                                        // Set rows use 14 unless a name attribute exists; then
                                        // they use its size plus 2.
                                        int fontSize = 14;
                                        if (data2 != null)
                                        {
                                            fontSize = data2.FontSize + 2;
                                        }

                                        printer.PrintText($"{item6.name}*{item6.sl.Digit(sl_digit)}{((!string.IsNullOrEmpty(text4)) ? "," : "")}{text4}", fontSize, StringAlignment.Near, 1f, 0f, isBold: false);
                                    }
                                }

                                // Only enabled attributes count for tastes and remarks. Every
                                // other attribute here is looked up without the Enable check.
                                source2 = attributes.Where((TemplateAttribute x) => x.Enable == true).OrderBy((TemplateAttribute x) => x.DisplayOrder)
                                    .ThenBy((TemplateAttribute x) => x.RowNo);
                                TemplateAttribute data3 = source2.FirstOrDefault((TemplateAttribute x) => x.Name == "taste");
                                TemplateAttribute data4 = source2.FirstOrDefault((TemplateAttribute x) => x.Name == "bz");
                                Tastes tastes = JsonConvert.DeserializeObject<Tastes>(item5.taste);
                                StringBuilder stringBuilder = new StringBuilder();
                                StringBuilder stringBuilder2 = new StringBuilder();
                                if (tastes == null)
                                {
                                    // A null taste result becomes empty kw and jl lists, so the
                                    // loops below append nothing.
                                    tastes = new Tastes();
                                    tastes.kw = new List<Taste>();
                                    tastes.jl = new List<Taste>();
                                }

                                if (data3 != null)
                                {
                                    foreach (Taste item7 in tastes.kw)
                                    {
                                        // Each taste gets a leading ";" and each extra gets
                                        // ";text*qty" with a whole-number quantity. The first
                                        // separator is removed below, so kw [少辣] with jl [加蛋, 2]
                                        // prints "(少辣;加蛋*2)".
                                        stringBuilder.Append(";");
                                        stringBuilder.Append(item7.text);
                                    }

                                    foreach (Taste item8 in tastes.jl)
                                    {
                                        stringBuilder.Append(";");
                                        stringBuilder.Append(item8.text);
                                        stringBuilder.Append("*");
                                        stringBuilder.Append(item8.sl.Digit(0));
                                    }
                                }

                                if (data4 != null)
                                {
                                    stringBuilder2.Append(item5.bz);
                                }

                                if (stringBuilder.Length > 0)
                                {
                                    stringBuilder.Remove(0, 1);
                                }

                                if (!string.IsNullOrEmpty(stringBuilder.ToString()))
                                {
                                    printer.NewRow();
                                    printer.PrintText("(" + stringBuilder.ToString() + ")", data3?.FontSize ?? 14, StringAlignment.Near, 1f, 0f, data3?.Bold ?? false);
                                }

                                if (!string.IsNullOrEmpty(stringBuilder2.ToString()))
                                {
                                    printer.NewRow();
                                    // data4 is never null here, because stringBuilder2 only gets
                                    // text when it exists.
                                    printer.PrintText("(" + stringBuilder2.ToString() + ")", data4.FontSize, StringAlignment.Near, 1f, 0f, data4.Bold);
                                }
                            }
                        }

                        printer.NewRow();
                        printer.PrintLine(9);
                        TemplateAttribute templateAttribute6 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "czy");
                        if (templateAttribute6 != null)
                        {
                            printer.NewRow();
                            printer.PrintText("操作员：" + LogonModel.user?.name, templateAttribute6.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute6.Bold);
                        }

                        TemplateAttribute templateAttribute7 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "je");
                        if (templateAttribute7 != null)
                        {
                            printer.NewRow();
                            // The amount covers only the lines on this ticket. The packing fee is
                            // the whole order's figure and repeats on every ticket.
                            printer.PrintText($"金额：{list2.Sum((Line x) => x.je).Digit(je_digit)}", templateAttribute7.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute7.Bold);
                            printer.NewRow();
                            printer.PrintText($"打包费 {_head.je_dabao_total.Digit(je_digit)}", templateAttribute7.FontSize, StringAlignment.Near, 1f, 0f, isBold: false);
                            printer.NewRow();
                        }

                        TemplateAttribute templateAttribute8 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "yje");
                        if (templateAttribute8 != null)
                        {
                            printer.NewRow();
                            printer.PrintText($"优惠金额：{list2.Sum((Line x) => x.je_prom).Digit(je_digit)}", templateAttribute8.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute8.Bold);
                        }

                        TemplateAttribute templateAttribute9 = attributes.FirstOrDefault((TemplateAttribute x) => x.Name == "yysje");
                        if (templateAttribute9 != null)
                        {
                            printer.NewRow();
                            // With one line per ticket, the receivable is that ticket's je_ys.
                            // Otherwise it is the order header total.
                            decimal value = ((printstyle == 1) ? list2.Sum((Line x) => x.je_ys) : _head.je_ys);
                            printer.PrintText($"应收金额：{value.Digit(je_digit)}", templateAttribute9.FontSize, StringAlignment.Near, 1f, 0f, templateAttribute9.Bold);
                        }

                        printer.NewRow();
                        printer.Finish();
                    }

                    br.Success = true;
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }

            return br;
        }

        #region 厨打标签二维码
        /// <summary>
        /// 门店编码（厨打标签二维码内容）
        /// </summary>
        private string xinlidian
        {
            // The shop code for the kitchen label QR content.
            get { return bm_shop; }
        }

        /// <summary>
        /// 本终端（厨打标签二维码内容：终端识别码）
        /// </summary>
        private LabelTerminal pos
        {
            // A new LabelTerminal is built on every read, with its number taken from the local
            // setting "lszd_discern_no".
            get { return new LabelTerminal() { number = GetLocal("lszd_discern_no") }; }
        }

        /// <summary>
        /// 厨房打印方式（厨打标签二维码内容）
        /// </summary>
        private Ts_Local PrinterConfig
        {
            // Every read queries "kitchen_flag_type" again. A missing row yields an empty
            // Ts_Local, never null.
            get { return new Ts_LocalDAL(dbType).Get("kitchen_flag_type") ?? new Ts_Local(); }
        }

        /// <summary>
        /// 终端
        /// </summary>
        private sealed class LabelTerminal
        {
            public string number { get; set; }
        }
        #endregion
    }
}

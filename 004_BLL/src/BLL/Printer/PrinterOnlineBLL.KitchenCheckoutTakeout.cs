/*
 * Prints order and payment rows as label slips, one page per row, by drawing the fields of a JSON
 * template onto System.Drawing print pages. Print and PrintTo follow the same path: they get
 * printer configs and templates from ht, loading them from the Dal when absent. They then expand
 * set-meal rows into their member dishes and split each row into rows of sl 1 or -1. For each
 * config, copy and row they build a PrintDocument whose PrintPage handler maps each visible
 * template label to a value and draws it. PrintSk takes the same drawing path for payment rows
 * built from pos_sks and tb_pays. Each method returns a BaseResult whose Success turns false, with
 * a message added, on a missing template, an empty printer name in Print, or any caught exception.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
                #region 打印
        /// <summary>
        /// Prints each row of _linessPrint on its own page for every matching config, using only
        /// templates flagged online. Field values come from _head, from the row itself and, for
        /// takeout-platform orders, from vm. Output goes straight to the printer through pd.Print.
        /// The returned BaseResult only reports success or the first failure, and pages sent before
        /// a failure stay printed.
        /// </summary>
        public BaseResult Print(int printtype, List<Model.Line> _linessPrint, Model.Td_Pos_1 _head, Model.Td_Ls_Dd_Wm vm)
        {
            // Multiplier for template x and y coordinates; at 1 the template values are used as
            // given.
            int pxwidth = 1;
            // Success starts true and only a missing template, an empty printer name or a caught
            // exception turns it false; Message collects the reason text.
            var br = new BaseResult();
            br.Success = true;
            try
            {
                // The config list is stored in ht under a key that includes printtype, so each
                // printtype keeps its own list. The template list key is shared with PrintTo,
                // which fills it from the same GetList("2") call.
                List<Model.Ts_Print_Config_Query> configs = ht["_print_config_2_" + printtype] as List<Model.Ts_Print_Config_Query>;
                List<Model.Ts_Print_Template> templateList = ht["_print_templateList"] as List<Model.Ts_Print_Template>;

                // If either entry is absent, both lists are reloaded and written back together, so
                // the pair always comes from the same load.
                if (configs == null || templateList == null)
                {
                    // The two lambdas assign the captured locals templateList and configs, and
                    // those values are then written to ht below.
                    Common.WaitFormHelper.OpenWaitForm("正在加载打印配置", (ss) =>
                    {
                        ss.SetCaption("加载打印模板...");
                        templateList = Dal.Ts_Print_TemplateDal.Instance.GetList("2");
                    }
                    , (ss) =>
                    {
                        ss.SetCaption("加载打印机配置...");
                        configs = Dal.Ts_Print_ConfigDal.Instance.GetList(printtype, 2);
                    }
                    );
                    // The unfiltered results are stored; the narrowing below builds new lists with
                    // ToList on every call, so later calls start from the full stored list again.
                    ht["_print_config_2_" + printtype] = configs;
                    ht["_print_templateList"] = templateList;
                }

                // The stored list came from GetList(printtype, 2), but it is filtered again on
                // every call to this printtype, templatetype 2 and rows not marked deleted.
                configs = configs.Where(t => t.printtype == printtype && t.templatetype == 2 && t.flag_delete == 0).ToList();
                if (!isTest && this.hd.IsNull("2"))
                {
                    // Applies outside test mode when hd.IsNull("2") holds. A config passes if
                    // flag_online is 1, and a non-empty id_online makes the condition true for
                    // every config, so then nothing is dropped.
                    configs = configs.Where(s => s.flag_online == 1 || string.IsNullOrEmpty(id_online) == false).ToList();
                }
                // Each config prints the whole row set print_count times. A failure for one config
                // returns at once, so configs after it are skipped while those before it have
                // already printed.
                foreach (var config in configs)
                {
                    #region
                    // The template must match the config's id_template and have flag_online 1;
                    // Print never uses templates with flag_online 0.
                    var template = templateList.Where(s => s.Id == config.id_template && s.flag_online == 1).FirstOrDefault();
                    // In test mode the template is chosen by id_online instead, so every config
                    // prints with that one template.
                    if (isTest)
                    {
                        template = templateList.Where(s => s.Id == id_online && s.flag_online == 1).FirstOrDefault();
                    }
                    // A null template ends the whole call rather than skipping just this config.
                    if (template == null)
                    {
                        br.Success = false;
                        br.Message.Add(config.name + "模板不存在");
                        return br;
                    }
                    #region 推菜,加载套餐菜
                    // Rows with any non-empty taocan are copied out to be expanded into their
                    // member dishes. A row whose taocan is "[]" ends up in both lists, but it
                    // deserializes to an empty list and adds nothing.
                    List<Model.Line> _linesPrintTaocan = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) == false).ToList().Mapper();
                    // Reassigning _linessPrint removes the set rows after the first config pass.
                    // Later configs find nothing left to expand and reuse the member rows already
                    // added.
                    _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                    foreach (var item in _linesPrintTaocan)
                    {
                        // A taocan that does not deserialize to a list is skipped. That set row
                        // then prints nothing at all, because it was already filtered out of
                        // _linessPrint.
                        List<Model.MealItem> mealItem = Utility.JsonConvert.DeserializeObject<List<Model.MealItem>>(item.taocan ?? "");
                        if (mealItem == null)
                            continue;
                        // The repeated filter keeps member rows added in earlier iterations,
                        // because those new Line objects carry no taocan.
                        _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                        foreach (var item2 in mealItem)
                        {
                            string text = string.Empty;
                            if (item2.taste != null && item2.taste.kw != null)
                            {
                                // Member tastes are serialized back to JSON only when a kw list is
                                // present; otherwise taste stays empty and the member row prints
                                // without tastes.
                                text = Utility.JsonConvert.SerializeObject(item2.taste, "");
                            }
                            // The member count scales with the set count: 2 sets containing 3 of a
                            // dish give one row with sl 6. Only mc, sl, gg and taste are set on
                            // the new row.
                            decimal sl = item.sl * item2.sl;
                            _linessPrint.Add(new Model.Line { mc = item2.name, sl = sl, gg = item2.gg, taste = text });
                        }
                    }
                    #endregion
                    // _linesPrintTemp holds one entry per printed page. The three loops below turn
                    // each row's sl and sl_tuicai into rows of sl 1 or -1, each with an equal
                    // share of the amounts.
                    var _linesPrintTemp = new List<Model.Line>();
                    foreach (var item in _linessPrint)
                    {
                        #region 一个商品一行
                        // Adds one copy with sl 1 per step of a positive sl, each carrying the
                        // amounts divided by sl: sl 3 with je 30 gives three rows with je 10. The
                        // int counter is compared with the decimal sl, so a fractional sl also
                        // gets a row for its remainder, and 2.5 yields three rows.
                        for (int i = 0; i < item.sl; i++)
                        {
                            Model.Line line = item.Mapper();
                            line.sl = 1;
                            //把商品价格 平分到每一行上，每一行都代表一个商品，由于是平分的价格，所以每行里的单价不供参考，只有合计金额可以
                            line.je_ys = item.je_ys / item.sl;
                            line.je = item.je / item.sl;
                            line.je_yh = item.je_yh / item.sl;
                            _linesPrintTemp.Add(line);
                        }
                        // Adds one row with sl -1 for each step of sl_tuicai, also dividing the
                        // amounts by the original sl. Rows with sl 0 are skipped, which also keeps
                        // the division from running with a zero divisor.
                        for (int i = 0; i < item.sl_tuicai; i++)
                        {
                            if (item.sl != 0)
                            {
                                Model.Line line = item.Mapper();
                                line.sl = -1;
                                //把商品价格 平分到每一行上，每一行都代表一个商品，由于是平分的价格，所以每行里的单价不供参考，只有合计金额可以
                                line.je_ys = item.je_ys / item.sl;
                                line.je = item.je / item.sl;
                                line.je_yh = item.je_yh / item.sl;
                                _linesPrintTemp.Add(line);
                            }
                        }
                        // For a negative sl, the counter steps down from 0, adding a row with sl
                        // -1 per step: sl -2 with je -20 gives two rows, each with je -20 / -2 =
                        // 10.
                        for (decimal i = 0; i > item.sl; i--)
                        {
                            // The loop still runs but adds nothing when sl_tuicai is non-zero. The
                            // sl 0 test never triggers, because the loop condition already fails
                            // for 0.
                            if (item.sl == 0 || item.sl_tuicai != 0)
                            {
                                continue;
                            }
                            Model.Line line = item.Mapper();
                            line.sl = -1;
                            //把商品价格 平分到每一行上，每一行都代表一个商品，由于是平分的价格，所以每行里的单价不供参考，只有合计金额可以
                            line.je_ys = item.je_ys / item.sl;
                            line.je = item.je / item.sl;
                            line.je_yh = item.je_yh / item.sl;
                            _linesPrintTemp.Add(line);
                        }
                        #endregion
                    }
                    
                    // PaperSize takes hundredths of an inch, so the template Width and Height are
                    // multiplied by 4 first: a Width of 58 gives 232, about 2.32 inches.
                    int widthPaper = template.Width * 4;
                    int heigthPaper = template.Height * 4;                   
                    string printName = config.printername;
                    // A "_printName" entry in ht overrides the configured printer for every config
                    // in this call.
                    if (ht.ContainsKey("_printName"))
                    {
                        printName = ht["_printName"].ToString();
                    }
                    // Without a printer name nothing is printed for this config, and the call
                    // returns failure immediately.
                    if (string.IsNullOrEmpty(printName))
                    {
                        br.Success = false;
                        br.Message.Add("请设置打印机");
                        return br;
                    }

                    // print_count 0 prints nothing for this config but still counts as success.
                    // Each copy restarts y, so page numbers run from 1 again.
                    for (var r = 0; r < config.print_count; r++)
                    {
                        int y = 0;
                        foreach (var line in _linesPrintTemp)
                        {
                            // y is the 1-based position shown by the 页码 label. pd.Print raises
                            // PrintPage before this loop advances, so the handler reads this row's
                            // y and line.
                            y++;
                            // Rows without mc print bz as their name and have bz cleared, so 单品备注
                            // does not repeat it. The row is changed in place, so later copies
                            // already have the moved text.
                            if (string.IsNullOrEmpty(line.mc))
                            {
                                line.mc = line.bz;
                                line.bz = null;
                            }
                            // A new PrintDocument per row gives each row its own one-page job.
                            // StandardPrintController prints without showing the progress dialog.
                            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                            pd.PrintController = new System.Drawing.Printing.StandardPrintController();

                            //设置纸张大小
                            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("Custum", widthPaper, heigthPaper);
                            pd.DefaultPageSettings.Margins.Top = 0;
                            pd.DefaultPageSettings.Margins.Bottom = 0;
                            pd.DefaultPageSettings.Margins.Left = 0;
                            pd.DefaultPageSettings.Margins.Right = 0;
                            pd.DefaultPageSettings.PaperSize = paper;
                            //设置默认打印机
                            pd.PrinterSettings.PrinterName = printName;

                            //设置任务名  
                            pd.DocumentName = pd.PrinterSettings.MaximumCopies.ToString();  //设置任务名
                            //在该事件中编辑内容
                            pd.PrintPage += (_o, _e) =>
                            {

                                #region 打印内容
                                // The template's Attribute JSON gives the labels with their
                                // position, style, visibility and underline flag. A null result
                                // returns before anything is drawn, so the page goes out blank.
                                var BQObj = Utility.JsonConvert.DeserializeObject<List<Model.Other.BQproperty>>(template?.Attribute);
                                if (BQObj == null)
                                    return;
                                //根据属性label找对应标签，这样属性和标签对应起来，然后取属性value，这样以模板style样式属性内容打印

                                foreach (var item in BQObj)
                                {
                                    // Labels with isShow false draw nothing.
                                    if (!item.isShow)
                                        continue;
                                    //去掉高清打印，打印到小票上，文字即使加粗，打小票也看不清楚，格式如下：page.Graphics.DrawString（val, newFontStyle（family定义的字体，FontSize打印的文字大小，fontWeight是否加粗））
                                    System.Drawing.Graphics g = _e.Graphics;
                                    //抗锯齿，防止文字出现黑影、重影  ，防止图片反锯齿 
                                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                    // The rendering settings are reapplied for each label on the
                                    // same Graphics. They change how text and lines are rendered,
                                    // not which values are printed.
                                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    //Alignment 属性代表文本的水平对齐方式（左对齐、右对齐、居中），而 LineAlignment 属性代表文本的垂直对齐方式（上对齐、下对齐和居中）。枚举值：Center、Far（右对齐）、Near（左对齐）
                                    System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat
                                    {
                                        Alignment = System.Drawing.StringAlignment.Near,   //打印文字水平对齐:
                                        LineAlignment = System.Drawing.StringAlignment.Near   //打印文字竖直对齐:
                                    };
                                    // A label that no case matches leaves printVal empty, and the
                                    // empty string is still drawn.
                                    string printVal = string.Empty;//当前打印内容
                                    // The row's taste JSON is parsed again for every label,
                                    // although only the 口味/加料 case reads it.
                                    Model.Tastes tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(line?.taste);
                                    // Each case maps one template label text to a value, so the
                                    // label strings in the template must match these literals
                                    // exactly.
                                    switch (item.label)
                                    {
                                        case "堂食/外卖":
                                            // flag_type 1 prints 堂食, 2 prints 外卖, and any other
                                            // value prints 打包.
                                            printVal = _head.flag_type == 1 ? "堂食" : _head.flag_type == 2 ? "外卖" : "打包";
                                            break;
                                        case "桌/牌号/第三方流水号":
                                            // Takeout-platform orders show # plus vm's thirdSn and
                                            // the platform name. vm is read with ?., so a null vm
                                            // prints just # and the name.
                                            if(IsTakeoutPlatform(_head.bm_djlx_origin))
                                            {
                                                printVal = "#" + vm?.thirdSn + "  " + GetTakeoutName(_head.bm_djlx_origin);
                                            }
                                            else
                                            printVal = _head.paihao;
                                            break;
                                        case "单号":
                                            // Platform orders show vm's extOrderNo; other orders
                                            // show dh without its first four characters, so dh
                                            // must be at least four characters long.
                                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                            {
                                                printVal = vm?.extOrderNo;
                                            }
                                            else
                                                printVal = _head.dh.Substring(4);
                                            break;
                                        case "品名":
                                            printVal = line.mc;
                                            break;
                                        case "页码":
                                            // Shows the row position over the expanded row count,
                                            // e.g. 2/5 for the second of five rows in this copy.
                                            printVal = string.Format("{0}/{1}", y, _linesPrintTemp.Count());
                                            break;
                                        case "数量":
                                            // Platform orders show only the count; other orders
                                            // append / and gg, falling back to 份.
                                            printVal = line.sl.Digit(sl_digit).ToString();
                                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                            {
                                                break;
                                            }
                                            printVal += "/" + (line.gg ?? "份");
                                            break;
                                        case "金额":
                                            // Both branches print sl times dj formatted with
                                            // je_digit. A row split from sl 3 has sl 1, so it
                                            // shows a single unit's dj.
                                            printVal = (line.sl * line.dj).Digit(je_digit).ToString();
                                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                            {
                                                break;
                                            }
                                            printVal = (line.sl * line.dj).Digit(je_digit).ToString();
                                            break;
                                        case "口味/加料":
                                            // The builder starts with one ; and every entry adds
                                            // its own leading ;, and only the first character is
                                            // removed at the end. A lone kw entry 辣 gives ";;辣",
                                            // printed as 【;辣】. With no entries the text reduces to
                                            // empty and nothing is printed.
                                            StringBuilder sbTaste = new StringBuilder();
                                            sbTaste.Append(";");
                                            // A null parse result is replaced by empty kw and jl
                                            // lists, so the loops below always have lists to walk.
                                            if (tastes == null)
                                            {
                                                tastes = new Tastes();
                                                tastes.kw = new List<Taste>();
                                                tastes.jl = new List<Taste>();
                                            }
                                            foreach (var taste in tastes.kw)
                                            {
                                                sbTaste.Append(";");
                                                sbTaste.Append(taste.text);
                                            }
                                            //加料加料为数量有效小数，属于item.text包含*和数量，
                                            foreach (var taste in tastes.jl)
                                            {
                                                sbTaste.Append(";");
                                                sbTaste.Append(taste.text);
                                                sbTaste.Append("*");
                                                sbTaste.Append(taste.sl.Digit(0));
                                            }

                                            #region 组装套餐组合菜中口味
                                            // Rows reaching this point passed the set filter, so
                                            // their taocan is empty or "[]", and for "[]" this
                                            // block adds nothing.
                                            List<MealItem> mealItem = Utility.JsonConvert.DeserializeObject<List<MealItem>>(line.taocan ?? "");
                                            if (mealItem != null)
                                            {
                                                foreach (var item2 in mealItem)
                                                {
                                                    string text = string.Empty;
                                                    if (item2.taste != null && item2.taste.kw != null)
                                                    {
                                                        // Each member taste becomes text*count/unit, with gg
                                                        // falling back to 份, and the tastes are joined with
                                                        // ;.
                                                        text = string.Join(";", item2.taste.kw?.Select(s => (s?.text + "*" + s?.sl.Digit(sl_digit) + "/" + (item2.gg ?? "份"))).ToArray());
                                                    }
                                                    // Appends name*count, then a comma and the tastes
                                                    // when there are any, and closes with ;.
                                                    sbTaste.Append(string.Format("{0}*{1}{2}{3};", item2.name, item2.sl.Digit(sl_digit), string.IsNullOrEmpty(text) ? "" : ",", text));
                                                }
                                            }
                                            #endregion

                                            //首尾的分号去了
                                            if (sbTaste.Length > 0)
                                            {
                                                sbTaste.Remove(0, 1);
                                            }
                                            // Non-empty taste text is wrapped in 【】.
                                            printVal = sbTaste.ToString() == "" ? "" : ("【" + sbTaste.ToString() + "】");
                                            break;
                                        case "单品备注":
                                            // bz is printed in 【】 unless it is null or empty; rows
                                            // whose mc was filled from bz had bz cleared earlier.
                                            printVal = line.bz == "" || line.bz == null ? "" : ("【" + line.bz + "】");
                                            break;
                                        case "操作员":
                                            // Uses the logged-on user's name. With no user the
                                            // value is null, and the ?? "" below turns it into an
                                            // empty string.
                                            printVal = Utility.LogonModel.user?.name;
                                            break;
                                        case "开单时间":
                                            printVal = _head.rq;
                                            break;
                                        case "店铺名称":
                                            printVal = shop.mc;
                                            break;
                                    }
                                    //去除特殊字符
                                    StringBuilder result = new StringBuilder();
                                    // Keeps only characters from U+0020 to U+9FA5, the end of the
                                    // basic CJK Unified Ideographs block. Control characters,
                                    // emoji surrogates and full-width forms such as the colon
                                    // U+FF1A are dropped, while 【 and 】 (U+3010, U+3011) are kept.
                                    foreach (char c in printVal ?? "")
                                    {
                                        if (c >= 0x0020 && c <= 0x9FA5)
                                        {
                                            result.Append(c);
                                        }
                                    }

                                    printVal = result.ToString();
                                    //注意：在线单菜品品名、菜品备注、口味、加料display设置block不是deny会导致菜品只打印第一行，菜名被吃掉
                                    using (System.Drawing.SolidBrush Black = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                                    {
                                        // The font size is the template fontSize plus 12 pixels,
                                        // so 14 becomes 26. fontSize must convert to an integer
                                        // and fontFamily must name an installed font, or
                                        // construction throws and the catch ends the call.
                                        g.DrawString(printVal,
                                            new System.Drawing.Font(new System.Drawing.FontFamily(item.valuestyle.fontFamily),
                                             Convert.ToInt32(item.valuestyle.fontSize) + 12,
                                             item.valuestyle?.fontWeight == "bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                                             Black, item.x * pxwidth, item.y * pxwidth, drawFormat);
                                        //显示下划线

                                        if (item.showLine)
                                        {
                                            // The underline runs from a tenth of the paper width
                                            // to nine tenths, at the label's y plus fontSize plus
                                            // 15. With integer division, a paper width of 232
                                            // draws from x 23 to x 208.
                                            g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, 1), widthPaper * 2 / 10 / 2, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize)+15, widthPaper * 9 / 10, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize)+15);

                                        }
                                    }                                     
                                    #endregion
                                }
                                // Each document prints exactly one page; the next row starts a new
                                // PrintDocument.
                                _e.HasMorePages = false;
                                
                            };
                            //开始打印
                            pd.Print();
                        }
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the try, including one from pd.Print, ends the whole call. Rows
                // and configs already sent stay printed.
                br.Success = false;
                br.Message.Add(ex.Message);
                // Only Print logs the exception; PrintSk and PrintTo just record its message.
                PrinterOnlineBLL.Log.Error(ex);
            }
            finally
            {
            }
            return br;
        }
        #endregion

        #region 打印结账
        /// <summary>
        /// Prints one settlement page per payment line in pos_sks, using type 3 configs and
        /// templates kept in ht under their own _3 keys. Each pos_sks entry is matched to its
        /// tb_pays entry by id_pay to supply its code, name and cash flag. Unlike Print, this
        /// method does not filter configs or templates by online flags and does not stop on an
        /// empty printer name.
        /// </summary>
        public BaseResult PrintSk(Model.Td_Pos_Sk[] pos_sks, Model.Tb_Pay[] tb_pays, Model.Td_Pos_1 _head, decimal zf)
        {

            var br = new BaseResult();
            br.Success = true;
            try
            {
                var _linesPrint = new List<Model.Line>();
                List<Model.Ts_Print_Template> templateList = null;
                List<Model.Ts_Print_Config_Query> configs = null;
                // ContainsKey guards both reads. A missing entry, or a value that is not a list of
                // the expected type, leaves the local null and triggers a reload.
                if (ht.ContainsKey("_print_config_3"))
                {
                    configs = ht["_print_config_3"] as List<Model.Ts_Print_Config_Query>;
                }
                if (ht.ContainsKey("_print_templateList_3"))
                {
                    templateList = ht["_print_templateList_3"] as List<Model.Ts_Print_Template>;
                }
                if (configs == null || templateList == null)
                {
                    // Both lists are reloaded directly without a wait form and replaced together
                    // in ht.
                    templateList = Dal.Ts_Print_TemplateDal.Instance.GetList("3");
                    configs = Dal.Ts_Print_ConfigDal.Instance.GetList(3, 3);
                    ht["_print_config_3"] = configs;
                    ht["_print_templateList_3"] = templateList;
                }
                foreach (var config in configs)
                {

                    // Clearing and rebuilding from pos_sks for every config gives each config
                    // exactly one page per payment line per copy.
                    _linesPrint.Clear();
                    foreach (var item in pos_sks)
                    {
                        // Each id_pay must match a tb_pays id. A miss leaves model null, the
                        // property reads below throw, and the catch ends the call.
                        var model = tb_pays.Where(t => t.id == item.id_pay).FirstOrDefault();
                        // keys and values are paired by position and passed to ObjectToMap to
                        // build the Line, so both arrays must keep the same order and length.
                        string[] keys = { "BM_PAY", "MC", "XJ", "JE" };
                        // A flag_xj of "0" stays "0", and any other value, null included, becomes
                        // "1"; zhje is formatted with je_digit.
                        string[] values = { model.bm, model.name, model.flag_xj=="0"?"0":"1", item.zhje.Digit(je_digit).ToString() };
                        _linesPrint.Add(ObjectToMap<Model.Line>(keys, values));
                    }
                    #region 模板
                    // Any template with the config's id_template is used, online or not, and only
                    // the first match is taken.
                    var templates = templateList.Where(t => t.Id == config.id_template).ToArray();
                    if (templates.Length == 0)
                    {
                        br.Success = false;
                        br.Message.Add(config.name + "模板不存在");
                        return br;
                    }

                    var template = templates[0];
                    #endregion


                    // Same sizing as Print: template Width and Height times 4, in hundredths of an
                    // inch.
                    int widthPaper = template.Width * 4;
                    int heigthPaper = template.Height * 4;
                    string printName = config.printername;
                    // As in Print, a "_printName" entry in ht overrides every config's printer.
                    if (ht.ContainsKey("_printName"))
                    {
                        printName = ht["_printName"].ToString();
                    }

                    
                    // Each copy passes over all payment lines, printing each line as a separate
                    // one-page job, with y restarting at 1.
                    for (var r = 0; r < config.print_count; r++)
                    {
                        int y = 0;
                        foreach (var line in _linesPrint)
                        {
                            y++;
                            if (string.IsNullOrEmpty(line.mc))
                            {
                                line.mc = line.bz;
                                line.bz = null;
                            }

                            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                            pd.PrintController = new System.Drawing.Printing.StandardPrintController();
                            //设置纸张大小
                            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("Custum", widthPaper, heigthPaper);
                            pd.DefaultPageSettings.Margins.Top = 0;
                            pd.DefaultPageSettings.Margins.Bottom = 0;
                            pd.DefaultPageSettings.Margins.Left = 0;
                            pd.DefaultPageSettings.Margins.Right = 0;
                            pd.DefaultPageSettings.PaperSize = paper;
                            //设置默认打印机
                            pd.PrinterSettings.PrinterName = printName;

                            //在该事件中编辑内容
                            pd.PrintPage += (_o, _e) =>
                            {
                                #region 打印内容
                                // Without an Attribute the handler returns before drawing, and the
                                // page goes out blank.
                                if (template?.Attribute == null)
                                    return;
                                    // Labels are read as PrintTemplateOnlineAttr here, not as the
                                    // BQproperty type used by Print.
                                    var BQObj = Utility.JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(template?.Attribute);
                                foreach (var item in BQObj)
                                {
                                    if (!item.isShow)
                                        continue;
                                    //去掉高清打印，打印到小票上，文字即使加粗，打小票也看不清楚，格式如下：page.Graphics.DrawString（val, newFontStyle（family定义的字体，FontSize打印的文字大小，fontWeight是否加粗））
                                    System.Drawing.Graphics g = _e.Graphics;
                                    //抗锯齿，防止文字出现黑影、重影  ，防止图片反锯齿 
                                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                                    System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat
                                    {
                                        Alignment = System.Drawing.StringAlignment.Near,   //打印文字水平对齐:
                                        LineAlignment = System.Drawing.StringAlignment.Near   //打印文字竖直对齐:
                                    };
                                    string printVal = string.Empty;//当前打印内容
                                    switch (item.label)
                                    {
                                        case "堂食/外卖":
                                            printVal = _head.flag_type == 1 ? "堂食" : _head.flag_type == 2 ? "外卖" : "打包";
                                            break;
                                        case "桌/牌号/第三方流水号":
                                            // Platform orders use _head.sn here, where Print uses
                                            // vm's thirdSn.
                                            if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                printVal = "#" + _head.sn + "  " + GetTakeoutName(_head.bm_djlx_origin);
                                            else
                                            printVal = _head.paihao;
                                            break;
                                        case "单号":
                                            // Always shows dh without its first four characters;
                                            // there is no platform branch here.
                                            printVal = _head.dh.Substring(4);
                                            break;
                                        case "品名":
                                            printVal = line.mc;
                                            break;
                                        case "页码":
                                            // Shows the position over the number of payment lines.
                                            printVal = string.Format("{0}/{1}", y, _linesPrint.Count());
                                            break;
                                        case "数量":
                                            // Appends / and gg, or 份 when gg is null, in every
                                            // case.
                                            printVal = line.sl.Digit(sl_digit).ToString();
                                            printVal += "/" + (line.gg ?? "份");
                                            break;
                                        case "金额":
                                            printVal = line.sl.Digit(sl_digit).ToString();
                                            printVal = (line.sl * line.dj).Digit(je_digit).ToString();
                                            break;
                                        case "口味/加料":
                                            

                                            // Settlement slips print no tastes, so this label
                                            // draws an empty string.
                                            break;
                                        case "店铺名称":
                                            printVal = shop.mc;
                                            break;
                                    }

                                    // Drawing matches Print: fontSize plus 12 pixels, at the
                                    // template's x and y multiplied by pxwidth.
                                    using (System.Drawing.SolidBrush Black = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                                    {
                                        g.DrawString(printVal,
                                            new System.Drawing.Font(new System.Drawing.FontFamily(item.valuestyle.fontFamily),
                                            Convert.ToInt32(item.valuestyle.fontSize) + 12,
                                            item.valuestyle?.fontWeight == "bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                                             Black, item.x * pxwidth, item.y * pxwidth, drawFormat);
                                        //显示下划线

                                        if (item.showLine)
                                        {                 
                                            // Same underline geometry as Print: from a tenth to
                                            // nine tenths of the paper width, fontSize plus 15
                                            // below the label's y.
                                            g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, 1), widthPaper * 2 / 10 / 2, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize) + 15, widthPaper * 9 / 10, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize) + 15);

                                        }
                                    }                                    
                                    #endregion
                                }
                                // One page per document, as in Print.
                                _e.HasMorePages = false;
                            };
                            pd.Print();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are reported only through the result, without logging.
                br.Success = false;
                br.Message.Add(ex.Message);
            }
            finally
            {
            }
            return br;
        }
        #endregion

        #region 打印小票外卖
        /// <summary>
        /// Prints order slips, one page per expanded row, using templates with flag_online 0 and
        /// the configs stored for printtype. _sl_digit and _je_digit take the place of the sl_digit
        /// and je_digit used by Print. When printtype is 2, a second set of labels is filled from
        /// wm with receiver, address, fees, balance and delivery details, and platform and Xmt
        /// orders are handled differently. The printer name is checked against the Tb_Printer list
        /// and falls back to its default entry. The caller's _head and wm can be changed in place.
        /// </summary>
        public BaseResult PrintTo(int printtype, decimal _sl_digit, decimal _je_digit, List<Model.Line> _linessPrint, Model.Td_Pos_1 _head, Model.Td_Ls_Dd_Wm wm)
        {

            var br = new BaseResult();
            br.Success = true;
            try
            {
                // The config key lacks the _2_ part used by Print, so the two methods keep
                // separate config lists per printtype, while the template list key is the same.
                List<Model.Ts_Print_Template> templateList = ht["_print_templateList"] as List<Model.Ts_Print_Template>;
                List<Model.Ts_Print_Config_Query> configs = ht["_print_config_" + printtype] as List<Model.Ts_Print_Config_Query>;

                if (configs == null || templateList == null)
                {
                    // Same wait-form load as Print, but configs come from GetList(printtype)
                    // without the templatetype argument.
                    Common.WaitFormHelper.OpenWaitForm("正在加载打印配置", (ss) =>
                    {
                        ss.SetCaption("加载打印模板...");
                        templateList = Dal.Ts_Print_TemplateDal.Instance.GetList("2");
                    }
                        , (ss) =>
                        {
                            ss.SetCaption("加载打印机配置...");
                            configs = Dal.Ts_Print_ConfigDal.Instance.GetList(printtype);

                        }
                    );
                    ht["_print_config_" + printtype] = configs;
                    ht["_print_templateList"] = templateList;
                }

                // Configs are not filtered again here, so every config in the stored list prints.
                foreach (var config in configs)
                {
                    #region
                    // Only templates with flag_online 0 are accepted, the opposite of Print's
                    // filter.
                    var template = templateList.Where(s => s.Id == config.id_template && s.flag_online == 0).FirstOrDefault();
                    if (template == null)
                    {
                        br.Success = false;
                        br.Message.Add(config.name + "模板不存在");
                        return br;
                    }
                    // Set rows are expanded exactly as in Print, so the expansion likewise happens
                    // only during the first config pass.
                    List<Model.Line> _linesPrintTaocan = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) == false).ToList().Mapper();
                    _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                    foreach (var item in _linesPrintTaocan)
                    {
                        List<Model.MealItem> mealItem = Utility.JsonConvert.DeserializeObject<List<Model.MealItem>>(item.taocan ?? "");
                        if (mealItem == null)
                            continue;
                        _linessPrint = _linessPrint.Where(t => string.IsNullOrEmpty(t.taocan) || t.taocan == "[]").ToList();
                        foreach (var item2 in mealItem)
                        {
                            string text = string.Empty;
                            if (item2.taste != null && item2.taste.kw != null)
                            {
                                text = Utility.JsonConvert.SerializeObject(item2.taste, "");
                            }
                            decimal sl = item.sl * item2.sl;
                            _linessPrint.Add(new Model.Line { mc = item2.name, sl = sl, gg = item2.gg, taste = text });
                        }
                    }
                    #endregion
                    // Same splitting as Print into rows of sl 1 or -1, with the amounts divided by
                    // the original sl.
                    var _linesPrintTemp = new List<Model.Line>();
                    foreach (var item in _linessPrint)
                    {
                        #region 一个商品一行
                        for (int i = 0; i < item.sl; i++)
                        {
                            Model.Line line = item.Mapper();
                            line.sl = 1;
                            line.je_ys = item.je_ys / item.sl;
                            line.je = item.je / item.sl;
                            line.je_yh = item.je_yh / item.sl;
                            _linesPrintTemp.Add(line);
                        }
                        for (int i = 0; i < item.sl_tuicai; i++)
                        {
                            if (item.sl != 0)
                            {
                                Model.Line line = item.Mapper();
                                line.sl = -1;
                                line.je_ys = item.je_ys / item.sl;
                                line.je = item.je / item.sl;
                                line.je_yh = item.je_yh / item.sl;
                                _linesPrintTemp.Add(line);
                            }
                        }
                        for (decimal i = 0; i > item.sl; i--)
                        {
                            if (item.sl == 0 || item.sl_tuicai != 0)
                            {
                                continue;
                            }
                            Model.Line line = item.Mapper();
                            line.sl = -1;
                            line.je_ys = item.je_ys / item.sl;
                            line.je = item.je / item.sl;
                            line.je_yh = item.je_yh / item.sl;
                            _linesPrintTemp.Add(line);
                        }
                        #endregion
                    }
                    string sjph = string.Empty, sn = string.Empty, paihao = string.Empty;
                    // sn_code selects which counter setting supplies sn; an sn_code matching none
                    // of the cases leaves sn empty.
                    string sn_code = Utility.ConfigHelper.GetConfigString("sn_code");
                    switch (sn_code)
                    {
                        case "菜数累积12小时制":
                            sn = Utility.ConfigHelper.GetConfigString("SNJCh");//每天清零
                            break;
                        case "菜数累积天":
                            sn = Utility.ConfigHelper.GetConfigString("SNJCd");//每天清零
                            break;
                        case "菜数累积月":
                            sn = Utility.ConfigHelper.GetConfigString("SNJCm");//每月清零                   
                            break;
                        case "菜数累积年":
                            sn = Utility.ConfigHelper.GetConfigString("SNJCy");//每年清零
                            break;
                    }
                    // BAK_PAI runs before the Xmt branch below, so it sees the original
                    // _head.paihao.
                    paihao = BAK_PAI(_head.paihao, Utility.ConfigHelper.GetConfigString("paihao_code"), _head.flag_type, _head.bm_djlx_origin, _head.st);
                    // sjph is shown as the slip number for platform orders of printtype 2.
                    sjph = wm?.thirdSn;

                    // wm is dereferenced here without ?., so PrintTo needs a non-null wm. For Xmt
                    // orders, the party's name and phone overwrite _head.paihao on the caller's
                    // object, and that text appears where printtype is not 2.
                    if (wm.vm_djlx_origin == "Xmt")
                    {
                        Model.Tb_Party Tb_Party = Dal.Tb_PartyDal.Instance.GetModel(_head.id_party);
                        _head.paihao = Tb_Party?.name + "-" + Tb_Party?.phone;
                    }
                    // sn becomes the counter value plus one, so "41" gives "42", unless _head.sn
                    // is "-1". An empty counter string makes Convert.ToInt32 throw, and the catch
                    // ends the call.
                    sn = _head.sn=="-1"?"-1": (Convert.ToInt32(sn) + 1).ToString();//菜品累积
                    int widthPaper = template.Width * 4;
                    int heigthPaper = template.Height * 4;
                    #region 默认打印机
                    // The printer list is looked up by the configured name, not by any
                    // "_printName" override.
                    var ts_Printers = Dal.Tb_PrinterDal.Instance.GetModeList(config.printername);
                    string printName = config.printername;
                    if (ht.ContainsKey("_printName"))
                    {
                        printName = ht["_printName"].ToString();
                    }
                    #endregion

                    for (var r = 0; r < config.print_count; r++)
                    {
                        // lscode and pagetotal are reset for each copy. The handler captures
                        // lscode and advances it each time a 页码 label is drawn.
                        decimal lscode = 0;
                        decimal pagetotal = 0;

                        pagetotal = _linesPrintTemp.Count;
                        lscode = 1;

                        // Non-platform orders of printtype 2 with destType "1" add three pages to
                        // the total, and all others add two. Four rows therefore number 1/7 to
                        // 4/7, or 1/6 to 4/6.
                        if (printtype == 2 && !IsTakeoutPlatform(_head.bm_djlx_origin) && _head.destType == "1")
                        {
                            pagetotal = pagetotal + 3;
                        }
                        else
                        {
                            pagetotal = pagetotal + 2;
                        }

                        int y = 0;
                        foreach (var line in _linesPrintTemp)
                        {
                            // Platform orders whose receiver name and address are both a single
                            // space have both cleared on wm, so empty values print instead.
                            if (IsTakeoutPlatform(_head.bm_djlx_origin) && wm.receiveAddress == " " && wm.receiveName == " ")
                            {
                                wm.receiveAddress = "";
                                wm.receiveName = "";
                            }
                            y++;
                            // Same fallback as Print: an empty mc takes bz, and bz is cleared on
                            // the row itself.
                            if (string.IsNullOrEmpty(line.mc))
                            {
                                line.mc = line.bz;
                                line.bz = null;
                            }

                            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                            pd.PrintController = new System.Drawing.Printing.StandardPrintController();
                            //设置纸张大小
                            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PaperSize("Custum", widthPaper, heigthPaper);
                            pd.DefaultPageSettings.Margins.Top = 0;
                            pd.DefaultPageSettings.Margins.Bottom = 0;
                            pd.DefaultPageSettings.Margins.Left = 0;
                            pd.DefaultPageSettings.Margins.Right = 0;
                            pd.DefaultPageSettings.PaperSize = paper;
                            // printName is used if it appears in the fetched list. Otherwise the
                            // entry with flag_default 1 is used, and it must exist, or
                            // print_default is null and the catch ends the call.
                            var print_default = ts_Printers.Where(t => t.flag_default == 1).FirstOrDefault();
                            if (ts_Printers.Where(t => t.printername == printName).FirstOrDefault() != null)
                            {
                                //设置默认打印机
                                pd.PrinterSettings.PrinterName = printName;
                            }
                            else
                            {
                                pd.PrinterSettings.PrinterName = print_default.printername;
                            }
                            pd.DocumentName = pd.PrinterSettings.MaximumCopies.ToString();  //设置任务名
                            pd.PrintPage += (_o, _e) =>
                            {
                                #region 打印内容
                                // A template without an Attribute leaves the page blank.
                                if (template?.Attribute == null)
                                    return;
                                var BQObj = Utility.JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(template?.Attribute);
                                foreach (var item in BQObj)
                                {
                                    if (!item.isShow)
                                        continue;
                                    //去掉高清打印，打印到小票上，文字即使加粗，打小票也看不清楚，格式如下：page.Graphics.DrawString（val, newFontStyle（family定义的字体，FontSize打印的文字大小，fontWeight是否加粗））
                                    System.Drawing.Graphics g = _e.Graphics;
                                    //抗锯齿，防止文字出现黑影、重影  ，防止图片反锯齿 
                                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    //Alignment 属性代表文本的水平对齐方式（左对齐、右对齐、居中），而 LineAlignment 属性代表文本的垂直对齐方式（上对齐、下对齐和居中）。枚举值：Center、Far（右对齐）、Near（左对齐）
                                    System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat
                                    {
                                        Alignment = System.Drawing.StringAlignment.Near,   //打印文字水平对齐:
                                        LineAlignment = System.Drawing.StringAlignment.Near   //打印文字竖直对齐:
                                    };
                                    string printVal = string.Empty;//当前打印内容

                                    // The taste JSON is parsed only when non-empty, and a null
                                    // tastes becomes empty lists in the 口味/加料 case.
                                    Model.Tastes tastes = null;
                                    if (string.IsNullOrEmpty(line.taste) == false)
                                    {
                                        tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(line?.taste);
                                    }
                                    switch (item.label)
                                    {
                                        case "堂食/外卖":
                                            // Platform orders of printtype 2 show the platform
                                            // name, and every other case uses the flag_type
                                            // mapping.
                                            if (printtype == 2)
                                            {
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = GetTakeoutName(_head.bm_djlx_origin);
                                                }
                                                else
                                                {

                                                    printVal = _head.flag_type == 1 ? "堂食" : _head.flag_type == 2 ? "外卖" : "打包";
                                                }
                                            }
                                            else
                                            {
                                                printVal = _head.flag_type == 1 ? "堂食" : _head.flag_type == 2 ? "外卖" : "打包";
                                            }

                                            break;
                                        case "流水号":
                                            // Shows _head.ls unchanged.
                                            printVal = _head.ls;
                                            break;
                                        case "桌/牌号/第三方流水号":
                                            // For printtype 2, platform orders show thirdSn and
                                            // other orders show wmNum followed by the BAK_PAI
                                            // result. Other printtypes show _head.paihao, which
                                            // may hold the Xmt name and phone text.
                                            if (printtype == 2)
                                            {
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = sjph;
                                                }
                                                else
                                                {
                                                    printVal = _head.wmNum + paihao;
                                                }
                                            }
                                            else
                                            {
                                                printVal = _head.paihao;
                                            }
                                            break;
                                        case "单号":
                                            printVal = _head.dh.Substring(4);
                                            break;
                                        case "品名":
                                            printVal = line.mc;
                                            break;
                                        case "页码":
                                            // Uses lscode rather than y, so the number counts 页码
                                            // labels drawn in this copy out of pagetotal.
                                            printVal = string.Format("{0}/{1}", lscode, pagetotal);
                                            lscode++;
                                            break;
                                        case "数量":
                                            // Same rule as Print for printtype 2: platform orders
                                            // show the count alone; every other case appends / and
                                            // gg or 份, formatted with _sl_digit.
                                            if (printtype == 2)
                                            {
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = line.sl.Digit(_sl_digit).ToString();
                                                    break;
                                                }

                                                printVal = line.sl.Digit(_sl_digit).ToString();
                                                printVal += "/" + (line.gg ?? "份");
                                            }
                                            else
                                            {
                                                printVal = line.sl.Digit(_sl_digit).ToString();
                                                printVal += "/" + (line.gg ?? "份");
                                            }
                                            break;
                                        case "金额":
                                            //这里需要注意，品尝小票金额要打，外卖配送小票金额不打（严格来说是选了商城的时候不打）
                                            if (printtype == 2)
                                            {

                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "";
                                                    break;
                                                }

                                                // Non-platform orders of printtype 2, and all other
                                                // printtypes, show sl times dj formatted with
                                                // _je_digit.
                                                printVal = (line.sl * line.dj).Digit(_je_digit).ToString();

                                            }
                                            else
                                            {
                                                printVal = (line.sl * line.dj).Digit(_je_digit).ToString();
                                            }
                                            break;
                                        case "口味/加料":
                                            // Same taste assembly as Print, with member counts
                                            // formatted by _sl_digit.
                                            StringBuilder sbTaste = new StringBuilder();
                                            sbTaste.Append(";");
                                            if (tastes == null)
                                            {
                                                tastes = new Tastes();
                                                tastes.kw = new List<Taste>();
                                                tastes.jl = new List<Taste>();
                                            }
                                            foreach (var taste in tastes.kw)
                                            {
                                                sbTaste.Append(";");
                                                sbTaste.Append(taste.text);
                                            }
                                            //加料加料为数量有效小数，属于item.text包含*和数量，
                                            foreach (var taste in tastes.jl)
                                            {
                                                sbTaste.Append(";");
                                                sbTaste.Append(taste.text);
                                                sbTaste.Append("*");
                                                sbTaste.Append(taste.sl.Digit(0));
                                            }

                                            #region 组装套餐组合菜中口味
                                            List<MealItem> mealItem = Utility.JsonConvert.DeserializeObject<List<MealItem>>(line.taocan ?? "");
                                            if (mealItem != null)
                                            {
                                                foreach (var item2 in mealItem)
                                                {
                                                    string text = string.Empty;
                                                    if (item2.taste != null && item2.taste.kw != null)
                                                    {
                                                        text = string.Join(";", item2.taste.kw?.Select(s => (s?.text + "*" + s?.sl.Digit(_sl_digit) + "/" + (item2.gg ?? "份"))).ToArray());
                                                    }
                                                    sbTaste.Append(string.Format("{0}*{1}{2}{3};", item2.name, item2.sl.Digit(_sl_digit), string.IsNullOrEmpty(text) ? "" : ",", text));
                                                }
                                            }
                                            #endregion

                                            //首尾的分号去了
                                            if (sbTaste.Length > 0)
                                            {
                                                sbTaste.Remove(0, 1);
                                            }
                                            printVal = sbTaste.ToString() == "" ? "" : ("【" + sbTaste.ToString() + "】");
                                            break;
                                        case "单品备注":
                                            // For printtype 2, platform and Xmt orders print no
                                            // item remark.
                                            if (printtype == 2)
                                            {
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "";
                                                    break;
                                                }
                                                if (wm.vm_djlx_origin == "Xmt")
                                                {
                                                    printVal = "";
                                                    break;
                                                }

                                                printVal = line.bz == "" || line.bz == null ? "" : ("【" + line.bz + "】");
                                            }
                                            else
                                            {
                                                printVal = line.bz == "" || line.bz == null ? "" : ("【" + line.bz + "】");
                                            }


                                            break;
                                        case "操作员":
                                            printVal = Utility.LogonModel.user?.name;
                                            break;
                                        case "开单时间":
                                            // For printtype 2, platform and Xmt orders get an
                                            // empty time; every other case shows rq.
                                            printVal = _head.rq;
                                            if (printtype == 2)
                                            {
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "";
                                                    break;
                                                }
                                                if (wm.vm_djlx_origin == "Xmt")
                                                {
                                                    printVal = "";
                                                    break;
                                                }

                                                printVal = _head.rq;
                                                break;
                                            }
                                            else
                                            {
                                                printVal = _head.rq;
                                            }
                                            break;
                                        case "店铺名称":
                                            printVal = shop.mc;
                                            break;
                                    }

                                    // These labels are filled only for printtype 2 and stay empty
                                    // on other printtypes. None of them appear in the first
                                    // switch, so each keeps the empty default from there until set
                                    // here.
                                    if (printtype == 2)
                                    {
                                        switch (item.label)
                                        {
                                            case ("收货人"):
                                                printVal = wm.receiveName;
                                                break;
                                            case ("手机号"):
                                                printVal = wm.receiveMobile;
                                                break;
                                            case ("立即送达"):
                                                printVal = wm.destTime;
                                                break;
                                            case ("收货地址"):
                                                printVal = wm.receiveAddress;
                                                break;
                                            case ("备注"):
                                                printVal = wm.remark;
                                                break;
                                            case ("订单类别"):
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = GetTakeoutName(_head.bm_djlx_origin) + "订单";
                                                }
                                                else
                                                {
                                                    printVal = "商城订单";
                                                }
                                                break;
                                            case ("尾款"):
                                                // payInfoList must have at least one entry.
                                                // jiageCount sums five subsidy and fee fields of the
                                                // first entry.
                                                var payInfo = wm.payInfoList[0];
                                                var jiageCount = payInfo.subsidyPrice + payInfo.shopSubPrice + payInfo.supportAmountImme + payInfo.supportAmountCoupon + payInfo.serviceFeeShopPay;
                                                // For non-Xmt platform-paid waimai orders, the
                                                // balance is influencePrice minus jiageCount, shown
                                                // only when payStatus is "1" and orgCode is 103 or
                                                // 106: 50 minus 8 gives 尾款：42 before filtering.
                                                // Otherwise an order with payStatus "1" shows
                                                // influencePrice, and anything else leaves the label
                                                // empty.
                                                if (wm.vm_djlx_origin != "Xmt")
                                                {
                                                    if (wm.platformPay && wm.vm_djlx_origin == "waimai")
                                                    {
                                                        if (wm.payStatus == "1" && (wm.orgCode == "103" || wm.orgCode == "106"))
                                                        {
                                                            printVal = "尾款：" + (payInfo.influencePrice - jiageCount);
                                                            break;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if (wm.payStatus == "1")
                                                        {
                                                            printVal = "尾款：" + payInfo.influencePrice;

                                                            break;
                                                        }

                                                    }

                                                }
                                                else
                                                {
                                                    // For Xmt orders, medicineMasterStatus 0 with
                                                    // platformPay and payStatus "1" shows the
                                                    // online-payment text with the absolute price. Any
                                                    // other Xmt order shows influencePrice as the
                                                    // balance.
                                                    if (wm.medicineMasterStatus == 0 && wm.platformPay == true && wm.payStatus == "1")
                                                    {
                                                        printVal = "在线支付，微店支付金额：" + Math.Abs(wm.price) + "元";
                                                    }
                                                    else
                                                    {
                                                        printVal = "尾款：" + payInfo.influencePrice;
                                                    }
                                                }
                                                break;
                                            case ("配送时间"):
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    // mtwm and ew subtract GetTakeOutMinCutTime minutes
                                                    // from courierCarryTime, so 12:30 with 10 prints
                                                    // 12:20. Other platforms print the time unchanged,
                                                    // and non-platform orders print nothing.
                                                    if (_head.bm_djlx_origin == "mtwm" || _head.bm_djlx_origin == "ew")
                                                    {
                                                        printVal = "期望送达：" + wm.courierCarryTime.AddMinutes(-GetTakeOutMinCutTime());
                                                    }
                                                    else
                                                    {
                                                        printVal = "期望送达：" + wm.courierCarryTime;
                                                    }

                                                    break;
                                                }
                                                printVal = "";
                                                break;
                                            case "起送价":
                                                // The minimum order value is shown only for platform
                                                // orders; other orders leave the label empty.
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "起送价：" + wm.qsf;
                                                    break;
                                                }
                                                break;
                                            case "配送费":
                                                printVal = "配送费：" + wm.takeoutPrice;
                                                break;
                                            case "包装费":
                                                printVal = "包装费：" + wm.plusPackagingMinFee;
                                                break;
                                            case "折扣费":
                                                // The three checks are independent. Xmt with
                                                // platformPay shows the online text, and Xmt without
                                                // platformPay but with payStatus "1" shows wm.price
                                                // as the balance. Any other Xmt order prints
                                                // nothing, while non-Xmt orders show the absolute
                                                // discount, so -5 prints 折扣费：5.
                                                if (wm.vm_djlx_origin == "Xmt" && wm.platformPay == true)
                                                {
                                                    printVal = "在线支付，微店支付金额" + wm.price + "元";
                                                }
                                                if (wm.vm_djlx_origin == "Xmt" && wm.platformPay != true && wm.payStatus == "1")
                                                {
                                                    printVal = "尾款：" + wm.price;
                                                }
                                                if (!(wm.vm_djlx_origin == "Xmt"))
                                                {
                                                    printVal = "折扣费：" + Math.Abs(wm.discount);
                                                }
                                                break;
                                            case "顾客支付方式":
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "顾客已完成支付";
                                                    break;
                                                }
                                                break;
                                            case "实际支付金额":
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    printVal = "实际支付：" + wm.price;
                                                    break;
                                                }
                                                break;
                                            case "配送方式":
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    // Only deliveryMode 0 and 1 have text, so any other
                                                    // value prints nothing.
                                                    if (wm.deliveryMode == 0)
                                                    {
                                                        printVal = "配送方式：商家配送";
                                                    }
                                                    else if (wm.deliveryMode == 1)
                                                    {
                                                        printVal = "配送方式：平台配送";
                                                    }
                                                    break;
                                                }
                                                break;
                                            case "用餐人数":
                                                if (IsTakeoutPlatform(_head.bm_djlx_origin))
                                                {
                                                    // A diningNumber of zero or less prints nothing.
                                                    if (wm.diningNumber > 0)
                                                        printVal = "就餐人数：" + wm.diningNumber;
                                                    else
                                                        printVal = "";
                                                    break;
                                                }
                                                break;
                                            case "平台活动费用总和":
                                                // Prints the caption alone, with no amount.
                                                printVal = "平台活动费总和：";
                                                break;
                                            case "商家承担活动费用":
                                                // payInfo and jiageCount were declared in the 尾款
                                                // section, and switch sections share one scope, so
                                                // this section assigns them afresh. This sum also
                                                // includes influencePrice.
                                                payInfo = wm.payInfoList[0];
                                                jiageCount = payInfo.influencePrice + payInfo.subsidyPrice + payInfo.shopSubPrice + payInfo.supportAmountImme + payInfo.supportAmountCoupon + payInfo.serviceFeeShopPay;
                                                printVal = "商家活动费" + jiageCount;
                                                break;
                                            case "优惠金额":
                                                // The discount is shown as an absolute value, so -5
                                                // and 5 both print 5.
                                                printVal = "优惠费:" + Math.Abs(wm.discount);
                                                break;
                                        }
                                    }


                                    //去除特殊字符
                                    StringBuilder result = new StringBuilder();
                                    // Same character filter as Print, so the full-width colon in
                                    // texts such as 尾款： is removed here too.
                                    foreach (char c in printVal ?? "")
                                    {
                                        if (c >= 0x0020 && c <= 0x9FA5)
                                        {
                                            result.Append(c);
                                        }
                                    }

                                    printVal = result.ToString();
                                    using (System.Drawing.SolidBrush Black = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                                    {
                                        // The font size here is the template fontSize plus 10
                                        // pixels, two less than in Print and PrintSk.
                                        g.DrawString(printVal,
                                            new System.Drawing.Font(new System.Drawing.FontFamily(item.valuestyle.fontFamily),
                                            Convert.ToInt32(item.valuestyle.fontSize) + 10,
                                            item.valuestyle?.fontWeight == "bold" ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                                            Black, item.x * pxwidth, item.y * pxwidth, drawFormat);
                                        //显示下划线

                                        if (item.showLine)
                                        {
                                            // Same underline geometry as Print, from a tenth to
                                            // nine tenths of the paper width.
                                            g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black, 1), widthPaper * 2 / 10 / 2, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize) + +15, widthPaper * 9 / 10, Convert.ToInt16(item.y * pxwidth) + Convert.ToInt32(item.valuestyle.fontSize)+15);
                                        }
                                    }                                    
                                    #endregion
                                }
                                // One page per document, so each row is its own print job.
                                _e.HasMorePages = false;

                            };
                            pd.Print();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are returned in the result without logging; pages already sent stay
                // printed.
                br.Success = false;
                br.Message.Add(ex.Message);
            }
            finally
            {
            }
            return br;
        }
        #endregion
    }
}

/*
 * Routes kitchen print requests, carried as a Hashtable of order data, to printers configured in
 * the database. Print_Cf reads the comma-separated print types from the local setting
 * kitchen_flag_type and, for each type, calls Print_CDXP, Print_CDBQ or both. Both callees
 * re-check the kitchen_flag_print setting and load the non-deleted printer configs. They honour an
 * optional _printId filter, drop stopped printers and keep only order lines with nonzero quantity
 * whose category passes the kitchen test. Printers with flag_online 0 are printed locally, and any
 * printer with flag_online 1 sends the work to PrinterOnlineBLL. The Hashtable keys _head, _lines,
 * _title, _printId and _printName are shared input read by every call.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Utility;
using static Utility.PrintFactory;

namespace BLL
{
    public partial class PrinterBLL : BaseBLL
    {
        /// <summary>
        /// Reads the optional key _templatetype. "1" runs only Print_CDXP, any other non-empty
        /// value runs only Print_CDBQ, and a missing or empty value runs both, once for each type
        /// listed in kitchen_flag_type. br holds whatever the last call returned, or stays an empty
        /// BaseResult when the setting is missing.
        /// </summary>
        public BaseResult Print_Cf(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            // This settings load sits outside the try, so a failure here goes to the caller
            // instead of into br. Each callee loads the settings again itself.
            List<Ts_Local> tsLocals = new Ts_LocalBLL().Get();

            try
            {
                #region 打印分类
                string _templatetype = string.Empty;
                if (ht.ContainsKey("_templatetype"))
                {
                    _templatetype = ht["_templatetype"].ToString();                    
                }
                // A missing kitchen_flag_type setting returns the empty result and prints nothing.
                string kitchen_flag_type = tsLocals.FirstOrDefault(t => t.bm == "kitchen_flag_type")?.value;
                    if (kitchen_flag_type == null) return br;
                // Example: "1,,3" splits into "1", "" and "3". The empty entry is skipped below,
                // so types 1 and 3 are handled, in that order.
                var arr = kitchen_flag_type.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i]== "") continue;
                    if (!string.IsNullOrEmpty(_templatetype))
                    {
                        if (_templatetype == "1")
                        {
                            br = Print_CDXP(ht, arr[i]);
                        }
                        else
                        {
                            br = Print_CDBQ(ht, arr[i]);
                        }
                    }
                    else
                    {
                        br = Print_CDXP(ht, arr[i]);
                        br = Print_CDBQ(ht, arr[i]);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Only failures raised inside the try land here. The message is added to the br
                // held at that moment, and the remaining types are not processed.
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return br;
        }

        #region 厨打小票
        /// <summary>
        /// kitchen_flag_type here is a single type string, such as "1", which is compared as an int
        /// with each config's printtype. Every filter step that leaves no printer or no line
        /// returns early. Otherwise, local printers go one by one through Print_CDXPItem and online
        /// printers through one PrinterOnlineBLL call.
        /// </summary>
        public BaseResult Print_CDXP(Hashtable ht, string kitchen_flag_type)
        {
            BaseResult br = new BaseResult();
            try
            {
                List<Ts_Local> tsLocals = new Ts_LocalBLL().Get();
                // A missing kitchen_flag_print counts as "0", so printing stays off unless the
                // setting is exactly "1".
                string kitchen_flag_print = tsLocals.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value;
               
                    if (kitchen_flag_print == null) kitchen_flag_print = "0";

                // kitchen_print_tc_fk defaults to "0" and is only passed on to Print_CDXPItem.
                string kitchen_print_tc_fk = tsLocals.FirstOrDefault(t => t.bm == "kitchen_print_tc_fk")?.value ?? "0";
                if (kitchen_flag_print != "1")
                {
                    br.Message.Add("未开启厨房打印");
                    return br;
                }
                string _title = "";
                Td_Pos_1 _head = new Td_Pos_1();
                List<Line> _lines = new List<Line>();

                // _lines is read only when _head is present. Without _head, both keep their empty
                // defaults and no line survives the filter below. If _head is present but _lines
                // is missing or not a List<Line>, the cast gives null and the foreach below throws
                // into the catch.
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Pos_1;
                    _lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    _title = ht["_title"].ToString();
                }
                Log.Info(string.Format("打印厨打小票, 单号:" + _head.dh + " 桌/牌号:" + _head.paihao + ",打印方式:" + kitchen_flag_type));

                int printtype = 0;
                // A non-numeric type leaves printtype at 0, so only configs whose printtype is 0
                // can match.
                int.TryParse(kitchen_flag_type, out printtype);

                //先查询是否有配置厨打打印
                List<Ts_Print_Config_Query> printerConfigList = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.flag_delete == 0).ToList();
                // printerConfigList keeps the non-deleted configs of every type. It is narrowed to
                // the requested printtype on the next step.
                if (printerConfigList == null || printerConfigList.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("未配置厨房打印");
                    return br;
                }
                List<Ts_Print_Config_Query> printerList = printerConfigList.Where(a => a.printtype == printtype).ToList();
                if (printerList == null || printerList.Count <= 0)
                {
                    br.Success = false;
                    Log.Info("未配置厨房小票打印");
                    return br;
                }
                // 判断是否指定打印机出品
                if (ht.ContainsKey("_printId"))
                {
                    // When a _printId names a printer outside this type, the call counts as
                    // nothing to do: Success is true and nothing prints.
                    printerList = printerList.Where(a => a.id == ht["_printId"].ToString()).ToList();
                    if (printerList == null || printerList.Count <= 0)
                    {
                        br.Success = true;
                        return br;
                    }
                }
                // Stopped printers (flag_stop not 0) are removed after the _printId filter. A
                // chosen printer that is stopped therefore reports the stopped-printer message,
                // not the nothing-to-do result.
                printerList = printerList.Where(s => s.flag_stop == 0).ToList();
                if (printerList == null || printerList.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("打印机已停用");
                    return br;
                }

                List<Tb_Spfl> spflList = new Tb_SpflDAL(dbType).Get();
                List<Line> printLines = new List<Line>();
                foreach (var item in _lines)
                {
                    if (item.sl == 0) continue;
                    // For takeout-platform orders, every line's id_spfl is forced to "-1", which
                    // the test below accepts. This changes the Line objects inside the list stored
                    // in ht, so later calls on the same ht see "-1" too.
                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                    {
                        item.id_spfl = "-1";// 外卖平台 使用-1分类处理
                    }
                    // A line passes when its category exists with flag_kitchen 1, or when its
                    // id_spfl is "0", "-1", null or empty. Those last cases still need spflList to
                    // hold at least one row, because FirstOrDefault searches the rows. Example:
                    // id_spfl "5" passes only if category 5 has flag_kitchen 1.
                    if (spflList.FirstOrDefault(t => (t.id == item.id_spfl && t.flag_kitchen == 1) || item.id_spfl == "0" || item.id_spfl == "-1" || string.IsNullOrEmpty(item.id_spfl)) != null)
                    {
                        printLines.Add(item);
                    }
                }
                if (printLines == null || printLines.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("此分类没有打印项");
                    return br;
                }

                #region 外卖信息
                PrintViewModelV2 vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(_head);
                #endregion

                #region 按打印机打印
                var printerList_temp = printerConfigList.Where(a => a.printtype == 3 && !string.IsNullOrEmpty(a.id_sps));
                // Each local printer gets its own Print_CDXPItem call with the full printLines,
                // and the takeout info is fetched again for each printer. br ends up as the last
                // printer's result.
                foreach (Ts_Print_Config_Query item in printerList.Where(s=>s.flag_online==0))
                {
                    Func<BaseResult> ac = () =>
                    {
                        return br = Print_CDXPItem(ht, printLines, _head, kitchen_print_tc_fk, item, printtype, _title, new Td_Pos_1BLL().GetTakeoutPlatformInfo(_head));
                    };
                    ac();
                }
                #endregion
                // Online printers are handled by a single PrinterOnlineBLL call for this type, and
                // its result becomes br.
                if(printerList.Any(s => s.flag_online == 1))
                {
                    return br =new PrinterOnlineBLL().Print_OnlineCDXP(ht, kitchen_flag_type, _title, false);
                }
            }
            catch (Exception ex)
            {
                // The exception message and log entry are added to the current br, whose Success
                // value is left as it was.
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }
            return br;
        }
        #endregion

        #region 厨打标签
        /// <summary>
        /// The requested type only has to have at least one non-deleted config; the printers
        /// actually driven are the printtype 3 configs. For each local one, every order line is
        /// split into single units, and each unit prints as a separate page through PrintService,
        /// repeated print_count times, with takeout, delivery and QR data.
        /// </summary>
        public BaseResult Print_CDBQ(Hashtable ht, string kitchen_flag_type)
        {
            BaseResult br = new BaseResult();
            try
            {
                List<Ts_Local> tsLocals = new Ts_LocalBLL().Get();
                // Printing stays off unless kitchen_flag_print is exactly "1"; a missing setting
                // counts as "0".
                string kitchen_flag_print = tsLocals.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value ?? "0";
                if (kitchen_flag_print != "1")
                {
                    br.Message.Add("未开启厨房打印");
                    return br;
                }
                string _title = "";
                Td_Pos_1 _head = new Td_Pos_1();
                List<Line> _lines = new List<Line>();
                
                // The same _head/_lines rules as in Print_CDXP apply: with no _head there are no
                // lines, and a missing _lines ends in the catch.
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Pos_1;
                    _lines = ht["_lines"] as List<Line>;
                }
                Log.Info(string.Format("打印厨打标签 , 单号:{0} 打印方式:{1}", _head.dh, kitchen_flag_type));

                int printtype = 0;
                // A non-numeric type gives printtype 0 for the check that follows.
                int.TryParse(kitchen_flag_type, out printtype);
                //先查询是否有配置厨打标签打印
                List<Ts_Print_Config_Query> printerList = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.flag_delete == 0 && t.printtype == printtype).ToList();
                // This acts as a gate: with no non-deleted config of the requested type, nothing
                // prints and Success is false.
                if (printerList == null || printerList.Count <= 0)
                {
                    br.Success = false;
                    Log.Error("未配置厨房标签打印");
                    return br;
                }
                // A second query loads the printers that are actually used, meaning the
                // non-deleted configs with printtype 3.
                List<Ts_Print_Config_Query> printer = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.flag_delete == 0 && t.printtype == 3).ToList();
                if (printer == null || printer.Count <= 0)
                {
                    br.Success = false;
                    Log.Error("未配置厨房标签打印");
                    return br;
                }
                // 判断是否指定打印机出品
                if (ht.ContainsKey("_printId"))
                {
                    // A _printId outside the printtype 3 set counts as nothing to do: Success is
                    // true and nothing prints.
                    printer = printer.Where(a => a.id == ht["_printId"].ToString()).ToList();
                    if (printer == null || printer.Count <= 0)
                    {
                        br.Success = true;
                        return br;
                    }
                }
                if (ht.ContainsKey("_title"))
                {
                    _title = ht["_title"].ToString();
                }
                // Stopped printers are dropped here without an early return. If none remain, the
                // loops below run zero times.
                printer = printer.Where(s => s.flag_stop == 0).ToList();
                

                List<Tb_Spfl> spflList = new Tb_SpflDAL(dbType).Get();
                List<Line> printLines = new List<Line>();
                foreach (var item in _lines)
                {
                    if (item.sl == 0) continue;

                    // _lines may already carry "-1" categories from an earlier Print_CDXP run on
                    // the same ht.
                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                    {
                        item.id_spfl = "-1";// 外卖平台 使用-1分类处理
                    }

                    // This uses the same category test as Print_CDXP, including the need for at
                    // least one row in spflList.
                    if (spflList.FirstOrDefault(t => (t.id == item.id_spfl && t.flag_kitchen == 1) || item.id_spfl == "0" || item.id_spfl == "-1" || string.IsNullOrEmpty(item.id_spfl)) != null)
                    {
                        printLines.Add(item);
                    }
                }
                if (printLines == null || printLines.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("此分类没有打印项");
                    return br;
                }

                #region 外卖信息
                PrintViewModelV2 vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(_head);
                #endregion
                
                #region 按打印机打印
                // Only flag_online 0 printers print here, and each one filters the lines again by
                // its own id_sps.
                foreach (Ts_Print_Config_Query item in printer.Where(s=>s.flag_online==0))
                {
                    #region 组装要打印的信息
                    
                    List<Line> _printLines = printLines;
                    // Printers of printtype 2 would take all lines; every printer in this set has
                    // printtype 3, so the filter always applies. A printer keeps lines whose
                    // id_spfl equals its id_sps, plus lines with no category when id_sps is "0" or
                    // empty. Example: a takeout line with id_spfl "-1" reaches only a printer
                    // whose id_sps is "-1".
                    if (item.printtype != 2)
                    {
                        _printLines = printLines.Where(s => (string.IsNullOrEmpty(s.id_spfl) && (item.id_sps == "0" || string.IsNullOrEmpty(item.id_sps))) || s.id_spfl == item.id_sps).ToList();
                        if (_printLines == null || _printLines.Count <= 0)
                        {
                            br.Success = false;
                            br.Message.Add("此分类没有打印项");

                            // An empty selection skips only this printer, and its message stays in
                            // br.
                            continue;
                        }
                    }

                    Ts_Print_Template template = new Ts_Print_TemplateDAL(dbType).Get(new { id = item.id_template }).FirstOrDefault();
                    // A missing template returns at once with Success false, so later printers are
                    // not tried.
                    if (template == null)
                    {
                        br.Success = false;
                        br.Message.Add(item.name + "模板不存在");
                        return br;
                    }
                    //处理套餐子菜问题,拆开套餐子菜单条打印
                    List<Line> _printLines2 = _printLines.Mapper<Line, Line>().ToList();
                    var _printLinesaddmeal = _printLines2.Where(t => t.taocan != null).ToList();
                    foreach (var line in _printLinesaddmeal)
                    {

                        // taocan holds a JSON list of MealItem. When it parses to a list, every
                        // set-meal line is removed from _printLines and each sub-item is added as
                        // its own line.
                        var taocans = JsonConvert.DeserializeObject<List<MealItem>>(line.taocan ?? "");
                        if (taocans != null)
                        {
                            _printLines = _printLines.Where(t => t.taocan == null).ToList();
                            
                            foreach (var att in taocans)
                            {
                                string taste = string.Empty;
                                if (att.taste != null && att.taste.kw != null)
                                {
                                    // The taste is serialized only when it has a kw; otherwise the
                                    // sub-line gets an empty taste.
                                    taste = JsonConvert.SerializeObject(att.taste, "");
                                }
                                // The sub-item quantity is the meal quantity times the sub-item
                                // quantity. Example: 2 meals each holding 1 soup give a soup line
                                // with sl 2.
                                var count = line.sl * att.sl;
                                _printLines.Add(new Line { mc = att.name, sl = count, gg = att.gg, taste = taste });
                            }
                        }
                        //拆开套餐子菜单条打印完成
                    }
                    #region 按份数拆分打印List
                    // Each line is expanded into unit copies so that every unit prints on its own
                    // page. Example: sl 3 with je 30 gives three copies, each with sl 1 and je 10,
                    // and je_ys and je_yh are divided the same way.
                    List<Line> _linesPrintTemp = new List<Line>();
                    foreach (var line in _printLines)
                    {
                        for (int i = 0; i < line.sl; i++)
                        {
                            Line _line = line.Mapper<Line, Line>();
                            _line.sl = 1;

                            _line.je_ys = line.je_ys / line.sl;
                            _line.je = line.je / line.sl;
                            _line.je_yh = line.je_yh / line.sl;

                            _linesPrintTemp.Add(_line);
                        }
                        // Each returned unit in sl_tuicai adds a copy with sl -1, and its amounts
                        // are divided by the line's sl. The sl check keeps that division away from
                        // zero.
                        for (int i = 0; i < line.sl_tuicai; i++)
                        {
                            if (line.sl != 0)
                            {
                                Line _line = line.Mapper<Line, Line>();
                                _line.sl = -1;

                                _line.je_ys = line.je_ys / line.sl;
                                _line.je = line.je / line.sl;
                                _line.je_yh = line.je_yh / line.sl;

                                _linesPrintTemp.Add(_line);
                            }
                        }
                        // A negative sl, with sl_tuicai at 0, adds one copy with sl -1 per unit.
                        // Example: sl -2 gives two copies, each with amounts divided by -2.
                        for (int i = 0; i > line.sl; i--)
                        {
                            if (line.sl != 0 && line.sl_tuicai == 0)
                            {
                                Line _line = line.Mapper<Line, Line>();
                                _line.sl = -1;

                                _line.je_ys = line.je_ys / line.sl;
                                _line.je = line.je / line.sl;
                                _line.je_yh = line.je_yh / line.sl;

                                _linesPrintTemp.Add(_line);
                            }
                        }
                    }
                    #endregion

                    // 设置ui格式为像素单位
                    int widthTemp = template.Width * 4;
                    // Together with the line above, this scales the template by 4 into PaperSize
                    // units, which are hundredths of an inch. Example: Width 50 becomes 200, which
                    // is 2 inches.
                    int heightTemp = template.Height * 4;


                    string printName = item.printername;
                    // A _printName in ht replaces the configured name for every printer in this
                    // loop. The service flag in the QR data below still reads item.printername.
                    if (ht.ContainsKey("_printName"))
                    {
                        printName = ht["_printName"].ToString();
                    }
                    if (string.IsNullOrEmpty(printName))
                    {
                        br.Success = false;
                        br.Message.Add("请设置打印机");
                        return br;
                    }

                    #endregion
                    // Each round sends one PrintDocument per unit line. Example: print_count 2
                    // with 3 units produces 6 print jobs.
                    for (int x = 0; x < item.print_count; x++)
                    {
                        int y = 0;
                        foreach (var line in _linesPrintTemp)
                        {
                            y++;
                            // A line without mc takes its bz as the name and clears bz. This edits
                            // the entry stored in _linesPrintTemp, so later rounds see the moved
                            // value.
                            if (string.IsNullOrEmpty(line.mc))
                            {
                                line.mc = line.bz;
                                line.bz = null;
                            }
                            PrintDocument pd = new PrintDocument();
                            //设置纸张大小
                            pd.PrintController = new StandardPrintController();//静默打印
                            // The paper size comes from the scaled template size.
                            pd.DefaultPageSettings.PaperSize = new PaperSize("Custum", widthTemp, heightTemp);
                            pd.PrinterSettings.PrinterName = printName;//打印机名称
                            pd.DocumentName = pd.PrinterSettings.MaximumCopies.ToString();
                            // The handler runs when pd.Print renders the page, and it captures
                            // line, item, vm and _head. It resets the shared y to 0, and every
                            // PrintService call then advances y by ref as the vertical cursor.
                            pd.PrintPage += (pe, es) =>
                            {
                                string[] strs;
                                y = 0;

                                PrintService.PrintLine(es.Graphics, "", 5, ref y);

                                #region 外卖厨打
                                // When takeout info exists, the platform block and the delivery
                                // block are drawn before the label body.
                                if (vm != null)
                                {
                                    PrintService.PrintLhjy(es.Graphics, "", "", ref y);

                                    //分割线二
                                    PrintService.PrintLine(es.Graphics, "========================", 0, ref y);

                                    if (vm.vmPlatform != null)
                                    {
                                        // A Source above 1 adds this marker line and, further
                                        // down, the delivery-platform order number.
                                        if (vm.vmPlatform.Source > 1)
                                        {
                                            //只有配送平台的订单，头部增加标注
                                            PrintService.PrintLhjy(es.Graphics, "**配送平台订单**", 2.5f, 5, ref y);
                                        }
                                        PrintService.PrintLhjy(es.Graphics, vm.vmPlatform.PlatformName + "订单", 3.5f, 10, ref y);
                                        PrintService.PrintLhjy(es.Graphics, vm.vmPlatform.AreaName + vm.vmPlatform.RestaurantName, "", ref y);
                                        PrintService.PrintLhjy(es.Graphics, "下单时间: " + vm.vmPlatform.Ctime, "", ref y);
                                        //分割线三
                                        PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                        // A cancelled platform order gets a cancel banner and the
                                        // cancel reason between separators.
                                        if (vm.vmPlatform.isCancel)
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "----订单已取消-----", 2.5f, 10, ref y);
                                            //分割线四
                                            PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                            PrintService.PrintLhjy(es.Graphics, "取消原因: " + vm.vmPlatform.CancelReason, "", ref y);
                                            //分割线五
                                            PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                        }
                                        if (vm.vmPlatform.CashDesc != null)
                                        {
                                            PrintService.PrintLhjy(es.Graphics, vm.vmPlatform.CashDesc, "", ref y);
                                            //分割线六
                                            PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                        }
                                        PrintService.PrintLhjy(es.Graphics, "订单号: " + vm.vmPlatform.ShopOrderNo, "", ref y);
                                        PrintService.PrintLhjy(es.Graphics, "平台单号: " + vm.vmPlatform.PlatformOrderNo, "", ref y);
                                        PrintService.PrintLhjy(es.Graphics, "第三方送: " + vm.vmPlatform.AppOrderNo, "", ref y);
                                        if (vm.vmPlatform.Source > 1)
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "配送平台单号: " + vm.vmPlatform.SendOrderNo, "", ref y);
                                        }
                                        //分割线七
                                        PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                        // Remark is split on newlines, and each part is drawn as
                                        // its own row.
                                        strs = vm.vmPlatform.Remark.Split('\n');
                                        foreach (var str in strs)
                                        {
                                            PrintService.PrintLhjy(es.Graphics, str, "", ref y, 15);
                                        }
                                    }
                                    if (vm.vmDelivery != null)
                                    {
                                        //分割线三
                                        PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                        PrintService.PrintLhjy(es.Graphics, vm.vmDelivery.DeliveryInfo, 3.5f, 10, ref y);
                                        PrintService.PrintLhjy(es.Graphics, vm.vmDelivery.PickupWayDesc, "", ref y);
                                        // Each delivery field is drawn only when it is not an
                                        // empty string.
                                        if (vm.vmDelivery.PickupCode != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "取餐码: " + vm.vmDelivery.PickupCode, 3, 5, ref y);
                                        }
                                        if (vm.vmDelivery.DeliveryCode != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, vm.vmDelivery.DeliveryCode, "", ref y);
                                        }
                                        if (vm.vmDelivery.OrderSendMoneyDesc != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, vm.vmDelivery.OrderSendMoneyDesc, "", ref y);
                                        }
                                        if (vm.vmDelivery.ArrivedTime != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "送达时间: " + vm.vmDelivery.ArrivedTime, "", ref y);
                                        }
                                        if (vm.vmDelivery.TelephoneUser != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, vm.vmDelivery.TelephoneUser, "", ref y);
                                        }
                                        if (vm.vmDelivery.HandlePOIPhone != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "商家电话: " + vm.vmDelivery.HandlePOIPhone, 3, 5, ref y);
                                        }
                                        if (vm.vmDelivery.HandlePOIAddress != "")
                                        {
                                            PrintService.PrintLhjy(es.Graphics, "商家地址: " + vm.vmDelivery.HandlePOIAddress, "", ref y);
                                        }
                                        //分割线四
                                        PrintService.PrintLine(es.Graphics, "========================", 0, ref y);
                                    }
                                    //分割线八
                                    PrintService.PrintLine(es.Graphics, "========================", 0, ref y);

                                }
                                #endregion
                                // Only WDKD orders change the tag. Origin SR or DY, origin LHYD,
                                // HQYD or KF, and any other origin each pick a different text, and
                                // all other order kinds keep the default text.
                                string delivery = @"(螺货商联送)";
                                if (_head.bm_djlx=="WDKD") {
                                    if (_head.bm_djlx_origin == "SR" || _head.bm_djlx_origin == "DY")
                                    {
                                        delivery = @"(平台联送)";
                                    }
                                    else {
                                        if (_head.bm_djlx_origin == "LHYD" || _head.bm_djlx_origin == "HQYD" || _head.bm_djlx_origin == "KF")
                                        {
                                            delivery = @"(员工配送)";
                                        }
                                        else {
                                            delivery = @"(第三方配送)";
                                        }
                                    }
                                }
                                PrintService.PrintBigBoldText(es.Graphics, delivery, 15, ref y);

                                // This QR code encodes the order number dh, sized to the template
                                // width times 4.
                                PrintService.PrintWxQrcode(es.Graphics, _head.dh, template.Width * 4, ref y);
  
                                int service = 0;
                                // service becomes 1 when the configured name, with backslashes
                                // turned into slashes, contains "//", as it does for a UNC name
                                // like \\host\printer.
                                string _printName = item.printername.Replace("\\", "/").Trim();
                                if (_printName.Contains("//"))
                                {
                                    service = 1;
                                }

                                // The payload joins with commas: takeno, xinlidian, the shop name,
                                // pos.number, the part of dh after its last '#' (empty when there
                                // is none), service and PrinterConfig.value. Example: dh "A#12"
                                // contributes "12". The payload is then UTF-8 encoded and
                                // Base64-encoded into the URL.
                                string base64 = _head.takeno.ToString() + "," + xinlidian + "," + _head.shop_name.ToString() + "," + pos.number + "," + (_head.dh.LastIndexOf("#") >= 0 ? _head.dh.Substring(_head.dh.LastIndexOf("#") + 1) : "") + "," + service + "," + this.PrinterConfig.value;
                                string qurl = Utility.Httphelp.Rss + "/Api/barcode.aspx?base64=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(base64));
                                PrintService.PrintDBQrcode(es.Graphics, "", qurl, ref y);
                                PrintService.PrintLhjy(es.Graphics, _head.takeno.ToString(), 2, ref y);
                                // The total shows this unit's je, which is the per-unit share
                                // computed in the split above.
                                PrintService.PrintLhjy(es.Graphics, "合计:", line.je.ToString("0.00"), ref y);

                                // Later checks override earlier ones. DC and YD show the first 10
                                // characters of shr_time's string form, which follows the current
                                // culture's date format.
                                string xiaofeiRemarkTemp = "堂食";
                                if (_head.bm_djlx == "MD")
                                {
                                    xiaofeiRemarkTemp = "快餐";
                                }
                                if (_head.bm_djlx == "ZC")
                                {
                                    xiaofeiRemarkTemp = "自取";
                                }
                                if (_head.bm_djlx == "DC" && _head.shr_time != null)
                                {
                                    xiaofeiRemarkTemp = _head.shr_time.ToString().Substring(0, 10);
                                }
                                if (_head.bm_djlx == "YD" && _head.shr_time != null)
                                {
                                    xiaofeiRemarkTemp = _head.shr_time.ToString().Substring(0, 10);
                                }
                                if (_head.bm_djlx == "WDKD" && _head.shr_time != null)
                                {
                                    xiaofeiRemarkTemp = "外卖配送";
                                }
                                if (_head.bm_djlx == "WAIMAI" && _head.shr_time != null)
                                {
                                    xiaofeiRemarkTemp = "外卖订单";
                                }
                                PrintService.PrintLhjy(es.Graphics, _head.paihao + " (" + xiaofeiRemarkTemp + ")", ref y);
                                // The order date's first 10 characters are joined with the current
                                // clock time, so the time shown is the moment of printing.
                                strs = string.Format("{0}  {1} {2}", _head.dh, _head.xsy_name.ToString(), _head.riqi.ToString().Substring(0, 10) + " " + DateTime.Now.ToString("HH:mm:ss")).Split('\n');
                                foreach (var str in strs)
                                {
                                    PrintService.PrintLhjy(es.Graphics, str, ref y, 20);
                                }
                                PrintService.PrintLine(es.Graphics, "", 20, ref y);
                            };
                            // Print runs through the StandardPrintController without a status
                            // dialog and raises PrintPage for this page.
                            pd.Print();
                        }
                    }
                    // Reaching here marks the call as successful, even if an earlier printer had
                    // an empty selection.
                    br.Success = true;
                    continue;
                }
                #endregion

                #region 在线餐打印 flag_online为1时

                if (printer.Any(s => s.flag_online == 1))
                {
                    // A single PrinterOnlineBLL call covers all online printers of this type, and
                    // its result becomes br.
                    br = new PrinterOnlineBLL().Print_OnlineCDBQ(ht, kitchen_flag_type, _title, false);
                }

                #endregion
            }
            catch (Exception ex)
            {
                br.Message.Add(ex.Message);
                Log.Error(ex);
            }
            // Every path that reaches here reports Success true, including the catch and the case
            // where no printer remained. The early returns above keep their own values.
            br.Success = true;
            return br;
        }
        #endregion
    }
}

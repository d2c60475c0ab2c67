/*
 * Kitchen printing for online and takeout orders, with one entry point for receipt-style tickets
 * and one for labels. Each checks the local kitchen-print switch, reads the order header and lines
 * from the hashtable, and picks printer configs by template type, dropping any that are stopped.
 * It keeps only the lines that have a quantity and a kitchen category, then walks the printers,
 * skipping receipt-type printers whose area does not cover the order's table. The receipt path
 * passes each remaining printer to PrintOnlineCDXPJob and threads one shared BaseResult through
 * every call. Exceptions are caught and recorded in that result.
 */
using DAL;
using DBUtility;
using log4net;
using Model;
using System.Collections.Generic;
using Utility;
using System.Resources;
using System.Drawing.Drawing2D;
using System;
using Newtonsoft.Json;
using System.Collections;
using System.Data;
using Promote;
using Newtonsoft.Json.Serialization;
using System.Data.SqlClient;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// 外卖自动接单自动打印
    /// </summary>
    public partial class PrinterOnlineBLL : BaseBLL
    {
        #region 外卖云端打印
        /// <summary>
        /// 厨房打印小票
        /// </summary>
        /// <param name="ht">数据</param>
        public BaseResult Print_OnlineCDXP(Hashtable ht, string kitchen_flag_type, string title = "", bool isTest = true)
        {
            // The result starts as successful. When the switch is off it is returned still
            // successful, with only a message, while every later early exit sets Success to false.
            BaseResult result = new BaseResult
            {
                Success = true
            };

            try
            {
                List<Ts_Local> localList = new Ts_LocalBLL().Get();
                //cjdybj厨房打印开启标记
                string kitchen_flag_print = localList.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value;
                // A missing setting counts as off, and only the exact value "1" lets printing go
                // on.
                if (kitchen_flag_print == null)
                {
                    kitchen_flag_print = "0";
                }

                // This value is only passed through to PrintOnlineCDXPJob. A missing entry becomes
                // "0".
                string kitchen_print_tc_fk = localList.FirstOrDefault(t => t.bm == "kitchen_print_tc_fk")?.value ?? "0";

                if (kitchen_flag_print != "1")
                {
                    result.Message.Add("未开启厨房打印");
                    return result;
                }

                string _title = "";
                Td_Pos_1 _head = new Td_Pos_1();
                List<Line> _lines = new List<Line>();
                // Header and lines are read only when "_head" exists. Without it, _lines stays
                // empty, no line survives the filter below, and the call ends with "此分类没有打印项".
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Pos_1;
                    _lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    _title = ht["_title"].ToString();
                }
                int printtype;
                int.TryParse(kitchen_flag_type, out printtype);

                // The receipt path uses templatetype 1 configs that are not flagged deleted. This
                // list is also the source of printerList_temp below, so the stop flag is not
                // applied there.
                var printerList = new Ts_Print_ConfigDAL(dbType).GetList().Where(t => t.templatetype == 1 && t.flag_delete == 0).ToList();

                var printerList_send = printerList.Where(t =>
                {
                    BaseBLL.Log.Info(t.name + "所属店铺与单据店铺不一致");
                    return true;
                }).ToList();

                // An empty config list and a list where every printer is stopped give different
                // failure messages.
                if (printerList_send == null || printerList_send.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未配置厨房打印-小票");
                    return result;
                }
                //停用则跳过
                printerList_send = printerList_send.Where(s => s.flag_stop == 0).ToList();
                if (printerList_send == null || printerList_send.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("打印机已停用");
                    return result;
                }
                var spflList = new DAL.Tb_SpflDAL(dbType).Get();

                var _liness = new List<Line>();
                foreach (var item in _lines)
                {
                    // Lines with zero quantity are never printed.
                    if (item.sl == 0)
                    {
                        continue;
                    }
                    //转让台，外卖
                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                    {
                        // This writes to the Line object itself, which is the same list held in
                        // ht, so later readers of the hashtable also see id_spfl "-1".
                        item.id_spfl = "-1";
                    }
                    // The "0", empty and "-1" tests do not use t, so such lines pass whenever
                    // spflList has any row. Any other line passes only when its category exists
                    // with flag_kitchen 1. For example, id_spfl "12" is dropped if category 12 has
                    // flag_kitchen 0, and id_spfl "" is kept whenever the list has any row.
                    if (spflList.FirstOrDefault(t => (t.id == item.id_spfl && t.flag_kitchen == 1) || item.id_spfl == "0" || string.IsNullOrEmpty(item.id_spfl) || item.id_spfl == "-1") != null)
                    {
                        _liness.Add(item);
                    }
                }
                if (_liness == null || _liness.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("此分类没有打印项");
                    return result;
                }


                #region 外卖信息

                // The takeout platform details are built once per order and reused for every
                // printer.
                var vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(_head);

                #endregion

                //加载所有打印模板
                var templateList = new Ts_Print_TemplateBLL().GetListByTypes(new List<int>() { (int)PrintTypeEnum.YCODE标准模板单排68丝纸带二联流水单 });

                string id_online = string.Empty;
                // The online id is optional and stays empty when the key is absent.
                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }

                // Holds kitchen takeout printers that have a non-empty id_sps, and is handed
                // unchanged to every job call.
                var printerList_temp = printerList.Where(a => a.printtype == (int)PrinterEnum.厨房外卖打印机 && !string.IsNullOrEmpty(a.id_sps));

                foreach (var config in printerList_send.Where(t =>
                {
                    return true;
                }))
                {
                    if (config.printtype == (int)PrinterEnum.小票打印机)
                    {
                        // The area rule applies only to receipt-type printers. It is also skipped
                        // when id_area is empty or one of the values "''," "-1" or "'0',", which
                        // impose no restriction.
                        if (!string.IsNullOrEmpty(config.id_area) && config.id_area != "''," && config.id_area != "-1" && config.id_area != "'0',")
                        {
                            //获取餐台所属区域
                            Tb_Dinnertable dinnertable = new Tb_DinnertableBLL().GetItem(_head?.id_table);
                            // A table that cannot be found is treated as area "-1".
                            string id_table_area = dinnertable?.id_area ?? "-1";
                            //判断打印机所属区域
                            if (!string.IsNullOrEmpty(id_table_area))
                            {
                                // Matching is by substring, so an id_area of "'3','5'," accepts
                                // table area "3".
                                if (!config.id_area.Contains(id_table_area))
                                {
                                    BaseBLL.Log.Info(config.name + "设置区域不打印,单据区域" + id_table_area + ",模板设置区域" + config.id_area);
                                    // One skipped printer marks the whole call as failed, even if
                                    // other printers do print.
                                    result.Success = false;
                                    result.Message.Add(config.name + "设置区域不打印");
                                    continue;
                                }
                            }

                        }
                    }


                    new Func<BaseResult>(() =>
                    {

                        // result is replaced by what the job returns, so each printer's job
                        // receives the previous job's result. The method returns the last one,
                        // plus any later area-skip messages.
                        return result = PrintOnlineCDXPJob(ht, title, isTest, result, kitchen_print_tc_fk, _title, _head, _liness, vm, templateList, printerList_temp, id_online, config);
                    }).Invoke();
                }


            }
            catch (Exception ex)
            {
                // An exception stops all remaining printers, and its message is added after any
                // messages already collected.
                result.Success = false;
                result.Message.Add(ex.Message);
                BaseBLL.Log.Error(ex);
            }

            return result;
        }
        /// <summary>
        /// 厨房打印标签
        /// </summary>
        /// <param name="ht">数据</param>
        public BaseResult Print_OnlineCDBQ(Hashtable ht, string kitchen_flag_type, string title = "", bool isTest = true)
        {
            BaseResult result = new BaseResult
            {
                Success = true
            };

            try
            {
                List<Ts_Local> localList = new Ts_LocalBLL().Get();
                //cjdybj厨房打印开启标记
                string kitchen_flag_print = localList.FirstOrDefault(t => t.bm == "kitchen_flag_print")?.value ?? "0";

                if (kitchen_flag_print != "1")
                {
                    result.Message.Add("未开启厨房打印-标签");
                    return result;
                }

                Td_Pos_1 _head = new Td_Pos_1();
                List<Line> _lines = new List<Line>();
                if (ht.ContainsKey("_head"))
                {
                    _head = ht["_head"] as Td_Pos_1;
                    _lines = ht["_lines"] as List<Line>;
                }
                if (ht.ContainsKey("_title"))
                {
                    var _title = ht["_title"].ToString();
                }
                int printtype;
                int.TryParse(kitchen_flag_type, out printtype);
                // The label path keeps configs with templatetype 2 and flag_computer 0.
                var printerList = new Ts_Print_ConfigDAL(dbType).GetList().Where(t =>
                {
                    if (t.templatetype != 2)
                        return false;
                    if (t.flag_computer != 0)
                        return false;

                    return true;
                }).ToList();

                if (printerList == null || printerList.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未配置厨房打印-标签");
                    return result;
                }
                //停用则跳过
                printerList = printerList.Where(s => s.flag_stop == 0).ToList();
                if (printerList == null || printerList.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("打印机已停用");
                    return result;
                }
                var spflList = new DAL.Tb_SpflDAL(dbType).Get();
                List<Line> _liness = new List<Line>();
                foreach (var item in _lines)
                {
                    if (item.sl == 0)
                    {
                        continue;
                    }
                    //转让台，外卖
                    if (IsTakeoutPlatform(_head.bm_djlx_origin))
                    {
                        item.id_spfl = "-1";
                    }
                    if (spflList.FirstOrDefault(t => (t.id == item.id_spfl && t.flag_kitchen == 1) || item.id_spfl == "0" || string.IsNullOrEmpty(item.id_spfl) || item.id_spfl == "-1") != null)
                    {
                        _liness.Add(item);
                    }
                }
                if (_liness == null || _liness.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("此分类没有打印项");
                    return result;
                }            

                int pxwidth = 4;

                #region 外卖信息

                var vm = new Td_Pos_1BLL().GetTakeoutPlatformInfo(_head);

                #endregion

                //加载所有打印模板
                var templateList = new Ts_Print_TemplateBLL().GetListByTypes(new List<int>() { (int)PrintTypeEnum.YCODE标准模板二排58丝纸带标签 });

                string id_online = string.Empty;
                if (ht.ContainsKey("_onlineId"))
                {
                    id_online = ht["_onlineId"]?.ToString();
                }

                foreach (var config in printerList.Where(t =>
                {
                    return true;
                }))
                {
                    // By default each printer receives every kitchen line that survived the filter
                    // above.
                    var _linessPrint = _liness;
                    //如果是厨房标签,和外卖，取消，售空，支付的区分开
                    if (config.printtype != (int)PrinterEnum.小票打印机)
                    {
                        // Non-receipt printers filter lines by the parsed kitchen_flag_type. 补打
                        // keeps lines with flagdy 1, and 插入 keeps lines whose flagdy is 0 or null.
                        // Any other value keeps all lines, including text that fails to parse,
                        // which leaves printtype 0.
                        _linessPrint = _liness.Where(s => (((int)PrintTypeEnum.补打 == printtype && s.flagdy == 1)
                       || ((int)PrintTypeEnum.插入 == printtype && (s.flagdy == 0 || s.flagdy == null))
                       || ((int)PrintTypeEnum.补打 != printtype && (int)PrintTypeEnum.插入 != printtype))
                       ).ToList();
                        // A printer with nothing left is skipped and marks the call failed, but
                        // the loop goes on to the next printer.
                        if (_linessPrint == null || _linessPrint.Count <= 0)
                        {
                            result.Success = false;
                            result.Message.Add("此分类没有打印项");
                            continue;
                        }
                    }
                    //判断打印机所属区域
                    if (config.printtype == (int)PrinterEnum.小票打印机)
                    {
                        // Same area rule as the receipt path: it applies only to receipt-type
                        // printers with a real id_area, and matching is by substring.
                        if (!string.IsNullOrEmpty(config.id_area) && config.id_area != "''," && config.id_area != "-1" && config.id_area != "'0',")
                        {
                            //获取餐台所属区域
                            Tb_Dinnertable dinnertable = new Tb_DinnertableBLL().GetItem(_head?.id_table);
                            string id_table_area = dinnertable?.id_area ?? "-1";
                            //判断打印机所属区域
                            if (!string.IsNullOrEmpty(id_table_area))
                            {
                                if (!config.id_area.Contains(id_table_area))
                                {
                                    BaseBLL.Log.Info(config.name + "设置区域不打印,单据区域" + id_table_area + ",模板设置区域" + config.id_area);
                                    result.Success = false;
                                    result.Message.Add(config.name + "设置区域不打印");
                                    continue;
                                }
                            }

                        }
                    }

                    new Func<BaseResult>(() =>
                    {

                        return result;
                    }).Invoke();
                }


            }
            catch (Exception ex)
            {
                // An exception ends the loop over printers, and its message is added to the shared
                // result.
                result.Success = false;
                result.Message.Add(ex.Message);
                BaseBLL.Log.Error(ex);
            }

            // The caller gets Success true only if no check failed and no printer was skipped.
            return result;
        }
        #endregion      
    }
}

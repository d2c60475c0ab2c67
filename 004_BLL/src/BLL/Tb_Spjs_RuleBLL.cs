/*
 * Prices timed-billing order lines (flag_czfs 3) from their billing rules and writes the new
 * prices back into open bills. Refresh_Spjs computes each line's unit price from the minutes since
 * rq_create, using the rule header, its period rows and, for incremental rules, its step rows.
 * Get_Rule_1_je supplies a period's price, either flat or by weekday. Refresh_Tables maps a bill's
 * stored lines to Line objects, runs Refresh_Spjs on them, and saves lines, bill header and table
 * states only when the total changes. getjsspmindj sets a product's lowest unit price from the
 * same rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Utility;

namespace BLL
{
    public class Tb_Spjs_RuleBLL : BaseBLL
    {
        private DAL.Tb_Spjs_RuleDAL DAL = new DAL.Tb_Spjs_RuleDAL(dbType);

        /// <summary>
        /// 刷新商品计时价格
        /// </summary>
        /// <param name="_line"></param>
        public void Refresh_Spjs(List<Line> _line)
        {
            if (_line == null)
            {
                return;
            }
            // Only timed-billing lines are priced; when there are none the method returns before
            // reading the clock or any rule.
            var aline = _line.Where(a => a.flag_czfs == 3).ToList();
            if (aline.Count() == 0)
            {
                return;
            }
            DateTime now = DateTime.Now;
            //先查计时规则
            foreach (var line in aline)
            {
                // Lines with flag_dj 1, or with a discount factor other than 1, keep their current
                // price.
                if (line.flag_dj == 1 || line.zk != 1)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(line.id_spjs_rule))
                {
                    Log.Info(line.mc + "没有绑定计费规则");
                    continue;
                }
                // Deleted rules are excluded by flag_delete 0. A missing rule, an empty period
                // list, or an incremental rule (flag_rule 2) without step rows each leave the line
                // at its old price.
                var rule = DAL.GetTb_Spjs_Rule(new { id = line.id_spjs_rule, flag_delete = 0 });//计时规则
                //计时规则不存在
                if (rule == null)
                {
                    continue;
                }
                var list1 = DAL.GetTb_Spjs_Rule_1(line.id_spjs_rule);//规则明细                                                                 
                if (list1.Count == 0)
                {
                    continue;
                }
                var list2 = DAL.GetTb_Spjs_Rule_2(line.id_spjs_rule);//递加规则
                if (rule.flag_rule == 2 && list2.Count == 0)
                {
                    continue;
                }
                // Periods are walked longest first for the greedy split below; after this sort,
                // LastOrDefault gives the shortest period, which prices the leftover minutes.
                list1 = list1.OrderByDescending(a => a.ntime).ToList();
                var rq_create = System.Convert.ToDateTime(line.rq_create);
                // Elapsed minutes round up, so 30 minutes and 1 second counts as 31.
                var diffm = System.Convert.ToInt32(Math.Ceiling((now - rq_create).TotalMinutes));

                //计算计时价格
                Tb_Spjs_Rule_1 max1 = list1.LastOrDefault();
                decimal jsprice = 0;
                //如果还在第一时间段内
                if (diffm <= rule.ntime)
                {
                    // Within the rule's first span ntime the line costs the flat amount je; for
                    // example, 25 minutes against a 30-minute span gives je.
                    jsprice = rule.je;
                }
                else
                {
                    //递减不支持
                    if (rule.flag_jsfx == 1)
                    {
                        // With flag_jsfx 1 the line is skipped and keeps its old price.
                        continue;
                    }
                    // Greedy split of all elapsed minutes, with the first span included. With
                    // periods of 60 minutes at 20 and 15 minutes at 6, and 100 minutes elapsed, 60
                    // fits once (+20, 40 left) and 15 fits twice (+12, 10 left).
                    var c = diffm;
                    foreach (var item in list1)
                    {
                        if (c >= item.ntime)
                        {
                            int a1 = c / item.ntime;
                            jsprice += a1 * Get_Rule_1_je(rule, item);
                            c = c % item.ntime;
                        }
                    }
                    if (c > 0)
                    {
                        //取最小时间段的价格
                        decimal maxmoney = Get_Rule_1_je(rule, max1);
                        // flag_rule 1 charges leftover minutes pro rata at the shortest period's
                        // rate: 10 minutes at 6 per 15 adds 4, giving 36 for the example above.
                        if (rule.flag_rule == 1)
                        {
                            jsprice += c * (maxmoney / max1.ntime);
                        }
                        else if (rule.flag_rule == 2)//递加
                        {
                            //--1 10 20
                            //--1  10】
                            //--2【11 20】
                            var _tb_spjs_rule_2_1 = list2.FirstOrDefault(a => a.sort_id == 1);
                            // Incremental pricing picks a multiplier from step rows sort_id 1 to 3
                            // by comparing the leftover minutes with each step's ntime, then adds
                            // that multiplier times the shortest period's price. With step 1 at 10
                            // minutes and je 0.5, an 8-minute leftover and a price of 6 adds 3.
                            if (c <= _tb_spjs_rule_2_1.ntime)
                            {
                                jsprice += _tb_spjs_rule_2_1.je * maxmoney;
                            }
                            else
                            {
                                var _tb_spjs_rule_2_2 = list2.FirstOrDefault(a => a.sort_id == 2);
                                if (c <= _tb_spjs_rule_2_2.ntime)
                                {
                                    jsprice += _tb_spjs_rule_2_2.je * maxmoney;
                                }
                                else
                                {
                                    var _tb_spjs_rule_2_3 = list2.FirstOrDefault(a => a.sort_id == 3);
                                    if (c > _tb_spjs_rule_2_3.ntime)
                                    {
                                        jsprice += _tb_spjs_rule_2_3.je * maxmoney;
                                    }
                                }
                            }
                        }
                    }
                }
                //按封顶算
                if (rule.flag_fd == 1 && jsprice >= rule.je_fd)
                {
                    // With capping on (flag_fd 1), any price at or above je_fd is replaced by
                    // je_fd.
                    jsprice = rule.je_fd;
                }
                // Both dj and dj_ls receive the unit price; quantity is not applied here, since
                // Refresh_Tables multiplies by sl later.
                line.dj = line.dj_ls = jsprice;
                Log.Info(string.Format("计算计时价格 {0}:{1}元", line.mc, line.dj));
            }
        }
        /// <summary>
        /// 获取计时规则1当天的价格
        /// </summary>
        /// <param name="rule"></param>
        /// <param name="rule_1"></param>
        /// <returns></returns>
        public decimal Get_Rule_1_je(Tb_Spjs_Rule rule, Tb_Spjs_Rule_1 rule_1)
        {
            // flag_lx 0 means one flat price per period; any other value selects the price for
            // today's weekday.
            if (rule.flag_lx == 0)
            {
                return rule_1.je;
            }
            // The "d" format gives the enum's number, 0 for Sunday through 6 for Saturday, which
            // matches the cases below.
            int week = Convert.ToInt32(DateTime.Now.DayOfWeek.ToString("d"));
            Log.Debug("今天周" + week);
            switch (week)
            {
                case 0: return rule_1.je_sunday;
                case 1: return rule_1.je_monday;
                case 2: return rule_1.je_tuesday;
                case 3: return rule_1.je_wednesday;
                case 4: return rule_1.je_thursday;
                case 5: return rule_1.je_friday;
                case 6: return rule_1.je_saturday;
                default: return rule_1.je;
            }
        }
        /// <summary>
        /// 按计时商品计算最小商品单价，用于沽清等
        /// </summary>
        /// <param name="sp"></param>
        public void getjsspmindj(Tb_Shopsp sp)
        {
            // sp.dj_ls stays untouched when there is no rule id or no rule; unlike Refresh_Spjs,
            // this lookup does not filter on flag_delete.
            if (string.IsNullOrEmpty(sp.id_spjs_rule))
            {
                return;
            }
            var rule = DAL.GetTb_Spjs_Rule(new { id = sp.id_spjs_rule });//计时规则
            //计时规则不存在
            if (rule == null)
            {
                return;
            }
            var list1 = DAL.GetTb_Spjs_Rule_1(sp.id_spjs_rule);//规则明细                                                                 
            //入场费用就是单价
            if (rule.ntime != 0)
            {
                // With an entry span (ntime not 0), the lowest price is the entry fee je.
                sp.dj_ls = rule.je;
            }
            else
            {
                // Without an entry span, only flat-rate rules with flag_jsfx 0 set a price: the
                // shortest period's price divided by its minutes, so 6 per 15 minutes gives 0.4
                // per minute.
                var rule_1 = list1.OrderBy(a => a.ntime).FirstOrDefault();
                //如果按时间单价是固定的
                if (rule.flag_rule == 1 && rule.flag_jsfx == 0)
                {
                    //按最低单价去，如果类型是计时按时算
                    var je = Get_Rule_1_je(rule, rule_1);
                    sp.dj_ls = je / rule_1.ntime;
                }
                else
                {
                    //其它几种在点击计时边点菜时不做处理
                    //因为计时计费类型是递加，不用考虑，因为按递加计算，总会大于默认的单价
                    //如果类型是递减，那最小单价就是计时开始的那时间段的单价
                }
            }
            return;
        }

        /// <summary>
        /// 获取计时规则
        /// </summary>
        /// <param name="parm"></param>
        /// <returns></returns>
        public Tb_Spjs_Rule GetItem(object parm)
        {
            return DAL.GetTb_Spjs_Rule(parm);
        }
        /// <summary>
        /// 计时计份订单刷新   打印完更新子项价格
        /// </summary>
        public void Refresh_Tables(List<Model.Tb_Dinnertable_State> _list)
        {
            // Any exception is logged and swallowed, and the remaining tables in the list are then
            // not processed.
            try
            {
                var tb_shopspbll = new Tb_ShopspBLL();
                var td_pos_1tbll = new Td_Pos_1tBLL();
                // All shop products are loaded once and reused both to spot timed products and to
                // fill each line's billing fields.
                var shopsp = tb_shopspbll.GetAllList();
                //是否有计时计份商品
                if (!shopsp.Any(a => a.flag_czfs == 3))
                {
                    return;
                }
                foreach (var item in _list)
                {
                    // Only table states that have a bill and flag_state 2 are refreshed.
                    if (string.IsNullOrEmpty(item.id_bill) ||
                        item.flag_state != 2)
                    {
                        continue;
                    }
                    var pos2list = td_pos_1tbll.GetPos2tList(new
                    {
                        id_1t = item.id_bill
                    });
                    if (pos2list.Count == 0)
                    {
                        continue;
                    }
                    // A bill with no line linked to a timed product is left alone.
                    if (pos2list.Where(a => shopsp.Any(t => t.flag_czfs.Equals((byte)3) && a.id_shopsp.Equals(t.id))).ToList().Count() <= 0)
                    {
                        continue;
                    }
                    // Stored lines are copied into Line objects; the billing mode and rule id come
                    // from the product record, and the flag fields come from each stored line's
                    // json_str extension.
                    var line = EntityUtil.Mapper<Line, Td_Pos_2t>(pos2list);
                    //再刷新
                    foreach (var t in line)
                    {
                        Tb_Shopsp _tb_shopsp = shopsp.FirstOrDefault(a => a.id == t.id_shopsp);
                        if (_tb_shopsp == null)
                        {
                            Log.Info(t.id_sp + "商品不存在");
                            continue;
                        }
                        t.flag_czfs = _tb_shopsp.flag_czfs;
                        t.id_spjs_rule = _tb_shopsp.id_spjs_rule;
                        var json_str = Newtonsoft.Json.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(pos2list.FirstOrDefault(a => a.id == t.id)?.json_str);
                        if (json_str != null)
                        {
                            t.flag_zk = json_str.flag_zk;
                            t.flag_dj = json_str.flag_dj;
                            t.flag_zddj = json_str.flag_zddj;
                            t.flag_cc = json_str.flag_cc;
                            t.flag_teaseat = json_str.flag_teaseat;
                        }
                    }
                    // Prices are recomputed in place on the Line copies; pos2list still holds the
                    // stored prices for the comparison that follows.
                    Refresh_Spjs(line);

                    //如果有变化
                    if (line.Sum(a => a.sl * a.dj) != pos2list.Sum(a => a.sl * a.dj))
                    {
                        // This runs only when the sum of sl times dj has changed, so an unchanged
                        // bill triggers no writes.
                        foreach (var t in pos2list)
                        {
                            // New prices are copied back by position, so this relies on the mapped
                            // list keeping pos2list's order.
                            var model_2 = line.ElementAtOrDefault(pos2list.IndexOf(t));
                            if (model_2 != null)
                            {
                                t.dj = model_2.dj;
                                t.dj_ls = model_2.dj_ls;
                                t.je = t.je_ys = t.sl * t.dj;
                            }
                        }
                        var model = td_pos_1tbll.GetPos1t(new
                        {
                            id = item.id_bill
                        });
                        // Bill totals are rebuilt from the lines; je_ys adds each line's packing
                        // fee je_dabao to its je_ys.
                        model.je_ys = pos2list.Sum(t => t.je_ys + t.je_dabao);
                        model.je_mxtotal = pos2list.Sum(t => t.je);
                        model.je_dabao_total = pos2list.Sum(t => t.je_dabao);
                        model.je_ys_mxtotal = pos2list.Sum(t => t.je_ys);
                        model.je_yh_mxtotal = pos2list.Sum(t => t.je_yh_total);
                        //update pos1表，pos2表
                        td_pos_1tbll.updatePos(model, pos2list);
                        var _tables_L = new List<Model.Tb_Dinnertable_Query>();
                        var state_list = new List<Model.Tb_Dinnertable_State>();

                        // The refreshed table and every linked table all receive the bill total as
                        // je_dinner.
                        item.je_dinner = model.je_ys;
                        state_list.Add(item);
                        //计时计份总台刷新金额问题
                        if (item.maindinnertable != "" && item.maindinnertable != null)
                        {
                            // For a table with a main table, the linked tables are those under
                            // that main table plus the main table itself; otherwise they are the
                            // tables whose main table is this table.
                            _tables_L = new Tb_DinnertableBLL().GetTableDetailIsMain(item.maindinnertable);
                            Tb_Dinnertable_Query tqm = new Tb_DinnertableBLL().GetTableDetail(item.maindinnertable);
                            if (_tables_L == null)
                            {
                                _tables_L = new List<Tb_Dinnertable_Query>();
                            }
                            _tables_L.Add(tqm);
                        }
                        else
                        {
                            _tables_L = new Tb_DinnertableBLL().GetTableDetailIsMain(item.id);
                            if (_tables_L == null)
                            {
                                _tables_L = new List<Tb_Dinnertable_Query>();
                            }
                        }

                        foreach (var it in _tables_L)
                        {
                            state_list.Add(new Tb_Dinnertable_State()
                            {
                                id_masteruser = it.id_masteruser,
                                id_shop = it.id_shop,
                                dinnertable = it.id,
                                dinnerrs = it.dinnerrs,
                                rq_dinner = it.rq_dinner,
                                je_dinner = model.je_ys,
                                id_bill = it.id,
                                dh_ls = it.dh_ls,
                                maindinnertable = it.maindinnertable,
                                flag_state = Convert.ToByte(it.flag_state)
                            });
                        }
                        // All collected table states are saved in one call.
                        new Tb_Dinnertable_StateBLL().UpdateTable(state_list);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("Tb_Spjs_RuleBLL=>Refresh_Tables " + ex.Message);
            }
        }
    }
}

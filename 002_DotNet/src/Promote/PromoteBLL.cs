/*
 * Applies retail promotions to the rows of a sales ticket and answers promotion queries for
 * display, loading scheme data through a BaseDAL built by reflection from the stored database type
 * and connection string on every call. ExecutePromote validates the parameter table, then runs
 * PromoteProcess twice on the same rows: first limited to 'dp' schemes, then to the other styles.
 * PromoteProcess filters schemes by member class and hands them to PromoteMethod, which picks
 * Style, Examine, Strategy and Preferential classes by name and writes discounts back onto each
 * PromoteSp. Seckill, special-price and group-buy pricing each have their own direct method, while
 * QueryPromoteForDp and QueryPromoteForAll only set labels and prices for display, the latter
 * returning JSON. The Hashtable passed in is shared state: methods add, default, remove or clear
 * keys in it, so after a call it no longer matches what the caller sent.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Model;
using Utility;

#endregion

namespace Promote
{
    /// <summary>
    /// Holds only the database type and connection string. No result or cache survives between
    /// calls: each public method builds its own BaseDAL and changes the objects the caller passes
    /// in place.
    /// </summary>
    public class PromoteBLL
    {
        /// <summary>
        /// Passed with _flag_type to ReflectUtil.CreateObject each time a BaseDAL is needed.
        /// </summary>
        private readonly string _connection_string;

        /// <summary>
        /// Names the BaseDAL type to create by reflection. Its upper-cased value is also compared
        /// with WSCMSSQL to decide whether a special price at or above the current price is
        /// refused.
        /// </summary>
        private readonly string _flag_type;

        /// <summary>
        /// 促销逻辑算法
        /// </summary>
        /// <param name="connection_string">数据库连接字符串</param>
        /// <param name="flag_type">数据库类型</param>
        public PromoteBLL(string connection_string, string flag_type)
        {
            _connection_string = connection_string;
            _flag_type = flag_type;
        }

        /// <summary>
        /// 执行自动促销
        /// </summary>
        /// <param name="sps">商品信息</param>
        /// <param name="ht">参数</param>
        /// <param name="largesses">礼品信息</param>
        /// <returns></returns>
        public BaseResult ExecutePromote(IEnumerable<PromoteSp> sps, Hashtable ht, IEnumerable<PromoteLargess> largesses)
        {
            // Starts as success. Each early return below sets Success to false and adds one
            // message. Any exception thrown later, including from the reflected data layer, is
            // caught and reported the same way.
            var result = new BaseResult { Success = true };
            try
            {
                if (sps == null || sps.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("商品数据不能为空");
                    return result;
                }

                // ht must be non-null and non-empty. The key checks call ToString on each value,
                // so a key that is present with a null value throws, and the catch reports the
                // exception message.
                if (ht == null || ht.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("参数不能为空");
                    return result;
                }

                //参数验证
                if (!ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString()))
                {
                    result.Success = false;
                    result.Message.Add("id_masteruser不能为空");
                    return result;
                }

                if (!ht.ContainsKey("id_shop") || string.IsNullOrEmpty(ht["id_shop"].ToString()))
                {
                    result.Success = false;
                    result.Message.Add("id_shop不能为空");
                    return result;
                }

                if (!ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString()))
                {
                    result.Success = false;
                    result.Message.Add("datetime不能为空");
                    return result;
                }

                // A missing or empty member class becomes 'all', written into the caller's table.
                // PromoteProcess then keeps only schemes open to all or to non-members.
                if (!ht.ContainsKey("id_hyfl"))
                {
                    ht.Add("id_hyfl", "all");
                }
                else if (string.IsNullOrEmpty(ht["id_hyfl"].ToString()))
                {
                    ht["id_hyfl"] = "all";
                }

                // Rows are later matched back to promotion results by xh alone, so two rows
                // sharing an xh would receive each other's discount; the whole ticket is refused
                // instead. Example: xh values 1, 2, 2 form a group of two and fail.
                if (sps.GroupBy(t => t.xh).Any(a => a.Count() > 1))
                {
                    result.Success = false;
                    result.Message.Add("小票列表存在相同序号的行，不允许执行促销");
                    return result;
                }

                //部门打折查询参数
                var str_id_object = string.Empty;
                // Builds a comma list of quoted product ids for the data layer. Example: ids A1
                // and B'2 become 'A1','B''2'. Every row contributes, so a product on several rows
                // appears several times.
                var list_id_object = new List<string>();
                sps.ToList().ForEach(t => { list_id_object.Add(ToSqlLiteral(t.id_sp)); });
                str_id_object = string.Join(",", list_id_object.ToArray());

                //第一次先查询部门打折
                ht.Add("id_object", str_id_object);
                // While id_object is present, PromoteProcess keeps only 'dp' sort entries, so this
                // first pass applies only those schemes. Hashtable.Add throws if the caller
                // already supplied id_object, and the catch below reports it.
                result = PromoteProcess(sps, ht, largesses);
                // Removing id_object and adding not_dp switches the second pass to every style
                // except 'dp'. The same PromoteSp objects and largess list are passed, so rows
                // already discounted in the first pass carry sl_cx or related fields, and
                // PromoteMethod skips them. not_dp stays in the table, so calling again with the
                // same table makes this Add throw.
                ht.Remove("id_object");
                ht.Add("not_dp", "not_dp");
                result = PromoteProcess(sps, ht, largesses);

            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
                return result;
            }

            return result;
        }

        /// <summary>
        /// 促销中心处理
        /// </summary>
        /// <returns></returns>
        private BaseResult PromoteProcess(IEnumerable<PromoteSp> sps, Hashtable ht, IEnumerable<PromoteLargess> largesses)
        {
            // Runs one promotion pass. It loads sort entries and schemes for the parameters in ht,
            // may reprice rows by the member-price mode, and narrows sort entries to the current
            // pass. It then filters schemes by member class and calls PromoteMethod for ordinary
            // schemes, then for stacking (flag_zsz 1) schemes. When no scheme exists it returns
            // early with Success true and leaves the rows untouched.
            var result = new BaseResult { Success = true };
            // A fresh data-layer object is created on every pass from the stored type name and
            // connection string.
            var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;

            var id_masteruser = ht["id_masteruser"].ToString();

            //1.查询促销类型
            var promoteSortList = DAL.GetPromoteSort<PromoteSort>(ht).ToList();
            // Every sort entry is stamped with the caller's master user id before use.
            promoteSortList.ForEach(m => { m.id_masteruser = id_masteruser; });

            //2.查询所有促销方案(是否启用，是否本机有效)
            var promotes = DAL.GetPromoteTheme<Tb_Promote>(ht).ToList();
            if (promotes.Count <= 0)
            {
                return result;
            }

            //判断会员价促销和销售商品价格如何取值
            if (ht.ContainsKey("is_hy_cx_select") && !string.IsNullOrEmpty(ht["is_hy_cx_select"].ToString()))
            {
                // Amounts use two places. je is recomputed for every row, whatever the mode, as dj
                // times sl passed through Digit with that place count.
                var li_digit_je = 2; //金额保留小数位数
                var is_hy_cx_select = Convert.ToString(ht["is_hy_cx_select"]);
                sps.ToList().ForEach(t =>
                {
                    // Mode '1' marks member-priced rows (is_dj_hy 1 or 2) as not promotable. Modes
                    // '2' and '4' reprice them at the retail price dj_ls. Any other value, '3'
                    // included, leaves dj as it is. Example: mode '2', is_dj_hy 1, dj 8, dj_ls 10,
                    // sl 3 gives dj 10 and je 30.
                    switch (is_hy_cx_select)
                    {
                        //默认“销售会员价商品走会员价促销，走非会员价促销”
                        case "1":
                            if (t.is_dj_hy == 1 || t.is_dj_hy == 2)
                            {
                                t.isenable = 0; //该商品无促销
                            }
                            break;
                        //销售会员价商品走会员价促销，非会员价促销
                        case "2":
                        case "4":
                            if (t.is_dj_hy == 1 || t.is_dj_hy == 2)
                            {
                                t.dj = t.dj_ls; //按照零售价促销
                            }
                            break;
                        //销售会员价商品的会员价走非会员价促销
                        case "3":
                            t.dj = t.dj; //按照(会员/现)价促销
                            break;
                    }
                    t.je = (t.dj * t.sl).Digit(li_digit_je);
                });

                // Under mode '1' only rows whose isenable is exactly 1 are kept, so rows arriving
                // with any other isenable are dropped too. The filtered list is local to this
                // pass; the second pass starts again from the full sequence and filters again.
                if (is_hy_cx_select == "1")
                {
                    sps = sps.Where(t => t.isenable == 1).ToList();
                }

                // sps was non-empty on entry, so only the mode '1' filter can leave it empty here.
                if (sps.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("已享受会员价的商品不再执行促销");
                    return result;
                }
            }

            // Rows are handled in ascending xh order. The list holds the same PromoteSp objects,
            // so changes made through it reach the caller.
            var list_sp = sps.OrderBy(t => t.xh).ToList();

            //3.查询排序
            promotes = promotes.OrderBy(t => t.yxj).ThenBy(t => t.sort_id).ToList();
            promoteSortList = promoteSortList.OrderBy(t => t.sort_id).ToList();
            //查询条件及传入部门查询需要优先查询部门打折
            if (ht.ContainsKey("id_object")
                || (ht.ContainsKey("flag_style") && !string.IsNullOrEmpty(ht["flag_style"].ToString())))
            {
                //返回部门打折，不执行其他促销
                promoteSortList = promoteSortList.Where(t => t.style == "dp").ToList();
            }
            else if (ht.ContainsKey("not_dp"))
            {
                // In the not_dp pass a sort entry is kept only if some loaded scheme has its
                // style, and 'dp' is dropped. A non-empty flag_style takes the 'dp' branch above
                // even without id_object, so such a call limits both passes to 'dp'.
                promoteSortList = promoteSortList
                    .Where(o => promotes.Select(b => b.style).Distinct().Contains(o.style))
                    .Where(t => t.style != "dp").OrderBy(t => t.sort_id).ToList();
            }
            else
            {
                // With neither marker, every style that occurs among the schemes is kept, 'dp'
                // included.
                promoteSortList = promoteSortList
                    .Where(o => promotes.Select(b => b.style).Distinct().Contains(o.style))
                    .OrderBy(t => t.sort_id).ToList();
            }


            // With id_hyfl 'all', only schemes whose list is exactly ',all,' or ',nohy,' are kept.
            // A concrete class keeps schemes that list it between commas or are open to all, but
            // not ',nohy,' ones. Example: id_hyfl 7 keeps ',3,7,' and ',all,' but drops ',nohy,'
            // and ',17,'.
            var id_hyfl = ht["id_hyfl"].ToString();
            if (!string.IsNullOrEmpty(id_hyfl))
            {
                if (id_hyfl == "all")
                {
                    //只能取到ALL的
                    promotes = promotes.Where(t => t.id_hyfl_list == ",all," || t.id_hyfl_list == ",nohy,")
                        .ToList();
                }
                else
                {
                    //List是包括ALL的
                    promotes =
                        promotes.Where(t => t.id_hyfl_list.Contains("," + id_hyfl + ",") || t.id_hyfl_list == ",all,")
                            .ToList();
                }
            }
            else
            {
                promotes = promotes.Where(t => t.id_hyfl_list == ",all," || t.id_hyfl_list == ",nohy,").ToList();
            }

            // Ordinary schemes run before stacking ones. The stacking call therefore sees the
            // sl_cx and je_yh already written and can add its own discount in the separate _zsz
            // fields.
            if (promotes.FindIndex(t => t.flag_zsz != 1) >= 0)
            {
                result = PromoteMethod(promoteSortList, list_sp, ht, largesses, promotes, DAL, 0);
            }

            if (promotes.FindIndex(t => t.flag_zsz == 1) >= 0)
            {
                result = PromoteMethod(promoteSortList, list_sp, ht, largesses, promotes, DAL, 1);
            }
            return result;
        }


        /// <summary>
        /// 促销方法
        /// </summary>
        /// <param name="promoteSortList">促销方法</param>
        /// <param name="promoteSpTemp">小票商品</param>
        /// <param name="ht">参数</param>
        /// <param name="largesses">赠送的商品</param>
        /// <param name="promotes">促销规则</param>
        /// <param name="DAL"></param>
        /// <param name="flag_zsz">是否折上折方案</param>
        /// <returns></returns>
        private BaseResult PromoteMethod(IEnumerable<PromoteSort> promoteSortList, List<PromoteSp> promoteSpTemp,
            Hashtable ht, IEnumerable<PromoteLargess> largesses, IEnumerable<Tb_Promote> promotes, BaseDAL DAL,
            int flag_zsz)
        {
            // Applies schemes of one stacking kind to the rows. For each sort entry in order, it
            // takes the schemes of that style. For each row it asks the Style object for a theme.
            // If the theme's examine class accepts its rules, it computes the result with the
            // named Strategy and Preferential classes and copies per-row quantity and discount
            // into promoteSpTemp. Once a row holds a positive promoted quantity for this kind,
            // later styles skip it with a message.
            var result = new BaseResult { Success = true };
            var masteruser = ht["id_masteruser"].ToString();


            foreach (var promoteSort in promoteSortList)
            {
                var pre = promoteSort.style;
                //筛选促销方案
                var promote = promotes.Where(t => t.style == pre && t.flag_zsz == flag_zsz).ToList();

                if (promote.Count() <= 0)
                {
                    continue;
                }

                //反射方法库方法
                var styleClass = ReflectUtil.CreateObject<Style>(pre, null) as Style;
                // The Style implementation is looked up by the style string itself, such as 'dp'.
                // When no Style object results, the style is skipped instead of failing.
                if (styleClass == null)
                {
                    continue;
                }

                foreach (var item_sp in promoteSpTemp)
                {
                    // Stacking pass: a row with sl_cx_zsz above zero already carries a stacked
                    // discount. Ordinary pass: any of sl_cx, sl_billxl, dj_tj_cx or dj_ms_cx above
                    // zero marks the row as promoted, including by the special-price or seckill
                    // methods. Each skip adds a message but leaves Success unchanged.
                    if (item_sp.sl_cx_zsz > 0 && flag_zsz == 1)
                    {
                        result.Message.Add("商品[" + item_sp.mc + "]已执行过折上折促销");
                        continue;
                    }
                    if (flag_zsz != 1)
                    {
                        if (item_sp.sl_cx > 0 || item_sp.sl_billxl > 0 || item_sp.dj_tj_cx > 0 || item_sp.dj_ms_cx > 0)
                        {
                            result.Message.Add("商品[" + item_sp.mc + "]已执行过非折上折促销");
                            continue;
                        }
                    }


                    //调用方法库方法

                    var promoteTheme = styleClass.GetPromoteTheme(masteruser, flag_zsz, item_sp.id_sp, item_sp.id_spfl,
                        promoteSpTemp, promote, DAL);


                    // The theme must name an examine class and carry both the rows it covers and
                    // its rules. Otherwise this row gets nothing from this style.
                    if (promoteTheme == null || promoteTheme.in_promote_sps == null
                        || promoteTheme.in_rules == null || string.IsNullOrEmpty(promoteTheme.examine))
                    {
                        continue;
                    }

                    //反射审核方法


                    var examineClass = ReflectUtil.CreateObject<Examine>(promoteTheme.examine, null) as Examine;
                    if (examineClass == null)
                    {
                        continue;
                    }

                    //进行方法审核
                    examineClass.SetExamine(promoteTheme);
                    // SetExamine has to run before MatchCondition. A null or empty string from
                    // MatchCondition means the conditions are not met and the row is left alone.
                    if (string.IsNullOrEmpty(examineClass.MatchCondition(promoteTheme.in_rules)))
                    {
                        continue;
                    }


                    //反射优惠策略方法
                    var strategyClass = ReflectUtil.CreateObject<Strategy>(promoteTheme.strategy, null) as Strategy;
                    if (strategyClass == null)
                    {
                        continue;
                    }

                    //反射优惠方法
                    var preferentialClass = ReflectUtil.CreateObject<Preferential>(promoteTheme.preferential, null) as Preferential;
                    if (preferentialClass == null)
                    {
                        continue;
                    }

                    //进行优惠策略
                    var promoteResult = strategyClass.GetResult(examineClass, preferentialClass, promoteTheme);
                    // Strategy.GetResult combines the examine and preferential objects for the
                    // theme. A null or empty result leaves the row as it is.
                    if (promoteResult == null || promoteResult.Count <= 0)
                    {
                        continue;
                    }

                    // After GetPromoteResult, the entries of promoteTheme.in_promote_sps supply
                    // the quantity and discount copied below, and tempLargesses holds any gift
                    // entries produced.
                    var tempLargesses = new List<PromoteLargess>();

                    //进行优惠处理
                    preferentialClass.GetPromoteResult(promoteTheme, promoteResult, tempLargesses);


                    var resultPromoteList = promoteSpTemp;


                    // Each covered entry is matched to a ticket row by ii_xh against xh, which
                    // ExecutePromote checked to be unique; entries with no matching row are
                    // ignored. A negative discount is set to zero on the entry itself before
                    // copying. Example: id_je_yh -1.5 becomes 0.
                    promoteTheme.in_promote_sps.ForEach(m =>
                    {
                        var spxh = resultPromoteList.FirstOrDefault(n => n.xh == m.ii_xh);
                        if (spxh != null)
                        {
                            // Stacking results go to the _zsz fields, so sl_cx and je_yh from the
                            // ordinary pass stay intact. Ordinary results also record the examine
                            // class. sl_billxl is written in both cases, and a positive value
                            // makes later ordinary styles treat the row as promoted.
                            if (flag_zsz == 1)
                            {
                                spxh.sl_cx_zsz = m.id_sl_cx;
                                if (m.id_je_yh < 0)
                                {
                                    m.id_je_yh = 0;
                                }
                                spxh.je_cx_yh_zsz = m.id_je_yh;
                                spxh.cx_style_name = promoteTheme.style_name;
                                spxh.rulename_cx_zsz = promoteTheme.rule_name;
                                spxh.style = promoteTheme.style;
                                spxh.preferential = promoteTheme.preferential;
                                spxh.id_billcx_zsz = promoteTheme.dh;
                                spxh.cx_zh_group = m.is_group;
                                spxh.sl_billxl = promoteTheme.sl_billxl;
                                spxh.bm_djlx_zsz = promoteTheme.bm_djlx;
                                //全部会员和仅限会员数量
                                spxh.sl_dbcx_xl = promoteTheme.sl_all_xl;
                                spxh.sl_dbcx_hyxl = promoteTheme.sl_hy_xl;
                            }
                            else
                            {
                                spxh.sl_cx = m.id_sl_cx;
                                if (m.id_je_yh < 0)
                                {
                                    m.id_je_yh = 0;
                                }
                                spxh.je_yh = m.id_je_yh;
                                spxh.cx_style_name = promoteTheme.style_name;
                                spxh.cx_rule_name = promoteTheme.rule_name;
                                spxh.style = promoteTheme.style;
                                spxh.preferential = promoteTheme.preferential;
                                spxh.id_billcx = promoteTheme.dh;
                                spxh.cx_zh_group = m.is_group;
                                spxh.cx_examine = promoteTheme.examine; //审核方法
                                spxh.sl_billxl = promoteTheme.sl_billxl;
                                spxh.bm_djlx = promoteTheme.bm_djlx;
                                //全部会员和仅限会员数量
                                spxh.sl_dbcx_xl = promoteTheme.sl_all_xl;
                                spxh.sl_dbcx_hyxl = promoteTheme.sl_hy_xl;
                            }
                        }
                        //同步促销数量，金额到主小票列表

                        var pointOfSale = resultPromoteList.FirstOrDefault(n => n.xh == m.ii_xh);
                        // resultPromoteList is promoteSpTemp itself, so this lookup finds the same
                        // row as spxh and writes the same quantity, discount and sl_billxl again.
                        if (pointOfSale != null)
                        {
                            if (flag_zsz == 1)
                            {
                                pointOfSale.sl_cx_zsz = m.id_sl_cx;
                                pointOfSale.je_cx_yh_zsz = m.id_je_yh;
                                pointOfSale.sl_billxl = promoteTheme.sl_billxl;
                            }
                            else
                            {
                                pointOfSale.sl_cx = m.id_sl_cx;
                                pointOfSale.je_yh = m.id_je_yh;
                                pointOfSale.sl_billxl = promoteTheme.sl_billxl;
                            }
                        }
                    });


                    //触发赠送
                    if (tempLargesses.Count() > 0)
                    {
                        // Each gift entry is tagged with the scheme's bill number and names, then
                        // its detail lines are loaded by master user, gift group and bill. The
                        // caller's largesses must be a List<PromoteLargess>; otherwise the cast
                        // below throws and ExecutePromote reports a failure.
                        foreach (var litem in tempLargesses)
                        {
                            litem.ls_dh = promoteTheme.dh;
                            litem.ls_cx_style_name = promoteTheme.style_name;
                            litem.ls_cx_rule_name = promoteTheme.rule_name;

                            var largessParam = new Hashtable();
                            largessParam.Add("id_masteruser", masteruser);
                            largessParam.Add("zs_group", litem.is_largess);
                            largessParam.Add("id_bill", litem.ls_dh);
                            litem.LargessDetails = DAL.GetPromoteLargess<LargessDetail>(largessParam).ToList();
                        }

                        ((List<PromoteLargess>)largesses).AddRange(tempLargesses);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 执行秒杀促销
        /// </summary>
        /// <param name="sps">商品信息</param>
        /// <param name="ht">参数</param>
        /// <returns></returns>
        public BaseResult ExecutePromoteForMs(IEnumerable<PromoteSp> sps, Hashtable ht)
        {
            // Applies seckill prices straight from the data layer, without the Style pipeline. It
            // loads schemes for the ticket's products and the recorded usage for those scheme
            // bills. Each matching row then gets its promoted quantity, discount and remaining
            // member allowance. A null sps or ht throws inside the try and comes back as a failure
            // carrying the exception message.
            var result = new BaseResult { Success = true };

            try
            {
                if (sps.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("商品数据不能为空");
                    return result;
                }


                //参数验证
                if (!ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString())
                    || !ht.ContainsKey("id_shop") || string.IsNullOrEmpty(ht["id_shop"].ToString())
                    || !ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString())
                    || !ht.ContainsKey("id_hyfl") || string.IsNullOrEmpty(ht["id_hyfl"].ToString())
                    || !ht.ContainsKey("id_hy") || string.IsNullOrEmpty(ht["id_hy"].ToString()))
                {
                    // All five keys, id_hy included, must be present and non-empty here, whereas
                    // ExecutePromote defaults a missing id_hyfl.
                    result.Success = false;
                    result.Message.Add("参数不合法");
                    return result;
                }

                var str_id_object = string.Empty;
                var list_id_object = new List<string>();
                sps.ToList().ForEach(t => { list_id_object.Add(ToSqlLiteral(t.id_sp)); });
                str_id_object = string.Join(",", list_id_object.ToArray());

                // id_object_ms and later id_bill_cx are added to the caller's table, so a second
                // call with the same table throws on these Adds and returns a failure.
                ht.Add("id_object_ms", str_id_object);
                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;
                var psmList = DAL.GetPromoteMs<PromoteMs>(ht).ToList();
                if (psmList.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到秒杀促销");
                    return result;
                }

                var id_hy = ht["id_hy"].ToString();

                // Quoted bill numbers of the found schemes become id_bill_cx, so only usage
                // records for these schemes are loaded.
                var str_id_bill_cx = string.Empty;
                var list_id_bill_cx = new List<string>();
                psmList.ToList().ForEach(t => { list_id_bill_cx.Add(ToSqlLiteral(t.id_bill)); });
                str_id_bill_cx = string.Join(",", list_id_bill_cx.ToArray());

                ht.Add("id_bill_cx", str_id_bill_cx);

                var pxlList = DAL.GetPromoteXl<PromoteXl>(ht).ToList();

                foreach (var item in psmList)
                {
                    //计算剩余秒杀仅限会员和全部会员限量
                    var xl_sl_cx = pxlList.Where(t => t.id_hy.Equals(id_hy) && t.id_sp.Equals(item.id_sp))
                        .Sum(t => t.sl_cx);

                    var xl_sl_cx_count = pxlList.Where(t => t.id_sp.Equals(item.id_sp))
                        .Sum(t => t.sl_cx);

                    // Remaining allowance is the member limit sl_hy_xl minus what this member
                    // already used of the product. When sl_all_xl is positive, it is capped by the
                    // overall limit minus everyone's use. Example: sl_hy_xl 3, member used 1,
                    // sl_all_xl 10, total used 9 gives 2, capped to 1. Usage rows are matched by
                    // product, not by scheme.
                    decimal xl_sl = item.sl_hy_xl - xl_sl_cx;

                    if (item.sl_all_xl > 0)
                    {
                        var sl_all = item.sl_all_xl - xl_sl_cx_count;
                        if (xl_sl > sl_all)
                        {
                            xl_sl = sl_all;
                        }
                    }

                    // Every ticket row of the product is handled, not only the first.
                    var promoteSps = sps.Where(t => t.id_sp == item.id_sp).ToList();

                    if (promoteSps != null && promoteSps.Count > 0)
                    {
                        foreach (var promoteSp in promoteSps)
                        {
                            var sl = promoteSp.sl;
                            // The promoted quantity is capped by the per-ticket limit sl_billxl
                            // when that limit is positive; xl_sl is only stored in sl_hy_xl. The
                            // discount is the capped quantity times the price gap. Example: sl 5,
                            // limit 2, dj 10, dj_ms 7 gives sl_cx 2 and je_yh 6.
                            if (item.sl_billxl > 0 && promoteSp.sl > item.sl_billxl)
                            {
                                sl = item.sl_billxl;
                            }
                            var je = (sl * (promoteSp.dj - item.dj_ms)).Digit();
                            // A zero or negative gap means the seckill price is not below the
                            // current price. The row keeps its values and a message is added.
                            if (je <= 0)
                            {
                                result.Message.Add("商品[" + promoteSp.mc + "]现价比秒杀价低不享受秒杀促销");
                                continue;
                            }
                            promoteSp.sl_dbcx_xl = item.sl_all_xl;
                            promoteSp.sl_dbcx_hyxl = item.sl_hy_xl;
                            promoteSp.sl_hy_xl = xl_sl;
                            promoteSp.sl_cx = sl;
                            promoteSp.je_yh = je;
                            promoteSp.dj_ms_cx = item.dj_ms;
                            promoteSp.id_billcx = item.id_bill;
                            promoteSp.bm_djlx = item.bm_djlx;
                            promoteSp.cx_rule_name = item.rule_name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// 执行特价促销
        /// </summary>
        /// <param name="sps">商品信息</param>
        /// <param name="ht">参数</param>
        /// <returns></returns>
        public BaseResult ExecutePromoteForTj(IEnumerable<PromoteSp> sps, Hashtable ht)
        {
            // Applies special prices per row. It reprices by the member-price mode as
            // PromoteProcess does, then loads special-price schemes for rows not yet promoted. It
            // walks the rows in ticket order, keeping a running quantity per product so a
            // per-ticket limit is spread across several rows of that product. Here id_hyfl must
            // exist but may be empty.
            var result = new BaseResult { Success = true };

            try
            {
                if (sps == null || sps.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("商品数据不能为空");
                    return result;
                }

                //参数验证
                if (!ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString())
                    || !ht.ContainsKey("id_shop") || string.IsNullOrEmpty(ht["id_shop"].ToString())
                    || !ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString())
                    || !ht.ContainsKey("id_hyfl"))
                {
                    result.Success = false;
                    result.Message.Add("参数不合法");
                    return result;
                }

                //判断会员价促销和销售商品价格如何取值
                if (ht.ContainsKey("is_hy_cx_select") && !string.IsNullOrEmpty(ht["is_hy_cx_select"].ToString()))
                {
                    var is_hy_cx_select = Convert.ToString(ht["is_hy_cx_select"]);
                    sps.ToList().ForEach(t =>
                    {
                        switch (is_hy_cx_select)
                        {
                            //默认“销售会员价商品走会员价促销，走非会员价促销”
                            case "1":
                                if (t.is_dj_hy == 1 || t.is_dj_hy == 2)
                                {
                                    t.isenable = 0; //该商品无促销
                                }
                                break;
                            //销售会员价商品走会员价促销，非会员价促销
                            case "2":
                            case "4":
                                if (t.is_dj_hy == 1 || t.is_dj_hy == 2)
                                {
                                    t.dj = t.dj_ls; //按照零售价促销
                                }
                                break;
                            //销售会员价商品的会员价走非会员价促销
                            case "3":
                                t.dj = t.dj; //按照(会员/现)价促销
                                break;
                        }
                        t.je = (t.dj * t.sl).Digit();
                    });

                    if (is_hy_cx_select == "1")
                    {
                        sps = sps.Where(t => t.isenable == 1).ToList();
                    }

                    if (sps.Count() <= 0)
                    {
                        result.Success = false;
                        result.Message.Add("已享受会员价的商品不再执行特价");
                        return result;
                    }
                }

                var str_id_object = string.Empty;
                var list_id_object = new List<string>();
                sps.ToList().ForEach(t =>
                {
                    // A product is queried when any of sl_cx, dj_ms_cx or sl_billxl is zero or
                    // less on its row. The loop below applies a special price only when all three
                    // are.
                    if (t.sl_cx <= 0 || t.dj_ms_cx <= 0 || t.sl_billxl <= 0)
                        list_id_object.Add(ToSqlLiteral(t.id_sp));
                });
                str_id_object = string.Join(",", list_id_object.ToArray());
                ht.Add("id_object_tj", str_id_object);
                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;
                var tjList = DAL.GetPromoteTj<PromoteTj>(ht);
                if (tjList.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到特价促销");
                    return result;
                }
                // The copied list holds the same scheme objects, so the dj_tj change made below
                // persists for later rows within this call.
                var temp_tjList = tjList.ToList();

                // key：id_sp  value: 促销数量

                var dicSpSl = new Dictionary<string, decimal>();
                // dicSpSl holds, per product, the quantity already granted at the special price on
                // earlier rows. promoteSps holds each product's total quantity over the ticket,
                // which is compared with the bulk threshold sl_cl. The OrderBy has no effect on
                // the lookups by id_sp.
                var promoteSps = sps.GroupBy(d => d.id_sp).OrderBy(grouped => grouped.Sum(m => m.sl))
                    .Select(grouped => new
                    {
                        id_sp = grouped.Key,
                        sl_sum = grouped.Sum(m => m.sl)
                    }).ToList();

                foreach (var item_sp in sps)
                {
                    decimal sl;
                    sl = 0;
                    if (dicSpSl.ContainsKey(item_sp.id_sp))
                    {
                        // Reads back the running quantity for this product; a product not yet in
                        // the dictionary counts as zero.
                        decimal.TryParse(dicSpSl[item_sp.id_sp].ToString(), out sl);
                    }

                    var promoteSp = promoteSps.Where(d => d.id_sp == item_sp.id_sp).FirstOrDefault();
                    var item_tj = temp_tjList.FirstOrDefault(t => t.id_sp == item_sp.id_sp);
                    // A row qualifies when a scheme exists for its product, the row has no earlier
                    // promoted quantity, seckill price or bill limit, and the special price is
                    // positive. Only the first scheme found for the product is used.
                    if (item_tj != null && item_sp.sl_cx <= 0 && item_sp.dj_ms_cx <= 0 && item_sp.sl_billxl <= 0 &&
                        item_tj.dj_tj > 0)
                    {
                        var sl_tj = item_sp.sl;

                        // When a bulk threshold is set and the product's total over all rows
                        // reaches sl_cl, the bulk price dj_cltj replaces dj_tj on the shared
                        // scheme object, and the per-ticket limit is not applied. Example: rows of
                        // 2 and 3 with sl_cl 5 both use dj_cltj.
                        if (item_tj.sl_cl > 0)
                        {
                            if (promoteSp.sl_sum >= item_tj.sl_cl)
                            {
                                item_tj.dj_tj = item_tj.dj_cltj;
                            }
                        }
                        else if (item_tj.sl_billxl > 0 && item_sp.sl + sl > item_tj.sl_billxl)
                        {
                            // Without a threshold, the per-ticket limit sl_billxl is shared across
                            // rows. Example: limit 5 and rows of 3, 4 and 2 get 3, then 5-3=2,
                            // then 5-5=0.
                            sl_tj = item_tj.sl_billxl - sl;
                        }

                        var je = (sl_tj * (item_sp.dj - item_tj.dj_tj)).Digit();
                        // The price-below check applies only when the database type is WSCMSSQL
                        // and the quantity is positive. Otherwise a zero or negative discount is
                        // still written, and a row granted quantity 0 still gets its other fields
                        // set.
                        if (je <= 0 && sl_tj > 0 && _flag_type.ToUpper() == "WSCMSSQL")
                        {
                            result.Message.Add("商品[" + item_sp.mc + "]现价比特价低不享受特价促销");
                            continue;
                        }


                        // The running total grows by the granted quantity, so later rows of the
                        // product see only what remains.
                        if (dicSpSl.ContainsKey(item_sp.id_sp))
                        {
                            dicSpSl[item_sp.id_sp] = sl + sl_tj;
                        }
                        else
                        {
                            dicSpSl[item_sp.id_sp] = sl_tj;
                        }

                        item_sp.sl_dbcx_xl = item_tj.sl_all_xl;
                        item_sp.sl_dbcx_hyxl = item_tj.sl_hy_xl;
                        item_sp.sl_cx = sl_tj;
                        item_sp.je_yh = je;
                        item_sp.dj_tj_cx = item_tj.dj_tj;
                        item_sp.id_billcx = item_tj.id_bill;
                        item_sp.bm_djlx = item_tj.bm_djlx;
                        item_sp.cx_rule_name = item_tj.rule_name;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// 执行拼团促销
        /// </summary>
        /// <param name="sps"></param>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult ExecutePromoteForPt(IEnumerable<PromoteSp> sps, Hashtable ht)
        {
            // Applies group-buy prices. It loads group-buy schemes for the ticket's products, and
            // for each scheme gives the first ticket row of its product the whole row quantity at
            // the group price. It needs the same five keys as the seckill method.
            var result = new BaseResult { Success = true };

            try
            {
                if (sps == null || sps.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("商品数据不能为空");
                    return result;
                }

                //参数验证
                if (!ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString())
                    || !ht.ContainsKey("id_shop") || string.IsNullOrEmpty(ht["id_shop"].ToString())
                    || !ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString())
                    || !ht.ContainsKey("id_hyfl") || string.IsNullOrEmpty(ht["id_hyfl"].ToString())
                    || !ht.ContainsKey("id_hy") || string.IsNullOrEmpty(ht["id_hy"].ToString()))
                {
                    result.Success = false;
                    result.Message.Add("参数不合法");
                    return result;
                }

                var str_id_object = string.Empty;
                var list_id_object = new List<string>();
                sps.ToList().ForEach(t => { list_id_object.Add(ToSqlLiteral(t.id_sp)); });
                str_id_object = string.Join(",", list_id_object.ToArray());

                ht.Add("id_object_pt", str_id_object);
                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;
                var ptList = DAL.GetPromotePt(ht).ToList();
                if (ptList.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到拼团促销");
                    return result;
                }

                foreach (var item in ptList)
                {
                    var sp = sps.FirstOrDefault(t => t.id_sp == item.id_sp);
                    if (sp != null)
                    {
                        sp.sl_cx = sp.sl;
                        // When condition_1 equals 1, result_1 is a price multiplier; otherwise it
                        // is the price itself. Example: dj 20 and result_1 0.8 give dj_pt_cx 16,
                        // and with sl 3 je_yh is 12. Other rows of the same product are left
                        // alone, and when several schemes share a product the last one processed
                        // wins.
                        sp.dj_pt_cx = item.condition_1 == 1 ? (sp.dj * item.result_1).Digit() : item.result_1;
                        sp.je_yh = (sp.sl * (sp.dj - sp.dj_pt_cx)).Digit();
                        sp.id_billcx = item.id_bill;
                        sp.bm_djlx = item.bm_djlx;
                        sp.cx_rule_name = item.rule_name;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// 执行促销(部门打折查询)
        /// </summary>
        /// <param name="spdps">商品信息</param>
        /// <param name="ht">参数</param>
        /// <returns></returns>
        public bool QueryPromoteForDp(IEnumerable<PromoteSpDp> spdps, Hashtable ht)
        {
            // Sets display labels and promotional prices on items from their 'dp' schemes. It
            // returns false on invalid input, when no scheme fits the member class, or on any
            // exception, and true otherwise. It writes into the spdps objects and adds id_object
            // to ht.
            try
            {
                if (spdps == null || spdps.Count() <= 0)
                {
                    return false;
                }

                if (ht == null || ht.Count <= 0)
                {
                    return false;
                }

                //参数验证
                if (!ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString())
                    || !ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString())
                    || !ht.ContainsKey("is_hy_cx_select") ||
                    string.IsNullOrEmpty(Convert.ToString(ht["is_hy_cx_select"]))
                    || !ht.ContainsKey("id_shop") || string.IsNullOrEmpty(Convert.ToString(ht["id_shop"]))
                    || !ht.ContainsKey("id_hyfl"))
                {
                    return false;
                }

                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;

                var is_hy_cx_select = ht["is_hy_cx_select"].ToString();
                var id_hyfl = ht["id_hyfl"].ToString(); //调用方法库传入的会员分类

                //部门打折查询参数
                var str_id_object = string.Empty;
                var list_id_object = new List<string>();
                spdps.ToList().ForEach(t => { list_id_object.Add(ToSqlLiteral(t.id_sp)); });
                str_id_object = string.Join(",", list_id_object.ToArray());

                ht.Add("id_object", str_id_object);


                //筛选促销方案
                var promotes = DAL.GetPromoteTheme<Tb_Promote>(ht).ToList();
                // An empty id_hyfl is matched as 'nohy'. Matching uses Contains, so a list
                // containing ',all,' anywhere qualifies. Example: id_hyfl 5 keeps ',all,' and
                // ',2,5,' but not ',15,'.
                promotes = promotes
                    .Where(t => t.id_hyfl_list.Contains(",all,") || t.id_hyfl_list.Contains("," + (string.IsNullOrEmpty(id_hyfl) ? "nohy" : id_hyfl) + ",")).ToList();
                if (promotes.Count <= 0)
                {
                    return false;
                }

                //查询排序
                promotes = promotes.OrderBy(t => t.yxj).ThenBy(t => t.sort_id).ToList();

                foreach (var item_sp in spdps)
                {
                    // The item's 'dp' schemes are already ordered by yxj and sort_id. Among them a
                    // group-buy scheme wins, then the first seckill, then the first special price,
                    // then simply the first. Example: seckill and zk schemes give seckill even
                    // when zk has the better yxj.
                    var sptargo = promotes.Where(t => t.id_object == item_sp.id_sp && t.style == "dp").ToList();
                    if (sptargo.Count > 0)
                    {
                        // The empty scheme is always replaced, because sptargo is non-empty in
                        // this branch.
                        Tb_Promote m = new Tb_Promote();
                        var m_seckill = sptargo.Where(t => t.preferential == "seckill").ToList();
                        var m_tj = sptargo.Where(t => t.preferential == "tj").ToList();
                        var spellgroup = sptargo.FirstOrDefault(t => t.preferential == "spellgroup");
                        if (spellgroup != null)
                        {
                            m = spellgroup;
                        }
                        else
                        {
                            if (m_seckill.Count > 0)
                            {
                                //秒杀
                                m = m_seckill.FirstOrDefault();
                            }
                            else if (m_tj.Count > 0)
                            {
                                //特价
                                m = m_tj.FirstOrDefault();
                            }
                            else
                            {
                                m = sptargo.FirstOrDefault();
                            }
                        }


                        //拼团特价秒杀不用会员价参与促销  商品执行了拼团特价秒杀之后，不再执行会员价促销
                        if (m.preferential == "seckill" || m.preferential == "tj" || m.preferential == "spellgroup" ||
                            is_hy_cx_select != "1" || ((item_sp.is_dj_hy != 1 && item_sp.is_dj_hy != 2) &&
                                                       m.preferential != "spellgroup"))
                        {
                            // Reached unless is_hy_cx_select is '1', the item carries a member
                            // price (is_dj_hy 1 or 2), and the chosen scheme is not seckill,
                            // special price or group-buy.
                            item_sp.id_billcx = m.id_bill; //小票记录促销单号，主键
                            item_sp.bm_djlx = m.bm_djlx;

                            //根据优惠类型设置标签
                            switch (m.preferential)
                            {
                                case "spellgroup":
                                    // Group-buy shows the member count from sl_all_xl, so 3 gives
                                    // 3人团. The price comes from result_1, used as a multiplier or
                                    // as a fixed price depending on condition_1.
                                    item_sp.cx_label = string.Format("{0}人团", Convert.ToInt32(m.sl_all_xl));
                                    item_sp.dj_pt_cx = Convert.ToDecimal(m.condition_1) == 1
                                        ? (item_sp.dj * Convert.ToDecimal(m.result_1)).Digit()
                                        : Convert.ToDecimal(m.result_1);
                                    break;
                                case "seckill":
                                    // continue leaves the switch and moves to the next item. A
                                    // seckill or special price that is not below dj therefore
                                    // leaves the item unlabelled, although id_billcx and bm_djlx
                                    // are already set. The special-price check applies only for
                                    // WSCMSSQL.
                                    if (m.result_1.ToDecimal() >= item_sp.dj)
                                    {
                                        continue;
                                    }
                                    item_sp.cx_label = "秒杀";
                                    item_sp.dj_ms_cx = m.result_1.ToDecimal(); //小票记录促销秒杀价，该商品最终执行会员价促销时根据此字段判断
                                    item_sp.sl_hy_xl = m.sl_hy_xl;
                                    break;
                                case "tj":
                                    if (m.result_1.ToDecimal() >= item_sp.dj && _flag_type.ToUpper() == "WSCMSSQL")
                                    {
                                        continue;
                                    }
                                    item_sp.cx_label = "特价";
                                    item_sp.dj_tj_cx = m.result_1.ToDecimal(); //小票记录促销特价，该商品最终执行会员价促销时根据此字段判断
                                    break;
                                case "zk":
                                    item_sp.cx_label = "折扣";
                                    item_sp.zk_cx = m.result_1.ToDecimal();
                                    break;
                                case "yh":
                                    // The yh label depends on the sign of result_1: positive gives
                                    // 满减, zero or less gives 满送.
                                    if (m.result_1.ToDecimal() > 0)
                                    {
                                        item_sp.cx_label = "满减";
                                    }
                                    else
                                    {
                                        item_sp.cx_label = "满送";
                                    }
                                    break;
                                case "jj":
                                    item_sp.cx_label = "加价换购";
                                    break;
                                case "zhj":
                                    item_sp.cx_label = "组合特价";
                                    break;
                                default:
                                    item_sp.cx_label = "促销";
                                    break;
                            }

                            // A label stored on the scheme overrides the one chosen by the switch.
                            if (!string.IsNullOrEmpty(m.cx_label))
                            {
                                item_sp.cx_label = m.cx_label;
                            }
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 执行促销(所有促销查询)
        /// </summary>
        /// <param name="sp">商品信息</param>
        /// <param name="ht">参数</param>
        /// <returns></returns>
        public string QueryPromoteForAll(PromoteSpAll sp, Hashtable ht)
        {
            // Lists every promotion that could apply to one product, for display. It builds one
            // PromoteSpAllDetail per usable scheme in sort-entry order, attaches them to sp, and
            // returns sp serialized as JSON. It returns null on invalid input, when no scheme
            // exists, or on any exception. The caller's ht is cleared and refilled for gift
            // lookups when spfl or bill schemes match, so its original keys are gone after such a
            // call.
            try
            {
                if (sp == null || ht == null || ht.Count <= 0)
                {
                    return null;
                }

                //参数验证
                if (!ht.ContainsKey("datetime") || string.IsNullOrEmpty(ht["datetime"].ToString())
                    || !ht.ContainsKey("id_masteruser") || string.IsNullOrEmpty(ht["id_masteruser"].ToString())
                    || !ht.ContainsKey("id_shop") || string.IsNullOrEmpty(Convert.ToString(ht["id_shop"]))
                    || !ht.ContainsKey("id_hyfl") || string.IsNullOrEmpty(Convert.ToString(ht["id_hyfl"]))
                    || !ht.ContainsKey("id_hy") || string.IsNullOrEmpty(Convert.ToString(ht["id_hy"]))
                    || !ht.ContainsKey("is_hy_cx_select") ||
                    string.IsNullOrEmpty(Convert.ToString(ht["is_hy_cx_select"])))
                {
                    return null;
                }

                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;

                //筛选促销方案
                var promotes = DAL.GetPromoteTheme<Tb_Promote>(ht).ToList();
                var id_hyfl = ht["id_hyfl"].ToString(); //调用方法库传入的会员分类
                // An empty id_hyfl is refused by the check above rather than read as 'nohy' as in
                // QueryPromoteForDp.
                promotes = promotes.Where(t => t.id_hyfl_list.Contains(",all,") || t.id_hyfl_list.Contains("," + id_hyfl + ","))
                    .ToList();
                if (promotes.Count <= 0)
                {
                    return null;
                }

                var id_hy = ht["id_hy"].ToString(); //传入会员id
                var id_masteruser = ht["id_masteruser"].ToString();
                var is_hy_cx_select = ht["is_hy_cx_select"].ToString();

                // Sort entries are stamped with the master user as in PromoteProcess. They are not
                // narrowed to styles that have schemes; styles with no match simply add nothing.
                var promoteSortList = DAL.GetPromoteSort<PromoteSort>(ht).ToList();
                promoteSortList.ForEach(m => { m.id_masteruser = id_masteruser; });

                //查询排序
                promotes = promotes.OrderBy(t => t.yxj).ThenBy(t => t.sort_id).ToList();
                promoteSortList = promoteSortList.OrderBy(t => t.sort_id).ToList();
                var promote_sp = new List<PromoteSpAllDetail>();
                var spTemp = sp;
                // xh numbers details from 1 in the order they are added across all styles.
                var xh = 1;

                foreach (var promote_sort in promoteSortList)
                {
                    var pspt = new List<Tb_Promote>();
                    switch (promote_sort.style)
                    {
                        case "dp":
                            // dp, dzsp and zh schemes match on the product id. spfl schemes match
                            // when the product's id_spfl contains the scheme's id_object. All bill
                            // schemes match. Other styles add nothing.
                            pspt = promotes.Where(t => t.style == promote_sort.style && t.id_object == spTemp.id_sp)
                                .ToList();
                            break;
                        case "spfl":
                            pspt = promotes.Where(t => t.style == promote_sort.style && sp.id_spfl.Contains(t.id_object))
                                .ToList();
                            if (pspt.Count <= 0)
                            {
                                break;
                            }

                            // If the product itself appears among the gift rows of the matched
                            // bills, every bill that has any gift row is removed, not only those
                            // naming the product. Example: bills B1 and B2 both have gift rows and
                            // one of them names this product, so both are dropped.
                            ht.Clear();
                            var str_id_bill = string.Empty;
                            var list_id_bill = new List<string>();
                            pspt.ForEach(t => { list_id_bill.Add(ToSqlLiteral(t.id_bill)); });
                            str_id_bill = string.Join(",", list_id_bill.ToArray());
                            ht.Add("id_bill", str_id_bill);
                            ht.Add("id_masteruser", id_masteruser);
                            var lwspList = DAL.GetLwsp<Tb_Promote_Largess>(ht).ToList();
                            if (lwspList.Count <= 0)
                            {
                                break;
                            }

                            if (lwspList.FindIndex(t => t.id_sp == spTemp.id_sp) < 0)
                            {
                                break;
                            }

                            pspt =
                                pspt.Where(o => !lwspList.Select(b => b.id_bill).Distinct().Contains(o.id_bill))
                                    .ToList();
                            break;
                        case "bill":
                            pspt = promotes.Where(t => t.style == promote_sort.style).ToList();
                            if (pspt.Count <= 0)
                            {
                                break;
                            }

                            ht.Clear();
                            var sbill_id_bill = string.Empty;
                            var blist_id_bill = new List<string>();
                            pspt.ForEach(t => { blist_id_bill.Add(ToSqlLiteral(t.id_bill)); });
                            sbill_id_bill = string.Join(",", blist_id_bill.ToArray());
                            ht.Add("id_bill", sbill_id_bill);
                            ht.Add("id_masteruser", id_masteruser);
                            var lwspsList = DAL.GetLwsp<Tb_Promote_Largess>(ht).ToList();
                            if (lwspsList.Count <= 0)
                            {
                                break;
                            }

                            if (lwspsList.FindIndex(t => t.id_sp == spTemp.id_sp) < 0)
                            {
                                break;
                            }

                            pspt =
                                pspt.Where(o => !lwspsList.Select(b => b.id_bill).Distinct().Contains(o.id_bill))
                                    .ToList();
                            break;
                        case "dzsp":
                        case "zh":
                            pspt = promotes.Where(t => t.style == promote_sort.style && t.id_object == spTemp.id_sp)
                                .ToList();
                            break;
                        default:
                            break;
                    }

                    if (pspt.Count > 0)
                    {
                        // Seckill, special price, discount and yh sort first, in that order. Any
                        // other preferential gets int.MaxValue and sorts last. OrderBy is stable,
                        // so ties keep the yxj and sort_id order. Example: yh, tj, jj become tj,
                        // yh, jj.
                        var orderArr = new string[] { "seckill", "tj", "zk", "yh" };
                        pspt = pspt.OrderBy(e =>
                        {
                            int finalPriority = 0;
                            finalPriority = Array.IndexOf(orderArr, e.preferential);

                            if (finalPriority != -1)
                            {
                                return finalPriority;
                            }

                            return int.MaxValue;
                        }).ToList();

                        var str_id_bill_cx = string.Empty;
                        var list_id_bill_cx = new List<string>();
                        pspt.ToList().ForEach(t => { list_id_bill_cx.Add(ToSqlLiteral(t.id_bill)); });
                        str_id_bill_cx = string.Join(",", list_id_bill_cx.ToArray());

                        var param = new Hashtable { { "id_bill_cx", str_id_bill_cx }, { "id_masteruser", id_masteruser } };

                        // Usage for the matched bills is loaded once per style and shared by all
                        // its schemes.
                        var pxlList = DAL.GetPromoteXl<PromoteXl>(param);
                        //计算剩余秒杀仅限会员和全部会员限量
                        var xl_sl_cx = pxlList.Where(t => t.id_hy.Equals(id_hy) && t.id_sp.Equals(spTemp.id_sp))
                            .Sum(t => t.sl_cx);

                        var xl_sl_cx_count = pxlList.Where(t => t.id_sp.Equals(spTemp.id_sp))
                            .Sum(t => t.sl_cx);

                        foreach (var item in pspt)
                        {
                            // Under mode '1' a member-priced product shows only seckill,
                            // special-price and group-buy schemes.
                            if (item.preferential != "seckill" && item.preferential != "tj" && is_hy_cx_select == "1" &&
                                ((sp.is_dj_hy == 1 || sp.is_dj_hy == 2) && item.preferential != "spellgroup"))
                            {
                                continue;
                            }

                            // Same remaining-allowance rule as the seckill method: the member
                            // limit minus this member's use, capped by the overall limit minus
                            // total use when sl_all_xl is positive.
                            decimal xl_sl = item.sl_hy_xl - xl_sl_cx;
                            if (item.sl_all_xl > 0)
                            {
                                var sl_all = item.sl_all_xl - xl_sl_cx_count;
                                if (xl_sl > sl_all)
                                {
                                    xl_sl = sl_all;
                                }
                            }

                            var pso = new PromoteSpAllDetail
                            {
                                cx_style_name = StyleNameUtil.GetStyleName(item)
                            };
                            // A scheme for which StyleNameUtil gives no name is not listed.
                            if (string.IsNullOrEmpty(pso.cx_style_name))
                            {
                                continue;
                            }

                            switch (item.preferential)
                            {
                                case "seckill":
                                    // continue moves to the next scheme before the detail is
                                    // added, so a seckill or special price not below the product's
                                    // dj is not listed.
                                    if (item.result_1.ToDecimal() >= spTemp.dj.ToDecimal())
                                    {
                                        pso.cx_style_name = "";
                                        continue;
                                    }

                                    pso.cx_style_name = "秒杀";
                                    pso.cx_label = "秒杀";
                                    pso.dj_cx = Convert.ToDecimal(item.result_1);
                                    pso.sl_hy_xl = xl_sl;
                                    // time_b and time_e are strings with a colon inserted after
                                    // two characters, so '0930' becomes '09:30'. The start gets
                                    // ':00' and the end gets ':59', so the whole last minute
                                    // counts. A string shorter than two characters throws and the
                                    // method returns null.
                                    pso.datetime_b = item.day_b.ToString("yyyy/MM/dd") + " " +
                                                     item.time_b.Insert(2, ":") +
                                                     ":00";
                                    pso.datetime_e = item.day_e.ToString("yyyy/MM/dd") + " " +
                                                     item.time_e.Insert(2, ":") +
                                                     ":59";
                                    break;
                                case "spellgroup":
                                    // Example: sl_all_xl 3 and condition_1 1 give 满足3人拼团,商品打折
                                    // followed by result_1 rounded to two places, with dj_cx set
                                    // to result_1 times dj. A condition_1 other than 1 shows 价格
                                    // and uses result_1 itself as the price.
                                    pso.cx_style_name = string.Format("满足{0}人拼团,商品{1}{2}",
                                        (int)item.sl_all_xl,
                                        Convert.ToDecimal(item.condition_1) == 1 ? "打折" : "价格",
                                        Math.Round(Convert.ToDecimal(item.result_1), 2));
                                    pso.cx_label = "拼团";
                                    if (Convert.ToDecimal(item.condition_1) == 1)
                                    {
                                        pso.dj_cx = (Convert.ToDecimal(item.result_1) * spTemp.dj).Digit();
                                    }
                                    else
                                    {
                                        pso.dj_cx = Convert.ToDecimal(item.result_1).Digit();
                                    }

                                    pso.sl_hy_xl = xl_sl;
                                    pso.id_object = item.id_object;
                                    pso.datetime_b = item.day_b.ToString("yyyy/MM/dd") + " " +
                                                     item.time_b.Insert(2, ":") +
                                                     ":00";
                                    pso.datetime_e = item.day_e.ToString("yyyy/MM/dd") + " " +
                                                     item.time_e.Insert(2, ":") +
                                                     ":59";
                                    break;
                                case "tj":
                                    if (item.result_1.ToDecimal() >= spTemp.dj.ToDecimal())
                                    {
                                        pso.cx_style_name = "";
                                        continue;
                                    }

                                    pso.cx_label = "特价";
                                    pso.cx_style_name = "特价";
                                    // For special price, the shown limit is the per-ticket limit
                                    // sl_billxl, not the member allowance.
                                    pso.sl_hy_xl = item.sl_billxl;
                                    pso.dj_cx = item.result_1.ToDecimal();
                                    break;
                                case "zk":
                                    pso.cx_label = "折扣";
                                    pso.zk_cx = item.result_1.ToDecimal();
                                    break;
                                case "yh":
                                    if (item.result_1.ToDecimal() > 0)
                                    {
                                        pso.cx_label = "满减";
                                    }
                                    else
                                    {
                                        pso.cx_label = "满送";
                                    }
                                    break;
                                case "jj":
                                    pso.cx_label = "加价换购";
                                    break;
                                case "zhj":
                                    pso.cx_label = "组合特价";
                                    break;
                                default:
                                    pso.cx_label = "促销";
                                    break;
                            }

                            // A label stored on the scheme overrides the switch's label, as in
                            // QueryPromoteForDp.
                            if (!string.IsNullOrEmpty(item.cx_label))
                            {
                                pso.cx_label = item.cx_label;
                            }

                            pso.xh = xh++;
                            pso.id_billcx = item.id_bill;
                            pso.bm_djlx = item.bm_djlx;
                            pso.preferential = item.preferential;
                            promote_sp.Add(pso);
                        }
                    }
                }

                sp.promote_sp_all_details = promote_sp;

                //实体类序列化
                var ser = new DataContractJsonSerializer(typeof(PromoteSpAll));
                var ms = new MemoryStream();
                ser.WriteObject(ms, sp);
                ms.Position = 0;
                var str = new StreamReader(ms, Encoding.UTF8);
                var json = str.ReadToEnd();
                str.Close();
                ms.Close();
                return json;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 添加促销限量
        /// </summary>
        /// <param name="xls"></param>
        /// <returns></returns>
        public bool AddPromoteXl(List<PromoteXl> xls)
        {
            // Stores usage records through the data layer. It returns true only when a positive
            // count is reported written, and false for null or empty input, a non-positive count,
            // or an exception.
            try
            {
                if (xls == null || xls.Count <= 0)
                {
                    return false;
                }

                var DAL = ReflectUtil.CreateObject<BaseDAL>(_flag_type, _connection_string) as BaseDAL;
                var count = DAL.AddPromoteXl(xls);

                if (count <= 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 生成SQL字符串字面量(单引号转义)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToSqlLiteral(object value)
        {
            // Wraps a value in single quotes and doubles any quote inside, so ab'c becomes
            // 'ab''c'. A null value becomes two quotes, because Convert.ToString returns an empty
            // string for a null object.
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}

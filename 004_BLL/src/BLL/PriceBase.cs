/*
 * Base for the pricing strategies, whose Execute rewrites a List of Line in place, passed by ref.
 * InitList clears the promotion fields before a fresh calculation. PromoteSpecial and PromoteAll
 * both project eligible lines into PromoteSp objects, pass them to a new PromoteBLL with a
 * Hashtable of master user, shop, current time, member class and selection type, and on success
 * copy the results back onto the lines whose xh matches. PromoteAll seeds its projection with the
 * line values PromoteSpecial wrote earlier, so the order of calls affects the result.
 * GetPromoteLargess runs the full promotion to collect gifts and hands the computed PromoteSp list
 * back through a ref parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using Utility;
using Promote;

namespace BLL
{
    /// <summary>
    /// 基类
    /// </summary>
    public abstract class PriceBase : BaseBLL
    {
        /// <summary>
        /// 抽象执行方法
        /// </summary>
        /// <param name="member"></param>
        /// <param name="list"></param>
        /// <param name="settlement">是否是结算</param>
        /// <param name="isTable">是否是桌台</param>
        /// <returns></returns>
        public abstract Model.BaseResult Execute(Member member, ref List<Line> list, bool settlement = false, bool isTable = false);
        /// <summary>
        /// 还原信息
        /// </summary>
        /// <param name="list"></param>
        protected void InitList(ref List<Line> list)
        {
            // Clears every field that the promotion write-backs fill, so results from an earlier
            // run cannot carry over into the next one; zk and dj are reset only when their flags
            // allow it.
            foreach (Line item in list)
            {
                item.sl_cx = 0;
                item.je_yh_cx = 0;
                item.je_yh_cx_zsz = 0;
                item.cx_style_name = "";
                item.cx_rule_name = "";
                item.style = "";
                item.preferential = "";
                item.id_billcx = "";
                item.cx_zh_group = "";
                item.cx_examine = "";
                item.sl_billxl = 0;
                item.bm_djlx = "";
                item.sl_dbcx_xl = 0;
                item.sl_dbcx_hyxl = 0;
                item.sl_cx_zsz = 0;
                item.je_cx_yh_zsz = 0;
                item.rulename_cx_zsz = "";
                item.id_billcx_zsz = "";
                item.bm_djlx_zsz = "";
                item.dj_tj_cx = 0;
                item.je_yh_total = 0;
                item.je_ys = 0;
                // A line whose flag_zk is 1 keeps its current zk; all other lines go back to 1.
                if (item.flag_zk != 1)
                {
                    item.zk = 1;
                }
                // dj goes back to dj_ls only when flag_dj isn't 1 and dj is positive. For example,
                // with dj 8, dj_ls 10 and flag_dj 0, dj becomes 10; with dj 0 or flag_dj 1, dj is
                // left as it is.
                if (item.flag_dj != 1 && item.dj > 0)
                {
                    item.dj = item.dj_ls;
                }
            }
        }
        /// <summary>
        /// 执行特价促销
        /// </summary>
        /// <param name="member"></param>
        /// <param name="list"></param>
        /// <param name="type"></param>
        protected void PromoteSpecial(Member member, ref List<Line> list, string type)
        {
            Log.Info("开始查询特价促销");
            // id_hyfl is an empty string when member is null, but null when a member exists
            // without baseinfo, because ?. yields null.
            Hashtable param_sp = new Hashtable
            {
                {
                    "id_masteruser",
                    id_masteruser
                },
                {
                    "id_shop",
                    id_shop
                },
                {
                    "datetime",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                },
                {
                    "id_hyfl",
                    (member != null) ? member.baseinfo?.id_hyfl : string.Empty
                },
                {
                    "is_hy_cx_select",
                    type
                }
            };
            // Only lines with exec_cx take part, and a line with flag_teaseat 1 and dj 0 is left
            // out. The projected dj already includes the discount (dj 10, zk 0.9 gives 9). No
            // earlier promotion results are seeded, unlike in PromoteAll.
            List<PromoteSp> promotesps = (from t in list
                                          where t.exec_cx && (t.flag_teaseat != 1 || t.dj != 0)
                                          select new PromoteSp
                                          {
                                              xh = t.xh,
                                              dj = t.dj * t.zk,
                                              dj_ls = t.dj_ls,
                                              is_dj_hy = t.is_dj_hy,
                                              barcode = t.barcode,
                                              bm = t.bm,
                                              bm_djlx = t.bm_djlx,
                                              id_sp = t.id_sp,
                                              id_shopsp = t.id_shopsp,
                                              dw = t.dw,
                                              id_shop = t.id_shop,
                                              id_spfl = t.id_spfl,
                                              je = t.je,
                                              sl = t.sl,
                                              mc = t.mc,
                                              zh_group = "A"
                                          }).ToList();
            // The write-back below reads its results from these same promotesps objects after the
            // call.
            BaseResult res = new PromoteBLL(Utility.PublicUtil.DbPath, "NEWPOS").ExecutePromoteForTj(promotesps, param_sp);
            // Messages are logged whether the call succeeded or not; a null message is logged as
            // an empty string.
            foreach (string item in res.Message)
            {
                Log.Info(item ?? "");
            }
            // On failure the lines keep whatever values they had, and lines that were filtered out
            // of the projection are never touched.
            if (res.Success)
            {
                foreach (Line line in list)
                {
                    // Lines are matched by xh with FirstOrDefault, so if two lines share an xh,
                    // both receive the first match's results.
                    PromoteSp promoteSp = promotesps.FirstOrDefault(t => t.xh == line.xh);
                    if (promoteSp != null)
                    {
                        line.sl_cx = promoteSp.sl_cx;
                        line.je_yh_cx = promoteSp.je_yh;
                        line.cx_style_name = promoteSp.cx_style_name;
                        line.cx_rule_name = promoteSp.cx_rule_name;
                        line.style = promoteSp.style;
                        line.preferential = promoteSp.preferential;
                        line.id_billcx = promoteSp.id_billcx;
                        line.cx_zh_group = promoteSp.cx_zh_group;
                        line.cx_examine = promoteSp.cx_examine;
                        line.sl_billxl = promoteSp.sl_billxl;
                        line.bm_djlx = promoteSp.bm_djlx;
                        line.sl_dbcx_xl = promoteSp.sl_dbcx_xl;
                        line.sl_dbcx_hyxl = promoteSp.sl_dbcx_hyxl;
                        line.sl_cx_zsz = promoteSp.sl_cx_zsz;
                        line.je_yh_cx_zsz = promoteSp.je_cx_yh_zsz;
                        line.rulename_cx_zsz = promoteSp.rulename_cx_zsz;
                        line.id_billcx_zsz = promoteSp.id_billcx_zsz;
                        line.bm_djlx_zsz = promoteSp.bm_djlx_zsz;
                        line.dj_tj_cx = promoteSp.dj_tj_cx;
                    }
                }
            }
        }

        /// <summary>
        /// 执行整个促销
        /// </summary>
        /// <param name="member"></param>
        /// <param name="list"></param>
        /// <param name="type"></param>
        protected void PromoteAll(Member member, ref List<Line> list, string type)
        {
            // 2.开始执行促销
            Log.Info("开始查询促销操作");
            // The parameters are the same as in PromoteSpecial, with type sent as is_hy_cx_select.
            Hashtable param = new Hashtable
            {
                {
                    "id_masteruser",
                    id_masteruser
                },
                {
                    "id_shop",
                    id_shop
                },
                {
                    "datetime",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                },
                {
                    "id_hyfl",
                    (member != null) ? member.baseinfo?.id_hyfl : string.Empty
                },
                {
                    "is_hy_cx_select",
                    type
                }
            };
            List<PromoteLargess> promotelargess = new List<PromoteLargess>();
            //参加可能的促销
            List<PromoteSp> promotesps = (from t in list
                                          where t.exec_cx
                                          select new PromoteSp
                                          {
                                              // Unlike PromoteSpecial, this projection has no
                                              // flag_teaseat filter. Each PromoteSp also starts
                                              // with the line's current promotion results,
                                              // including dj_tj_cx, so ExecutePromote sees what
                                              // PromoteSpecial set.
                                              xh = t.xh,
                                              dj = t.dj * t.zk,
                                              dj_ls = t.dj_ls,
                                              is_dj_hy = t.is_dj_hy,
                                              barcode = t.barcode,
                                              bm = t.bm,
                                              bm_djlx = t.bm_djlx,
                                              id_sp = t.id_sp,
                                              id_shopsp = t.id_shopsp,
                                              dw = t.dw,
                                              id_shop = t.id_shop,
                                              id_spfl = t.id_spfl,
                                              je = t.je,
                                              sl = t.sl,
                                              mc = t.mc,
                                              sl_cx = t.sl_cx,
                                              je_yh = t.je_yh_cx,
                                              cx_style_name = t.cx_style_name,
                                              cx_rule_name = t.cx_rule_name,
                                              style = t.style,
                                              preferential = t.preferential,
                                              id_billcx = t.id_billcx,
                                              cx_zh_group = t.cx_zh_group,
                                              cx_examine = t.cx_examine,
                                              sl_billxl = t.sl_billxl,
                                              sl_dbcx_xl = t.sl_dbcx_xl,
                                              sl_dbcx_hyxl = t.sl_dbcx_hyxl,
                                              sl_cx_zsz = t.sl_cx_zsz,
                                              je_cx_yh_zsz = t.je_yh_cx_zsz,
                                              rulename_cx_zsz = t.rulename_cx_zsz,
                                              id_billcx_zsz = t.id_billcx_zsz,
                                              bm_djlx_zsz = t.bm_djlx_zsz,
                                              dj_tj_cx = t.dj_tj_cx,
                                              zh_group = "A"
                                          }).ToList();
            BaseResult res = new PromoteBLL(Utility.PublicUtil.DbPath, "NEWPOS").ExecutePromote(promotesps, param, promotelargess);
            foreach (string item in res.Message)
            {
                Log.Info("     " + item);
            }
            if (res.Success)
            {
                foreach (Line line in list)
                {
                    PromoteSp promoteSp = promotesps.FirstOrDefault(t => t.xh == line.xh);
                    if (promoteSp != null)
                    {
                        // The first group of fields is overwritten when exec_zs_cx is true, or
                        // when it is false and je_yh is positive. For example, with exec_zs_cx
                        // false and je_yh 0, the line keeps its earlier sl_cx, je_yh_cx and
                        // related values.
                        if (line.exec_zs_cx  || !line.exec_zs_cx && promoteSp.je_yh>0)
                        {
                            line.sl_cx = promoteSp.sl_cx;
                            line.je_yh_cx = promoteSp.je_yh;
                            line.cx_style_name = promoteSp.cx_style_name;
                            line.cx_rule_name = promoteSp.cx_rule_name;
                            line.style = promoteSp.style;
                            line.preferential = promoteSp.preferential;
                            line.id_billcx = promoteSp.id_billcx;
                            line.cx_zh_group = promoteSp.cx_zh_group;
                            line.cx_examine = promoteSp.cx_examine;
                            line.sl_billxl = promoteSp.sl_billxl;
                            line.bm_djlx = promoteSp.bm_djlx;
                            line.sl_dbcx_xl = promoteSp.sl_dbcx_xl;
                            line.sl_dbcx_hyxl = promoteSp.sl_dbcx_hyxl;
                        }
                        // The second group (the zsz fields and dj_tj_cx) follows the same rule,
                        // keyed on je_cx_yh_zsz. It is decided independently of the first group,
                        // so a line can take one group and not the other.
                        if (line.exec_zs_cx || !line.exec_zs_cx && promoteSp.je_cx_yh_zsz>0)
                        {
                            line.sl_cx_zsz = promoteSp.sl_cx_zsz;
                            line.je_yh_cx_zsz = promoteSp.je_cx_yh_zsz;
                            line.rulename_cx_zsz = promoteSp.rulename_cx_zsz;
                            line.id_billcx_zsz = promoteSp.id_billcx_zsz;
                            line.bm_djlx_zsz = promoteSp.bm_djlx_zsz;
                            line.dj_tj_cx = promoteSp.dj_tj_cx;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取赠送商品
        /// </summary>
        /// <param name="member"></param>
        /// <param name="list"></param>
        /// <param name="type"></param>
        /// <param name="promotesps"></param>
        /// <returns></returns>
        public List<PromoteLargess> GetPromoteLargess(Member member, List<Line> list, string type, ref List<PromoteSp> promotesps)
        {
            // 2.开始执行促销
            Log.Info("开始查询促销操作");
            // is_hy_cx_select here comes from the hy_cx_select parameter, the same value
            // PriceFactory switches on, and not from the type argument.
            string s = this.GetParamList("hy_cx_select");
            Hashtable param = new Hashtable
            {
                {
                    "id_masteruser",
                    id_masteruser
                },
                {
                    "id_shop",
                    id_shop
                },
                {
                    "datetime",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                },
                {
                    "id_hyfl",
                    (member != null) ? member.baseinfo?.id_hyfl : string.Empty
                },
                {
                    "is_hy_cx_select",
                    s
                }
            };
            List<PromoteLargess> promotelargess = new List<PromoteLargess>();
            //参加可能的促销
            List<PromoteSp> promotesp = (from t in list
                                         where t.exec_cx
                                         select new PromoteSp
                                         {
                                             // The projection seeds the line's current promotion
                                             // fields but forces sl_cx and sl_cx_zsz to 0, and it
                                             // does not carry cx_rule_name or dj_tj_cx.
                                             xh = t.xh,
                                             dj = t.dj * t.zk,
                                             dj_ls = t.dj_ls,
                                             is_dj_hy = t.is_dj_hy,
                                             barcode = t.barcode,
                                             bm = t.bm,
                                             bm_djlx = t.bm_djlx,
                                             id_sp = t.id_sp,
                                             id_shopsp = t.id_shopsp,
                                             dw = t.dw,
                                             id_shop = t.id_shop,
                                             id_spfl = t.id_spfl,
                                             je = t.je,
                                             sl = t.sl,
                                             mc = t.mc,
                                             sl_cx = 0,
                                             je_yh = t.je_yh_cx,
                                             cx_style_name = t.cx_style_name,
                                             style = t.style,
                                             preferential = t.preferential,
                                             id_billcx = t.id_billcx,
                                             cx_zh_group = t.cx_zh_group,
                                             cx_examine = t.cx_examine,
                                             sl_billxl = t.sl_billxl,
                                             sl_dbcx_xl = t.sl_dbcx_xl,
                                             sl_dbcx_hyxl = t.sl_dbcx_hyxl,
                                             sl_cx_zsz = 0,
                                             je_cx_yh_zsz = t.je_yh_cx_zsz,
                                             rulename_cx_zsz = t.rulename_cx_zsz,
                                             id_billcx_zsz = t.id_billcx_zsz,
                                             bm_djlx_zsz = t.bm_djlx_zsz,
                                             zh_group = "A"
                                         }).ToList();
            BaseResult br = new PromoteBLL(Utility.PublicUtil.DbPath, "NEWPOS").ExecutePromote(promotesp, param, promotelargess);
            foreach (string item in br.Message)
            {
                Log.Info("     " + item);
            }
            // Lines are updated only when the call succeeded and produced at least one gift;
            // otherwise the list stays unchanged. The write-back also skips cx_rule_name and
            // dj_tj_cx.
            if (br.Success && promotelargess != null && promotelargess.Count > 0)
            {
                foreach (Line line in list)
                {
                    PromoteSp promoteSp = promotesp.FirstOrDefault(t => t.xh == line.xh);
                    if (promoteSp != null)
                    {
                        line.sl_cx = promoteSp.sl_cx;
                        line.je_yh_cx = promoteSp.je_yh;
                        line.cx_style_name = promoteSp.cx_style_name;
                        line.style = promoteSp.style;
                        line.preferential = promoteSp.preferential;
                        line.id_billcx = promoteSp.id_billcx;
                        line.cx_zh_group = promoteSp.cx_zh_group;
                        line.cx_examine = promoteSp.cx_examine;
                        line.sl_billxl = promoteSp.sl_billxl;
                        line.bm_djlx = promoteSp.bm_djlx;
                        line.sl_dbcx_xl = promoteSp.sl_dbcx_xl;
                        line.sl_dbcx_hyxl = promoteSp.sl_dbcx_hyxl;
                        line.sl_cx_zsz = promoteSp.sl_cx_zsz;
                        line.je_yh_cx_zsz = promoteSp.je_cx_yh_zsz;
                        line.rulename_cx_zsz = promoteSp.rulename_cx_zsz;
                        line.id_billcx_zsz = promoteSp.id_billcx_zsz;
                        line.bm_djlx_zsz = promoteSp.bm_djlx_zsz;
                    }
                }
            }
            // The computed projection is returned through the ref parameter even when the lines
            // were not updated, so the caller always sees the PromoteSp results.
            promotesps = promotesp;
            return promotelargess;
        }
    }
}

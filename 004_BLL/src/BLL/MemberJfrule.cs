/*
 * Works out member points for a sale's lines in three stages, using the rules fetched for the
 * current time. First, each line gets points from rules set on its product. Then any line still
 * without points gets them from rules on a category in its product's category path. Last, the bill
 * earns points into jf_yd from the total of the lines that got none. Each stage calls the private
 * Calculate, scales its result by hy_nbjf and passes it through Digit(2).
 */
using DAL;
using Model;
using Promote;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
namespace BLL
{
    public class MemberJfrule : BaseBLL
    {
        /// <summary>
        /// Returns failure only when no rules are found. The results of the inner Calculate calls
        /// are ignored, and jf_yd is written only when bill rules exist and the counted amount is
        /// nonzero.
        /// </summary>
        public BaseResult Calculate(string id_hyfl, decimal hy_nbjf, ref List<Line> lines, ref decimal jf_yd)
        {
            BaseResult reVal = new BaseResult() { Success = true };
            var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var jfrules = new Tb_Hy_JfruleDAL(BaseBLL.dbType).GetList(time);

            if (jfrules == null || jfrules.Count <= 0)
            {
                reVal.Success = false;
                return reVal;
            }

            // 计算商品积分
            foreach (var line in lines)
            {
                if (line.flag_nojf == 1)
                {
                    continue;
                }

                // Resetting flag_jf here means a value left over from earlier cannot stop the
                // category stage from running for this line.
                line.flag_jf = 0;
                var jfrulesSp = jfrules.Where(t => t.style == "dp" && t.id_object == line.id_sp).ToList();
                if (jfrulesSp != null && jfrulesSp.Count > 0)
                {
                    decimal jf_sp = 0;
                    // flag_jf is set even when jf_sp stays 0. That leaves the line out of both the
                    // category stage and the bill total.
                    Calculate(jfrulesSp, id_hyfl, line.je_ys, line.sl, line.sl_cx, 0, ref jf_sp);
                    line.flag_jf = 1;
                    line.jf_sp = (jf_sp * hy_nbjf).Digit(2);
                }
            }

            // 计算商品分类积分
            var spfls = new Tb_SpflDAL(BaseBLL.dbType).Get();

            foreach (var line in lines)
            {
                if (line.flag_nojf == 1)
                {
                    continue;
                }

                // The line's category row supplies the path that category rules are matched
                // against.
                var spfl = spfls.FirstOrDefault(t => t.id == line?.id_spfl);
                var jfrulesSpfl = new List<Tb_Hy_Jfrule>();

                if (spfl != null)
                {
                    // This is a string Contains on the path, so a rule matches whenever its
                    // id_object appears anywhere inside the category's path text.
                    jfrulesSpfl = jfrules.Where(t => t.style == "spfl" && spfl.path.Contains(t.id_object)).ToList();
                }

                if (jfrulesSpfl != null && jfrulesSpfl.Count > 0)
                {
                    decimal jf_sp = 0;
                    if (line.flag_jf != 1)
                    {
                        Calculate(jfrulesSpfl, id_hyfl, line.je_ys, line.sl, line.sl_cx, 0, ref jf_sp);
                        line.flag_jf = 1;
                        line.jf_sp = (jf_sp * hy_nbjf).Digit(2);
                    }
                }
            }

            // 计算小票积分
            var je = lines.Where(t => t.flag_nojf == 0 && t.jf_sp == 0 && t.flag_jf == 0).Sum(t => t.je_ys);
            // This is the promotional share of each counted line. For example, je_ys 30, sl 3 and
            // sl_cx 1 give 30 / 3 * 1 = 10.
            var je_cx = lines.Where(t => t.flag_nojf == 0 && t.sl_cx != 0 && t.jf_sp == 0 && t.flag_jf == 0).Sum(t => t.je_ys / t.sl * t.sl_cx);

            if (je != 0)
            {
                var jfrulesBill = jfrules.Where(t => t.style == "bill").ToList();

                if (jfrulesBill != null && jfrulesBill.Count > 0)
                {
                    // The bill amount is passed as je with sl and sl_cx set to 0, so a rule that
                    // excludes promotions subtracts je_cx rather than a per-line share.
                    Calculate(jfrulesBill, id_hyfl, je, 0, 0, je_cx, ref jf_yd);
                    jf_yd = (jf_yd * hy_nbjf).Digit(2);
                }
            }

            return reVal;
        }

        /// <summary>
        /// Searches the given rules from the most specific to the least specific shop and
        /// member-class match. It returns at the first rule whose points come out nonzero. If no
        /// rule yields points, it returns success and leaves jf unchanged.
        /// </summary>
        private BaseResult Calculate(List<Tb_Hy_Jfrule> jfruleList, string id_hyfl, decimal je, decimal sl, decimal sl_cx, decimal je_cx, ref decimal jf)
        {
            var reVal = new BaseResult() { Success = true };

            List<Tb_Hy_Jfrule> jfrules;
            Log.Info("开始计算会员积分");
            var id_shop_find = string.Empty;
            var id_hyfl_find = string.Empty;
            // The passes run in this order: own shop with member class, then shop "0" with member
            // class, then own shop with class "0", then both "0".
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0: id_shop_find = id_shop; id_hyfl_find = id_hyfl; break;
                    case 1: id_shop_find = "0"; id_hyfl_find = id_hyfl; break;
                    case 2: id_shop_find = id_shop; id_hyfl_find = "0"; break;
                    case 3: id_shop_find = "0"; id_hyfl_find = "0"; break;
                }

                jfrules = jfruleList.Where(t => t.id_shop == id_shop_find && t.id_hyfl == id_hyfl_find).ToList();

                if (jfrules != null && jfrules.Count > 0)
                {
                    foreach (var jfrule in jfrules)
                    {
                        var jfrule_je = jfrule.je;
                        var jfrule_jf = jfrule.jf;

                        // A matching rule that does not allow points ends the whole search as a
                        // failure, and jf is left untouched.
                        if (jfrule.flag_jf != 1)
                        {
                            reVal.Success = false;
                            reVal.Message.Add("商品设置不积分");
                            Log.Info(reVal.Message.FirstOrDefault());
                            return reVal;
                        }

                        // When a rule excludes promotional quantity, the promotional part is taken
                        // off je. For a line with je 30, sl 3 and sl_cx 1, je becomes 30 - 30 / 3
                        // * 1 = 20.
                        if (jfrule.flag_cxjf == 0)
                        {
                            if (je_cx != 0)
                            {
                                je = je - je_cx;
                            }
                            else if (sl_cx != 0 && sl != 0)
                            {
                                je = je - je / sl * sl_cx;
                            }
                        }

                        // The minimum-spend check runs on the amount after any promotional
                        // deduction.
                        if (jfrule.je_min > je)
                        {
                            reVal.Success = false;
                            reVal.Message.Add("小于最小消费金额不积分");
                            Log.Info(reVal.Message.FirstOrDefault());
                            return reVal;
                        }

                        // A rule with je 0 is skipped, which avoids dividing by zero. For example,
                        // je 250 with a rule of je 100 and jf 1 gives 2.5 points before rounding;
                        // mode 2 gives 2 and mode 3 gives 3.
                        if (jfrule.je != 0)
                        {
                            switch (jfrule.flag_digitlx)
                            {
                                case 1://四舍五入
                                    jf = (je / jfrule_je * jfrule_jf).Digit(2);
                                    break;
                                case 2://向下取整
                                    jf = (Math.Floor(je / jfrule_je * jfrule_jf)).Digit(2);
                                    break;
                                case 3://向上取整
                                    jf = (Math.Ceiling(je / jfrule_je * jfrule_jf)).Digit(2);
                                    break;
                                case 4://截取小数去掉小数点
                                    jf = (je / jfrule_je * jfrule_jf).Digit(0);
                                    break;
                            }

                            // When je is zero or below, the sign of jf is flipped. For example, je
                            // -100 under a 100-to-1 rule gives -1, which becomes 1.
                            if (je <= 0)
                            {
                                jf = jf * -1;
                            }

                            // A zero result moves on to the next rule, and then to the next shop
                            // and member-class pass.
                            if (jf != 0)
                                return reVal;
                            
                        }
                    }
                }
            }

            return reVal;
        }
    }
}

/*
 * Implements Execute with selection type "1". A settlement call only runs PromoteAll and
 * recalculates. Otherwise the lines are reset, member pricing from the member's flag_yhlx and zk
 * is applied when every line allows it, then the special promotion runs and RefreshFormula
 * recalculates the amounts. A null or empty list fails without changes.
 */
using Model;
using System;
using System.Collections.Generic;
using Utility;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// 享有会员价,不享有促销价
    /// </summary>
    public class PriceHyNotPromote : PriceBase
    {
        public override BaseResult Execute(Member member, ref List<Line> list, bool settlement = false, bool isTable = false)
        {
            BaseResult result = new BaseResult { Success = true };
            // 先执行促销
            Log.Info("执行享有会员价时不享有促销价业务");
            if (list == null || list.Count <= 0)
            {
                result.Success = false;
                return result;
            }
            // The settlement path skips InitList, so member prices set by an earlier
            // non-settlement call stay on the lines that PromoteAll sees.
            if (settlement)
            {
                //先执行普通促销
                this.PromoteAll(member, ref list, "1");
                new RefreshFormula().Refresh(ref list);
                return result;
            }
            this.InitList(ref list);
            // 用户优惠类型
            byte type = 0;
            decimal zk = 1M;
            if (member != null)
            {
                // Member pricing is all or nothing: one line without exec_hy stops it for the
                // whole list.
                if (list.All(a => a.exec_hy))
                {
                    if (member.baseinfo != null && member.baseinfo.flag_yhlx.HasValue)
                    {
                        type = member.baseinfo.flag_yhlx.Value;
                    }
                    if (member.baseinfo != null && member.baseinfo.zk.HasValue)
                    {
                        zk = member.baseinfo.zk.Value;
                    }
                    decimal? je = member.je?.je_qm;
                    string ts_hy_notxs_hyj = "0";
                    if (!isTable)//桌台点单不用显示会员价
                    {
                        ts_hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    }
                    // When hy_notxs_hyj is "1", member pricing needs a positive je_qm; a null je
                    // makes je > 0 false. Table orders keep "0", so they skip this check.
                    if (ts_hy_notxs_hyj == "1" && je > 0 || ts_hy_notxs_hyj != "1")
                    {
                        foreach (Line line in list)
                        {
                            // A member zk of 0 is treated as 1, meaning no discount.
                            line.zk = zk == 0M ? 1M : zk;
                            decimal dj_hy;
                            // Type 3 uses dj_hy2 and type 2 uses dj_hy. Type 1 keeps the current
                            // dj, which InitList has normally just reset to dj_ls. Any other type
                            // uses dj_hy3.
                            switch (type)
                            {
                                case 3:
                                    dj_hy = line.dj_hy2;
                                    break;
                                case 2:
                                    dj_hy = line.dj_hy;
                                    break;
                                default:
                                    dj_hy = ((type != 1) ? line.dj_hy3 : line.dj);
                                    break;
                            }
                            decimal num = dj_hy;
                            if (line.flag_nozk == 1)
                            {
                                line.zk = 1m;
                            }
                            // Type 1 keeps dj and marks is_dj_hy 2 only when 0 < zk < 1. Other
                            // types take the member price when it is positive and differs from
                            // dj_ls (type 2, dj_hy 9, dj_ls 10 gives dj 9, is_dj_hy 1); otherwise
                            // dj goes back to dj_ls.
                            if ((type == 1 && line.zk < 1 && line.zk > 0) || (type != 1 && num > 0 && num != line.dj_ls))
                            {
                                line.dj = num;
                                line.is_dj_hy = ((type == 1) ? 2 : 1);
                            }
                            else
                            {
                                line.dj = line.dj_ls;
                                line.is_dj_hy = 0;
                            }
                        }
                    }
                    //刷新公式，纠正折扣金额
                    new RefreshFormula().Refresh(ref list);
                }
            }
            // This runs after member pricing, so the special promotion is projected from dj * zk
            // with member prices already applied.
            this.PromoteSpecial(member, ref list, "1");
            new RefreshFormula().Refresh(ref list);
            return result;
        }
    }
}

/*
 * Implements Execute with selection type "3". A settlement call only runs PromoteAll and
 * recalculates. Otherwise the lines are reset, and when every line allows member pricing, each
 * line with a nonzero dj gets the member price or discount; a changed dj is kept. The totals are
 * then refreshed and the special promotion runs. Finally a shop birthday rate from hy_sr_zk may
 * lower zk for a member whose birthday is today, followed by a last refresh.
 */
using Model;
using System;
using System.Collections.Generic;
using Utility;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// 同时享有促销价和会员价 谁低谁优惠
    ///价格谁低，会员或者促销谁优惠
    /// </summary>
    public class PriceHyOnPromote : PriceBase
    {
        public override BaseResult Execute(Member member, ref List<Line> list, bool settlement = false, bool isTable = false)
        {
            BaseResult result = new BaseResult { Success = true };
            if (list == null || list.Count <= 0)
            {
                result.Success = false;
                return result;
            }
            if (settlement)
            {
                //先执行普通促销
                this.PromoteAll(member, ref list, "3");
                new RefreshFormula().Refresh(ref list);
                return result;
            }
            this.InitList(ref list);
            // 用户优惠类型
            byte type = 0;
            decimal zk = 1M;
            decimal num;
            if (member != null)
            {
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
                    // When member.je is null, je defaults to 0, so with hy_notxs_hyj "1" such a
                    // member gets no member pricing.
                    decimal? je = member.je != null ? member.je.je_qm : 0;
                    string ts_hy_notxs_hyj = "0";
                    if (!isTable)
                    {
                        ts_hy_notxs_hyj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    }
                    if (ts_hy_notxs_hyj == "1" && je > 0 || ts_hy_notxs_hyj != "1")
                    {
                        foreach (Line line in list)
                        {
                            // InitList has just set dj_tj_cx to 0, so in practice only lines with
                            // a nonzero dj are repriced.
                            if (line.dj_tj_cx <= 0 && line.dj != 0)
                            {
                                if (line.flag_zk != 1)
                                    line.zk = zk == 0 ? 1 : zk;
                                decimal dj_hy;
                                switch (type)
                                {
                                    case 3:
                                        dj_hy = line.dj_hy2;
                                        break;
                                    case 2:
                                        dj_hy = line.dj_hy;
                                        break;
                                    default:
                                        // Unlike PriceHyNotPromote, type 1 takes dj_ls as its
                                        // candidate price here.
                                        dj_hy = ((type != 1) ? line.dj_hy3 : line.dj_ls);
                                        break;
                                }
                                decimal num2 = dj_hy;
                                if (line.flag_nozk == 1)
                                {
                                    line.zk = 1m;
                                }
                                // A changed price is used as the candidate and is never reset to
                                // dj_ls below. It is still marked is_dj_hy 1 when it is positive
                                // and differs from dj_ls.
                                if (line.flag_dj == 1)//改价的不优惠
                                {
                                    num2 = line.dj;
                                }

                                if ((type == 1 && line.zk < 1 && line.zk > 0) || (type != 1 && num2 > 0 && num2 != line.dj_ls))
                                {
                                    line.dj = num2;
                                    line.is_dj_hy = ((type == 1) ? 2 : 1);
                                }
                                else
                                {
                                    if (line.flag_dj != 1)
                                    {
                                        line.dj = line.dj_ls;
                                    }

                                    line.is_dj_hy = 0;
                                }
                            }
                        }
                    }
                }
            }
            // The refresh runs before PromoteSpecial so the promotion sees the recalculated member
            // amounts.
            new RefreshFormula().Refresh(ref list);
            this.PromoteSpecial(member, ref list, "3");
            // If hy_sr_zk fails to parse, num stays 0 and the birthday block is skipped. Only
            // rates strictly between 0 and 1 apply.
            decimal.TryParse(GetParamShopList("hy_sr_zk"), out num);
            if (num > 0 && num < 1 && member != null && member.baseinfo != null && list.All(a => a.exec_hy))
            {
                DateTime dt = DateTime.Now;

                // When flag_nl is 1, hysr is compared with today's lunar MMdd; otherwise it is
                // compared with the Gregorian MMdd. The rate only lowers zk: with zk 0.8 and num
                // 0.85, the line stays at 0.8.
                if (member.baseinfo.flag_nl == 1)
                {
                    if (member.baseinfo.hysr == DateTimeUtil.LunarMMdd(dt))
                    {
                        foreach (Line line2 in list)
                        {
                            if (line2.zk > num)
                            {
                                Log.Info(string.Format("（{0}）会员（{1}）农生日特权享受{2}折", line2.mc, member.baseinfo.name, num));
                                line2.zk = num;
                            }
                        }
                    }
                }
                else if (member.baseinfo.hysr == dt.ToString("MMdd"))
                {
                    foreach (Line line3 in list)
                    {
                        if (line3.zk > num)
                        {
                            Log.Info(string.Format("（{0}）会员（{1}）公历生日特权享受{2}折", line3.mc, member.baseinfo.name, num));
                            line3.zk = num;
                        }
                    }
                }
            }
            //刷新公式，纠正折扣金额
            new RefreshFormula().Refresh(ref list);
            // The final refresh above recalculates the amounts after any birthday discount, and
            // the result reports success even if no price changed.
            return result;
        }
    }
}

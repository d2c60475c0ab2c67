/*
 * Reprices a list of sale lines so that lines carrying a promotion quantity keep their dj_ls price
 * with zk 1, and member pricing goes only to the other lines. With settlement set, it runs
 * PromoteAll, resets the promoted lines and refreshes the amounts. Otherwise it runs InitList and
 * PromoteSpecial, resets and refreshes. It then applies member pricing when a member is given and
 * every line allows it. Finally it resets promoted or non-promotable lines again and refreshes
 * once more through RefreshFormula.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class PricePromoteNotHy : PriceBase
    {
        /// <summary>
        /// 不享有会员价时执行促销价
        /// </summary>
        /// <param name="member"></param>
        /// <param name="list"></param> 
        /// <returns></returns>
        public override BaseResult Execute(Member member, ref List<Model.Line> list, bool settlement = false, bool isTable = false)
        {
            BaseResult br = new BaseResult() { Success = true };
            BaseBLL.Log.Info("执行享有促销价时不享有会员价业务");

            // A null or empty list returns Success false and leaves the list untouched.
            if (list == null || list.Count <= 0)
            {
                br.Success = false;
                return br;
            }

            #region 促销价单独出来走完善流程
            // On settlement, PromoteAll replaces the InitList and PromoteSpecial path and member
            // pricing is skipped entirely.
            if (settlement)
            {
                PromoteAll(member, ref list, "2");
                foreach (Model.Line item in list)
                {
                    // Any line with sl_cx or sl_cx_zsz above zero loses whatever zk and dj it had
                    // and falls back to dj_ls at zk 1.
                    if (item.sl_cx > 0 ||
                        item.sl_cx_zsz > 0)
                    {
                        item.zk = 1;
                        item.dj = item.dj_ls;
                    }
                }
                // The amount fields depend on dj, zk and sl, so they must be recomputed after the
                // reset above.
                new RefreshFormula().Refresh(ref list);
                return br;
            }
            #endregion

            InitList(ref list);

            //1->执行特价及组促销
            PromoteSpecial(member, ref list, "2");
            //2->执行会员价
            foreach (Model.Line item in list)
            {
                if (item.sl_cx > 0 ||
                    item.sl_cx_zsz > 0)
                {
                    item.zk = 1;
                    item.dj = item.dj_ls;
                }
            }
            //重新更新公式
            new RefreshFormula().Refresh(ref list);
            byte hytcj;
            decimal hyzk = 1;
            if (member != null)
            {
                // If any line has exec_hy false, no member price is applied to any line, and the
                // list stays as it was after the first refresh.
                if (list.All(a => a.exec_hy))
                {
                    // A missing flag_yhlx becomes 0, which in the price choice below selects
                    // dj_hy3.
                    hytcj = member.baseinfo?.flag_yhlx != null ? (byte)member.baseinfo?.flag_yhlx : (byte)0;
                    hyzk = member.baseinfo?.zk != null ? (decimal)member.baseinfo?.zk : 1;
                    decimal? ppcays = member.je?.je_qm != null ? member.je?.je_qm : 0;
                    string cj_notxs_member_pcj = "0";
                    // For tables the parameter is not read and stays "0", so the gate below always
                    // passes.
                    if (!isTable)
                    {
                        cj_notxs_member_pcj = new Ts_ParmBLL().Get("hy_notxs_hyj");
                    }
                    // Only a parameter value of "1" makes member pricing depend on je_qm being
                    // above zero; any other value applies it unconditionally.
                    if ((cj_notxs_member_pcj == "1" && ppcays > 0) || cj_notxs_member_pcj != "1")
                    {
                        foreach (Model.Line item in list)
                        {
                            // A member zk of 0 is treated as 1.
                            item.zk = hyzk == 0 ? 1 : hyzk;
                            // Level 3 takes dj_hy2, level 2 takes dj_hy, level 1 keeps the current
                            // dj and relies on zk alone, and any other level takes dj_hy3.
                            decimal dj = hytcj == 3 ? item.dj_hy2 : hytcj == 2 ? item.dj_hy : (hytcj == 1 ? item.dj : item.dj_hy3);
                            if (item.flag_nozk == 1)
                            {
                                item.zk = 1;
                            }
                            if (item.flag_dj == 1)
                            {
                                dj = item.dj;
                            }
                            // For example, at level 2 with dj_hy 8 and dj_ls 10, dj becomes 8 and
                            // is_dj_hy becomes 1. At level 1 with flag_nozk set, zk is 1, so the
                            // line reverts to dj_ls and is_dj_hy becomes 0.
                            if ((hytcj == 1 && item.zk < 1 && item.zk > 0) || (hytcj != 1 && dj > 0 && dj != item.dj_ls))
                            {
                                item.dj = dj;
                                item.is_dj_hy = (byte)(hytcj == 1 ? 2 : 1);
                            }
                            else
                            {
                                item.dj = item.dj_ls;
                                item.is_dj_hy = 0;
                            }
                        }
                    }
                    // Undoes the member price on promoted lines and on lines with exec_cx false,
                    // except where flag_zs_jj is true.
                    foreach (Model.Line item in list)
                    {
                        if (item.sl_cx > 0 || item.sl_cx_zsz > 0 || item.exec_cx == false)
                        {
                            if (item.flag_zs_jj == false)
                            {
                                item.zk = 1;
                                item.dj = item.dj_ls;
                            }
                        }
                    }
                    new RefreshFormula().Refresh(ref list);
                }
            }
            return br;
        }
    }
}

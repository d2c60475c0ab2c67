/*
 * Keeps an in-memory, process-wide store of bills being settled at the cashier, and separately
 * reverses the original payment behind a deposit record. The store is a static dictionary keyed by
 * bill head id and guarded by one lock. CachToDataBase and ComputeAndUpdateDataBase write entries,
 * while ReloadPosHead and GetCachedLines read copies back. ComputeAndUpdateDataBase recalculates
 * the head totals from the lines before storing and bumps rec_ver. The rollback methods that need
 * an outside member or coupon call make it first, and only when it succeeds hand off to
 * RollbackState, which resets the deposit state and writes a flow record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using Model.Enums;
using Utility;

namespace BLL
{
    /// <summary>
    /// 收银台：收款界面的单据暂存、重算，押金抵扣时回退原支付
    /// </summary>
    public class CashierBLL : BaseBLL
    {
        #region 单据暂存
        /// <summary>
        /// 收银中的单据（按单头ID）：单头、菜品行、收款
        /// </summary>
        private static readonly Dictionary<string, Hashtable> _bills = new Dictionary<string, Hashtable>();
        /// <summary>
        /// Every read and write of _bills takes this lock, since the dictionary is static and
        /// shared by all instances and threads.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// 用券前暂存当前单据
        /// </summary>
        public Hashtable CachToDataBase(Td_Pos_1 head, List<Line> lines, List<Tb_Pay> pays, LineList lineList)
        {
            // Lines come from lineList when it is not null, otherwise from lines; pays are stored
            // as passed, without ObjectCopy.
            Hashtable ht = new Hashtable
            {
                { "_head", ValueHelper.ObjectCopy<Td_Pos_1>(head) },
                { "_lines", ValueHelper.ObjectCopy<List<Line>>(lineList?.Lines ?? lines) },
                { "_sks", new List<Td_Pos_Sk>() },
                { "_pays", pays }
            };
            lock (_lock)
            {
                Hashtable old;
                // Re-caching the same bill keeps the receipts already stored for it, so only head,
                // lines and pays are replaced.
                if (_bills.TryGetValue(head.id, out old))
                {
                    ht["_sks"] = old["_sks"];
                }
                _bills[head.id] = ht;
            }
            Log.Info(string.Format("暂存单据{0} 菜品行数:{1}", head.dh, ((List<Line>)ht["_lines"]).Count));
            return ht;
        }

        /// <summary>
        /// 重算单头金额并保存单据；ReturnValue 为保存的收款
        /// </summary>
        public static BaseResult ComputeAndUpdateDataBase(Td_Pos_1 head, LineList lineList, List<Td_Pos_Sk> sks, FlowSource source, bool isAgainPromt = true)
        {
            BaseResult br = new BaseResult();
            List<Line> lines = lineList.Lines;
            // When isAgainPromt is true, promotions are re-run over the lines with the bill's
            // member if id_hy is set. lines is passed by ref, so the price engine may replace the
            // list.
            if (isAgainPromt)
            {
                Member member = null;
                if (!string.IsNullOrEmpty(head.id_hy))
                {
                    member = new MemberBLL().GetMemberById(head.id_hy).Data as Member;
                }
                new PriceFactory().Create().Execute(member, ref lines, true, false);
            }
            head.je_mxtotal = lines.Sum(t => t.je);
            head.je_ys_mxtotal = lines.Sum(t => t.je_ys);
            head.je_yh_mxtotal = lines.Sum(t => t.je_yh_total);
            // Example: je_ys_mxtotal 100, je_dabao_total 5, je_fwf 10 and je_yhzd 15 give je_ys
            // 100; with line discounts of 8, je_yh_total becomes 23.
            head.je_ys = head.je_ys_mxtotal + head.je_dabao_total + head.je_fwf - head.je_yhzd;
            head.je_yh_total = head.je_yh_mxtotal + head.je_yhzd;
            List<Td_Pos_Sk> list = sks ?? new List<Td_Pos_Sk>();
            decimal je_sk = list.Where(t => t.flag_sk == 1).Sum(t => t.je);
            // Only receipts with flag_sk 1 are counted. On this rejection the head totals above
            // are already overwritten, while rec_ver and the store stay unchanged.
            if (je_sk > head.je_ys)
            {
                br.Message.Add("收款金额大于应收金额");
                return br;
            }
            head.je_ss = je_sk;
            // rec_ver is bumped and copied onto every receipt so that the stored receipts match
            // the head version.
            head.rec_ver++;
            list.ForEach(t =>
            {
                t.id_bill = head.id;
                t.rec_ver = head.rec_ver;
            });
            lock (_lock)
            {
                // The entry is replaced as a whole, so a _pays value stored by CachToDataBase is
                // dropped here.
                _bills[head.id] = new Hashtable
                {
                    { "_head", ValueHelper.ObjectCopy<Td_Pos_1>(head) },
                    { "_lines", ValueHelper.ObjectCopy<List<Line>>(lines) },
                    { "_sks", ValueHelper.ObjectCopy<List<Td_Pos_Sk>>(list) }
                };
            }
            Log.Info(string.Format("{0}重算单据{1} 应收:{2} 已收:{3} 版本:{4}", source, head.dh, head.je_ys, je_sk, head.rec_ver));
            br.Success = true;
            // ReturnValue is the caller's list (or a new empty one when sks was null), not the
            // stored copies.
            br.ReturnValue = list;
            return br;
        }

        /// <summary>
        /// 读回保存的单头；没有暂存时原样返回
        /// </summary>
        public static Td_Pos_1 ReloadPosHead(Td_Pos_1 head)
        {
            lock (_lock)
            {
                Hashtable ht;
                if (head != null && head.id != null && _bills.TryGetValue(head.id, out ht))
                {
                    // Returns a copy, so callers cannot change the stored head. When nothing is
                    // stored, or head or its id is null, the argument itself comes back.
                    return ValueHelper.ObjectCopy<Td_Pos_1>(ht["_head"]);
                }
            }
            return head;
        }

        /// <summary>
        /// 读回保存的菜品行
        /// </summary>
        internal static List<Line> GetCachedLines(string id_bill)
        {
            lock (_lock)
            {
                Hashtable ht;
                if (id_bill != null && _bills.TryGetValue(id_bill, out ht))
                {
                    return ValueHelper.ObjectCopy<List<Line>>(ht["_lines"]);
                }
            }
            return null;
        }
        #endregion

        #region 押金抵扣时回退原支付
        /// <summary>
        /// 会员积分冻结回退，押金状态改为 0
        /// </summary>
        public BaseResult OperatePointPayment(Tz_Yj m)
        {
            // The member is found through the deposit's phone number; a missing phone or no match
            // stops before anything changes.
            string id_hy = GetMemberId(m);
            if (string.IsNullOrEmpty(id_hy))
            {
                return Fail("未找到押金对应的会员");
            }
            Hashtable ht = new Hashtable
            {
                { "bm_djlx", FlagDjlx.POS.ToString() },
                { "dh", m.dh ?? "" },
                { "id_bill", m.id ?? "" },
                { "id_hy", id_hy },
                { "flag_notcheck_hypwd", "1" },
                { "id_bill_origin", m.id ?? "" }
            };
            BaseResult br = new MemberBLL().JfdxRefund(ht);
            // The state is reset only after the points refund succeeds; otherwise the member
            // call's result is returned as is.
            return br.Success ? RollbackState(m, "jf") : br;
        }

        /// <summary>
        /// 会员余额回退
        /// </summary>
        public BaseResult OperateDepositPayment(Tz_Yj m)
        {
            string id_hy = GetMemberId(m);
            if (string.IsNullOrEmpty(id_hy))
            {
                return Fail("未找到押金对应的会员");
            }
            BaseResult br = new MemberBLL().JeCL(id_hy, m.id, m.je);
            return br.Success ? RollbackState(m, "hy_ye") : br;
        }

        /// <summary>
        /// 现金卡回退
        /// </summary>
        public BaseResult OperateMoneyCard(Tz_Yj m)
        {
            // Cash card, brand card and dyq rollbacks make no outside call and only reset the
            // state.
            return RollbackState(m, "xjk");
        }

        /// <summary>
        /// 品牌卡回退
        /// </summary>
        public BaseResult OperateBrandCard(Tz_Yj m)
        {
            return RollbackState(m, "ppk");
        }

        /// <summary>
        /// 优惠券回退：解锁押金单据上的券
        /// </summary>
        public BaseResult OperateCoupon(Tz_Yj m)
        {
            Hashtable ht = new Hashtable
            {
                { "couponId", m.bz ?? "" },
                { "dh", m.dh ?? "" }
            };
            BaseResult br = new CouponBLL().UnLockCoupon(ht);
            return br.Success ? RollbackState(m, "yhq") : br;
        }

        /// <summary>
        /// 抖音券回退
        /// </summary>
        public BaseResult OperateDouyinCoupon(Tz_Yj m)
        {
            return RollbackState(m, "dyq");
        }

        private string GetMemberId(Tz_Yj m)
        {
            if (string.IsNullOrEmpty(m.phone))
            {
                return null;
            }
            BaseResult br = new MemberBLL().GetMemberByPhone(m.phone, "");
            // Returns null when the lookup's Data is not a Member or has no baseinfo.
            return (br.Data as Member)?.baseinfo?.id;
        }

        /// <summary>
        /// 押金状态改为 0（未使用），记一笔回退流水
        /// </summary>
        private BaseResult RollbackState(Tz_Yj m, string bm_djlx)
        {
            // The deposit is updated before the flow row is added; the flow's bm_djlx marks which
            // rollback path produced it, e.g. "jf" for points.
            m.flag_state = "0";
            new DAL.Tz_YjDAL(dbType).Update(m);
            new DAL.Tz_YjflowDAL(dbType).Add(new tz_yj_flow
            {
                id_masteruser = id_masteruser,
                id = Guid.NewGuid().ToString(),
                id_yj = m.id,
                rq = m.rq_create,
                id_shop = id_shop,
                dh = m.dh,
                id_bill = "",
                bm_djlx = bm_djlx,
                je = m.je,
                je_qm_last = 0,
                id_create = id_user,
                rq_create = DateTime.Now.ToString("yyyy-MM-dd"),
                dh_pay = "",
                id_pay = m.id_pay,
                id_lsjb = id_lsjb,
                flag_state = 0
            });
            Log.Info(string.Format("押金{0}回退({1}) 金额:{2}", m.dh, bm_djlx, m.je));
            return new BaseResult { Success = true };
        }

        private BaseResult Fail(string message)
        {
            BaseResult br = new BaseResult();
            br.Message.Add(message);
            return br;
        }
        #endregion
    }
}

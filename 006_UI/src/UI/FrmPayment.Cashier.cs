/*
 * Holds the coupon and open-input-form state that FrmPayment's recalculation uses, refreshes the
 * screen after a bill is read back, and unlocks coupons in the background one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 收款界面：用券重算（CashierBLL）用到的状态
    /// </summary>
    public partial class FrmPayment
    {
        /// <summary>
        /// 本单已用的券
        /// </summary>
        private List<CouponPay> _couponPayFlows = new List<CouponPay>();

        /// <summary>
        /// 收款界面上当前打开的输入窗（单据重算后刷新其应收）
        /// </summary>
        private Form _currentform;

        /// <summary>
        /// 当前单头
        /// </summary>
        private Td_Pos_1 head
        {
            get { return _head; }
        }

        /// <summary>
        /// 单据从收银台读回后刷新界面：已收取读回的收款，不清收款
        /// </summary>
        private void BindControls(bool? isload)
        {
            if (isload == true)
            {
                // A null collection counts as empty, so yishou becomes 0 instead of failing.
                yishou = (_sks ?? new List<Td_Pos_Sk>()).Sum(t => t.je);
            }
            // Both null and false for isload reach the overload as false.
            BindControls(false, false, isload == true);
        }

        /// <summary>
        /// 网络异常时券仅对客显示：在后台解锁这些券（逗号分隔的券ID）
        /// </summary>
        private void callCouponBack(object couponIds)
        {
            // Empty pieces are dropped, so "a,,b" unlocks a and b; a null or non-string argument
            // unlocks nothing.
            foreach (string id in (couponIds as string ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    // Each coupon is unlocked in its own try, so one failure is logged and the
                    // others still run; dh is empty when there is no head.
                    BaseResult br = new CouponBLL().UnLockCoupon(new System.Collections.Hashtable { { "couponId", id }, { "dh", _head?.dh ?? "" } });
                    Log.Info(string.Format("回滚优惠券{0}:{1}", id, br.Success));
                }
                catch (Exception ex)
                {
                    Log.Error("回滚优惠券" + id, ex);
                }
            }
        }
    }
}

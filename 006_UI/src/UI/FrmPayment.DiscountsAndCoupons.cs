/*
 * Handles the payment form's order-level actions: whole-order discount, whole-order remark,
 * reprinting the pre-settlement slip, applying a deposit, choosing coupons, working out change
 * from the amount paid, and the Enter key. Most editing actions first call EditTips, which blocks
 * changes once _sks holds any payment row. Dialogs hand their results back through TransfEvent
 * callbacks, which update form fields such as _zk, _bz or the chosen coupon and then call
 * BindControls to redraw. Coupon application runs through DoWorkAsync: the background step
 * validates, recomputes and saves the order. The completion step reloads _head, _lines and _sks
 * under ValueHelper.objLock and refreshes the screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Enums;
using Model;
using BLL;
using Promote;
using System.Threading;
using Model.Enums;

namespace UI
{
    /// <summary>
    /// 点击结账按钮时弹出模态框，用于整单打折、备注、支付
    /// </summary>
    public partial class FrmPayment : FormBase
    {
        // 自动抵值
        private void btnZDDZ_Click(object sender, EventArgs e)
        {
            // The discount is refused once any payment exists; EditTips shows the reason itself,
            // so the handler just stops.
            if (!EditTips())
            {
                return;
            }
            // 检查单据是否可以使用整单打折
            if (_lines.Where(a => a.flag_nozk != 1 && a.sl > 0).Count() <= 0)
            {
                // Reached when no line has both flag_nozk other than 1 and a quantity sl above 0,
                // e.g. every line flagged 1, or the only unflagged lines have sl 0.
                using (Messages msg = new Messages("此单所有菜品设置为不允许折扣", false)) { msg.ShowDialog(); }
                return;
            }
            // 检查权限
            BaseResult br = grantBLL.IsGrant(BmFunction.XiaoPiaoRuDing);
            // At the NeedWarn level a grant can still be given through FrmGrant, and the handler
            // goes on only if that dialog returns OK; any other failure shows the first message
            // and stops.
            if (!br.Success && br.Level == ErrorLevel.NeedWarn)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.XiaoPiaoRuDing)) { if (frm.ShowDialog(this) != DialogResult.OK) return; }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            // 检查整单优惠
            if (_je_yhzd != 0)
            {
                // A nonzero whole-order offer amount _je_yhzd rules out the whole-order discount.
                using (Messages msg = new Messages("使用整单优惠后不能使用整单折扣", true)) { msg.ShowDialog(this); }
                return;
            }
            // 检查应收
            if (daishou <= 0)
            {
                // The amount still to collect, daishou, must be above zero, so a 0 or negative
                // balance cannot be discounted.
                using (Messages msg = new Messages("0元整单不能使用整单折扣", true)) { msg.ShowDialog(this); }
                return;
            }
            // The dialog is seeded with the current rate _zk; the chosen rate comes back through
            // TransfEvent, not through the dialog result.
            using (FrmAllDiscount frm = new FrmAllDiscount(_zk))
            {
                frm.TransfEvent += res =>
                {
                    Log.Info(string.Format("执行整单打折,折扣{0}", res));
                    _zk = res;
                    // Only a rate strictly between 0 and 1 counts as a discount for the tip: 0.85
                    // shows "0.85", while 1 or 0 hides the tip.
                    if (_zk > 0 && _zk < 1)
                    {
                        tips_zddz.Visible = true;
                        tips_zddz.Text = _zk.ToString();
                    }
                    else
                    {
                        tips_zddz.Visible = false;
                    }
                    // Redraws with the new rate; the remark handler makes the same call after
                    // changing _bz.
                    BindControls(true, false, false);
                    Log.Info("整单打折:小票转为POS单据完成");
                };
                frm.ShowDialog(this);
            }
        }

        // 备注
        private void btnBZ_Click(object sender, EventArgs e)
        {
            if (!EditTips())
            {
                return;
            }
            // The remark dialog starts from the current _bz, and the callback stores the edited
            // text before redrawing.
            using (FrmAllRemark frm = new FrmAllRemark(_bz))
            {
                frm.TransfEvent += res =>
                {
                    _bz = res;
                    BindControls(true, false, false);
                    Log.Info("整单备注:小票转为POS单据完成");
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reprints the pre-settlement slip from the current head, lines and payments, passed under
        /// the keys "_head", "_lines" and "_sks"; EditTips is not called, so this also works after
        /// partial payment.
        /// </summary>
        private void btnYJD_Click(object sender, EventArgs e)
        {
            BaseResult br = new BaseResult();

            Hashtable ht = new Hashtable
            {
                { "_head", _head },
                { "_lines", _lines },
                { "_sks", _sks }
            };
            br = new PrinterBLL().Print_Yjd(ht);
            Log.Info("收款页面补打预结单 " + br.Message.FirstOrDefault());
            if (!br.Success)
            {
                string message = br.Message.FirstOrDefault();
                // A failure without any message still gets a fixed "print failed" text.
                if (String.IsNullOrEmpty(message))
                {
                    message = "打印失败";
                }
                using (Messages msg = new Messages(message, false))
                {
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only shows the partial-payment warning when payments exist; nothing is changed either
        /// way.
        /// </summary>
        private void btnCL_Click(object sender, EventArgs e)
        {
            EditTips();
        }

        private void labelYj_Click(object sender, EventArgs e)
        {
            //计算实收 找零
            BindControls(false, true, false);
            // Only one deposit-type (Ysk) payment is allowed per order.
            if (_sks != null && _sks.FirstOrDefault(p => p.flag_type == (int)Model.Enums.TeSkType.Ysk) != null)
            {
                using (Messages msg = new Messages("已经使用过押金支付", true)) { msg.ShowDialog(this); }
                return;
            }
            // The deposit dialog gets the payment-method list _list and the amount still due; a
            // chosen Tz_Yj record is passed on to open_ykCallBacks.
            using (FrmYjUse res = new FrmYjUse(_list, daishou))
            {
                // 200217 第二小票
                res.TransfEvent += (Tz_Yj model) =>
                {
                    open_ykCallBacks(model);
                };

                // On cancel, the selected method _pay goes back to the first entry whose dot is
                // PaySysType.Dot, and the form is redrawn.
                if (res.ShowDialog(this) != DialogResult.OK)
                {
                    _pay = _list.FirstOrDefault(t => t.dot == Model.Enums.PaySysType.Dot);
                    BindControls(false, false, false);
                    return;
                }

            }
            // A held _tz_yj record is processed in the background before payment continues.
            if (_tz_yj != null)
            {
                Log.Info("回调押金支付");
                this.DoWorkAsync(bgParam =>
                {
                    BaseResult br = new BaseResult();
                    try
                    {
                        Tz_Yj m = _tz_yj;
                        // Dispatch on opt_mode: 1 points, 2 deposit, 4 money card, 5 brand card, 6
                        // coupon, 7 OperateDouyinCoupon; any other mode, e.g. 3, is treated as
                        // success with no call.
                        if (m.opt_mode == 1)
                        {
                            br = new CashierBLL().OperatePointPayment(m); // 会员冻结回退 状态改为 0
                        }
                        else if (m.opt_mode == 2)
                        {
                            br = new CashierBLL().OperateDepositPayment(m); // 会员回退
                        }
                        else if (m.opt_mode == 4) // 现金卡
                        {
                            br = new CashierBLL().OperateMoneyCard(m);
                        }
                        else if (m.opt_mode == 5)// 品牌卡
                        {
                            br = new CashierBLL().OperateBrandCard(m);
                        }
                        else if (m.opt_mode == 6) // 优惠券
                        {
                            br = new CashierBLL().OperateCoupon(m);
                        }
                        else if (m.opt_mode == 7)// 抖音券
                        {
                            br = new CashierBLL().OperateDouyinCoupon(m);
                        }
                        else
                        {
                            br.Success = true;
                        }


                    }
                    catch (Exception ex)
                    {
                        // Exceptions become a failed result carrying "系统错误", so the completion
                        // step sees a failure instead of a crash.
                        Log.Error("系统错误", ex);
                        br.Success = false;
                        br.Message.Add("系统错误");
                    }
                    return br;
                }, br =>
                {
                    // On success a second background job runs open_ykCallBack and then
                    // open_ykPaymentCallBack; a failure is only logged and shows no message.
                    if (br.Success)
                    {
                        Log.Info("退回押金支付成功");
                        this.DoWorkAsync(open_ykCallBack, open_ykPaymentCallBack);
                    }
                    else
                    {
                        Log.Info("退回押金支付失败");
                    }
                }, true);
            }
        }

        #region 优惠券逻辑
        private void btnYHQ_Click(object sender, EventArgs e)
        {
            // dyq_yhqshare is read on every click, while _is_use_multipleyhq is fetched only while
            // it is still null or empty.
            var dyq_yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            if (string.IsNullOrEmpty(_is_use_multipleyhq))
            {
                _is_use_multipleyhq = new Ts_Parm_ShopBLL().Get("is_use_multipleyhq");
            }
            // Unless dyq_yhqshare is "1", an already chosen _douyincoupon rules out regular
            // coupons.
            if (dyq_yhqshare != "1" && _douyincoupon != null)
            {
                using (Messages msg = new Messages("已经选择抖音优惠券,不可再使用优惠券", true)) { msg.ShowDialog(this); }
                return;
            }
            //判断优惠券在支付方式中是否启用
            if (new Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0) == null)
            {
                using (Messages msg = new Messages("未启用优惠券支付方式", false)) { msg.ShowDialog(); }
                return;
            }
            // The picker gets the current head, lines and member, and each coupon it sends back
            // goes through CallCoupon.
            using (FrmCoupon res = new FrmCoupon())
            {
                BindControls(false, false, true);
                res._head = _head;
                res._lines = _lines;
                res._member = _member;
                res.TransfEvent += (coupon) =>
                {
                    CallCoupon(coupon);
                };
                res.ShowDialog(this);
            }
        }

        private void couponBack_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_is_use_multipleyhq))
            {
                _is_use_multipleyhq = new Ts_Parm_ShopBLL().Get("is_use_multipleyhq");
            }
            var dyq_yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            if (dyq_yhqshare != "1" && _douyincoupon != null)
            {
                using (Messages msg = new Messages("已经选择抖音优惠券,不可再使用优惠券", true)) { msg.ShowDialog(this); }
                return;
            }
            // Nothing happens when the coupon list is null or empty.
            if (_coupons?.FirstOrDefault() == null)
            {
                return;
            }
            // In single-coupon mode the tile toggles: the first click highlights it and applies
            // _currentChooseCoupon, and the next click un-highlights it and calls CallCoupon with
            // no coupon to clear it. In multiple mode the picker opens instead.
            if (_is_use_multipleyhq != "1")
            {
                if (!select_coupon)
                {
                    couponBack.BackgroundImage = Resources.coupon_first_on;
                    select_coupon = true;
                    CallCoupon(_currentChooseCoupon);
                }
                else
                {
                    couponBack.BackgroundImage = Resources.coupon_first;
                    select_coupon = false;
                    CallCoupon();
                }
            }
            else
            {
                btnYHQ_Click(null, null);
            }
        }

        private void btnMoreCoupon_Click(object sender, EventArgs e)
        {
            // The picker opens from here only when there is at least one listed coupon.
            if (_coupons?.FirstOrDefault() == null)
            {
                return;
            }
            btnYHQ_Click(sender, e);
        }

        /// <summary>
        /// 调用优惠券,返回结果
        /// </summary>
        private void CallCoupon(CouponModel coupon = null, bool isunlock = false)
        {
            // Created lazily so the duplicate and combination checks below always have a list.
            if (_coupons_select == null)
            {
                _coupons_select = new List<CouponModel>();
            }
            // A coupon matching a selected one on both id and sn is ignored; only multiple mode
            // tells the user.
            if (coupon != null && _coupons_select.Any(c => (c.id == coupon.id && c.sn == coupon.sn)))
            {
                if (_is_use_multipleyhq == "1")
                {
                    using (Messages msg = new Messages("该优惠券已被选择！", true)) { msg.ShowDialog(this); }
                }
                Log.Info("已经选择相同的优惠券");
                return;
            }
            // Multiple-mode rules: once any selected coupon uses method XianJinQuan, every further
            // coupon is refused, and a second coupon with flag_type 2 is refused.
            if (_is_use_multipleyhq == "1" && coupon != null)
            {
                if (_coupons_select.Any(c => (c.zhxylx == Model.Enums.SaleActivityMethod.XianJinQuan)))
                {
                    using (Messages msg = new Messages("折扣券不能与现金券共用！", true)) { msg.ShowDialog(this); }
                    return;
                }
                if (coupon.flag_type == 2 && _coupons_select.Where(c => (c.flag_type == 2)).Count() > 0)
                {
                    using (Messages msg = new Messages("折扣券只能使用一张！", true)) { msg.ShowDialog(this); }
                    return;
                }
            }
            // Filled by the background step with comma-terminated ids, e.g. "12,", and read by the
            // completion step to start callCouponBack.
            string couponIds = string.Empty;
            CouponBLL couponBLL = new CouponBLL();
            Hashtable ht = new Hashtable();
            CouponPay couponPay = null;
            this.DoWorkAsync(bgParam =>
            {
                BaseResult br = new BaseResult();
                try
                {
                    LineList lineList = new LineList(_lines);

                    // 使用优惠券
                    if (coupon != null)
                    {
                        // 保存临时数据
                        ht = new BLL.CashierBLL().CachToDataBase(_head, _lines, _list, lineList);

                        // A coupon that fails validation returns before _head is touched, so the
                        // order stays as it was.
                        couponPay = new CouponPay(coupon, _lines, _sks, FlowSource.PosFront, "", _head);
                        br = couponPay.ValidateAndCompute();
                        if (!br.Success)
                        {
                            Log.Warn(String.Format("使用{0}券失败:{1}", coupon.code, br.Message.Serialize()));
                            return br;
                        }

                        // 使用优惠券
                        _head.zhxylx = coupon.zhxylx.GetHashCode();
                        // A XianJinQuan coupon keeps its own proc_newzhxy; any other type stores
                        // "code#method", e.g. code A1 with method value 3 gives "A1#3" (an enum's
                        // GetHashCode is its underlying value).
                        if (coupon.zhxylx == Model.Enums.SaleActivityMethod.XianJinQuan)
                        {
                            _head.proc_newzhxy = coupon.proc_newzhxy;
                        }
                        else
                        {
                            _head.proc_newzhxy = string.Format("{0}#{1}", coupon.code, coupon.zhxylx.GetHashCode());
                        }
                        // 相同支付方式的TdPosSk合并
                        _sks = couponPay.GetOutPayment();
                        // Any non-deposit payment row with a negative amount makes the whole
                        // application fail.
                        Td_Pos_Sk invalidTe = _sks.FirstOrDefault(te => te.flag_type.HasValue && te.flag_type.Value != (int)Model.Enums.TeSkType.Ysk && te.je < 0);
                        if (invalidTe != null)
                        {
                            Log.Error(String.Format("非押金支付金额为负:{0}", invalidTe.Serialize()));
                            br.Success = false;
                            br.Message.Add("支付金额为负");
                            return br;
                        }

                        // 抵用单价低的集换券菜品不能被全部使用
                        if (coupon.zhxylx == Model.Enums.SaleActivityMethod.JiHuanJuan)
                        {
                            // For JiHuanJuan coupons, the payment is also checked against the
                            // other methods in _list for the current cashier.
                            var checkResult = couponPay.ValidateExceptSelf(_list, _head.cashier_id);
                            if (!checkResult.Success)
                            {
                                return checkResult;
                            }
                        }

                        // Recompute is switched off, and each payment row gets the head's rec_ver
                        // before the order is recomputed and saved.
                        _head.recompute_price = false; // 重置重算
                        _sks.ForEach(t => t.rec_ver = _head.rec_ver);
                        br = CashierBLL.ComputeAndUpdateDataBase(_head, lineList, _sks, FlowSource.PosFront, isAgainPromt: false);
                        // Bookkeeping sits in its own try, so an error here is only logged and the
                        // save result is still returned.
                        try
                        {
                            _coupons_select.Add(coupon);
                            _couponPayFlows?.Add(couponPay);
                            couponIds = couponIds + coupon.id + ",";
                        }
                        catch (Exception ex)
                        {
                            Log.Error("相同优惠券添加计算", ex);
                        }
                        return br;
                    }
                    //重新使用券或者不使用券解除之前的券的劵绑定头单信息
                    if (!(_head.zhxylx == (int)Model.Enums.SaleActivityMethod.DouyinCoupon ||
                        _head.zhxylx == (int)Model.Enums.SaleActivityMethod.DouyinCouponTuan))
                    {
                        // Clearing path: the head's coupon link is dropped unless the order uses
                        // one of the two Douyin coupon methods.
                        _head.proc_newzhxy = null;
                    }
                    _head.zhxylx = 0;
                    // With isunlock, QuanYou payment rows are removed before the recompute.
                    if(isunlock)
                        _sks = _sks.Where(c => c.flag_type != (int)TeSkType.QuanYou).ToList();
                    // 重算单据并保存
                    br = CashierBLL.ComputeAndUpdateDataBase(_head, lineList, _sks,  FlowSource.PosFront, isAgainPromt: false);
                    // After a clear, the recorded coupon payment flows are emptied.
                    _couponPayFlows?.Clear();
                    return br;
                }
                catch (Exception ex)
                {
                    // Logging is queued to the thread pool, and the step returns a failed result.
                    ThreadPool.QueueUserWorkItem(o => { Log.Error("重算单据失败", ex); });
                    br.Success = false;
                    br.Message.Add("重算单据失败");
                    return br;
                }
            }, br =>
            {
                if (br.Success)
                {
                    Log.Info(string.Format("重算成功,取消优惠券使用{0}", _head.proc_newzhxy));
                    //更新本地头单与细单的数据
                    lock (ValueHelper.objLock)
                    {
                        // The head is reloaded from storage, the lines are rebuilt from it, and
                        // _sks becomes a copy of the returned payments, all under the shared lock.
                        _head = CashierBLL.ReloadPosHead(_head);
                        _lines = new LineList(_head).GetAllLines();
                        _sks = ValueHelper.ObjectCopy<List<Td_Pos_Sk>>(br.ReturnValue);                        
                    }

                    //刷新界面
                    this.BindControls(isload: true);
                    // An open number-input panel is given the new head so its display matches.
                    FrmInputNumberPanel frm = _currentform as FrmInputNumberPanel;
                    if (frm != null)
                    {
                        frm._head = _head;
                        frm.RefreshUI();
                    }

                    // When head._action is 1, weiwan is updated on the listed coupons: 9999 on
                    // every coupon in multiple mode; in single mode 0 on all and 9999 on the
                    // applied one, so a clear leaves all at 0.
                    try
                    {
                        //修改选中优惠券上的weiwan的值
                        if (head._action == 1)
                        {
                            if (string.IsNullOrEmpty(_is_use_multipleyhq))
                            {
                                _is_use_multipleyhq = new Ts_Parm_ShopBLL().Get("is_use_multipleyhq");
                            }
                            if (_is_use_multipleyhq == "1")
                            {
                                _coupons.ForEach(c => c.weiwan = 9999);
                            }
                            else
                            {
                                _coupons.ForEach(c => c.weiwan = 0);

                                if (coupon != null)
                                {
                                    coupon.weiwan = 9999;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("修改选中优惠券上的weiwan的值", ex);
                    }
                    var dyq_yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
                    // With sharing enabled, a reminder appears if a Douyin coupon is also chosen.
                    if (dyq_yhqshare == "1")
                    {
                        if (_douyincoupon != null)
                        {
                            using (Messages msg = new Messages("已经选择抖音优惠券", true)) { msg.ShowDialog(this); }
                        }
                    }
                    Log.Info("优惠券试算成功:小票转为POS单据完成");
                    _coupons_select.ForEach(c => { Log.Info(string.Format("已选券{0}", c.code)); });
                    //使用过的优惠券id，需要 在b端回滚对客显优惠券使用数量
                    if (head._action == 0 && !string.IsNullOrEmpty(couponIds))
                    {
                        // When head._action is 0 and a coupon was applied by this call, the user
                        // is told it is display only, and callCouponBack runs on a new thread with
                        // the ids.
                        using (Messages msg = new Messages("当前网络异常，优惠券仅作对客显示，不实际核销！", false)) { msg.ShowDialog(); }
                        if (head._action == 0)
                        {
                            new Thread(callCouponBack).Start(couponIds);
                        }
                    }
                    // A clear (null coupon) leaves nothing selected.
                    select_coupon = coupon != null;
                    _currentChooseCoupon = coupon;
                }
                else
                {
                    // A failure shows its first message only when that message is non-empty.
                    string msg = br.Message.FirstOrDefault();
                    if (!String.IsNullOrEmpty(msg))
                    {
                        using (Messages msgForm = new Messages(msg, false)) { msgForm.ShowDialog(); }
                    }
                }
            }, false);

        }

        /// <summary>
        /// 设置优惠券展示
        /// </summary>
        /// <param name="coupon"></param>
        private void SetSelectedCoupon(CouponModel coupon, bool IsSelectCoupon = false)
        {
            // Redraws the coupon tile for the given coupon; the image follows IsSelectCoupon.
            select_coupon = IsSelectCoupon;
            _currentChooseCoupon = coupon;
            couponBack.BackgroundImage = !select_coupon ? Resources.coupon_first : Resources.coupon_first_on;
            this.lblCouponAmount.BackColor = Color.White;
            lblCouponCount.Text = string.Format("{0}({1}){2}", Utility.LangUtil.GetLanguageText("优惠券"), _coupons.Count, Utility.LangUtil.GetLanguageText("张"));
            // flag_type 1 shows the amount, e.g. 20.50 as "20.5元"; flag_type 2 shows the rate,
            // e.g. 8.5 as "8.5折"; other types keep the previous amount text.
            if (coupon.flag_type == 1)
            {
                this.lblCouponAmount.Location = new System.Drawing.Point(60, 50);
                lblCouponAmount.Text = coupon.je.ToString("0.##") + Utility.LangUtil.GetLanguageText("元");
            }
            else if (coupon.flag_type == 2)
            {
                this.lblCouponAmount.Location = new System.Drawing.Point(60, 54);
                lblCouponAmount.Text = coupon.zk.ToString("0.##") + Utility.LangUtil.GetLanguageText("折");
            }
            lblCouponName.Text = coupon.name ?? "";
            // The threshold je_canUse is shown with "0.##" formatting, e.g. 100.00 as "满100可用".
            lblCouponUse.Text = Utility.LangUtil.GetLanguageText("满") + coupon.je_canUse.ToString("0.##") + Utility.LangUtil.GetLanguageText("可用");
            // Start and end dates rq_b and rq_e are shown as yyyy.MM.dd.
            lblCouponDate.Text = Utility.LangUtil.GetLanguageText("有效期") + ":" + Convert.ToDateTime(coupon.rq_b).ToString("yyyy.MM.dd") + "-" + Convert.ToDateTime(coupon.rq_e).ToString("yyyy.MM.dd");
        }
        #endregion

        private bool EditTips()
        {
            // A null or empty _sks counts as editable; any payment row blocks changes and shows
            // the warning.
            if (_sks != null && _sks.Count > 0)
            {
                using (Messages msg = new Messages("产生部分收款后不允许修改订单", true))
                {
                    msg.ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Enter in txt_jfdx_je moves focus to the amount-paid box and goes on to base
                // handling; anywhere else it confirms payment and skips base handling.
                case Keys.Enter:
                    if (txt_jfdx_je.Focused)
                    {
                        txtShishou.Focus();
                    }
                    else
                    {
                        btnConfirm_Click(null, null);
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 绘制应收、已收、待收控件
        /// <summary>
        /// 更改应收、已收、待收标签位置时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TotalAmount_TextChanged(object sender, EventArgs e)
        {
            // Each of the three labels is narrowed to its parent's width if wider, then centred at
            // y 5: a 120-wide label in a 200-wide parent goes to x 40.
            List<Label> lbs = new List<Label>();
            lbs.Add(this.lblYingshou);
            lbs.Add(this.lblYishou);
            lbs.Add(this.lblDaishou);
            foreach (var lb in lbs)
            {
                if (lb.Parent.Width < lb.Width)
                {
                    lb.Width = lb.Parent.Width;
                }
                lb.Location = new System.Drawing.Point((lb.Parent.Width - lb.Width) / 2, 5);
            }
        }
        #endregion

        #region 实收、找零
        private void TxtShishouClean_Click(object sender, EventArgs e)
        {
            // Only the paid amount is cleared; change is recomputed on the next key-up.
            this.txtShishou.Text = "";
            
        }

        private void TxtShishou_KeyUp(object sender, KeyEventArgs e)
        {

            // Text that fails to parse gives 0, and the value parsed from txtZhaoling is
            // overwritten just below.
            decimal.TryParse(lblYingshou.Text, out yingshou);
            decimal.TryParse(txtShishou.Text, out shishou);
            decimal.TryParse(txtZhaoling.Text, out zhaoling);

            decimal.TryParse(lblDaishou.Text, out daishou);

            // Change is paid minus still due, floored at 0: paying 100 against 86.5 gives 13.5,
            // and paying 50 gives 0.
            zhaoling = shishou - daishou;
            zhaoling = zhaoling <= 0 ? 0 : zhaoling;

            txtZhaoling.Text = zhaoling.Digit(_je_digit).ToString();
            // The warning comes after the change text has already been written.
            if (zhaoling > _max_zh_je)
            {
                using (Messages msg = new Messages(string.Format("找零金额不能大于{0}", _max_zh_je), false)) { msg.ShowDialog(); }
                return;
            }
        }

        private void TxtShishou_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is handed to the shared TextBoxKeyPress.
            TextBoxKeyPress(sender, e);
        }


        #endregion

    }
}

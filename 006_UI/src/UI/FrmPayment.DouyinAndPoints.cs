/*
 * Handles two discounts on the payment form: Douyin group-buy coupons and member points redeemed
 * as cash. Each discount becomes a receipt entry in _sks through Td_Pos_SkBLL.Update, which also
 * refreshes yishou; PaymentResult and the label02/panel2 layout changes then update the screen.
 * The coupon flow runs from btnDouyinYhq_Click into FrmDouyinCoupon, whose selections come back
 * through CallDouyinCoupon. The points flow depends on JfdxQuery filling _JfdxQuery in the
 * background, because jfdxBack_Click and the amount box's Leave handler read its je_dx, je_min_xf
 * and hy_jfdx_je. Both flows find their pay method in _allpays by flag_type (44 for the coupon, 7
 * for points) among methods whose flag_stop is 0.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Utility;
using System.Diagnostics;
using UI.Properties;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        #region 抖音优惠券
        /// <summary>
        /// 抖音优惠券
        /// </summary>
        private void btnDouyinYhq_Click(object sender, EventArgs e)
        {
            // Once any receipt exists, the coupon dialog only opens if a Douyin coupon is already
            // applied, so that coupon can be changed or cancelled but not added after other
            // payments.
            if (_sks != null && _sks.Count > 0)
            {
                if (_douyincoupon == null)
                {
                    new Messages("产生部分收款后不允许使用抖音券", true).ShowDialog(this);
                    return;
                }
            }

            var dyqshare = new BLL.Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            // Unless the shop parameter dyq_yhqshare is "1", a Douyin coupon cannot be combined
            // with an ordinary coupon already held in _coupon.
            if (dyqshare != "1")
            {
                if(_coupon != null)
                {
                    new Messages("已经选择优惠券,不可再使用抖音优惠券", true).ShowDialog(this);
                    return;
                }
            }

            if (!btnDouyinYhq.Visible)
            {
                return;
            }
            var pay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);
            if (pay == null)
            {
                using (var frm = new Messages("未启用抖音券支付方式", false))
                {
                    frm.ShowDialog();
                    return;
                }
            }
            else
            {
                //抖音系统参数验证
                var dyqpay_iskt=new BLL.Ts_Parm_ShopBLL().Get("dyqpay_iskt");

                // The shop parameter dyqpay_iskt must be "1" before the coupon dialog opens.
                if(dyqpay_iskt!="1")
                {
                    using (var frm = new Messages("门店未开通抖音团购功能！", true))
                    {
                        frm.ShowDialog();
                        return;
                    }
                }
                using (FrmDouyinCoupon frm = new FrmDouyinCoupon(_head, _lines, null,null,_table,_paihao))
                {
                    BindControls(false, true, true);
                    // The dialog gets the coupon currently applied, and every choice it raises
                    // through TransfEvent goes to CallDouyinCoupon; that result is handed back to
                    // the dialog.
                    frm._coupons = _douyincoupon;
                    frm.TransfEvent += t =>
                    {
                        return CallDouyinCoupon(t);
                    };
                    frm.ShowDialog(this);
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies, replaces or cancels a Douyin coupon; a null coupon means cancel. Returns the
        /// BaseResult from the receipt update, a plain success when nothing changes, or null when
        /// no coupon pay method is enabled.
        /// </summary>
        private BaseResult CallDouyinCoupon(douyinCoupon coupon = null)
        {
            BaseResult br = new BaseResult() { Success = true };
            Tb_Pay couponPay = null;

            couponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);

            var dyqshare = "0";

            // With a member present and dyq_hyjshare not "1", member pricing (exec_hy) is turned
            // off on every line while a coupon is applied and turned back on when the coupon is
            // cancelled.
            if (_member != null)
            {
                dyqshare = new BLL.Ts_Parm_ShopBLL().Get("dyq_hyjshare");
                if (dyqshare != "1")
                {
                    _lines.ForEach(a => a.exec_hy = (coupon == null));
                }
            }

            // The loop runs at most twice: a declined confirmation sets coupon to null and
            // continues, so the second pass goes down the cancel branch and removes any coupon
            // receipt already recorded.
            while (true)
            {
                if (coupon == null)
                {
                    label02.Location = new Point(246, 25);
                    panel2.Location = new Point(184, 57);
                    panel2.Width = 174;
                    tips_dyyhq.Visible = false;

                    //取消
                    var sk = _sks.FirstOrDefault(t => t.id_pay == couponPay?.id);
                    // Only the receipt whose id_pay matches the coupon pay method is removed;
                    // yishou becomes the sum of the remaining receipts.
                    if (sk != null)
                    {
                        yishou = _sks.Sum(t => t.je) - sk.je;
                        _sks.Remove(sk);
                    }

                    //再次绑定界面显示数据
                    BindControls(false, false, false);
                    PaymentResult(br, true);
                    _douyincoupon = null;
                    return br;
                }

                // Choosing the coupon that is already applied (same object_id) returns success
                // without posting a second receipt.
                if (_douyincoupon?.object_id == coupon.object_id)
                {
                    return br;
                }
                _douyincoupon = coupon;

                if (couponPay == null)
                {
                    using (var frm = new Messages("未启用优惠券支付方式", true))
                    {
                        frm.ShowDialog(this);
                    }
                    return null;
                }
                // A coupon worth no more than the amount due is applied without asking. For
                // example, with je_ys 30 and market_price 50 the user must confirm first.
                if (_head.je_ys >= coupon.market_price)
                {
                    break;
                }

                using (var frm = new Messages(string.Format("当前应收¥{0},券面金额¥{1} 确定要进行核销吗?", _head.je_ys.Digit(_je_digit), coupon.market_price.Digit(_je_digit)), false, false, "是", "否"))
                {
                    var idr = frm.ShowDialog(this);
                    if (idr != DialogResult.OK)
                    {
                        coupon = _douyincoupon = null;
                        continue;
                    }
                }
                break;
            }
            var amount = coupon.market_price.Digit(_je_digit);
            // The amount posted is capped at the amount still due, and the coupon's market_price
            // is lowered to match. For example, a 50 coupon with daishou 30 posts 30.
            if (amount > daishou)
            {
                Log.Info($"抖音券面额:{amount} 大于待收金额:{daishou}");
                amount = daishou;
                coupon.market_price = daishou;
            }
            tips_dyyhq.Visible = true;
            var pay_flow = string.Empty;
            BindControls(_member != null && dyqshare != "1" , true, true);
            // The coupon's object_id is passed in both identifier slots. pay_flow comes back from
            // Update and is used below to find the receipt this call created.
            br = new BLL.Td_Pos_SkBLL().Update(_sks, _head, couponPay, amount, ref pay_flow, ref yishou, amount, _member?.baseinfo?.membercard, _douyincoupon.object_id, _douyincoupon.object_id);
            // On failure the coupon is dropped, the receipt whose dh_pay equals the returned
            // pay_flow is removed, and yishou is recomputed from the receipts that remain.
            if (!br.Success)
            {
                using (var frm = new Messages(br.Message.FirstOrDefault(), true))
                {
                    frm.ShowDialog(this);
                    couponBack.BackgroundImage = Resources.coupon_first;
                    select_coupon = false;
                    _douyincoupon = null;
                    _sks.Remove(_sks.FirstOrDefault(a => a.dh_pay == pay_flow));
                    yishou = _sks.Sum(t => t.je);
                }
                return br;
            }
            // Switches to the compact layout that makes room for the coupon amount label; the
            // cancel branch restores the wider layout.
            label02.Location = new Point(185, 23);
            panel2.Location = new Point(229, 10);
            panel2.Width = 129;
            lbl_je_yhq.Text = string.Format("¥{0}", amount.Digit(_je_digit));
            labelyhq.Visible = true;
            lbl_je_yhq.Visible = true;
            PaymentResult(br, true);
            return br;
        }

        /// <summary>
        /// 积分可抵现
        /// </summary>
        private void JfdxQuery()
        {
            // Loads the points-for-cash rule for the current member in the background. It needs a
            // member and the shop parameter hy_jfdx_use set to "1".
            if (_member == null)
            {
                return;
            }
            var ishykc = new BLL.Ts_Parm_ShopBLL().Get("hy_jfdx_use"); //会员开通使用积分抵现功能，0：禁用 1：启用
            if (ishykc != "1")
            {
                return;
            }
            container.DoWorkAsync(br =>
            {
                // The query sends the member id and the receivable total (yingshou) as the je_ys
                // parameter.
                var parm = new System.Collections.Hashtable() { { "id_hy", _member.baseinfo.id }, { "je_ys", yingshou } };
                br = new MemberBLL().JfdxQuery(parm);
                return br;
            }, br =>
            {
                try
                {
                    if (br.Success)
                    {
                        var query = JsonConvert.DeserializeObject<Tb_JfdxQuery>(br.Data.ToString());
                        // _JfdxQuery is kept for the click and Leave handlers; if this query fails
                        // it stays as it was, and the click handler refuses to proceed while it is
                        // null.
                        _JfdxQuery = query;
                        lbl_jfdx_max_je.Text = string.Format("{0}：¥{1}", "积分可抵现金额".GetLanguageText(), _JfdxQuery.je_dx.Digit(_je_digit));
                        // The suggested amount is the maximum redeemable (je_dx), unless that
                        // exceeds what is due. In that case daishou is rounded down to a multiple
                        // of hy_jfdx_je. For example, daishou 37 with a unit of 5 gives 35.
                        if (_JfdxQuery.je_dx > daishou)
                        {
                            var tempje = daishou % _JfdxQuery.hy_jfdx_je;
                            if (tempje != 0)
                            {
                                txt_jfdx_je.Text = (daishou - tempje).Digit(_je_digit).ToString("0.###");
                            }
                            else
                            {
                                txt_jfdx_je.Text = (daishou).Digit(_je_digit).ToString("0.###");
                            }

                        }
                        else
                        {

                            txt_jfdx_je.Text = _JfdxQuery.je_dx.Digit(_je_digit).ToString("0.###");
                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.Info("FrmPayment.BindMember" + ex.Message + ex.StackTrace);
                }

            });
        }

        /// <summary>
        /// Toggles points-for-cash. Turning it off removes the points receipt; turning it on
        /// validates the amount, checks the member's trade password when needed and posts the
        /// points receipt. select_jfdx flips only when a branch completes.
        /// </summary>
        private void jfdxBack_Click(object sender, EventArgs e)
        {
            try
            {
                var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
                if (select_jfdx)
                {
                    // The receipt with the highest xh is treated as the latest. Points can only be
                    // cancelled while no other payment has been recorded after them.
                    var maxSk = _sks.OrderByDescending(a => a.xh).FirstOrDefault();

                    if (maxSk != null)
                    {
                        if (maxSk?.id_pay != jedx_pay.id)
                        {
                            using (var frm = new Messages("当前已经产生部分收款,不能取消积分抵现", true))
                            {
                                frm.ShowDialog(this);
                                return;
                            }
                        }
                    }
                    cb_jedx.Image = Resources.select_off;
                    jfdxBack._BorderColor = Color.FromArgb(201, 201, 201);
                    // Editing of the amount box is blocked while points are off and enabled again
                    // once they are applied.
                    txt_jfdx_je.Enabled = false;//不允许直接修改
                    var sk = _sks.FirstOrDefault(a => a.id_pay == jedx_pay.id);
                    if (sk != null)
                    {
                        _sks.Remove(sk);
                    }
                    decimal je_jxdx;
                    decimal.TryParse(txt_jfdx_je.Text, out je_jxdx);
                    yishou = _sks.Sum(t => t.je);
                    PaymentResult(new BaseResult { Success = true }, false);
                    lbl_jfdx.Visible = lbl_jedx_je.Visible = false;
                    if (!lbl_jfdx.Visible)
                    {
                        label02.Location = new Point(246, 25);
                        panel2.Location = new Point(184, 57);
                        panel2.Width = 174;
                    }
                        


                    select_jfdx = !select_jfdx;
                }
                else
                {
                    
                    if (new BLL.Ts_Parm_ShopBLL().Get("hy_jfdx_use") != "1")
                    {
                        using (var frm = new Messages("当前店没有开通积分抵现功能", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    if (_JfdxQuery == null)
                    {
                        using (var frm = new Messages("获取积分抵现规则失败", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    // These checks run in order against _JfdxQuery: something must still be due,
                    // the receivable must meet je_min_xf, je_dx must be non-zero, and the amount
                    // due must reach at least one unit of hy_jfdx_je.
                    if (daishou <= 0)
                    {
                        using (var frm = new Messages("支付金额不能小于0", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    
                    if (_JfdxQuery.je_min_xf > yingshou)
                    {
                        using (var frm = new Messages($"必须满足消费{_JfdxQuery.je_min_xf}才可以使用积分抵现功能!", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    if (_JfdxQuery.je_dx == 0)
                    {
                        using (var frm = new Messages($"积分抵现金额为0", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    if (daishou / _JfdxQuery.hy_jfdx_je == 0)
                    {
                        using (var frm = new Messages($"只能使用金额{_JfdxQuery.hy_jfdx_je}的倍数消费!", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    var je = decimal.Parse(txt_jfdx_je.Text);

                    if (daishou < _JfdxQuery.hy_jfdx_je)
                    {
                        using (var frm = new Messages($"只能使用金额{_JfdxQuery.hy_jfdx_je}的倍数消费!", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    // The typed amount is rounded down to a multiple of hy_jfdx_je, so 23 with a
                    // unit of 5 becomes 20. An amount below one unit becomes 0.00 and is rejected
                    // by the next check. An exact multiple is left as it is.
                    if (je % _JfdxQuery.hy_jfdx_je != 0 && je > _JfdxQuery.hy_jfdx_je)
                    {
                        txt_jfdx_je.Text = (je - je % _JfdxQuery.hy_jfdx_je).ToString();
                    }
                    else if (je < _JfdxQuery.hy_jfdx_je)
                    {
                        txt_jfdx_je.Text = "0.00";
                    }

                    if (decimal.Parse(txt_jfdx_je.Text)<=0)
                    {
                        using (var frm = new Messages($"抵现金额必须大于0", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }

                    je = decimal.Parse(txt_jfdx_je.Text);

                    // An amount larger than what is due is cut down to daishou, rounded down to a
                    // multiple of the unit.
                    if (je > daishou)
                    {
                        var tempje = daishou % _JfdxQuery.hy_jfdx_je;
                        if (tempje != 0)
                        {
                            je = (daishou - tempje).Digit(_je_digit);
                            txt_jfdx_je.Text = je.ToString();
                        }
                        else
                        {
                            je = (daishou).Digit(_je_digit);
                            txt_jfdx_je.Text = je.Digit(_je_digit).ToString();
                        }
                    }

                    //会员交易密码验证
                    using (FrmMemberTradePwd frmPwd = new FrmMemberTradePwd(_member))
                    {
                        // The entered password is stored in _pay_pwd_czk, but only while this form
                        // has a handle and is not disposed.
                        frmPwd.TransfEvent += str =>
                        {
                            if (!IsHandleCreated)
                                return;
                            if (IsDisposed)
                                return;
                            _pay_pwd_czk = str;
                        };
                        // isallow_freepay decides for this amount whether the password dialog can
                        // be skipped. Cancelling the dialog leaves all receipts untouched.
                        hy_isallow_freepay = frmPwd.isallow_freepay(je);
                        if (!hy_isallow_freepay)
                        {
                            if (frmPwd.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }

                    }

                    Log.Info("积分抵现验证密码");


                    var pay_flow = string.Empty;
                    // Any earlier points receipt is removed first, so Update does not record
                    // points twice.
                    var sk = _sks.FirstOrDefault(a => a.id_pay == jedx_pay.id);
                    if (sk != null)
                    {
                        _sks.Remove(sk);
                    }

                    // Unlike the coupon call, this one passes empty coupon identifiers and adds
                    // the member id.
                    var br = new BLL.Td_Pos_SkBLL().Update(_sks, _head, jedx_pay, je, ref pay_flow, ref yishou, je, _member?.baseinfo?.membercard, "", "", _member?.baseinfo?.id);
                    if (!br.Success)
                    {
                        using (var frm = new Messages(br.Message.FirstOrDefault(), true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }


                    cb_jedx.Image = Resources.select_on;
                    jfdxBack._BorderColor = Color.FromArgb(237, 118, 103);
                    lbl_jfdx.Visible = lbl_jedx_je.Visible = true;
                    label02.Location = new Point(185, 23);
                    panel2.Location = new Point(229, 10);
                    panel2.Width = 129;
                    lbl_jedx_je.Text = je.Digit(_je_digit).ToString();
                    PaymentResult(br, false);

                    // When the selected pay method has flag_type 3 and member balances are loaded,
                    // the paid-amount box is limited to the sum of je_qm and je_qm_zs if that sum
                    // is below what is still due. shishou is then parsed from the rounded text.
                    if (_pay.flag_type == 3 && _member != null && _member.je != null)
                    {
                        var allye = (_member.je.je_qm + _member.je.je_qm_zs);
                        if (allye < daishou)
                        {
                            txtShishou.Text = allye.Digit(_je_digit).ToString();
                            decimal.TryParse(txtShishou.Text, out shishou);
                        }
                    }
                    txtShishou.Focus();
                    select_jfdx = !select_jfdx;
                    txt_jfdx_je.Enabled = true;

                }
            }
            catch(Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void txt_jfdx_je_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.TextBoxKeyPress(sender, e);
        }

        /// <summary>
        /// Re-posts the points receipt when the user leaves the amount box. The amount must be
        /// positive, no more than je_dx, no more than daishou and an exact multiple of hy_jfdx_je.
        /// Each failed check shows a message and returns focus to the box, and most of them reset
        /// the box to 0.00.
        /// </summary>
        private void txt_jfdx_je_Leave(object sender, EventArgs e)
        {
            var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
            decimal je;
            decimal.TryParse(txt_jfdx_je.Text, out je);
            if (je <= 0)
            {
                using (var frm = new Messages("抵现金额不能等于0!", true))
                {
                    frm.ShowDialog(this);
                    txt_jfdx_je.Focus();
                    txt_jfdx_je.SelectAll();
                    return;
                }
            }

            if (_JfdxQuery.je_dx < je)
            {
                using (var frm = new Messages($"不能超过可抵现最大金额:{_JfdxQuery.je_dx.Digit(_je_digit)}", true))
                {
                    frm.ShowDialog(this);
                    txt_jfdx_je.Focus();
                    txt_jfdx_je.SelectAll();
                    txt_jfdx_je.Text = "0.00";
                    return;
                }
            }

            if (je > daishou)
            {
                using (var frm = new Messages($"支付金额不能超过:{daishou.Digit(_je_digit)}!", true))
                {
                    frm.ShowDialog(this);
                    txt_jfdx_je.Text = "0.00";
                    txt_jfdx_je.Focus();
                    txt_jfdx_je.SelectAll();
                    return;
                }
            }

            if (je % _JfdxQuery.hy_jfdx_je != 0)
            {
                using (var frm = new Messages($"只能使用金额{_JfdxQuery.hy_jfdx_je}的倍数消费!", true))
                {
                    frm.ShowDialog(this);
                    txt_jfdx_je.Focus();
                    txt_jfdx_je.SelectAll();
                    txt_jfdx_je.Text = "0.00";
                    return;
                }
            }

            var pay_flow = string.Empty;
            // The old points receipt is replaced rather than added to.
            var sk = _sks.FirstOrDefault(a => a.id_pay == jedx_pay.id);
            if (sk != null)
            {
                _sks.Remove(sk);
            }

            var br = new BLL.Td_Pos_SkBLL().Update(_sks, _head, jedx_pay, je, ref pay_flow, ref yishou, je, _member?.baseinfo?.membercard, "", "", _member?.baseinfo?.id);

            lbl_jedx_je.Text = je.Digit(_je_digit).ToString();
            PaymentResult(br, false);
            txtShishou.Focus();
        }

        /// <summary>
        /// Entering the amount box removes the points receipt and recomputes yishou, so the totals
        /// shown leave out points while the amount is being edited. The Leave handler posts it
        /// again.
        /// </summary>
        private void txt_jfdx_je_Enter(object sender, EventArgs e)
        {
            var jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
            var sk = _sks.FirstOrDefault(a => a.id_pay == jedx_pay.id);
            if (sk != null)
            {
                _sks.Remove(sk);
            }
            var br=new BaseResult();
            br.Success = true;
            yishou = _sks.Sum(t => t.je);
            PaymentResult(br, false);
        }
    }
}

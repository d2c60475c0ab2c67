/*
 * Runs the member-side settlement of a sale. hy_pay walks the collected payment lines in _sks and
 * calls back-end services in a fixed order: stored-value card deduction (combined with
 * points-to-cash, as a multi-card call, or as a single-bill call), standalone points-to-cash,
 * coupon issuing after purchase, coupon redemption, Douyin coupon verification, member credit and
 * deposit use. Most failing steps return at once with their BaseResult. The card, credit and
 * deposit steps also record their payment id in rollback_sks. Successful card and points calls
 * copy the new balances back into _member so the form can show them.
 */
using BLL;
using log4net;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Model.Enums;
namespace UI
{
    /// <summary>
    /// 支付页面
    /// </summary>
    public partial class FrmPayment : FormBase
    {
        #region 方法

        /// <summary>
        /// 合影支付和积分抵现
        /// </summary>
        /// <returns></returns>
        private BaseResult hy_pay()
        {
            // rollback_sks is cleared so that after this call it holds only the payment ids of
            // steps that failed during this call.
            rollback_sks.Clear();
            // Success starts true, so a sale with no card, points, coupon, credit or deposit lines
            // returns success without calling any service.
            BaseResult result = new BaseResult();
            result.Success = true;

            // Card lines are matched by the stored-value pay id _id_pay_czk. The three branches
            // below test select_jfdx and whether such lines exist, so at most one of them runs.
            List<Td_Pos_Sk> sks_czk = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
            if (select_jfdx && null != sks_czk && sks_czk.Count > 0) //存在储值卡支付
            {
                // 计算积分抵现金额
                Tb_Pay jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
                // The points-to-cash pay type is the first active pay with flag_type 7. Its
                // collected lines give je, the amount covered by points.
                List<Td_Pos_Sk> sks_jedx = _sks.Where(t => t.id_pay == jedx_pay.id).ToList();
                decimal je = 0m;
                if (null != sks_jedx && sks_jedx.Count > 0)
                {
                    je = sks_jedx.Sum(a => a.je);
                }
                // je_dx here holds the card total, passed through Digit with _je_digit. It is sent
                // under the key je_pay, while je, the points amount, is sent under je_dx.
                decimal je_dx = sks_czk.Sum(t => t.je).Digit(_je_digit);

                //扣积分和储值卡
                List<hy_data> hy_datas = new List<hy_data>();
                // One hy_data per entry in _member_mores, each carrying its own member id,
                // password and amount, so one bill can be split across several cards.
                foreach (Member_More more in _member_mores)
                {
                    hy_datas.Add(new hy_data { id_hy = more.id_hy, password = more.pwd, je = more.je });
                }
                // The split across cards must be non-zero and must not exceed the receivable
                // je_ys. With je_ys 100 and cards of 60 and 50, the sum 110 is rejected.
                if (_member_mores.Sum(a => a.je) > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                {
                    FrmBase.Log.Info("收款异常,请退出收款界面重新操作1");
                    result.Success = false;
                    result.Message.Add("收款异常,请退出收款界面重新操作1");
                    return result;
                }

                // The card lines and the per-card split must agree exactly. With card lines of 80,
                // a split of 50 + 30 passes and 50 + 20 is rejected.
                if (je_dx != _member_mores.Sum(a => a.je))
                {
                    FrmBase.Log.Info("收款异常,请退出收款界面重新操作3");
                    result.Success = false;
                    result.Message.Add("收款异常,请退出收款界面重新操作3");
                    return result;
                }

                // The same _pay_pwd_czk goes out as both auth_code and pwd_czk.
                // flag_notcheck_hypwd is 1 when hy_isallow_freepay allows paying without a
                // password.
                Hashtable hs = new Hashtable() 
                { 
                    { "je_pay", je_dx }, 
                    { "auth_code", _pay_pwd_czk }, 
                    { "pay_type", (int)PayType.heying},
                    { "dh", _head.dh }, 
                    { "id_bill", _head.id }, 
                    { "flag_type", _head.flag_type }, 
                    { "id_hy",_head.id_hy }, 
                    { "bm_djlx", _head.bm_djlx }, 
                    { "pwd_czk", _pay_pwd_czk }, 
                    { "je_dx", je },
                    { "je_ys",_head.je_ys },
                     { "data", JsonConvert.SerializeObject(hy_datas)},
                     { "flag_notcheck_hypwd", hy_isallow_freepay?1:0 }
                };

                // PayandJfdx deducts the cards and the points in a single request.
                result = new CzkPayBLL().PayandJfdx(hs);
                if (result.Success)
                {
                    //刷新会员界面显示积分
                    hyPay_Jf_Result hyPayResult = JsonConvert.DeserializeObject<hyPay_Jf_Result>(result.Data.ToString());
                    // The points balance is refreshed for the current member. Card balances come
                    // from BatchConsume, and only the entry whose id_hy matches the current member
                    // is copied. Other cards in the split leave the form's data unchanged.
                    _member.jf.jf_qm = hyPayResult.jf_qm;
                    if (hyPayResult.BatchConsume != null)
                    {
                        hyPayResult hyresult = hyPayResult.BatchConsume.FirstOrDefault(a => a.id_hy == _member.baseinfo.id);
                        if (hyresult != null)
                        {
                            _member.je.je_qm = hyresult.je_qm;
                            _member.je.je_qm_zs = hyresult.je_qm_zs;
                        }
                    }
                }

                // On failure a default message is added only when the service returned none, and
                // the card pay id is recorded for rollback.
                if (!result.Success)
                {
                    string message = "储值卡扣款,扣积分失败";
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Add(message);
                    }
                    rollback_sks.Add(_id_pay_czk);
                    return result;
                }
            }

            //会员消费，存在积分抵现，（不存在储值卡支付）
            if (select_jfdx && !(null != sks_czk && sks_czk.Count > 0))
            {
                // 计算积分抵现金额
                Tb_Pay jedx_pay = _allpays.FirstOrDefault(t => t.flag_type == 7 && t.flag_stop == 0);
                List<Td_Pos_Sk> sks_jedx = _sks.Where(t => t.id_pay == jedx_pay.id).ToList();
                // MemberJfdx is called only when points lines were collected. It charges the
                // current member rather than the _member_mores split.
                if (null != sks_jedx && sks_jedx.Count > 0)
                {
                    //独立积分扣款
                    Hashtable has_jfdx = new Hashtable();
                    has_jfdx.Add("bm_djlx", _head.bm_djlx);
                    has_jfdx.Add("dh", _head.dh);
                    has_jfdx.Add("id_bill", _head.id);
                    has_jfdx.Add("id_hy", _member.baseinfo.id);
                    has_jfdx.Add("je_dx", sks_jedx.Sum(a => a.je));
                    has_jfdx.Add("je_ys", _head.je_ys);
                    has_jfdx.Add("password", _pay_pwd_czk);
                    has_jfdx.Add("flag_notcheck_hypwd", hy_isallow_freepay ? 1 : 0);

                    result = new MemberBLL().MemberJfdx(has_jfdx);

                    // A points failure returns without adding anything to rollback_sks.
                    if (!result.Success)
                    {
                        string message = "积分抵现支付失败";
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Add(message);
                        }
                        return result;
                    }
                    else
                    {
                        hyPay_Jf_dx hyPayResult = JsonConvert.DeserializeObject<hyPay_Jf_dx>(result.Data.ToString());
                        _member.jf.jf_qm = Convert.ToDecimal(hyPayResult.jf_qm);
                    }
                }
            }
            // Card payment without points. _use_morecardxf equal to "1" selects the multi-card
            // endpoint; any other value uses SaveBillBLL.Pay for the whole card total.
            if (!select_jfdx && null != sks_czk && sks_czk.Count > 0)//存在储值卡支付
            {
                if (_use_morecardxf == "1")//多结合储值卡消费走新接口
                {
                    decimal je_dx = sks_czk.Sum(t => t.je).Digit(_je_digit);
                    // Rejects a card total above je_ys, or an empty split.
                    if (je_dx > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                    {
                        FrmBase.Log.Info("收款异常,请退出收款界面重新操作2");
                        result.Success = false;
                        result.Message.Add("收款异常,请退出收款界面重新操作2");
                        return result;
                    }

                    if (je_dx != _member_mores.Sum(a => a.je))
                    {
                        FrmBase.Log.Info("收款异常,储值卡消费金额与收款金额一致");
                        result.Success = false;
                        result.Message.Add("收款异常,请退出收款界面重新操作3");
                        return result;
                    }

                    //扣储值卡
                    List<hy_data> hy_datas = new List<hy_data>();
                    foreach (Member_More more in _member_mores)
                    {
                        hy_datas.Add(new hy_data { id_hy = more.id_hy, password = more.pwd, je = more.je });
                    }
                    // Repeats the split-total check on _member_mores after the per-card list is
                    // built.
                    if (_member_mores.Sum(a => a.je) > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                    {
                        FrmBase.Log.Info("收款异常,请退出收款界面重新操作3");
                        result.Success = false;
                        result.Message.Add("收款异常,请退出收款界面重新操作3");
                        return result;
                    }

                    // No password is sent at the top level here; each card's password travels
                    // inside data.
                    Hashtable hs = new Hashtable()
                    {
                        {"bm_djlx", _head.bm_djlx }, 
                        {"dh", _head.dh }, 
                        { "flag_type", _head.flag_type },
                        {"id_bill", _head.id },
                        {"data", JsonConvert.SerializeObject(hy_datas)}
                    };

                    // MoreCardsConsume returns a list of per-card results. As above, only the
                    // current member's entry refreshes the displayed balances.
                    result = new CzkPayBLL().MoreCardsConsume(hs);
                    if (result.Success)
                    {
                        //刷新会员界面显示积分
                        List<hyPayResult> hyPayResults = JsonConvert.DeserializeObject<List<hyPayResult>>(result.Data.ToString());

                        hyPayResult hyresult = hyPayResults.FirstOrDefault(a => a.id_hy == _member.baseinfo.id);
                        if (hyresult != null)
                        {
                            _member.je.je_qm = hyresult.je_qm;
                            _member.je.je_qm_zs = hyresult.je_qm_zs;
                        }
                    }

                    // A multi-card failure records the rollback id and returns here, so the shared
                    // check below is reached only by a successful multi-card call or by the
                    // SaveBillBLL.Pay path.
                    if (!result.Success)
                    {
                        string message = "多储值卡扣款";
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Add(message);
                        }
                        rollback_sks.Add(_id_pay_czk);
                        return result;
                    }
                }
                else//保存储值卡消费记录,扣储值卡
                {
                    // Charges the summed card lines against the bill header and body in one call.
                    result = new SaveBillBLL().Pay(_head, _body, sks_czk.Sum(t => t.je), PayType.heying, _pay_pwd_czk, _head.dh, hy_isallow_freepay);
                    if (result.Success)
                    {
                        hyPayResult hyPayResult = JsonConvert.DeserializeObject<hyPayResult>(result.Data.ToString());
                        // Indexes _member_mores[0], so that list must hold at least one entry
                        // here. The displayed balance is updated only when that first entry is the
                        // current member.
                        if (_member_mores[0].id_hy == _member.baseinfo.id)
                        {
                            _member.je.je_qm = hyPayResult.je_qm;
                            _member.je.je_qm_zs = hyPayResult.je_qm_zs;
                        }
                    }
                }

                if (!result.Success)
                {
                    string message = "储值卡扣款失败";
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Add(message);
                    }
                    rollback_sks.Add(_id_pay_czk);
                    return result;

                }
            }
            //会员消费后送优惠券
            if (null != _member && null == _coupon && BaseBLL.flag_payment_use_hyid != "1")
            {
                Hashtable ht = new Hashtable();

                #region 1.新增一个优惠券预消费
                //新增一个优惠券预消费
                List<Tb_Shopsp_Coupon> orderitem = new List<Tb_Shopsp_Coupon>(); //商品列表
                // Product categories are loaded so that each line's id_spfl maps to that
                // category's path as sp_type. A line with no matching category sends a null
                // sp_type.
                List<Tb_Spfl> spfls = new Tb_SpflBLL().GetList();
                foreach (Line item in _lines)
                {
                    Tb_Spfl spfl = spfls.FirstOrDefault(t => t.id == item?.id_spfl);
                    orderitem.Add(new Tb_Shopsp_Coupon()
                    {
                        barcode = item.barcode,
                        bm_sp = item.bm,
                        dj = item.dj,
                        je = item.je,
                        je_pay = item.je_ys,
                        mc_sp = item.mc,
                        sl = item.sl,
                        sp = item.id_sp,
                        sp_type = spfl?.path,
                        xh = item.xh
                    });
                }
                string orderItem = JsonConvert.SerializeObject(orderitem);

                // _coupon is null in this branch, so couponId is sent as null.
                ht.Add("couponId", _coupon?.couponId);
                ht.Add("dh", _head.dh);
                ht.Add("je", _lines.Sum(t => t.je));
                ht.Add("je_pay", _head.je_ys);
                if (null != _member)
                {
                    ht.Add("member", _member.baseinfo.id);
                    //信息接口分类ID
                    ht.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                    ht.Add("member_name", _member.baseinfo.name);
                    ht.Add("member_phone", _member.baseinfo.phone);
                }
                ht.Add("orderItem", orderItem);

                if (new CouponBLL().ConsumeById(ht).Success)
                {
                    FrmBase.Log.Info("会员消费送券成功");
                }
                else
                {
                    FrmBase.Log.Info("会员消费送券失败");
                }


                #endregion
            }

            //判断优惠券是否为空
            if (null != _coupon)
            {
                if (null != _coupon)
                {
                    FrmBase.Log.Info(string.Format("优惠券消费 优惠券id:{0} bm:{1} je:{2} je_use:{3} 会员id:{4}",
                        _coupon.id_coupon, _coupon.couponId, _coupon.je, _coupon.je_use, _member?.baseinfo?.id));
                }
                Hashtable ht = new Hashtable();

                List<Tb_Shopsp_Coupon> orderitem = new List<Tb_Shopsp_Coupon>(); //商品列表
                List<Tb_Spfl> spfls = new Tb_SpflBLL().GetList();
                foreach (Line item in _lines)
                {
                    Tb_Spfl spfl = spfls.FirstOrDefault(t => t.id == item?.id_spfl);
                    orderitem.Add(new Tb_Shopsp_Coupon()
                    {
                        barcode = item.barcode,
                        bm_sp = item.bm,
                        dj = item.dj,
                        je = item.je,
                        je_pay = item.je_ys,
                        mc_sp = item.mc,
                        sl = item.sl,
                        sp = item.id_sp,
                        sp_type = spfl?.path,
                        xh = item.xh
                    });
                }

                string couponId = string.Empty;
                // Joins the selected coupon ids with commas. With ids A and B the loop gives
                // "A,B,", and the trailing comma is cut to give "A,B".
                foreach (CouponModel coupon in _coupons_select)
                {
                    couponId += coupon.couponId + ",";
                }
                if (couponId.Length > 1)
                {
                    couponId = couponId.Substring(0, couponId.Length - 1);
                }
                FrmBase.Log.Info("优惠券消费 优惠券id:" + couponId + "   会员id:" + _member?.baseinfo?.id);
                string orderItem = JsonConvert.SerializeObject(orderitem);

                //一个POS单可以使用多张优惠券
                ht.Add("couponId", couponId);
                ht.Add("dh", _head.dh);
                ht.Add("je", _lines.Sum(t => t.je));
                ht.Add("je_pay", _head.je_ys);
                if (null != _member)
                {
                    ht.Add("member", _member.baseinfo.id);
                    //信息接口分类ID
                    ht.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                    ht.Add("member_name", _member.baseinfo.name);
                    ht.Add("member_phone", _member.baseinfo.phone);
                }
                ht.Add("orderItem", orderItem);
                // result is replaced by the redemption result. A failure is only logged and does
                // not return early, so it is what the method returns unless a later step replaces
                // result.
                result = new CouponBLL().ConsumeById(ht);
                if (result.Success && null != _coupon)
                {
                    FrmBase.Log.Info("使用优惠券消费成功，开始更新金额分摊");
                    //扣优惠券之后更新金额分摊和最终缴费信息
                    new SaveBillBLL().UpdatePayyhFp(_head.id, _coupon.je_use, _body);
                }
                else
                {
                    FrmBase.Log.Info("使用优惠券消费失败");
                }
            }

            //抖音优惠券
            if (null != _douyincoupon)
            {
                if (null != _douyincoupon)
                {
                    FrmBase.Log.Info(string.Format("抖音优惠券消费 优惠券id:{0}  je:{1}   会员id:{2}",
                        _douyincoupon.object_id, _douyincoupon.market_price, _member?.baseinfo?.id));
                }
                Tb_Pay couponPay = null;
                // The Douyin coupon pay type is found by the integer value of
                // WldPayType.DouyinCoupon, which GetHashCode returns for an enum. The first
                // collected line with that pay id supplies the verified amount.
                couponPay = _allpays.FirstOrDefault(t => t.flag_type == WldPayType.DouyinCoupon.GetHashCode() && t.flag_stop == 0);
                Td_Pos_Sk couponSk = _sks.FirstOrDefault(t => t.id_pay == couponPay?.id);

                Hashtable ht = new Hashtable();
                // audit_count is fixed at "1", matching the single coupon held in _douyincoupon.
                ht.Add("app_type", "0");
                ht.Add("object_id", _douyincoupon.object_id);//抖音优惠券编号  复用字段 一次只用一张优惠券
                ht.Add("order_id", _head.id);
                ht.Add("order_dh", _head.dh);
                // open_id is empty when no member is attached to the sale.
                ht.Add("open_id", null == _member ? "" : _member?.baseinfo?.id);
                ht.Add("audit_count", "1");
                ht.Add("audit_amount", couponSk.je.ToString());
                //调用抖音核销接口
                result = new DouyinBLL().AuditCoupon(ht);
                if (result.Success
                    && null != _douyincoupon)
                {
                    FrmBase.Log.Info("抖音使用优惠券消费成功，开始更新金额分摊");
                    //扣优惠券之后更新金额分摊和最终缴费信息
                    decimal coupon_je = 0;
                    if (_coupon != null)
                    {
                        coupon_je = _coupon.je_use;
                    }
                    new SaveBillBLL().UpdatePayyhFp(_head.id, couponSk.je + coupon_je, _body);
                }
                else
                {
                    // A Douyin failure returns with a default message if none was given. Nothing
                    // is added to rollback_sks.
                    FrmBase.Log.Info("抖音使用优惠券消费失败");
                    string message = "抖音使用优惠券消费失败";
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Add(message);
                    }
                    return result;
                }
            }

            #region 获取会员挂账记录
            // Member credit lines are matched by _id_pay_gz.
            List<Td_Pos_Sk> sks_gz = _sks.Where(t => t.id_pay == _id_pay_gz).ToList();

            //会员挂账
            if (null != sks_gz && sks_gz.Count > 0)
            {
                Hashtable ht = new Hashtable();
                // Credit requires _member to be set whenever credit lines exist. The record is
                // stamped with the current local time.
                ht.Add("id_hy", _member.baseinfo.id);
                ht.Add("id_bill", _head.id);
                ht.Add("bm_djlx", _head.bm_djlx);
                ht.Add("je", sks_gz.Sum(t => t.je));
                ht.Add("dh", _head.dh);
                ht.Add("rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                ht.Add("bz", "");
                ht.Add("id_pay", _pay.id);
                ht.Add("op_type", "GZ");
                ht.Add("flag_type", "0");
                ht.Add("password", _pay_pwd_czk);

                // HyGz posts the credit as operation type GZ under the pay id _pay.id.
                result = new MemberBLL().HyGz(ht);

                if (!result.Success)
                {
                    string message = "会员挂账失败";
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Add(message);
                    }
                    // A credit failure records _id_pay_gz for rollback and returns.
                    rollback_sks.Add(_id_pay_gz);
                    return result;
                }

            }

            #endregion


            // The deposit step runs only when a deposit record _tz_yj is attached.
            if (null != _tz_yj)
            {
                #region 获取押金数据
                List<Td_Pos_Sk> sks_yj = _sks.Where(t => t.id_pay == _id_pay_yj).ToList();
                // je is the total of the deposit lines, or zero when there are none.
                decimal je = sks_yj.Sum(a => a.je);
                #endregion

                //押金消费
                if (null != sks_yj && sks_yj.Count > 0)
                {
                    FrmBase.Log.Info("调用押金消费 押金单ID:" + _tz_yj.id);
                    // YjUse consumes je from the deposit against this bill.
                    result = new Tz_YjBLL().YjUse(_tz_yj, _head.id, _head.bm_djlx, _head.dh, je);
                    // When the deposit exceeds the amount used, the remainder is stored in yjzh. A
                    // deposit of 500 with 320 used leaves 180. When they are equal, yjzh is left
                    // as it was.
                    if (result.Success && _tz_yj.je > je)
                    {
                        _tz_yj.yjzh = _tz_yj.je - je;
                    }
                    else if (!result.Success)
                    {
                        string message = "押金消费失败";
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Add(message);
                        }
                        rollback_sks.Add(_id_pay_yj);
                    }
                }
            }

            // Returns the result of the last step that assigned it, or the initial success.
            return result;
        }

        #endregion

        /// <summary>
        /// Disposes the designer components when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

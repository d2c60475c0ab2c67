/*
 * Applies one coupon to a bill at payment time as a receipt line. ValidateAndCompute must run
 * first: it checks dates, the spending threshold and the outstanding amount, works out what the
 * coupon covers, asks CouponBLL to lock it and stores the new receipt in _sk. GetOutPayment and
 * ValidateExceptSelf then read _sk together with the receipts given at construction. Before
 * ValidateAndCompute succeeds, _sk is null and they work on the existing receipts alone.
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
    /// 收款时使用一张优惠券：校验、锁券、算出本单可抵金额，作为一笔券收款（td_pos_sk）并入收款
    /// </summary>
    public class CouponPay : BaseBLL
    {
        private CouponModel _coupon;
        private List<Line> _lines;
        private List<Td_Pos_Sk> _sks;
        private FlowSource _source;
        private string _dh_pay;
        private Td_Pos_1 _head;
        private Td_Pos_Sk _sk;

        /// <param name="coupon">所选优惠券</param>
        /// <param name="lines">单据菜品行</param>
        /// <param name="sks">已有收款</param>
        /// <param name="source">发起来源</param>
        /// <param name="dh_pay">支付单号，空时新建</param>
        /// <param name="head">单头</param>
        public CouponPay(CouponModel coupon, List<Line> lines, List<Td_Pos_Sk> sks, FlowSource source, string dh_pay, Td_Pos_1 head)
        {
            _coupon = coupon;
            // Null lines or receipts become empty lists, so the sums below yield 0 instead of
            // throwing.
            _lines = lines ?? new List<Line>();
            _sks = sks ?? new List<Td_Pos_Sk>();
            _source = source;
            _dh_pay = dh_pay;
            _head = head;
        }

        /// <summary>
        /// 校验券能否用于本单，锁券并算出抵扣金额
        /// </summary>
        public BaseResult ValidateAndCompute()
        {
            BaseResult br = new BaseResult();
            decimal je_total = _lines.Sum(t => t.je_ys);
            decimal je_paid = _sks.Where(t => t.flag_sk == 1).Sum(t => t.je);
            // daishou is what remains to collect: line totals of 80 with 30 already received leave
            // 50.
            decimal daishou = je_total - je_paid;
            DateTime now = DateTime.Now;
            DateTime rq;
            // A date that does not parse skips its check; the end date is compared by whole day,
            // so a coupon ending today still passes.
            if (DateTime.TryParse(_coupon.rq_b, out rq) && rq > now)
            {
                br.Message.Add("优惠券未到使用日期");
                return br;
            }
            if (DateTime.TryParse(_coupon.rq_e, out rq) && rq.Date < now.Date)
            {
                br.Message.Add("优惠券已过期");
                return br;
            }
            if (je_total < _coupon.je_canUse)
            {
                br.Message.Add(string.Format("满{0}元可用", _coupon.je_canUse.ToString("0.##")));
                return br;
            }
            if (daishou <= 0)
            {
                br.Message.Add("单据已收齐,不能再使用优惠券");
                return br;
            }
            Tb_Pay pay = new Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == (int)PayType.优惠券 && t.flag_stop == 0);
            if (pay == null)
            {
                br.Message.Add("未启用优惠券支付方式");
                return br;
            }

            // 抵扣金额：券接口给出本单可抵金额时用它，否则金额券按面额，折扣券按可打折菜品
            decimal je;
            // An amount supplied by the coupon service (je_use) takes priority over anything
            // computed here.
            if (_coupon.je_use > 0)
            {
                je = _coupon.je_use;
            }
            else if (_coupon.flag_type == 2)
            {
                // zk may come as tenths or as a fraction: 8 becomes 0.8, while 0.8 stays. Lines
                // with flag_nozk 1 are excluded, so eligible lines totalling 50 at 0.8 give 10.
                decimal zk = _coupon.zk > 1 ? _coupon.zk / 10 : _coupon.zk;
                je = _lines.Where(t => t.flag_nozk != 1).Sum(t => t.je_ys) * (1 - zk);
            }
            else
            {
                je = _coupon.je;
            }
            // The amount is capped at what remains and rounded to je_digit places: a coupon of 60
            // against 50 outstanding yields 50.
            je = Math.Min(je, daishou).Digit(je_digit);
            if (je <= 0)
            {
                br.Message.Add("优惠券在本单没有可抵扣金额");
                return br;
            }

            // 锁券：后台不通时券仅作对客显示（_action = 0）
            Hashtable ht = new Hashtable
            {
                { "couponId", _coupon.id },
                { "dh", _head.dh ?? "" },
                { "je", je_total },
                { "je_pay", daishou },
                { "id_hy", _head.id_hy ?? "" },
                { "orderItem", Utility.JsonConvert.SerializeObject(_lines.Select(t => new Tb_Shopsp_Coupon { barcode = t.barcode, bm_sp = t.bm, dj = t.dj, je = t.je, je_pay = t.je_ys, mc_sp = t.mc, sl = t.sl, sp = t.id_sp, xh = t.xh }).ToList(), "") }
            };
            BaseResult lock_br = new CouponBLL().LockCoupon(ht);
            // A failed lock does not stop the coupon; _action 0 on the head records that it was
            // not locked.
            _head._action = lock_br.Success ? 1 : 0;
            Log.Info(string.Format("{0}锁定优惠券{1}:{2}", _source, _coupon.code, lock_br.Success));

            // A blank dh_pay gets a new number from BuildBillNumber.
            _sk = new Td_Pos_Sk
            {
                id = Guid.NewGuid().ToString(),
                id_shop = id_shop,
                id_bill = _head.id,
                id_hy = _head.id_hy,
                id_pay = pay.id,
                je = je,
                flag_sk = 1,
                flag_type = (int)TeSkType.QuanYou,
                id_yhq = _coupon.id,
                bm_yhq = _coupon.code,
                dh_pay = string.IsNullOrEmpty(_dh_pay) ? BuildBillNumber : _dh_pay,
                rq_create = now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            br.Success = true;
            br.Data = je;
            return br;
        }

        /// <summary>
        /// 用券后的收款：原收款加本券收款，相同支付方式（同一张券）的收款合并
        /// </summary>
        public List<Td_Pos_Sk> GetOutPayment()
        {
            List<Td_Pos_Sk> all = _sks.ToList();
            if (_sk != null)
            {
                all.Add(_sk);
            }
            List<Td_Pos_Sk> result = new List<Td_Pos_Sk>();
            // Receipts that share id_pay, flag_sk, id_yhq and id_hy merge into the first of the
            // group, whose je is overwritten with the sum: 20 and 30 become one receipt of 50.
            // That object comes from the caller's list, so its je changes there too.
            foreach (var g in all.GroupBy(t => new { t.id_pay, t.flag_sk, t.id_yhq, t.id_hy }))
            {
                Td_Pos_Sk sk = g.First();
                sk.je = g.Sum(t => t.je);
                result.Add(sk);
            }
            int xh = 1;
            result.ForEach(t => t.xh = xh++);
            return result;
        }

        /// <summary>
        /// 集换券：除本券外的券收款加本券不能把单据菜品全部抵掉
        /// </summary>
        public BaseResult ValidateExceptSelf(List<Tb_Pay> pays, string cashier_id)
        {
            BaseResult br = new BaseResult { Success = true };
            var quanPays = (pays ?? new List<Tb_Pay>()).Where(t => t.flag_type == (int)PayType.优惠券).Select(t => t.id).ToList();
            // Other coupon receipts are those marked QuanYou or paid through any coupon-type
            // method; this coupon's own amount is taken from _sk.
            decimal je_other = _sks.Where(t => t != _sk && (t.flag_type == (int)TeSkType.QuanYou || quanPays.Contains(t.id_pay))).Sum(t => t.je);
            decimal je_self = _sk == null ? 0 : _sk.je;
            decimal je_total = _lines.Sum(t => t.je_ys);
            // With line totals of 30, other coupons of 20 and this one at 10, the sum reaches 30
            // and the check fails. Without another coupon receipt it passes.
            if (je_other + je_self >= je_total && je_other > 0)
            {
                Log.Info(string.Format("收银员{0}使用集换券{1}:菜品已被全部抵用", cashier_id, _coupon.code));
                br.Success = false;
                br.Message.Add("抵用单价低的集换券菜品不能被全部使用");
            }
            return br;
        }
    }
}

/*
 * Builds a sales bill head and its detail rows from the current order lines. The lines first go
 * through the discount refresh, two runs of the price strategy and the member points calculation,
 * all before any totals are summed. From those totals it works out the amount payable: the
 * whole-bill discount rate, a fixed bill discount, a service fee and a rounding step. It then
 * spreads the bill-level discount over the detail rows in proportion to their amounts. The head
 * and rows go back through the ref arguments, and a BaseResult reports success or carries
 * messages.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Utility;
using BLL;
using Model.Enums;

namespace UI
{
    /// <summary>
    /// Inherits _je_digit and the rounding settings _moling and _noxjzdml, which the
    /// ParamController constructor loads, so every new instance reads them again.
    /// </summary>
    public class BillController: ParamController
    {
        /// <summary>
        /// Shared by all instances and writes under the logger name "SYSLOG".
        /// </summary>
        protected static ILog Log = LogManager.GetLogger("SYSLOG");
        
        /// <summary>
        /// Replaces _head and _body through ref and returns Success true only once every check has
        /// passed. After an early failure the ref arguments may already hold the new head or a
        /// partly built body. ht must contain "_paihao" and "pay_type": calling ToString on a
        /// missing entry throws, and the catch turns that into a failed result.
        /// </summary>
        public BaseResult Process(Hashtable ht, ref List<Line> _lines, ref Td_Pos_1 _head, ref List<Td_Pos_2> _body)
        {
            var result = new BaseResult();
            result.Success = false;
            try
            {
                //取参数 
                var _member = ht["_member"] as Member;
                var _user = ht["_user"] as Tb_User;
                var _table = ht["_table"] as Tb_Dinnertable_Query;
                var _paihao = ht["_paihao"].ToString();
                var _bz = ht["_bz"] == null ? "" : ht["_bz"].ToString();
                // Convert.ToInt32 and Convert.ToDecimal return 0 for a missing key, so any absent
                // amount, rate or fee counts as zero.
                var _flag_type = Convert.ToInt32(ht["_flag_type"]);
                var _je_cl = Convert.ToDecimal(ht["_je_cl"]);
                var _zk = Convert.ToDecimal(ht["_zk"]);
                var _je_yhzd = Convert.ToDecimal(ht["_je_yhzd"]);
                var shishou = Convert.ToDecimal(ht["shishou"]);
                var zhaoling = Convert.ToDecimal(ht["zhaoling"]);
                var dabaoFee = Convert.ToDecimal(ht["dabaoFee"]);
                var _flag_channel = Convert.ToInt32(ht["_flag_channel"]);
                var pay_type = ht["pay_type"].ToString();
                var yishou = Convert.ToDecimal(ht["yishou"]);
                // Defaults to "0" when absent; "0" later deducts yishou from the receivable and
                // also allows the rounding step.
                var Iscoupon = ht["Iscoupon"] == null ? "0" : ht["Iscoupon"].ToString();

                //刷新折扣
                new Tb_Spjs_RuleBLL().Refresh_Spjs(_lines);

                //计算次品\特殊\会员二次价
                var PriceFac = new PriceFactory();
                // Runs the price strategy twice over the same lines, first with false and then
                // with true; the last argument says whether a table is attached.
                PriceFac.Create().Execute(_member, ref _lines, false, _table != null);
                //计算次品\特殊二次价
                PriceFac.Create().Execute(_member, ref _lines, true, _table != null);

                //计算会员积分
                decimal _jf_cj = 0;
                // _jf_cj receives points for the order as a whole, on top of each line's jf_sp;
                // both are added into jf_yd_mxtotal on the head.
                new MemberBLL().CalculationIntegral(_member, ref _lines, ref _jf_cj);


                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                {
                    // Logged only when a member with an id is present.
                    Log.Info($"会员id:{_member?.baseinfo?.id} 应得积分:{_lines.Sum(t => t.jf_sp) + _jf_cj}");
                }

                //单头信息
                var rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                //应收
                var je_ys = _lines.Sum(t => t.je_ys) + dabaoFee;

                //计算应收 
                if (Iscoupon == "0")
                    je_ys -= yishou;



                //计算ys用_je_cl
                var _cl_ys = _lines.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys);

                //计算是否已经参加了打包，如果是自己撤一个金额
                if (dabaoFee > 0)
                {
                    // By this point je_ys is the sum of line receivables plus dabaoFee, minus
                    // yishou when Iscoupon is "0", and _cl_ys sums je_ys over lines with flag_nozk
                    // 0. When a packing fee is charged, the packing cost of those lines (sl ×
                    // dj_dabao, e.g. 2 × 1.5 = 3) also joins the base that the discount rate
                    // applies to.
                    var dabao = (_lines.Where(s => s.flag_nozk == 0).Sum(s => s.sl * s.dj_dabao)).Digit(_je_digit);

                    _cl_ys += dabao;
                }

                // The payable before the service fee is the receivable, minus what the rate _zk
                // takes off the discountable base, minus the fixed bill discount. Example: je_ys
                // 100, _zk 0.9, _cl_ys 80 and _je_yhzd 2 give 100 − 8 − 2 = 90.
                decimal _zdqs = je_ys - ((1 - _zk) * _cl_ys).Digit(_je_digit) - _je_yhzd;

                //计算菜位费
                decimal _je_cwf = _lines.Where(a => a.flag_teaseat == 1).Sum(a => a.je);
                // The fee is worked out on the payable with tea-seat lines (flag_teaseat 1) left
                // out. It is then added to _zdqs, so the rounding below also covers it.
                decimal _je_fwf = (new Tb_Fwf_RuleBLL()).Refresh_Fwf(_table, _zdqs - _je_cwf).Digit(_je_digit);

                _zdqs += _je_fwf;

                //抹零
                decimal _moling_after = 0, _moling_cc = 0;
                // && binds tighter than ||, so rounding runs when payment is not "scan" and no
                // coupon is used, or whenever _noxjzdml is "1".
                if ((pay_type != "scan") && Iscoupon == "0" || _noxjzdml == "1")
                {
                    // _moling comes from the local setting "orderzdml"; a null or unknown value
                    // reaches default and leaves the amount as it is.
                    switch (_moling)//默认为不抹零
                    {
                        case "0":
                            _moling_after = _zdqs;
                            _moling_cc = 0;
                            break;
                        case "1"://4舍5入--角
                            _moling_after = _zdqs.Digit(1, false);
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        case "2"://4舍5入--元
                            _moling_after = _zdqs.Digit(0, false);
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        case "3"://去尾--角
                            _moling_after = _zdqs.Digit(1);
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        case "4"://去尾--元
                            _moling_after = _zdqs.Digit(0);
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        case "5"://3分钱--角
                            // Takes a base from Digit(1, false). If the part above that base is at
                            // least 0.05, the result is base + 0.05; otherwise it is the base.
                            // Case 6 does the same with Digit(0, false) and 0.5.
                            if (_zdqs - _zdqs.Digit(1, false) >= (decimal)0.05)
                            {
                                _moling_after = _zdqs.Digit(1, false) + (decimal)0.05;
                            }
                            else
                            {
                                _moling_after = _zdqs.Digit(1, false);
                            }
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        case "6":
                            if (_zdqs - _zdqs.Digit(0, false) >= (decimal)0.5)//3分钱--元 
                            {
                                _moling_after = _zdqs.Digit(0, false) + (decimal)0.5;
                            }
                            else
                            {
                                _moling_after = _zdqs.Digit(0, false);
                            }
                            _moling_cc = _zdqs - _moling_after;
                            break;
                        default:
                            _moling_after = _zdqs;
                            _moling_cc = 0;
                            break;
                    }
                    // _moling_cc is the amount taken off; the head also adds it to je_yhzd as
                    // discount.
                    _zdqs = _zdqs - _moling_cc;
                }
                // Kept only on the first line, so the bill-level rounding is recorded once. An
                // empty _lines throws here and comes back as a failed result.
                _lines[0].je_moling_zd = _moling_cc;
                //优惠合计：优惠零售金额+抹零
                decimal _je_yh_total = _lines.Sum(t => t.je_yh_total) + (je_ys - _zdqs + _je_fwf);


                //单头信息
                string _id_bill = "";
                string _dh_bill = string.IsNullOrEmpty(_table?.dh_ls) ? (new Td_Pos_1BLL().BuildBillDhNumber) : _table?.dh_ls;
                // A head that already has an id keeps its id and number. Otherwise the table's
                // id_bill and dh_ls are used, and failing those a new Guid and a number from
                // BuildBillDhNumber.
                if (_head == null || _head.id == null)
                {
                    _id_bill = string.IsNullOrEmpty(_table?.id_bill) ? (Guid.NewGuid()).ToString() : _table?.id_bill;
                    _dh_bill = string.IsNullOrEmpty(_table?.dh_ls) ? (new Td_Pos_1BLL().BuildBillDhNumber) : _table?.dh_ls;
                }
                else
                {
                    _id_bill = _head.id;
                    _dh_bill = _head.dh;
                }
                // A new head object replaces the caller's. je_yhzd includes the rounding amount,
                // paihao uses the table name only when _table is a Tb_Dinnertable, and rs_table
                // falls back to 1.
                _head = new Td_Pos_1()
                {
                    id = _id_bill,
                    id_hy = _member?.baseinfo?.id,
                    id_jbr = _user?.id,
                    paihao = (_table as Tb_Dinnertable)?.mc ?? _paihao,
                    zk = _zk,
                    je_cl = _je_cl,
                    je_yhzd = (_je_yhzd + _moling_cc),
                    je_mxtotal = _lines.Sum(t => t.je),
                    je_ss = shishou,
                    je_yh_mxtotal = _lines.Sum(t => t.je_yh_total),
                    je_yh_total = _je_yh_total,
                    je_ys = _zdqs,
                    je_ys_mxtotal = _lines.Sum(t => t.je_ys),
                    je_zh = zhaoling,
                    rq = rq,
                    bm_djlx = FlagDjlx.零售.ToString(),
                    dh = _dh_bill,
                    jf_sp_mxtotal = _lines.Sum(t => t.jf_sp),
                    jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + _jf_cj,
                    bz = _bz,
                    flag_type = _flag_type,
                    id_table = (_table as Tb_Dinnertable)?.id,
                    rs_table = _table?.dinnerrs ?? 1,
                    flag_channel = _flag_channel,
                    je_dabao_total = dabaoFee,
                    je_fwf = _je_fwf
                };

                //单体信息
                _body = new List<Td_Pos_2>();
                // The bill-level discount not yet carried by the lines, to be spread over the
                // detail rows.
                var _total = _head.je_yh_total - _head.je_yh_mxtotal;
                decimal _fp_total = 0;

                foreach (var item in _lines)
                {
                    // A single line with xh 0 or no id_shopsp aborts the whole bill.
                    if (item.xh == 0 || string.IsNullOrEmpty(item.id_shopsp))
                    {
                        Log.Info($"单据数据异常 xh={item.xh} id_shopsp={item.id_shopsp}");
                        result.Success = false;
                        result.Message.Add("单据数据异常，请关闭后重新收款");
                        return result;
                    }
                    // A taste with empty kw and jl lists is stored as null.
                    if (item.taste == "{\"kw\":[],\"jl\":[]}")
                    {
                        item.taste = null;
                    }
                    // Shares go in proportion to je among lines with flag_nozk 0; zero-amount and
                    // flag_nozk 1 lines get nothing. Example: _total 10 over eligible amounts 60
                    // and 40 gives 6 and 4.
                    if (item.je == 0 || item.flag_nozk == 1)
                        _fp_total = 0;
                    else
                        _fp_total = (item.je * (_total / _lines.Where(t => t.flag_nozk == 0).Sum(t => t.je))).Digit(_je_digit);
                    // A lone line takes the whole _total, even when its flag_nozk is 1.
                    if (_lines.Count() == 1)
                    {
                        _fp_total = _total;
                    }
                    // The share is written back to the line as well as to the detail row.
                    item.je_yh_fp = _fp_total;
                    // An empty id or rq_create is replaced with a new Guid or the bill time rq.
                    // dj_dabao and je_dabao are filled only when _flag_type is 2.
                    _body.Add(new Td_Pos_2()
                    {
                        id = item.id == "" ? (Guid.NewGuid()).ToString() : item.id,
                        id_sp = item.id_sp,
                        je_ys = item.je_ys,
                        je_yh_total = item.je_yh_total,
                        je_yh_fp = _fp_total,
                        bz = item.bz,
                        dj = item.dj,
                        dj_hy = item.dj_hy,
                        dj_ls = item.dj_ls,
                        dj_tj = item.dj_tj_cx,
                        dw = item.dw,
                        id_bill = _head.id,
                        id_billcx = item.id_billcx,
                        id_billcx_zsz = item.id_billcx_zsz,
                        id_shopsp = item.id_shopsp,
                        je = item.je,
                        je_yh = item.je_yh,
                        je_yh_cx = item.je_yh_cx,
                        je_yh_cx_zsz = item.je_cx_yh_zsz,
                        je_zk = item.je_zk,
                        rq_create = item.rq_create == "" ? rq : item.rq_create,
                        rulename_cx = item.cx_rule_name,
                        rulename_cx_zsz = item.rulename_cx_zsz,
                        sl = item.sl,
                        sl_cx = item.sl_cx,
                        zk = item.zk,
                        sl_cx_zsz = item.sl_cx_zsz,
                        xh = item.xh,
                        jf_sp = item.jf_sp,
                        jf_yd = item.jf_yd,
                        sl_tuicai = item.sl_tuicai,
                        je_tuicai = item.je_tuicai,
                        cause_tuicai = item.cause_tuicai,
                        taste = item.taste,
                        dj_jl = item.dj_jl,
                        dj_dabao = _flag_type == 2 ? item.dj_dabao : 0,
                        je_dabao = _flag_type == 2 ? (item.dj_dabao * item.sl).Digit(_je_digit) : 0,
                        je_payyh_fp = item.je_payyh_fp,
                        taocan = item.taocan,
                        flag_nozk = item.flag_nozk
                    });
                }

                //处理小数点误差
                var _fn_total = _body.Sum(t => t.je_yh_fp);
                // Rounding each share can leave the sum slightly off. The difference goes to the
                // row with the largest share, the first one on ties because OrderByDescending
                // keeps list order. Example: 10 over three equal lines at two digits gives 3.33
                // each, 9.99 in total, and the first row gets the extra 0.01.
                var _to_update = _body.OrderByDescending(t => t.je_yh_fp).FirstOrDefault();

                if (_to_update != null)
                {
                    _to_update.je_yh_fp += _total - _fn_total;
                }

                Log.Info("校验pos1表跟pos2表");

                // Compares head totals with detail sums, both rounded to _je_digit; a mismatch
                // returns failure with a message showing both values.
                var pos1_je = (_head.je_mxtotal).Digit(_je_digit);
                var pos2_je = _body.Sum(t => t.je).Digit(_je_digit);
                if (pos1_je != pos2_je)
                {
                    string yj = $"明细总金额：{pos2_je}\r不等于表头商品总金额：{pos1_je}";
                    Log.Info(yj);
                    result.Message.Add(yj);
                    result.Success = false;
                    return result;
                }
                var pos1_yh = (_head.je_yh_mxtotal).Digit(_je_digit);
                var pos2_yh = _body.Sum(t => t.je_yh_total).Digit(_je_digit);
                if (pos1_yh != pos2_yh)
                {
                    string yj = $"明细总优惠：{pos2_yh}\r不等于表头商品总优惠：{pos1_yh}";
                    Log.Info(yj);
                    result.Message.Add(yj);
                    result.Success = false;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the BLL calls, becomes a message with Success
                // false instead of propagating.
                result.Message.Add(ex.Message);
                result.Success = false;
                return result;
            }
            result.Success = true;
            return result;
        }
    }


}

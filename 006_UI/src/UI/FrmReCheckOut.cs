/*
 * Reverses a settled bill: the form loads the original order, its lines and its payment records,
 * and collects a reason for the reversal. The reason can come from two radio choices, from free
 * text, or from paged remark buttons that append to the text. A click on the refund button checks
 * the payments and the reason, then exec builds a mirror bill with every amount negated and runs
 * the refund in the background, polling for the result when the first attempt fails. Only after a
 * successful refund is the mirror bill saved and, if the user confirms, the original order is
 * reopened for a new checkout through ReCheckOut. FillData must run after InitializeComponent
 * because it fills controls, and Build must run before Fill because Fill sets the remark buttons'
 * text.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmReCheckOut : FormBase
    {
        /// <summary>
        /// Raised after a successful refund when the user chooses to check out again, so the opener
        /// can react to the reversed bill.
        /// </summary>
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Lines of the original bill; exec negates each one into the mirror bill.
        /// </summary>
        private List<Td_Ls_2c> _ls_2 = new List<Td_Ls_2c>();

        //结账方式列表
        public List<Td_Ls_Skc> sks;
        /// <summary>
        /// Payment record returned by GetRefundItem; when it is null the refund button does
        /// nothing, and its amount and its pay type (_pay) make up the single-payment success
        /// message.
        /// </summary>
        private Td_Ls_Skc _sk;
        private Tb_Pay _pay;
        private Td_Ls_1c _order;
        /// <summary>
        /// _pagecount holds the total number of remark items, not a page count; _pagesize is set by
        /// Build (4 for a 2 by 2 grid) and _pageindex is zero-based.
        /// </summary>
        private int _pagecount, _pagesize = 0, _pageindex = 0;
        /// <summary>
        /// Remark entries whose mc text is shown on the paged buttons.
        /// </summary>
        private List<Tb_Sjzd> _list;
        /// <summary>
        /// InitializeComponent runs first so that FillData can add rows to flowLayoutPanel1 and
        /// buttons to container.
        /// </summary>
        public FrmReCheckOut(string id_bill)
        {
            InitializeComponent();
            FillData(id_bill);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// lblTips sits on top of txtValue as a placeholder (it is added to hyborder first, so it
        /// is in front), so a click on it must pass the focus on to the text box.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The placeholder shows only while the box is empty; any typed reason unchecks
                // both radio choices, so the reason is either a radio choice or text. The radio
                // handlers clear the text when checked, which fires this handler again with empty
                // text.
                lblTips.Visible = txtValue.Text.Length < 1;
                if (txtValue.Text.Length > 0)
                {
                    rdoOutStock.Checked = false;
                    rdoWrong.Checked = false;
                }
            }
        }

        private void QuickInput_Click(object sender, EventArgs e)
        {
            // Replaces the whole reason with the sender's text; the caret then goes to the end.
            txtValue.Text = ((Control)sender).Text;
            txtValue.Select(txtValue.TextLength, 0);
        }

        //上传结账
        private void FillData(string id_bill)
        {
            // Loads, in order, the refund payment, the order header by id, the lines and the full
            // payment list. FirstOrDefault leaves _order null if nothing matches.
            _sk = new Td_Ls_SkcBLL().GetRefundItem(id_bill);
            Hashtable ht = new Hashtable();
            ht.Add("id", id_bill);
            _order = new Td_Ls_1cBLL().GetList(ht).FirstOrDefault();
            _ls_2 = new Td_Ls_2cBLL().GetList(id_bill);
            // At construction the public sks field is still null, so it is filled here from the
            // bill's payment records.
            if (sks == null)
            {
                sks = new Td_Ls_SkcBLL().GetList(id_bill);
            }
            var pays = new Tb_PayBLL().Get();
            // Each payment whose pay type still exists gets a name label and an amount label. With
            // the panel's padding of 5 on both sides and the default label margin of 3, the pair
            // takes 171 + 187 = 358 of the 360 inner pixels, so each payment forms one row and the
            // next wraps.
            sks.ForEach(item =>
            {
                Tb_Pay pay_sk = pays.FirstOrDefault(s => s.id == item.id_pay);
                if (pay_sk != null)
                {
                    //设置支付方式
                    Label lb = new Label();
                    lb.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
                    lb.ForeColor = Color.FromArgb(81, 81, 81);
                    lb.Location = new Point(8, 10);
                    lb.Name = "label5";
                    lb.Size = new Size(165, 21);
                    lb.TabIndex = 24;
                    lb.Text = pay_sk.mc;
                    //设置支付金额
                    Label lb2 = new Label();
                    lb2.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
                    lb2.ForeColor = Color.FromArgb(81, 81, 81);
                    lb2.Location = new Point(179, 10);
                    lb2.Name = "label8";
                    lb2.Size = new Size(181, 21);
                    lb2.TabIndex = 26;
                    lb2.Text = "￥" + item.je.Digit(2);
                    lb2.TextAlign = ContentAlignment.MiddleRight;
                    flowLayoutPanel1.Controls.Add(lb);
                    flowLayoutPanel1.Controls.Add(lb2);
                }
            });
            // _pay stays null if the refund item's pay type no longer exists.
            if (_sk != null)
            {
                _pay = pays.FirstOrDefault(s => s.id == _sk.id_pay);
            }

            // Creates the 2 by 2 remark buttons (page size 4) before Fill assigns their text.
            Build(container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(6);
            Fill();
            // With four or fewer remarks, one page shows all of them and the arrows are hidden;
            // Fill shows them again only when there are more.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }
            // The previous arrow stops at page 0.
            lblPrevious.MouseClick += delegate (object _o, MouseEventArgs _e)
            {
                if (_pageindex < 1) { return; }
                _pageindex -= 1;
                Fill();
            };
            lblNext.MouseClick += delegate (object _o, MouseEventArgs _e)
            {
                // Ceiling division: with 10 remarks and page size 4, (10 + 3) / 4 = 3 pages, so
                // the next arrow stops at _pageindex 2, which shows items 8 and 9 and hides the
                // other two buttons.
                int pageCount = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == pageCount - 1) { return; }
                _pageindex += 1;
                Fill();
            };

        }

        /// <summary>
        /// Does the same as SelectedRemark_Click: it appends the clicked label's text with a
        /// full-width semicolon unless the reason already contains it.
        /// </summary>
        private void Selected_Click(object sender, EventArgs e)
        {
            string str = txtValue.Text;
            XLabel lb = sender as XLabel;
            if (!str.Contains(lb.Text))
            {
                str += lb.Text + "；";
            }
            txtValue.Text = str;
            txtValue.Select(txtValue.MaxLength, 0);
        }

        /// <summary>
        /// Backspace (8) passes untouched. A '0' (48) into an empty box is swallowed with an early
        /// return, and any other key outside '1' to '9' (49 to 57) is swallowed as well.
        /// </summary>
        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字
            if (e.KeyChar != 8)
            {
                if (((TextBox)sender).Text.Length < 1 && e.KeyChar == 48)
                {
                    e.Handled = true;
                    return;
                }
                if (e.KeyChar < 49 || e.KeyChar > 57)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty box gets the value "1" when it loses focus.
        /// </summary>
        private void txtCount_LostFocus(object sender, EventArgs e)
        {
            //数据验证没通过
            if (string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "1";
                return;
            }
        }

        private void btnRefund_Click(object sender, EventArgs e)//确定按钮
        {
            // Without a refund payment record there is nothing to refund and no message is shown.
            if (_sk == null) return;
            //判断是否使用抖音券支付，使用抖音券支付不允许反结账
            Tb_Pay dypay = new Tb_PayBLL().Get().FirstOrDefault(a => a.flag_type == 44);
            // Looks up the pay type whose flag_type is 44; if any of this bill's payments used it,
            // the reversal is refused with the message below.
            if (dypay != null)
            {
                if (sks == null)
                {
                    sks = new Td_Ls_SkcBLL().GetList(_order.id);
                }
                if (sks.Any(s => s.id_pay == dypay.id))
                {
                    using (Messages frs = new Messages("使用抖音券支付不允许反结账！", true))
                    {
                        frs.ShowDialog(this);
                        return;
                    }
                }
            }

            // A bill with no payment records is refused before any reason is checked.
            if (sks.Count <= 0)
            {
                using (Messages frs = new Messages("请先上传单据！", true))
                {
                    frs.ShowDialog(this);
                }
                return;
            }

            // The reason is the checked radio's TextValue followed by the trimmed free text; exec
            // rebuilds the same string and checks it again.
            string remain = string.Empty;


            if (rdoWrong.Checked)
                remain += rdoWrong.TextValue;
            if (rdoOutStock.Checked)
                remain += rdoOutStock.TextValue;
            if (!string.IsNullOrEmpty(txtValue.Text.Trim()))
                remain += txtValue.Text.Trim();
            if (string.IsNullOrEmpty(remain))
            {
                using (Messages fr = new Messages("请选择或填写退款原因", false))
                {
                    fr.ShowDialog();
                    return;
                }
            }

            // Passes the fields loaded by FillData; exec may reload the payments itself when this
            // list is empty.
            exec(_order, _ls_2, sks);


        }

        /// <summary>
        /// Builds the mirror bill (a head, its lines and its payments) from the original, asks for
        /// a member password when the refund goes to points, then refunds and saves. Every failed
        /// check returns before any refund request is sent.
        /// </summary>
        private void exec(Td_Ls_1c _selectedOrder, List<Td_Ls_2c> _lines, List<Td_Ls_Skc> _ls_sk)
        {
            string remain = string.Empty;
            if (rdoWrong.Checked)
                remain += rdoWrong.TextValue;
            if (rdoOutStock.Checked)
                remain += rdoOutStock.TextValue;

            if (!string.IsNullOrEmpty(txtValue.Text.Trim()))
                remain += txtValue.Text.Trim();
            if (string.IsNullOrEmpty(remain))
            {
                using (Messages fr = new Messages("请选择或填写退款原因", false))
                {
                    fr.ShowDialog();
                    return;
                }
            }
            // The new bill gets a fresh GUID id and the next bill code; its lines and payments
            // point at this id through id_bill.
            Guid _eID = Guid.NewGuid();
            string bill_id = _eID.ToString();
            //单据号
            string bill_code = new Td_Pos_1BLL().BuildBillDhNumber;
            //创建时间
            string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            //语音服务订单必需字段
            decimal je_ys = _selectedOrder.je_ys;
            // In the head every amount and points total is negated, with id_bill_origin pointing
            // back to the original. je_ss is set to the negated receivable je_ys, not to the
            // original paid amount, and je_zh is zero.
            decimal je_yh_mxtotal = _selectedOrder.je_yh_mxtotal;
            decimal je_dabao_total = _selectedOrder.je_dabao_total;
            decimal je_yh_total = _selectedOrder.je_yh_total;
            //账单总表
            Td_Ls_1 _head = new Td_Ls_1
            {
                id_shop = _selectedOrder.id_shop,
                bm_djlx = Enums.FlagDjlx.反结账.ToString(),
                dh = bill_code,
                id_bill_origin = _selectedOrder.id, //原单据ID
                bm_djlx_origin = _selectedOrder.bm_djlx_origin,//账单来源
                bz = remain,
                flag_type = _selectedOrder.flag_type,
                id = bill_id,
                id_hy = _selectedOrder.id_hy,
                id_jbr = _selectedOrder.id_jbr,
                id_lszd = _selectedOrder.id_lszd,
                id_lsjb = _selectedOrder.id_lsjb,
                paihao = _selectedOrder.paihao,
                zk = _selectedOrder.zk,
                je_cl = -_selectedOrder.je_cl,
                je_yhzd = -_selectedOrder.je_yhzd,
                je_mxtotal = -_selectedOrder.je_mxtotal,
                je_ss = -je_ys,
                je_yh_mxtotal = -je_yh_mxtotal,
                je_yh_total = -je_yh_total,
                je_ys = -je_ys,
                je_ys_mxtotal = -_selectedOrder.je_ys_mxtotal,
                je_zh = 0,
                rq = createTime,
                jf_sp_mxtotal = -_selectedOrder.jf_sp_mxtotal,
                jf_yd_mxtotal = -_selectedOrder.jf_yd_mxtotal,
                id_table = _selectedOrder.id_table,
                rs_table = _selectedOrder.rs_table,
                flag_channel = _selectedOrder.flag_channel,
                //语音服务订单必需字段
                je_dabao_total = -je_dabao_total,
                je_fwf = -_selectedOrder.je_fwf, //此字段为 餐位费，Decimal8 ，没有可给0
            };

            //账单明细表
            List<Td_Ls_2> _body = new List<Td_Ls_2>();
            // Each line gets a new id. Amounts, the quantity sl and jf_yd are negated, while unit
            // prices, discount rates, sl_cx, sl_cx_zsz and jf_sp are copied unchanged; the
            // refund-dish fields are reset.
            foreach (Td_Ls_2c item in _lines)
            {
                _body.Add(new Td_Ls_2
                {
                    id = Guid.NewGuid().ToString(),
                    id_shop = item.id_shop,
                    id_sp = item.id_sp,
                    je_ys = -item.je_ys,
                    je_yh_total = -item.je_yh_total,
                    je_yh_fp = -item.je_yh_fp,
                    bz = item.bz,
                    dj = item.dj,
                    dj_hy = item.dj_hy,
                    dj_ls = item.dj_ls,
                    dj_tj = item.dj_tj,
                    dw = item.dw,
                    id_bill = _head.id,
                    id_billcx = item.id_billcx,
                    id_billcx_zsz = item.id_billcx_zsz,
                    id_shopsp = item.id_shopsp,
                    je = -item.je,
                    je_yh = -item.je_yh,
                    je_yh_cx = -item.je_yh_cx,
                    je_yh_cx_zsz = -item.je_yh_cx_zsz,
                    je_zk = -item.je_zk,
                    rq_create = createTime,
                    rulename_cx = item.rulename_cx,
                    rulename_cx_zsz = item.rulename_cx_zsz,
                    sl = -item.sl,
                    sl_cx = item.sl_cx,
                    zk = item.zk,
                    sl_cx_zsz = item.sl_cx_zsz,
                    xh = item.xh,
                    jf_sp = item.jf_sp,
                    jf_yd = -item.jf_yd,
                    sl_tuicai = 0,//退菜数量
                    je_tuicai = 0,//退菜金额
                    cause_tuicai = "",//退菜原因
                    taste = item.taste,
                    //语音服务订单必需字段
                    dj_jl = item.dj_jl,
                    dj_dabao = item.dj_dabao,
                    je_dabao = -item.je_dabao,
                    je_payyh_fp = -item.je_payyh_fp,
                    //套餐
                    taocan = item.taocan,
                });
            }

            // Current pay types; a payment whose type is missing here aborts the whole refund.
            var payList = new Tb_PayBLL().Get().ToList();
            // When no payment list was passed, the payments are fetched with
            // GetListBeforeNotUpload.
            if (_ls_sk == null || _ls_sk.Count <= 0)
            {
                _ls_sk = new Td_Ls_SkcBLL().GetListBeforeNotUpload(_selectedOrder.id);
            }
            // This local list shadows the public sks field; it holds the new negated payment rows,
            // each with xh 1 and flag_sk 实付.
            List<Td_Ls_Sk> sks = new List<Td_Ls_Sk>();
            string djPrefix = new Td_Pos_1BLL().BuildBillNumber;
            string pay_pwd = string.Empty;

            //判断是否需要需要密码验证
            int? pay_type = 0;
            var pay_type_list = new List<int?>();
            if (_ls_sk != null && _ls_sk.Count > 0)
            {
                foreach (Td_Ls_Skc item in _ls_sk)
                {
                    Tb_Pay pay = payList.FirstOrDefault(s => s.id == item.id_pay);
                    // The message dialog is disposed and the method returns, so no refund is made
                    // when one pay type has been disabled.
                    if (pay == null)
                    {
                        using (Messages msg = new Messages("该支付方式已被停用，请联系管理员进行处理!", false))
                        {
                            msg.ShowDialog();
                            return;
                        }
                    }
                    // pay_type ends as the last payment's flag_type; pay_type_list keeps each
                    // distinct type once.
                    pay_type = pay?.flag_type;
                    if (!pay_type_list.Contains(pay_type))
                    {
                        pay_type_list.Add(pay_type);
                    }
                    Td_Ls_Sk sk = new Td_Ls_Sk
                    {
                        id = Guid.NewGuid().ToString(),
                        id_bill = _head.id,
                        id_hy = _head.id_hy,
                        id_pay = (pay != null) ? pay.id : null,
                        je = -item.je,
                        xh = 1,
                        id_shop = _head.id_shop,
                        je_ye = 0,
                        bm_yhq = "",
                        id_yhq = "",
                        membercard = "",
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        dh_pay = item.dh_pay,
                        flag_sk = (byte)Enums.PayFlagSk.实付
                    };
                    sks.Add(sk);
                }
            }
            // With mixed pay types, the first type that is not 微信, 支付宝 or QQ is taken: [微信, 积分]
            // gives 积分. If all are among those three, FirstOrDefault gives null.
            if (pay_type_list.Count > 1)
            {
                pay_type = pay_type_list.Where(s => s != (int)Model.Enums.PayType.微信 && s != (int)Model.Enums.PayType.支付宝 && s != (int)Model.Enums.PayType.QQ).FirstOrDefault();
            }
            // GetHashCode of an int is the int itself, so this compares with the 积分 enum value.
            if (pay_type == ((int)Model.Enums.PayType.积分).GetHashCode())
            {
                //密码验证
                Member member = null;
                // An order without a member lets the user pick one; the handler also writes the
                // member id back into the original order object.
                if (string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    using (FrmMember frm = new FrmMember(null))
                    {
                        frm.TransfEvent += delegate (Member memberSelected)
                        {
                            member = memberSelected;
                            _selectedOrder.id_hy = member.baseinfo.id;
                        };
                        frm.ShowDialog(this);
                    }
                }
                // Closing the member picker without a choice cancels the refund.
                if (member == null && string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    return;
                }
                Member _member = new Member();
                _member.baseinfo = new Baseinfo { id = _selectedOrder.id_hy };
                // The password comes back through TransfEvent; anything but an OK result cancels
                // before the refund runs.
                using (FrmMemberTradePwd frm = new FrmMemberTradePwd(_member))
                {
                    frm.TransfEvent += delegate (string str)
                    {
                        pay_pwd = str;
                    };
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // The first delegate does the refund work and returns the result; the second receives
            // that result and handles the dialogs and saving.
            this.DoWorkAsync((br) =>
            {
                br = new Td_Ls_1cBLL().BillRefund(
                  _head,
                  _body,
                  sks,
                  pay_type,
                  payList,
                  _selectedOrder,
                  pay_pwd);

                if (!br.Success)
                {
                    if (br.Data is Hashtable table)
                    {
                        // When the failure carries a query table, the result is polled up to 5
                        // times, 5 seconds apart (25 seconds at most), ending early on success.
                        for (int i = 1; i <= 5; i++)
                        {
                            System.Threading.Thread.Sleep(5000);
                            br = new PaymentBLL().QueryRefundResult(table);
                            if (br.Success)
                            {
                                break;
                            }
                            //判断是否发送查询指令出错
                            PayResultQuery payResultQuery = br.Data as PayResultQuery;
                            // Polling also stops when the query reports no trade state or a FAIL
                            // state, since later polls would give the same answer.
                            if (!br.Success && (payResultQuery.trade_state == null || payResultQuery.trade_state == "FAIL" || payResultQuery.state == "FAIL"))
                            {
                                break;
                            }
                        }
                    }
                }

                return br;
            },
            (br) =>
            {
                    // The bill is saved only after the refund has succeeded; after a failure
                    // nothing is saved.
                    if (br.Success)
                    {
                        new Td_Ls_1cBLL().BillRefund_Save(
                        _head,
                        _body,
                        sks,
                        pay_type,
                        payList,
                        pay_pwd);

                        //发起退款成功
                        NavbarController nav = new NavbarController();
                        nav.FrmMain.RefreshCount();
                        // Stores the used bill code as the latest one through the property's
                        // setter.
                        new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;//记录最新退款帐号
                        string msg = string.Format("退款明细：{0} ¥{1}", _pay.mc, _sk.je.Digit(2));
                        // With more than one payment the message shows their sum; these are the
                        // negated amounts, so the figure is the negative of what was paid.
                        if (sks.Count() > 1)
                        {
                            msg = string.Format("原路退款：¥{0}", sks.Sum(a => a.je).Digit(2));
                        }
                        using (Messages frs = new Messages("反结账成功", msg, true, false, "确定并重新结账"))
                        {
                            // Only an OK result reopens the order for checkout; any other choice
                            // leaves the form open.
                            if (frs.ShowDialog(this) == DialogResult.OK)
                            {
                                ReCheckOut();
                                TransfEvent?.Invoke();
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        #region  处理退款异常逻辑
                        // Shows the first message from the result, or the fallback text when there
                        // is none.
                        using (Messages msg = new Messages("退款失败：" + (br.Message.FirstOrDefault() ?? "请联系供应商"), true))
                        {
                            if (msg.ShowDialog(this) == DialogResult.OK)
                            {
                                this.Close();
                            }
                        }
                        #endregion
                    }
            },
            true, 0, null, true);
        }

        /// <summary>
        /// Hands the original order back for a new checkout. A table order is first reopened on the
        /// table service and, on success, shown in the table-order form; any other order goes to
        /// the order form.
        /// </summary>
        public void ReCheckOut()
        {
            Td_Ls_2cBLL ls2BLL = new Td_Ls_2cBLL();
            // Table path: the lines and the header are mapped to the query and bill types that the
            // table-order service takes.
            if (!(string.IsNullOrEmpty(_order.id_table)))
            {
                var ls2 = ls2BLL.GetReCheckOutList(_order.id);
                List<Td_Pos_2_Query> pos_2s = EntityUtil.Mapper<Td_Pos_2_Query, Td_Ls_2c>(ls2);
                Td_Pos_1 pos_1 = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(_order);
                Td_Pos_1tBLL pos_1tBLL = new Td_Pos_1tBLL();
                var br = pos_1tBLL.ReCheckOut(pos_1, pos_2s);
                if (br.Success)
                {
                    NavbarController nav = new NavbarController();
                    NavbarController._FrmTableOrder = nav.FrmTableorder;
                    nav.FrmMain.Redirect(nav.FrmTableorder);
                    if (nav.FrmTableorder is FrmTableOrder frm)
                        frm.ReCheckOut(_order);
                }
                return;
            }
            else
            {
                // Non-table path: this branch raises TransfEvent and closes the form itself once
                // the order form accepts the order.
                NavbarController nav = new NavbarController();
                NavbarController._FrmOrder = nav.FrmOrder;
                nav.FrmMain.Redirect(nav.FrmOrder);
                if (nav.FrmOrder is FrmOrder frm)
                {
                    frm.ReCheckOut(_order);
                    TransfEvent?.Invoke();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Checking either reason radio clears the free text, which shows the placeholder again.
        /// </summary>
        private void rdoOutStock_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (rdoOutStock.Checked)
            {
                txtValue.Text = "";
            }
        }

        private void rdoWrong_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (rdoWrong.Checked)
            {
                txtValue.Text = "";
            }
        }
        /// <summary>
        /// Creates _xcount times _ycount hidden remark buttons once; Fill shows them and sets their
        /// text page by page.
        /// </summary>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // A container that already holds buttons is left as it is, so a second call neither
            // duplicates buttons nor changes _pagesize.
            if (container.Controls.Count > 0) { return; }

            // For the 2 by 2 call from FillData the page size is 4.
            _pagesize = _xcount * _ycount;

            for (int i = 1; i <= _pagesize; i++)
            {
                // The Location is ignored because a FlowLayoutPanel places its children; each
                // button starts hidden until Fill gives it a remark.
                XLabel btnXc = new XLabel
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(134, 134, 134),
                    _Radius = 5,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(134, 134, 134),
                    Location = new Point(61, 384),
                    Size = new Size(180, 42),
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false
                };
                // A hidden tick image named "selected" that Fill finds by name and hides on every
                // page change.
                Label lbl_selected = new Label
                {
                    Name = "selected",
                    Image = Properties.Resources.selected,
                    Width = 23,
                    Height = 23,
                    BackColor = System.Drawing.Color.Transparent,
                    Location = new System.Drawing.Point(155, 15),
                    Visible = false,
                };
                btnXc.Controls.Add(lbl_selected);
                btnXc.Click += new EventHandler(SelectedRemark_Click);

                container.Controls.Add(btnXc);
            }
        }

        /// <summary>
        /// Shows the current page: buttons with a remark get its mc text and become visible, and
        /// the rest are hidden.
        /// </summary>
        private void Fill()
        {
            // Shows the arrows when the remarks exceed one page; hiding them is done only once, in
            // FillData.
            _pagecount = _list.Count;
            if (_pagecount > _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = true;
            }
            // Page 2 with size 4 skips 8 items and takes up to 4.
            var remarks = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd item = null;
                if (remarks.Count() > i)
                {
                    item = remarks[i];
                }
                if (container.Controls[i] is XLabel xl)
                {
                    // The tick is reset on every button, so a tick never carries over to another
                    // page.
                    Control c = xl.Controls.Find("selected", false).FirstOrDefault();
                    if (c != null)
                    {
                        c.Visible = false;
                    }
                    if (item == null)
                    {
                        xl.Visible = false;
                        continue;
                    }
                    xl.Visible = true;
                    xl.Text = item.mc;
                }
            }
        }
        /// <summary>
        /// Clicking a remark button appends its text and a full-width semicolon to the reason;
        /// setting the text fires Text_TextChanged, which unchecks both radios.
        /// </summary>
        private void SelectedRemark_Click(object sender, EventArgs e)
        {
            string str = txtValue.Text;
            XLabel lb = sender as XLabel;
            // This is a substring check: a remark whose text already occurs anywhere in the reason
            // is not added a second time.
            if (!str.Contains(lb.Text))
            {
                str += lb.Text + "；";
            }
            txtValue.Text = str;
            // The start is MaxLength rather than TextLength, to put the caret after the appended
            // text.
            txtValue.Select(txtValue.MaxLength, 0);
        }
    }
}

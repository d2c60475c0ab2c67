/*
 * Takes a coupon code, typed or entered on the on-screen keyboard, looks it up and passes it on to
 * a follow-up dialog. On load it reads the `dyq_usetype` parameter, then calls
 * `Search_Click(true)`, which only proceeds when a caller has preset `_coupons`. Otherwise Enter
 * starts the search. `Search_Click` hands `DoWorkAsync` two delegates: the first builds a
 * `BaseResult`, either by calling `CheckCoupon` or by marking success for a preset coupon. The
 * second validates the coupon type. It then opens `FrmDouyinCouponSpSelect` when `_head` is null,
 * or `FrmDouyinCouponDetail` followed by `TransfEvent` when it is not.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmDouyinCoupon : FormBase
    {
        /// <summary>
        /// Signature of `TransfEvent`: it receives the confirmed coupon, or null when the detail
        /// dialog is cancelled, and returns the handler's `BaseResult`.
        /// </summary>
        public delegate BaseResult TransfDelegate(douyinCoupon coupon);

        public List<Line> _lines;
        public Td_Pos_1 _head;
        public Member _member;
        public Tb_User _tb_user;
        decimal _je_ys = 0;

        /// <summary>
        /// Coupon being processed; a caller may preset it so the lookup is skipped. Every rejection
        /// path resets it to null so the next search queries again.
        /// </summary>
        public douyinCoupon _coupons;
        
        Tb_Dinnertable_Query _table = null;
        /// <summary>
        /// Defaults to "0" until the load handler reads the parameter. The value "1" allows use
        /// without a `_head` and blocks type-1 coupons when a `_head` is present.
        /// </summary>
        string _dyq_usetype = "0";

        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Guards against overlapping searches while the async lookup or a dialog is open. Every
        /// path that keeps the form open resets it; otherwise Enter would be ignored for good.
        /// </summary>
        bool is_exec = false;

        /// <summary>
        /// A null `head` selects the package-selection flow, and a non-null one the
        /// detail-and-event flow. `paihao` is only passed on to the selection form.
        /// </summary>
        public FrmDouyinCoupon(Td_Pos_1 head, List<Line> lines, Member member, Tb_User tb_user, Tb_Dinnertable_Query table, string paihao="")
        {
            InitializeComponent();

            this.MoveControl(this.lblTitle);
            this._head = head;
            this._lines = lines;
            this._member = member;
            this._tb_user = tb_user;
            this._table = table;
            this._paihao = paihao;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips1))
            {
                txtValue1.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtValue1))
            {
                // Acts as a placeholder: visible only while the box is empty. Clearing through
                // `btnClean` triggers this handler and shows it again.
                lblTips1.Visible = this.txtValue1.Text.Length < 1;
            }
        }
        private void btnClean_Click(object sender, EventArgs e)
        {
            this.txtValue1.Text = "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter searches only when the trimmed text is non-empty, Escape closes the form, and
        /// every key still reaches the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if(this.txtValue1.Text.Trim().Length > 0)
                {
                    Search_Click();
                }
            }
            else if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Search_Click(bool isfirst=false)
        {
            if (this.is_exec)
            {
                return;
            }
            this.is_exec = true;

            
            // On the first call from load, nothing preset means the form simply waits for input.
            if (this._coupons == null && isfirst)
            {
                this.is_exec = false;
                return;
            }

            var txtValue = this.txtValue1.Text.Trim();
            // Empty input is accepted only when a coupon was preset.
            if (string.IsNullOrEmpty(txtValue) && this._coupons == null)
            {
                Messages msg = new Messages("请输入券号");
                msg.ShowDialog();
                this.is_exec = false;
                return;
            }
            Log.Info("输入抖音券号:" + txtValue);
            douyinCoupon coupons = new douyinCoupon();
            this.DoWorkAsync(br => {
                // With both a preset coupon and a `_head`, no service call is made. Success with
                // empty data lets the callback use `_coupons` directly.
                if (this._coupons != null && this._head != null)
                {
                    br.Success = true;
                    br.Data = "";
                } else
                {
                    // Request for the trimmed code: `app_type` "0" with `object_id` set to the
                    // input.
                    var reqParm = new Hashtable();
                    reqParm.Add("app_type", "0");
                    reqParm.Add("object_id", txtValue);
                    br = new DouyinBLL().CheckCoupon(reqParm);
                }
                return br;
            }, br =>
            {
                if (br.Success && br.Data.ToString() != null)
                {
                    if (this._coupons == null)
                    {
                        // Only the first coupon in the returned JSON list is used, and a preset
                        // coupon is never overwritten.
                        this._coupons = JsonConvert.DeserializeObject<List<douyinCoupon>>(br.Data.ToString()).FirstOrDefault();
                    }

                    coupons = this._coupons;
                    // Type 3 is rejected whether or not a `_head` is present.
                    if (coupons.groupon_type == 3)
                    {
                        using (Messages frm = new Messages("暂不支持次卡核销", true))
                        {
                            frm.ShowDialog(this);
                        }
                        this._coupons = null;
                        this.is_exec = false;
                        return;
                    }
                    // Without a `_head`, only type 1 passes, and at least one `groupon_object`
                    // entry must have a non-empty `id_sp`.
                    if (this._head == null)
                    {
                        if (coupons.groupon_type != 1)
                        {
                            using (Messages frm = new Messages("当前券码查询到的不是团购券，不允许在这里使用！", true))
                            {
                                frm.ShowDialog(this);
                            }
                            this._coupons = null;
                            this.is_exec = false;
                            return;
                        }
                        if (coupons.groupon_object.All(a => string.IsNullOrEmpty(a.id_sp)))
                        {
                            using (Messages frm = new Messages("当前团购券在本店未绑定套餐，请前往【后台 - 应用中心 - 抖音团购】进行套餐绑定", true)) { 
                                frm.ShowDialog(this);
                            }
                            this._coupons = null;
                            this.is_exec = false;
                            return;
                        }
                    }
                    // With a `_head` and usetype "1", type-1 coupons are refused here.
                    if(this._head != null)
                    {
                        if (coupons.groupon_type == 1 || coupons.groupon_type==3)
                        {
                            if (this._dyq_usetype == "1")
                            {
                                using (Messages frm = new Messages("当前抖音券为团购券，仅支持在【收银-更多-抖音团购券核销】进行核销操作", true))
                                {
                                    frm.ShowDialog(this);
                                }
                                this._coupons = null;
                                this.is_exec = false;
                                return;
                            }
                        }
                    }
                    // On OK from the selection dialog, this form returns OK and closes. On cancel,
                    // the state and input are cleared so another code can be entered.
                    if (this._head == null)
                    {
                        using (FrmDouyinCouponSpSelect frm = new FrmDouyinCouponSpSelect(this._coupons, this._member, this._tb_user, this._table, this._paihao))
                        {
                            if (frm.ShowDialog(this)== DialogResult.OK)
                            {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                                return;
                            } else
                            {
                                coupons = null;
                                this._coupons = null;
                                is_exec = false;
                                this.txtValue1.Text = "";
                            }
                        }
                    } else
                    {
                        // OK raises `TransfEvent` with the coupon, and cancel raises it with null.
                        // The form closes either way, so `is_exec` is left set.
                        using (FrmDouyinCouponDetail frm = new FrmDouyinCouponDetail(this._coupons))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                br = this.TransfEvent?.Invoke(coupons);
                                this.Close();
                                return;
                            }
                            else
                            {
                                coupons = null;
                                this.TransfEvent?.Invoke(coupons);
                                this.Close();
                            }
                        }
                    }
                }
                else
                {
                    // Shows the service's first message, or a default text when that message is
                    // empty.
                    using (Messages frm = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "获取券信息失败" : br.Message.FirstOrDefault(), true))
                    {
                        frm.ShowDialog(this);
                    }
                    this._coupons = null;
                    this.is_exec = false;
                }
            }, true);
        }

        private void FrmDouyinCoupon_Load(object sender, EventArgs e)
        {
            // Read on every load, so a parameter change applies to the next opening of the form.
            this._dyq_usetype = new Ts_ParmBLL().Get("dyq_usetype");
            // Use without a `_head` requires usetype "1"; otherwise a message is shown and the
            // form closes.
            if(this._head == null && this._dyq_usetype != "1")
            {
                using (Messages frm = new Messages("抖音团购券使用方式与参数设置不符，不能在这里使用！", true))
                {
                    frm.ShowDialog(this);
                }
                this.Close();
            }
            // Passing `true` processes a preset coupon immediately, and does nothing when none is
            // set.
            Search_Click(true);
        }

        /// <summary>
        /// Set by the constructor and forwarded unchanged to `FrmDouyinCouponSpSelect`.
        /// </summary>
        private string _paihao = "";
    }
}

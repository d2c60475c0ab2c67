/*
 * Runs one stored-value card payment inside a split payment: the cashier enters a card number or
 * phone, an amount and a payment password, and the form returns a Member_More record through
 * TransfEvent. Enter (via ProcessCmdKey) and F2 both go to btnConfirm_Click, which works in two
 * stages. The first stage looks the member up in the background when _ISsearch is set or no member
 * is held, clamps the amount to the card balance and moves focus to the password box. A later
 * confirm, with the password box focused, checks the balance against earlier payments in
 * _member_mores and verifies the hashed password before closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;
using BLL;
using Model;
using Model.Enums;
using UI.Properties;
using System.Collections;

namespace UI
{
    /// <summary>
    /// FrmMemberMore有关会员多卡支付
    /// </summary>
    public class FrmMemberMore : FormBase
    {
        /// <summary>
        /// Default payment amount, written into the amount box when the form is shown or when the
        /// entered amount is zero or less.
        /// </summary>
        private decimal _je_ys;
        private Member _member;
        /// <summary>
        /// Upper bound for the amount; btnConfirm_Click rejects any amount above it before any
        /// lookup is made.
        /// </summary>
        private decimal _daishou;//充值卡待收的金额
        /// <summary>
        /// Loaded in FrmMemberMore_Shown from the "hy_shopshare" parameter. When it is 0, a member
        /// created in another shop whose Tb_Shop flag_type is 5 is refused.
        /// </summary>
        private int hy_shopshare;//是否会员跨店共享

        MemberBLL memberBLL = new MemberBLL();
        /// <summary>
        /// True when the next confirm must query the member again. It is set by any card text
        /// change and by F2, and cleared after a successful lookup or a prefilled default member.
        /// </summary>
        public bool _ISsearch;

        /// <summary>
        /// Raised once on a verified payment with the new record and the amount paid; subscribers
        /// receive it just before the form closes.
        /// </summary>
        public delegate void TransfDelegate(Member_More member, decimal je_ys);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Card payments already made in this checkout; used to block a repeat member from paying
        /// more than their balance in total.
        /// </summary>
        public List<Member_More> _member_mores;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label btnExit;
        private Label label2;
        private XPanel hyborder;
        private Label lblTips;
        private TextBox txtValue;
        private KeyboardXSmallPro keyboardXSmallPro1;
        private XPanel xPanel1;
        private Label label3;
        private TextBox txt_pwd;
        private Label label4;
        private Label label6;
        private Label label7;
        private XPanel xPanel2;
        private Label label8;
        private TextBox lbl_total_price;
        private Label label10;
        private Label lbl_hy_ye;
        private XLabel xLabel1;
        private CheckBox ck_default_hy;

        /// <summary>
        /// Only stores the arguments; the UI is filled in FrmMemberMore_Shown, which may
        /// dereference member, so member must be non-null when the default-member box is checked
        /// and member_mores is empty.
        /// </summary>
        public FrmMemberMore(Member member, decimal je_ys, decimal daishou, List<Member_More> member_mores)
        {

            InitializeComponent();
            _je_ys = je_ys;
            _daishou = daishou;
            this._member = member;
            _member_mores = member_mores;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmMemberMore_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// lblTips is a placeholder label laid over txtValue; clicking it passes focus to the text
        /// box underneath.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        /// <summary>
        /// Any edit to the card number invalidates the shown balance. It hides and zeroes the
        /// balance, and sets _ISsearch so the next confirm queries the member again instead of
        /// reusing _member.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                lblTips.Visible = txtValue.Text.Length < 1;
                label10.Visible = lbl_hy_ye.Visible = false;
                lbl_hy_ye.Text = "0.00";
            }
            _ISsearch = true;
        }

        private void label3_Click(object sender, EventArgs e)
        {
            if (sender.Equals(label3))
            {
                txt_pwd.Focus();
            }
        }

        /// <summary>
        /// Hides the password placeholder once anything is typed and shows it again when the box is
        /// emptied.
        /// </summary>
        private void txt_pwd_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_pwd))
            {
                label3.Visible = (txt_pwd.Text.Length < 1);
            }
        }
        /// <summary>
        /// Enter runs the confirm flow, Escape closes, F1 selects the card box and F2 forces a
        /// balance lookup; every key is still passed to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btnConfirm_Click();
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.F1)
            {
                txtValue.Focus();
                txtValue.SelectAll();
            }
            else if (keyData == Keys.F2)
            {
                xLabel1_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Both the Enter key and the F2 balance button go through here, so one method serves as
        /// both lookup and payment confirmation depending on _ISsearch, _member and which box has
        /// focus.
        /// </summary>
        private void btnConfirm_Click()
        {
            string membercard = txtValue.Text;
            string pwd = txt_pwd.Text;
            decimal je_ys;
            // A blank or unparsable amount leaves je_ys at 0, which the checks below treat as "no
            // amount entered".
            decimal.TryParse(lbl_total_price.Text, out je_ys);

            //判断输入
            if (string.IsNullOrEmpty(membercard))
            {
                new Messages("请输入会员卡号/手机号", false).ShowDialog(this);
                return;
            }
            // A zero amount is only rejected when no lookup is pending; during a lookup a zero
            // amount is replaced later by the default _je_ys.
            if (!_ISsearch)
            {
                if (je_ys <= 0)
                {
                    new Messages("请输入支付金额", false).ShowDialog(this);
                    lbl_total_price.Focus();
                    return;
                }
            }

            // Example: with 50.00 still owed, an entered 60.00 is refused here and focus returns
            // to the amount box.
            if (je_ys > this._daishou)
            {
                using (var f = new Messages("支付金额不能大于待收金额"))
                {
                    f.ShowDialog(this);
                    lbl_total_price.Focus();
                }
                return;
            }

            //检索会员信息
            this.DoWorkAsync(new Func<BaseResult, BaseResult>
                (
                    br =>
                    {
                        // Runs off the UI thread; br is passed through unchanged when a member is
                        // already held and no search is requested.
                        if (_ISsearch || this._member == null)
                        {
                            br = memberBLL.Search(membercard);
                        }
                        return br;
                    }
                ),
                new Action<BaseResult>
                (
                    br =>
                    {
                        if (_ISsearch || this._member == null)
                        {
                            // The local shop id from the "id_shop" setting, compared with each
                            // member's creating shop for the cross-shop rule.
                            string shopId = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;
                            // A successful result at Warning level carries a list of candidates
                            // when the message says several members matched, and the cashier picks
                            // one in FrmMemberSelect. Any other warning is just shown.
                            if (br.Success && br.Level == ErrorLevel.Warning)
                            {
                                List<Baseinfo> mbers = br.Data as List<Baseinfo>;
                                if (br.Message.FirstOrDefault().Contains("多个会员") && mbers != null)
                                {
                                    using (var f = new FrmMemberSelect(mbers, membercard))
                                    {
                                        if (f.ShowDialog(this) == DialogResult.OK)
                                        {
                                            // Cross-shop rule: only when sharing is off and the
                                            // member was created in a different shop is that shop
                                            // loaded. A flag_type of 5 refuses the card and clears
                                            // _member.
                                            if (f.member != null && this.hy_shopshare == 0 && f.member.baseinfo != null && f.member.baseinfo.id_shop_create != shopId)
                                            {
                                                var bll = new Tb_ShopBLL();
                                                var shop = bll.GetItem(f.member.baseinfo.id_shop_create);

                                                if (shop != null && shop.flag_type == 5)
                                                {
                                                    using (var ff = new Messages("该会员卡在本店无法使用", false))
                                                    {
                                                        ff.ShowDialog();
                                                        _member = null;
                                                        return;
                                                    }
                                                }
                                            }

                                            _member = f.member;

                                            // Shown balance is principal plus bonus, rounded with
                                            // _je_digit.
                                            lbl_hy_ye.Text = (_member.je.je_qm + _member.je.je_qm_zs).Digit(this._je_digit).ToString();
                                            label10.Visible = lbl_hy_ye.Visible = true;

                                            this._ISsearch = false;
                                            if (this._member != null)
                                            {
                                                // Clamps the amount to the balance. Example: je_qm
                                                // 30 + je_qm_zs 10 = 40 and an entered 50 gives 40
                                                // in the amount box. An entered 0 is replaced by
                                                // _je_ys. A null balance sum never passes the
                                                // comparison.
                                                if (je_ys > (_member.je.je_qm + _member.je.je_qm_zs) && (_member.je.je_qm + _member.je.je_qm_zs) != null)
                                                {
                                                    je_ys = Convert.ToDecimal((_member.je.je_qm + _member.je.je_qm_zs).Value).Digit(this._je_digit);
                                                    lbl_total_price.Text = je_ys.ToString();
                                                }
                                                else if (je_ys <= 0)
                                                {
                                                    je_ys = _je_ys;
                                                    lbl_total_price.Text = je_ys.ToString();
                                                }
                                            }
                                            // After a lookup the user must still type a password
                                            // and confirm again, so this stops at the password box
                                            // unless it already has focus and the password read at
                                            // entry was non-empty.
                                            if (!this.txt_pwd.Focused || pwd == "")
                                            {
                                                this.txt_pwd.Focus();
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    using (var f = new Messages(br.Message.FirstOrDefault()))
                                    {
                                        f.ShowDialog();
                                    }
                                }
                            }
                            else if (br.Success && br.Data != null)
                            {
                                // A single match returns the Member directly in Data; it gets the
                                // same cross-shop check, balance display and amount clamp as a
                                // picked member.
                                Member member = (Member)br.Data;
                                if (this.hy_shopshare == 0 && member.baseinfo != null && member.baseinfo.id_shop_create != shopId)
                                {
                                    var bll = new Tb_ShopBLL();
                                    var shop = bll.GetItem(member.baseinfo.id_shop_create);

                                    if (shop != null && shop.flag_type == 5)
                                    {
                                        using (var ff = new Messages("该会员卡在本店无法使用", false))
                                        {
                                            ff.ShowDialog();
                                            _member = null;
                                            return;
                                        }
                                    }
                                }
                                _member = member;
                                //会员余额
                                lbl_hy_ye.Text = (_member.je.je_qm + _member.je.je_qm_zs).Digit(this._je_digit).ToString();
                                label10.Visible = lbl_hy_ye.Visible = true;

                                this._ISsearch = false;
                                if (this._member != null)
                                {
                                    if (je_ys > (_member.je.je_qm + _member.je.je_qm_zs) && (_member.je.je_qm + _member.je.je_qm_zs) != null)
                                    {
                                        je_ys = Convert.ToDecimal((_member.je.je_qm + _member.je.je_qm_zs).Value).Digit(this._je_digit);
                                        lbl_total_price.Text = je_ys.ToString();
                                    }
                                    else if (je_ys <= 0)
                                    {
                                        je_ys = _je_ys;
                                        lbl_total_price.Text = je_ys.ToString();
                                    }
                                }
                                if (!this.txt_pwd.Focused || pwd == "")
                                {
                                    this.txt_pwd.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                // A Fatal failure shows the service's own message and keeps the
                                // typed inputs. Any other failure, or an empty result, clears both
                                // boxes and the held member.
                                if (!br.Success && br.Message.Count() > 0 && br.Level == ErrorLevel.Fatal)
                                {
                                    using (var f = new Messages(br.Message.FirstOrDefault()))
                                    {
                                        f.ShowDialog(this);
                                        _member = null;
                                        lbl_hy_ye.Text = "0.00";
                                        label10.Visible = lbl_hy_ye.Visible = false;
                                    }
                                    return;
                                }
                                using (var f = new Messages("会员卡号或手机号不存在，请检查!"))
                                {
                                    f.ShowDialog(this);
                                }
                                txtValue.Text = "";
                                txt_pwd.Text = "";
                                _member = null;
                                lbl_hy_ye.Text = "0.00";
                                label10.Visible = lbl_hy_ye.Visible = false;
                                return;
                            }
                        }

                        // Repeats the clamp for the path where no lookup ran, such as a member
                        // prefilled in FrmMemberMore_Shown. After a lookup it yields the same
                        // amount again.
                        if (_member != null)
                        {
                            if (je_ys > (_member.je.je_qm + _member.je.je_qm_zs) && (_member.je.je_qm + _member.je.je_qm_zs) != null)
                            {
                                je_ys = Convert.ToDecimal((_member.je.je_qm + _member.je.je_qm_zs).Value).Digit(this._je_digit);
                                lbl_total_price.Text = je_ys.ToString();
                            }
                            else if (je_ys <= 0)
                            {
                                je_ys = _je_ys;
                                lbl_total_price.Text = je_ys.ToString();
                            }
                        }
                        

                        // Confirm only continues to payment once the password box has focus;
                        // otherwise this call just moves focus there.
                        if (!this.txt_pwd.Focused)
                        {
                            this.txt_pwd.Focus();
                            return;
                        }

                        //检测余额
                        if (_member != null)
                        {
                            decimal? cz_ye = (_member.je.je_qm + _member.je.je_qm_zs);
                            // A balance of exactly zero stops here with a message and no password
                            // check.
                            if(cz_ye == 0)
                            {
                                using (var f = new Messages("储值卡余额不足"))
                                {
                                    f.ShowDialog(this);
                                }
                            }
                            else
                            {
                                if (this._member_mores != null)
                                {
                                    // When this member already paid earlier in the checkout, the
                                    // cashier must confirm a second charge. The earlier amounts
                                    // plus this one must fit the balance. Example: 30 paid before,
                                    // balance 50, now 25 gives 55 > 50 and is refused.
                                    if (this._member_mores.Any(a => a.id_hy == this._member.baseinfo.id))
                                    {
                                        using (var f = new Messages("当前输入会员已经支付过,是否继续选择", false, false, "是", "否"))
                                        {
                                            if (f.ShowDialog(this) != DialogResult.OK)
                                            {
                                                txtValue.Focus();
                                                txtValue.SelectAll();
                                                return;
                                            }
                                        }
                                        decimal zfje = this._member_mores.Where(a => a.id_hy == this._member.baseinfo.id).Sum(b => b.je);
                                        if ((zfje + je_ys) > (cz_ye))
                                        {
                                            using (var f = new Messages(string.Format("余额不足 会员 {0} 余额:{1} 支付金额:{2}", this._member.baseinfo.name, cz_ye.Digit(this._je_digit), (zfje + je_ys).Digit(this._je_digit)), true))
                                            {
                                                f.ShowDialog(this);
                                            }
                                            return;
                                        }
                                    }
                                }

                                //检测密码
                                string hy_subpwd = new Ts_ParmBLL().Get("hy_subpwd");
                                if (hy_subpwd != "")
                                {
                                    pwd = txt_pwd.Text + hy_subpwd;
                                }

                                // Only the MD5 hex of the password leaves this form; the same hash
                                // is stored in the returned Member_More.
                                string pwd_md5 = EncryptUtil.Md5(pwd);
                                // Second background call, started from the first call's completion
                                // handler, so password verification always follows a settled
                                // member and amount.
                                this.DoWorkAsync(new Func<BaseResult, BaseResult>
                                    (
                                    br_checkpwd =>
                                    {
                                        // Request for CzkPayBLL.CheckMember: stored-value payment
                                        // type, an empty document number, the member id and the
                                        // hashed password.
                                        var paymentHs = new Hashtable
                                        {
                                            {"flag_type", PayType.储值支付},
                                            {"dh", ""},
                                            {"id_hy", this._member.baseinfo.id},
                                            {"pay_pwd", pwd_md5}
                                        };
                                        br_checkpwd = new CzkPayBLL().CheckMember(paymentHs);
                                        return br_checkpwd;
                                    }
                                    ),
                                    new Action<BaseResult>
                                    (
                                    br_checkpwd =>
                                    {
                                        if (br_checkpwd.Success)
                                        {
                                            // DialogResult is set before the event is raised, so
                                            // the caller of ShowDialog sees OK once Close runs.
                                            this.DialogResult = DialogResult.OK;
                                            // czkye is the looked-up balance minus this payment
                                            // only. Example: balance 40, pay 25 gives 15; earlier
                                            // payments in _member_mores are not subtracted here.
                                            Member_More member_more = new Member_More
                                            {
                                                id_hy = _member.baseinfo.id,
                                                membercard = _member.baseinfo.membercard,
                                                pwd = pwd_md5,
                                                je = je_ys,
                                                czkye = Convert.ToDecimal(_member.je.je_qm + _member.je.je_qm_zs - je_ys)
                                            };
                                            TransfEvent?.Invoke(member_more, je_ys);
                                            this.Close();
                                        }
                                        else
                                        {
                                            // A failed check leaves the form open with its inputs
                                            // so the password can be retyped and confirmed again.
                                            using (var f = new Messages(br_checkpwd.Message.FirstOrDefault(), true))
                                            {
                                                f.ShowDialog(this);
                                            }
                                        }
                                    }
                                    ),
                                    wait: 0
                                );
                            }
                        }
                    }
                ),
                isShowError: true,
                wait: 5
            );
        }

        /// <summary>
        /// Placeholder label over the amount box; clicking it focuses the amount box.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            if (sender.Equals(label8))
            {
                lbl_total_price.Focus();
            }
        }

        /// <summary>
        /// Shows the amount placeholder only while the amount box is empty.
        /// </summary>
        private void lbl_total_price_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_total_price))
            {
                label8.Visible = (lbl_total_price.Text.Length < 1);
            }
        }

        /// <summary>
        /// Key filtering for the amount box is delegated to the base form's TextBoxKeyPress.
        /// </summary>
        private void lbl_total_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        /// <summary>
        /// F2 and the balance button force a fresh lookup with the current card text. Because
        /// btnConfirm_Click stops at the password box after a lookup, this mostly shows the
        /// balance.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            _ISsearch = true;
            btnConfirm_Click();
            label10.Visible = lbl_hy_ye.Visible = true;
        }

        /// <summary>
        /// Swaps the checkbox image and saves the choice as "1" or "0" under "more_hy_default".
        /// Setting Checked from FrmMemberMore_Shown raises this when the value changes, which
        /// re-saves the same value.
        /// </summary>
        private void ck_default_hy_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck = sender as CheckBox;
            if (ck.Checked)
            {
                ck.Image = Resources.check_on;
            }
            else
            {
                ck.Image = Resources.check_off;
            }

            Ts_Local m = new Ts_Local { bm = "more_hy_default", value = ck.Checked ? "1" : "0" };

            new Ts_LocalBLL().SaveUIIni(m);
        }

        private void keyboardXSmallPro1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Decides the starting mode each time the form is shown. hy_shopshare and the default
        /// amount are loaded on both paths, so they are set before any confirm can run.
        /// </summary>
        private void FrmMemberMore_Shown(object sender, EventArgs e)
        {
            // Only a stored "0" unchecks the box; any other non-empty value checks it, and an
            // empty value keeps the designer default of checked.
            string s = new Ts_LocalBLL().GettUIIni("more_hy_default");
            if (!string.IsNullOrEmpty(s))
            {
                ck_default_hy.Checked = s == "0" ? false : true;
            }

            // Manual entry is used when the default is off or an earlier card payment exists in
            // this checkout; _member_mores must therefore be non-null here.
            if (!ck_default_hy.Checked || this._member_mores.Count > 0)
            {
                hy_shopshare = this.memberBLL.GetParam("hy_shopshare");
                lbl_total_price.Text = _je_ys.Digit(this._je_digit).ToString();
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            else
            {
                lbl_total_price.Text = _je_ys.Digit(this._je_digit).ToString();
                hy_shopshare = this.memberBLL.GetParam("hy_shopshare");
                // Prefills the passed member, using the phone when the card number is empty.
                // Clearing _ISsearch afterwards makes the next confirm skip the lookup and use
                // this member directly.
                txtValue.Text = this._member.baseinfo.membercard == "" ? this._member.baseinfo.phone : this._member.baseinfo.membercard;
                //会员余额
                lbl_hy_ye.Text = (this._member.je.je_qm + this._member.je.je_qm_zs).Digit(this._je_digit).ToString();
                label10.Visible = lbl_hy_ye.Visible = true;

                this._ISsearch = false;
                txt_pwd.Focus();
            }
            return;
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each placeholder label sits over its text box inside a rounded panel,
        /// the default-member box starts checked, the password box masks input, and the handlers
        /// used by the methods above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ck_default_hy = new System.Windows.Forms.CheckBox();
            this.xLabel1 = new Utility.XLabel();
            this.lbl_hy_ye = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_total_price = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_pwd = new System.Windows.Forms.TextBox();
            this.keyboardXSmallPro1 = new Utility.Controls.Keyboard.KeyboardXSmallPro();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.xPanel2.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.hyborder.SuspendLayout();
            this.SuspendLayout();
            // 
            // ck_default_hy
            // 
            this.ck_default_hy.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_default_hy.AutoEllipsis = true;
            this.ck_default_hy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ck_default_hy.Checked = true;
            this.ck_default_hy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_default_hy.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.BorderSize = 0;
            this.ck_default_hy.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.ck_default_hy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_default_hy.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_default_hy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_default_hy.Image = global::UI.Properties.Resources.check_on;
            this.ck_default_hy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_default_hy.Location = new System.Drawing.Point(56, 538);
            this.ck_default_hy.Name = "ck_default_hy";
            this.ck_default_hy.Size = new System.Drawing.Size(219, 37);
            this.ck_default_hy.TabIndex = 23;
            this.ck_default_hy.Text = "默认为当前会员卡支付";
            this.ck_default_hy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_default_hy.UseVisualStyleBackColor = true;
            this.ck_default_hy.CheckedChanged += new System.EventHandler(this.ck_default_hy_CheckedChanged);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 8;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(352, 74);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(83, 52);
            this.xLabel1.TabIndex = 22;
            this.xLabel1.Text = "查询余额\r\n    (F2)";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // lbl_hy_ye
            // 
            this.lbl_hy_ye.AutoSize = true;
            this.lbl_hy_ye.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_hy_ye.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_hy_ye.Location = new System.Drawing.Point(381, 153);
            this.lbl_hy_ye.Name = "lbl_hy_ye";
            this.lbl_hy_ye.Size = new System.Drawing.Size(47, 24);
            this.lbl_hy_ye.TabIndex = 21;
            this.lbl_hy_ye.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label10.Location = new System.Drawing.Point(289, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 24);
            this.label10.TabIndex = 20;
            this.label10.Text = "储值余额:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label7.Location = new System.Drawing.Point(59, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 24);
            this.label7.TabIndex = 19;
            this.label7.Text = "支付金额:";
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Controls.Add(this.label8);
            this.xPanel2.Controls.Add(this.lbl_total_price);
            this.xPanel2.Location = new System.Drawing.Point(148, 136);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(136, 52);
            this.xPanel2.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.label8.Location = new System.Drawing.Point(10, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 50);
            this.label8.TabIndex = 3;
            this.label8.Text = "请输入支付金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // lbl_total_price
            // 
            this.lbl_total_price.BackColor = System.Drawing.Color.White;
            this.lbl_total_price.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbl_total_price.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_total_price.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_total_price.Location = new System.Drawing.Point(8, 11);
            this.lbl_total_price.Name = "lbl_total_price";
            this.lbl_total_price.Size = new System.Drawing.Size(119, 32);
            this.lbl_total_price.TabIndex = 1;
            this.lbl_total_price.TextChanged += new System.EventHandler(this.lbl_total_price_TextChanged);
            this.lbl_total_price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbl_total_price_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(59, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.TabIndex = 17;
            this.label6.Text = "支付密码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(44, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 24);
            this.label4.TabIndex = 16;
            this.label4.Text = "会员卡(F1):";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.txt_pwd);
            this.xPanel1.Location = new System.Drawing.Point(148, 201);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(287, 52);
            this.xPanel1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.label3.Location = new System.Drawing.Point(9, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 50);
            this.label3.TabIndex = 3;
            this.label3.Text = "请输入会员支付密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txt_pwd
            // 
            this.txt_pwd.BackColor = System.Drawing.Color.White;
            this.txt_pwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_pwd.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_pwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_pwd.Location = new System.Drawing.Point(6, 11);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new System.Drawing.Size(273, 32);
            this.txt_pwd.TabIndex = 4;
            this.txt_pwd.UseSystemPasswordChar = true;
            this.txt_pwd.TextChanged += new System.EventHandler(this.txt_pwd_TextChanged);
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmallPro1.Location = new System.Drawing.Point(56, 268);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new System.Drawing.Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 14;
            this.keyboardXSmallPro1.Load += new System.EventHandler(this.keyboardXSmallPro1_Load);
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(148, 73);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(196, 52);
            this.hyborder.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(12, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(181, 50);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(9, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(178, 32);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "储值卡支付";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMemberMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 579);
            this.Controls.Add(this.ck_default_hy);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.lbl_hy_ye);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.keyboardXSmallPro1);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberMore";
            this.Text = "储值卡支付";
            this.Load += new System.EventHandler(this.FrmMemberMore_Load);
            this.Shown += new System.EventHandler(this.FrmMemberMore_Shown);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

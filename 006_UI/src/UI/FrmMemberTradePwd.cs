/*
 * Asks for a member's password, hashes it (optionally with a configured suffix), and checks it
 * asynchronously against the member through CzkPayBLL.CheckMember. On success it sets OK, raises
 * TransfEvent with the hash and closes; on failure it shows the returned message. isallow_freepay
 * lets a caller skip entry when shop parameters allow password-free payment up to an amount. A
 * handler must be attached to TransfEvent before confirming or calling isallow_freepay, since both
 * invoke it directly.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 输入密码
    /// </summary>
    public partial class FrmMemberTradePwd : FormBase
    {
        public delegate void TransfDelegate(string str);

        /// <summary>
        /// Receives the hashed password, not the text that was typed.
        /// </summary>
        public event TransfDelegate TransfEvent;

        BLL.Ts_Parm_ShopBLL _ts_Parm_ShopBLL = new Ts_Parm_ShopBLL();
        #region 构造器

        private Model.Member _member;
        public FrmMemberTradePwd(Model.Member member)
        {
            InitializeComponent();
            _member = member;
        }
        #endregion

        #region 窗体事件

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The tips label sits over the text box, so a click on it is redirected to give the box
        /// focus.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtPwd.Focus();
            }
        }
        #endregion

        #region 文本框事件

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtPwd))
            {
                // The placeholder shows only while the box is empty.
                lblTips.Visible = txtPwd.Text.Length < 1;
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnClean))
            {
                txtPwd.Text = string.Empty;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The hash is taken up front, so the work delegate captures only a string and does not
            // read the text box.
            string pwd = Md5Pwd();

            AsyncExtension.DoWorkAsync(this,
                (BaseResult br) =>
                {
                    Hashtable ht = new Hashtable()
                {
                    {"flag_type", Model.Enums.PayType.BYCZK},
                    {"dh", "" },
                    {"id_hy", _member.baseinfo.id },
                    { "pay_pwd",pwd}
                };
                    CzkPayBLL bll = new CzkPayBLL();
                    br = bll.CheckMember(ht);
                    return br;
                }, (BaseResult br) =>
                {
                    // DialogResult is set before the event is raised and the form is closed, so
                    // callers waiting on ShowDialog see OK.
                    if (br.Success)
                    {
                        this.DialogResult = DialogResult.OK;

                        TransfEvent(pwd);

                        this.Close();
                    }
                    else
                    {
                        using (Messages dig = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5))
                        {
                            dig.ShowDialog(this);
                        }
                    }
                }, true, 0);
        }

        /// <summary>
        /// 判断是否免密支付
        /// </summary>
        /// <param name="je_pay"></param>
        /// <returns></returns>
        public bool isallow_freepay(decimal je_pay)
        {
            // Password-free payment applies only when hy_isallow_freepay is "1". Example: with an
            // amount limit of 100, je_pay 150 returns false and 80 returns true. An amount that
            // doesn't parse sets no limit.
            if (_ts_Parm_ShopBLL.Get("hy_isallow_freepay") == "1")
            {
                decimal min_je_pay;
                if (decimal.TryParse(_ts_Parm_ShopBLL.Get("hy_isallow_freepay_amount"), out min_je_pay))
                {
                    if (je_pay > min_je_pay)
                    {
                        return false;
                    }
                }
                // If something was already typed, its hash is passed on through TransfEvent before
                // returning true.
                if (!string.IsNullOrEmpty(txtPwd.Text))
                {
                    string pwd = Md5Pwd();
                    TransfEvent(pwd);
                }
                return true;
            }
            return false;
        }

        private string Md5Pwd()
        {
            string Suff = new Ts_ParmBLL().Get("hy_subpwd");
            string parpwd = txtPwd.Text;
            // When hy_subpwd is non-empty, it is appended to the typed text before hashing.
            if (Suff != "")
            {
                parpwd = txtPwd.Text + Suff;
            }
            return EncryptUtil.Md5(parpwd);
        }
        #endregion
    }
}

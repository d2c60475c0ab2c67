/*
 * Lets another user approve a function the current cashier lacks. Confirm first checks the entered
 * account and password with AuthenMgrBLL.VerifyUser. It then asks GrantBLL.IsGrantHeight whether
 * that user holds the right for _function. Only when both succeed does it close with OK. Any
 * failure clears the password, refocuses it and shows the first message of the last failed result.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 授权：当前收银员没有某项功能的权限时，由有权限的人输入账号、密码放行。
    /// 账号密码通过时按该账号的权限判断（GrantBLL.IsGrantHeight），有权限则 DialogResult.OK
    /// </summary>
    public partial class FrmGrant : FormBase
    {
        /// <summary>
        /// The function being approved; it is passed to the permission check and written to the
        /// log.
        /// </summary>
        private BmFunction _function;

        public FrmGrant(BmFunction function)
        {
            InitializeComponent();
            _function = function;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter in the account box with an empty password moves focus to the password box
                // instead of submitting, so finishing the account does not raise the empty-field
                // message.
                if (txtUser.Focused && string.IsNullOrEmpty(txtPwd.Text))
                {
                    txtPwd.Focus();
                }
                else
                {
                    btnConfirm_Click(null, null);
                }
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnCancel_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string username = txtUser.Text.Trim();
            // Both fields are trimmed, so surrounding spaces are never sent.
            string password = txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                using (Messages m = new Messages("请输入授权人的账号和密码", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }

            BaseResult br = new AuthenMgrBLL().VerifyUser(new Tb_User { username = username, password = password });
            if (br.Success)
            {
                Tb_User user = (Tb_User)br.Data;
                // br is reused, so when the permission check fails its message is the one shown.
                br = new GrantBLL().IsGrantHeight(_function, user.id);
                if (br.Success)
                {
                    Log.Info("授权 " + _function + " 授权人：" + user.username);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            txtPwd.Text = string.Empty;
            txtPwd.Focus();
            // Falls back to the fixed text when the failed result has no message.
            using (Messages m = new Messages(br.Message.FirstOrDefault() ?? "账号或密码错误", false))
            {
                m.ShowDialog(this);
            }
        }
    }
}

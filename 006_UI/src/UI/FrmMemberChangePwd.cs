/*
 * Changes a member's password on the server. Load shows a message and closes when no member was
 * given, otherwise it shows the name and phone. Confirm requires a non-empty new password that
 * matches the confirmation. It then calls MemberChangePwd through DoWorkAsync. The old password is
 * not checked here; it is passed as typed, even when empty.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员修改密码（会员列表 → 修改密码）：原密码、新密码、确认新密码，
    /// 通过 MemberBLL.MemberChangePwd（/MemberService/ChangePwd）修改
    /// </summary>
    public partial class FrmMemberChangePwd : FormBase
    {
        Member _member;

        public FrmMemberChangePwd(Member member)
        {
            InitializeComponent();
            _member = member;
        }

        private void FrmMemberChangePwd_Load(object sender, EventArgs e)
        {
            // Closing from Load stops the form before any field reads _member.
            if (_member == null)
            {
                using (Messages msg = new Messages("请选中会员再操作", false))
                {
                    msg.ShowDialog(this);
                }
                Close();
                return;
            }
            lblNameValue.Text = _member.baseinfo.name + "（" + _member.baseinfo.phone + "）";
            txtOldPwd.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Trimming means passwords cannot start or end with spaces.
            string old_pwd = txtOldPwd.Text.Trim();
            string new_pwd = txtNewPwd.Text.Trim();
            string message = "";
            if (string.IsNullOrEmpty(new_pwd))
            {
                message = "请输入新密码";
            }
            else if (new_pwd != txtConfirmPwd.Text.Trim())
            {
                message = "两次输入的新密码不一致";
            }
            if (!string.IsNullOrEmpty(message))
            {
                using (Messages msg = new Messages(message, false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // Read on the UI thread and captured by the background delegate along with both
            // passwords.
            string id_hy = _member.baseinfo.id;
            this.DoWorkAsync(br =>
            {
                // Arguments go in the order id, new password, old password.
                br = new MemberBLL().MemberChangePwd(id_hy, new_pwd, old_pwd);
                return br;
            }, br =>
            {
                // Success shows fixed text; failure shows the server's first non-empty message
                // when there is one.
                string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                if (br.Success)
                {
                    using (Messages msg = new Messages("修改密码成功", false))
                    {
                        msg.ShowDialog(this);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "修改密码失败" : s, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}

/*
 * Lets the signed-in cashier change the login password. The input is checked on the form first.
 * Only when every check passes does DoWorkAsync run the UpdatePwd call and hand its result to a
 * second delegate, which clears the fields on success and shows the outcome.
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
    /// 修改密码：当前收银员的登录密码（Tb_UserBLL.UpdatePwd，后台改密成功后同步本地用户）
    /// </summary>
    public partial class FrmSettingPassword : FormBase
    {
        public FrmSettingPassword()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The values are read here, before the asynchronous call, so the delegate uses what
            // was typed at click time.
            string old_pwd = txtOldPwd.Text;
            string new_pwd = txtNewPwd.Text;
            string sMsg = string.Empty;
            if (string.IsNullOrEmpty(old_pwd))
            {
                sMsg = "请输入原密码";
            }
            else if (string.IsNullOrEmpty(new_pwd))
            {
                sMsg = "请输入新密码";
            }
            else if (new_pwd != txtNewPwd2.Text)
            {
                sMsg = "两次输入的新密码不一致";
            }
            // The checks stop at the first problem: old password, then new password, then the
            // repeat. An empty message means all of them passed.
            if (sMsg != string.Empty)
            {
                using (Messages form = new Messages(sMsg, false))
                {
                    form.ShowDialog();
                }
                return;
            }
            this.DoWorkAsync((br) =>
            {
                br = new Tb_UserBLL().UpdatePwd(new_pwd, old_pwd);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    txtOldPwd.Text = txtNewPwd.Text = txtNewPwd2.Text = string.Empty;
                }
                // The first message from the result is preferred. Without one, a generic success
                // or failure text is chosen from Success.
                using (Messages form = new Messages(br.Message.FirstOrDefault() ?? (br.Success ? "修改成功" : "修改失败"), false))
                {
                    form.ShowDialog(this);
                }
            });
        }
    }
}

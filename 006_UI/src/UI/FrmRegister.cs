/*
 * Runs the store verification screen: account and password boxes with placeholder labels, an
 * on-screen keyboard launcher, and two routes into Register, one with typed credentials and one
 * with fixed demo credentials. Register checks the input and then hands the work to DoWorkAsync
 * with three delegates: one calls AuthenMgrBLL, one reads the resulting BaseResult, and one opens
 * the wait dialog when progress 3 is reported. A successful normal check closes the form with
 * DialogResult.OK. A successful demo check first runs Init, which sets DialogResult.OK only after
 * initialisation succeeds. FoodDemoUtil.IS_DEMO_LOGIN records which route was taken.
 */
using BLL;
using EDI;
using Model;
using Model.Enums;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 门店验证
    /// </summary>
    public partial class FrmRegister : FormBase
    {
        #region AppMethod

        /// <summary>
        /// Only Keyboard_Click sets this, so FrmRegister_FormClosing closes only a keyboard that
        /// this form opened.
        /// </summary>
        Utility.FrmKeyboard frmKeyboard;

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文字点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            // The grey labels sit over the text boxes as placeholders, so a click on one passes
            // focus to the box beneath it.
            if (sender.Equals(lblAccount))
            {
                txtAccount.Focus();
                return;
            }

            if (sender.Equals(lblCode))
            {
                txtCode.Focus();
                return;
            }
        }

        /// <summary>
        /// 文字框内容改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtAccount))
            {
                // The placeholder shows only while the box is empty. Typing "a" gives length 1 and
                // hides it, and clearing the box brings it back.
                lblAccount.Visible = txtAccount.Text.Length < 1;
                return;
            }

            if (sender.Equals(txtCode))
            {
                lblCode.Visible = txtCode.Text.Length < 1;
                return;
            }
        }

        /// <summary>
        /// 立即注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoRegister_Click(object sender, EventArgs e)
        {
            SystemUtil.OpenBrowserUrl(PublicUtil.SSOUrl + "/account/register");
        }

        /// <summary>
        /// 回车登录
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the account box with no password yet moves to the password box, and Enter
            // anywhere else submits. Register_Click ignores its arguments, so passing null is
            // enough. The base call runs in every case, so the key is still passed on.
            if (keyData == Keys.Return)
            {
                if(txtAccount.Focused && string.IsNullOrEmpty(txtCode.Text))
                {
                    txtCode.Focus();
                }
                else
                {
                    Register_Click(null, null);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Keyboard_Click(object sender, EventArgs e)
        {
            // Only one keyboard may be open. If any open form is an FrmKeyboard, even one opened
            // by another form, nothing happens.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Utility.FrmKeyboard)
                {
                    return;
                }
            }

            frmKeyboard = new Utility.FrmKeyboard() { StartPosition = FormStartPosition.Manual };
            // Centres the keyboard horizontally on this form and lines up its bottom with the
            // form's bottom. For example, a 1024-wide form at X 0 and an 800-wide keyboard give x
            // = (1024 - 800) / 2 + 0 = 112.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = (this.Height - frmKeyboard.Height) + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // Takes focus back from the newly shown keyboard so that typing continues on this
            // form.
            this.Focus();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmKeyboard != null)
                frmKeyboard.Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, EventArgs e)
        {
            // Ends the whole process with exit code 0, not just this form.
            Environment.Exit(0);
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Register_Click(object sender, EventArgs e)
        {
            // A manual click clears the demo flag first. Register sets it again if the typed
            // account equals the demo registration name.
            FoodDemoUtil.IS_DEMO_LOGIN = false;
            Register(false);
        }

        private void Register(bool isdemo)
        {
            string loginName = txtAccount.Text.Trim();
            string loginPass = txtCode.Text.Trim();

            // On the demo route the fixed demo credentials replace whatever was typed, so the text
            // boxes do not feed the request.
            if (isdemo)
            {
                FoodDemoUtil.IS_DEMO_LOGIN = isdemo;
                loginName = FoodDemoUtil._registerLoginName;
                loginPass = FoodDemoUtil._registerLoginPass;
            }
            else if (loginName == FoodDemoUtil._registerLoginName)
            {
                isdemo = true;
                FoodDemoUtil.IS_DEMO_LOGIN = isdemo;
            }

            // The name is checked before the password, so when both are empty only the first
            // message appears.
            if (string.IsNullOrEmpty(loginName))
            {
                (new Messages("请输入手机号和密码", false)).ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(loginPass))
            {
                (new Messages("请输入密码", false)).ShowDialog();
                return;
            }

            Model.Tb_User user = new Tb_User();
            user.username = loginName;
            user.password = loginPass;

            btnClose.Focus();

            Messages mm = new Messages("验证中，请稍后...", true);
            // The work delegate reports progress 3 before calling the service, and the progress
            // handler responds by opening the wait dialog modally. The completion handler closes
            // that dialog, and after it closes the password box gets focus.
            this.DoWorkAsync(
                (br, bw) =>
                {
                    bw.ReportProgress(3);
                    br = new AuthenMgrBLL().VerifyStores(user, "food");

                    // A demo login takes two steps. After the store check passes, the same user
                    // object is reused with the demo shop credentials for VerifyUser, and that
                    // second result replaces the first.
                    if (br.Success && isdemo)
                    {
                        user.username = FoodDemoUtil._shopLoginName;
                        user.password = FoodDemoUtil._shopLoginPass;
                        br = new AuthenMgrBLL().VerifyUser(user, true);
                    }
                    return br;
                }
                , (br) =>
                {
                    mm.Close();
                    // A successful demo login does not close the form here. Init runs local
                    // initialisation and sets DialogResult itself.
                    if (br.Success && isdemo)
                    {
                        this.Init();
                        return;
                    }

                    // An Intercept-level failure shows its first message through the longer
                    // Messages overload and keeps the typed password. Any other failure clears the
                    // password before showing its first message.
                    if (!br.Success && br.Level == ErrorLevel.Intercept)
                    {
                        using(var frm = new Messages(br.Message.FirstOrDefault(), true, false, null,null,5))
                        {
                            frm.ShowDialog(this);
                        }
                    }
                    else if (!br.Success)
                    {
                        txtCode.Text = string.Empty;
                        using (var frm = new Messages(br.Message.FirstOrDefault(), false))
                            frm.ShowDialog();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                , (c) =>
                {
                    if (c.ProgressPercentage == 3)
                    {
                        mm.ShowDialog();
                        txtCode.Focus();
                    }
                });
        }

        private void btnDemo_Click(object sender, EventArgs e)
        {
            Register(true);
        }

        /// <summary>
        /// Writes the downsppic flag to the local table and passes the worker to InitBLL.Init.
        /// BusinessMgr.MultiThreadExecute starts only if that call returns true. The wait dialog is
        /// created inside the work delegate and shown when progress 2 arrives, which comes through
        /// bw and is not reported by this method.
        /// </summary>
        private void Init()
        {
            Messages mm = null;
            this.DoWorkAsync(
                (br, bw) =>
                {
                    mm = new Messages("初始化中，请稍后...", true);
                    new Ts_LocalBLL().Add(new Ts_Local()
                    {
                        bm = "downsppic",
                        value = "1"
                    });
                    var r = new InitBLL().Init(bw, false);
                    if (!r)
                    {
                        br.Success = false;
                        return br;
                    }
                    new BusinessMgr().MultiThreadExecute();
                    br.Success = true;
                    return br;
                }
                , (br) =>
                {
                    mm.Close();

                    if (!br.Success)
                    {
                        using (var frm = new Messages("初始化失败", false))
                            frm.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Setting DialogResult on a form shown with ShowDialog also closes it. On
                        // failure the form stays open for another attempt.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                , (c) =>
                {
                    if (c.ProgressPercentage == 2)
                    {
                        mm.ShowDialog();
                    }
                });
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRegister_Load(object sender, EventArgs e)
        {
            // Fills the bottom-left label with a translated caption followed by the local MAC
            // address.
            lblmac.Text = LangUtil.GetLanguageText("MAC地址") + ": " + SystemUtil.GetMacLocal();
        }

        #endregion
    }
}

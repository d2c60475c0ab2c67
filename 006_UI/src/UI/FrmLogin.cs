/*
 * Builds the cashier login screen: the constructor sizes the panels to the primary screen, fills
 * in the remembered user, shop name, version and MAC labels, and sets the language caption.
 * Pressing Enter or clicking the login label runs Login_Click, which checks for empty fields,
 * saves the remember choice, then verifies the user through AuthenMgrBLL inside DoWorkAsync. On
 * success, Init downloads data and checks the grant, and sets DialogResult to OK only when both
 * pass. The static remeberme flag and the language list are shared by the handlers, and choosing a
 * different language saves it to the settings ini and restarts the program.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UI.Properties;
using Model;
using Model.Enums;
using Utility;

namespace UI
{
    public partial class FrmLogin : FormBase
    {
        public FrmLogin()
        {
            InitializeComponent();
            #region 登陆界面默认大小设置

            var screen_width = Screen.PrimaryScreen.Bounds.Width;
            var screen_height = Screen.PrimaryScreen.Bounds.Height;
            this.WindowState=FormWindowState.Maximized;
            // The login panel takes 45% of the screen width and the advert panel the rest; for
            // example, a 1920-wide screen gives 864 and 1056.
            var width = Convert.ToInt32(screen_width*0.45);
            loginBack.Width = width;
            loginBack.Height = screen_height;
            advertBack.Width = screen_width-width;
            advertBack.Height = screen_height;
            // The login panel is moved to start where the advert panel ends, and main is centred
            // inside it; with width 864 and main 380 wide, main's X is (864-380)/2 = 242.
            loginBack.Location = new Point(advertBack.Width, loginBack.Location.Y);
            main.Location = new Point(((width-main.Width)/2), ((screen_height-main.Height)/2));

            #endregion

            // Manual start position lets the computed centre be used; it is based on the form's
            // size after the panel resizing above.
            StartPosition = FormStartPosition.Manual;
            Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2,
                                 (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
            // The user box's suggestions come from RemindUtil, and a non-empty remembered name is
            // filled in as the starting value.
            RemindUtil.InitAutoCompleteCustomSource(txtUser);

            string user = RemindUtil.GetRemind();
            if (!string.IsNullOrEmpty(user))
            {
                txtUser.Text = user;
            }

            // The shop name comes from the Tb_Shop record, or else from the local parameter row
            // whose bm is "mc_shop"; if neither exists, the label shows only the caption and the
            // colon.
            var item = new Tb_ShopBLL().GetItem();
            string mc = item?.mc;
            if (string.IsNullOrEmpty(mc))
            {
              var paras=  new Ts_LocalBLL().Get().FirstOrDefault(t=>t.bm== "mc_shop");
                mc=paras == null ? null : paras.value;
            }
            lblShopName.Text = LangUtil.GetLanguageText("门店") + "：" + mc;
            lblVersion.Text = LangUtil.GetLanguageText("餐饮版")+" V" + VersionUtil.VERSION  ;
            lblmac.Text = LangUtil.GetLanguageText("MAC地址")+ ": " + SystemUtil.GetMacLocal();
            getlang();
        }

        /// <summary>
        /// Holds the last keyboard window opened by Keyboard_Click, so the login flow can close it
        /// before showing an info dialog.
        /// </summary>
        private FrmKeyboard frmKeyboard;

        private void lblTips_MouseHover(object sender, EventArgs e)
        {
            txtTips.Visible = true;
        }

        private void lblTips_MouseLeave(object sender, EventArgs e)
        {
            txtTips.Visible = false;
        }

        /// <summary>
        /// The placeholder labels sit over their text boxes, so a click on one is passed on as
        /// focus to the box under it.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblUser))
            {
                txtUser.Focus();
                return;
            }
            if (sender.Equals(lblPwd))
            {
                txtPwd.Focus();
                return;
            }
            
        }

        /// <summary>
        /// Each placeholder label is visible only while its box is empty, so typing one character
        /// hides it.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtUser))
            {
                lblUser.Visible = txtUser.Text.Length < 1;
                return;
            }
            if (sender.Equals(txtPwd))
            {
                lblPwd.Visible = txtPwd.Text.Length < 1;
                return;
            }
      
        }

        /// <summary>
        /// Enter in the user box moves to the password box while the password is still empty; in
        /// every other case Enter starts a login. The base handler is always called as well.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool flag;
            if (keyData != Keys.Return)
            {
                flag = base.ProcessCmdKey(ref msg, keyData);
            }
            else if (txtUser.Focused && string.IsNullOrEmpty(txtPwd.Text))
            {
                txtPwd.Focus();
                flag = base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                Login_Click(null, null);
                flag = base.ProcessCmdKey(ref msg, keyData);
            }
            return flag;
        }

        /// <summary>
        /// Static, so the remember choice is shared by all instances and kept for the rest of the
        /// process; it starts as true. The shop name label is also wired to Remember_Click, so
        /// clicking it toggles this flag too.
        /// </summary>
        private static bool remeberme = true;
        private void Remember_Click(object sender, EventArgs e)
        {
            if (remeberme)
            {
                remember.Image = Resources.check_off;
                remeberme = false;
            }
             else
            {
                remember.Image = Resources.check_on;
                remeberme = true;
            }
        }

        /// <summary>
        /// Focus goes to the first empty field: the password box when a user name was prefilled,
        /// the user box when both are empty, and otherwise the login label.
        /// </summary>
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtUser.Text) && string.IsNullOrEmpty(txtPwd.Text))
            {
                txtPwd.Focus();
                // Selecting from MaxLength with length zero puts the caret after any existing
                // text.
                txtPwd.Select(txtPwd.MaxLength, 0);
                return;
            }
            if (string.IsNullOrEmpty(txtUser.Text) && string.IsNullOrEmpty(txtPwd.Text))
            {
                txtUser.Focus();
                txtUser.Select(txtUser.MaxLength, 0);
                return;
            }
            Login.Focus();
        }

        /// <summary>
        /// Only one FrmKeyboard may be open, so the method returns early when one is found among
        /// the open forms. The logo and title controls also call this handler.
        /// </summary>
        private void Keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                    if (f is FrmKeyboard)
                    {
                        return;
                    }
            }
            // The keyboard opens so that its bottom-right corner is at the mouse pointer, and
            // focus then returns to the login form.
            frmKeyboard = new FrmKeyboard {StartPosition = FormStartPosition.Manual};
            frmKeyboard.Location = new Point(MousePosition.X - frmKeyboard.Width, MousePosition.Y - frmKeyboard.Height);
            frmKeyboard.KeyboardStyle();
            frmKeyboard.Show();
            Focus();
        }

        /// <summary>
        /// Environment.Exit ends the whole process at once with exit code 0 and does not run the
        /// usual form closing flow.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private BLL.AuthenMgrBLL bll = new BLL.AuthenMgrBLL();
        /// <summary>
        /// Login方法（单机登录）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_Click(object sender, EventArgs e)
        {
            // Missing fields are built as a joined list; with both empty, "、账号、密码" loses its
            // leading separator at the Remove call and becomes "账号、密码不能为空".
            var username = txtUser.Text.Trim();
            var password = txtPwd.Text.Trim();
            var msg = new StringBuilder();
            if (string.IsNullOrEmpty(username))
                msg.Append("、账号");
            if (string.IsNullOrEmpty(password))
                msg.Append("、密码");
            if (msg.Length > 0)
            {
                msg.Remove(0, 1);
                msg.Append("不能为空");
                using (var form = new Messages(msg.ToString(), false))
                {
                    form.ShowDialog();
                    msg.Length = 0;
                }
                return;
            }

            // The hashed password goes into the remembered key, while the plain trimmed password
            // is what gets passed to VerifyUser below.
            var md5Pwd = EncryptUtil.MD5Encrypt(password);
            // The key has the form user|NNN followed by the MD5 text; Random.Next(100, 999) gives
            // a number from 100 to 998, so "u1" might become "u1|417" plus the hash.
            var com_str = string.Format("{0}|{1}{2}", username, new Random().Next(100, 999), md5Pwd);
            // Both the remembered name and the ini key are kept only when remember is on and this
            // is not a demo login; otherwise the name is removed and the key is set to an empty
            // string.
            if (remeberme && !FoodDemoUtil.IS_DEMO_LOGIN)
                RemindUtil.SaveRemind(username);
            else
                RemindUtil.RemoveRemind("UserName");
            IniUtil ini = new IniUtil(PublicUtil.SettingIni);
            ini.SetValue("Remember", "Key", remeberme && !FoodDemoUtil.IS_DEMO_LOGIN ? com_str : string.Empty);
            Login.Text = LangUtil.GetLanguageText("登录中...");
            btnExit.Focus();
            // The first delegate returns the VerifyUser result, or the merchant check result when
            // that check runs and fails. An exception from the merchant check is only logged, so
            // the VerifyUser result is returned and the login goes ahead.
            this.DoWorkAsync(br =>
            {
                Tb_User userinfo = new Tb_User()
                {
                    username = username,
                    password = password
                };
                br = bll.VerifyUser(userinfo, true);
                if (!br.Success)
                    return br;

                //商户信息检查
                try
                {
                   br= bll.MsfMerchantCheck();   // 检查商户信息是否过期
                   if (!br.Success) return br;
                }                
                catch (Exception r)
                {
                    FrmBase.Log.Info(r.Message);
                }
              
                return br;
            },
                  br =>
                  {
                      // On failure the password is kept when the result is Info level or carries
                      // Data, and an info-style dialog is shown; in any other case the password
                      // box is cleared.
                      if (!br.Success)
                      {
                          txtPwd.Focus();
                          Login.Text = LangUtil.GetLanguageText("登 录");
                          if (br.Level == ErrorLevel.Info ||br.Data!=null)
                          {
                              using (var dlg = new Messages(br.Message.FirstOrDefault(), true, false, null, null,5))
                                  dlg.ShowDialog(this);
                          }
                          else
                          {
                              txtPwd.Text = String.Empty;
                              using (var dlg = new Messages(br.Message.FirstOrDefault(), false))
                                  dlg.ShowDialog();
                          }
                          return;
                      }
                      // A successful result with an Info message needs the dialog to return OK,
                      // otherwise the login is abandoned and the button text is reset.
                      if (br.Level == ErrorLevel.Info && !string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                      {
                          if (frmKeyboard != null)
                              frmKeyboard.Close();
                          var form = new Messages(br.Message.FirstOrDefault(), false, false,null,null,5);
                          if (form.ShowDialog(this) != DialogResult.OK)
                          {
                              txtPwd.Focus();
                              Login.Text = @"登 录";
                              return;
                          }
                      }
                      // Data is matched without regard to case: "NotAllowUse" stops the login,
                      // while "NeedRemind" shows its message and then carries on.
                      if (br.Success && br.Data != null)
                      {
                          //不允许使用
                          if (br.Data.ToString().ToLower() == "NotAllowUse".ToLower())
                          {
                              using (var dlg = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5))
                              {
                                  Login.Text = "登 录";
                                  dlg.ShowDialog(this);
                              }
                              return;
                          }
                          //需要提示
                          else if (br.Data.ToString().ToLower() == "NeedRemind".ToLower())
                          {
                              using (var dlg = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5))
                                  dlg.ShowDialog(this);
                          }
                      }
                      // The last login date is written as yyyy-MM-dd before Init begins the data
                      // download.
                      IniUtil loginIni = new IniUtil(PublicUtil.SettingIni);
                      loginIni.SetValue("Remember", "LastLoginTime", DateTime.Now.ToString("yyyy-MM-dd"));
                      Init();
                  },
                  loading: true);
        }

        /// <summary>
        /// Runs after a successful verification. It adds a downsppic=1 local setting, downloads
        /// data through DataAsyncBLL, then checks the grant. Success is reported to the caller only
        /// through DialogResult.
        /// </summary>
        private void Init()
        {
            Messages mm = null;
            this.DoWorkAsync((BaseResult br,BackgroundWorker bw) =>
            {
                // The progress dialog is created inside the work delegate, shown modally when a
                // progress report of 2 arrives, and closed when the work completes.
                mm = new Messages(LangUtil.GetLanguageText("初始化中，请稍后..."), true);
                new Ts_LocalBLL().Add(new Ts_Local { bm = "downsppic", value = "1" });
                br= new DataAsyncBLL().Download(bw);
                return br;
            },
                br => {
                    mm.Close();
                    if (!br.Success) {
                        using (var f = new Messages("初始化失败，请联系管理员", false))
                            f.ShowDialog(this);
                        txtPwd.Focus();
                        Login.Text = LangUtil.GetLanguageText("登 录");
                        return;
                    }
                       // The grant check blocks the login only when it fails with Error level; a
                       // failure at any other level still reaches DialogResult OK.
                       BaseResult result = new GrantBLL().IsGrant();
                if (!result.Success && result.Level == ErrorLevel.Error)
                {
                    var form = new Messages(result.Message.FirstOrDefault(), false,false,null,null,5);
                    form.ShowDialog(this);
                    txtPwd.Focus();
                    Login.Text = LangUtil.GetLanguageText("登 录");
                    return;
                }
                // When the form was opened with ShowDialog, setting DialogResult closes it and
                // hands OK back to the caller.
                DialogResult = DialogResult.OK;
                      },
                (c) => {
                    if (c.ProgressPercentage == 2) mm.ShowDialog();
                },
                loading: false, alpha: 0);
        }

        #region 加载语言
        /// <summary>
        /// Field initializers run before the constructor body, so this list of languages whose
        /// flag_state is 1 is already filled when the constructor calls getlang.
        /// </summary>
        private List<Ts_Langpack> list = new LangPacketBLL().getlist().Where(a => a.flag_state == 1).ToList();
        private void getlang()
        {
            try
            {
                var ts_Langpack = list.FirstOrDefault(a => a.id == LangUtil.Lang);
                if (ts_Langpack != null)
                {
                    lbl_select_lang.Text = ts_Langpack.name;
                }
                else
                {
                    // When the list has no entry for the current language, id "1" shows 中文 and "3"
                    // or "lang" shows English; any other id leaves the designer text in place.
                    if (LangUtil.Lang == "1")
                    {
                        lbl_select_lang.Text = "中文";
                    }
                    else 
                    if (LangUtil.Lang == "3"|| LangUtil.Lang == "lang")
                    {
                        lbl_select_lang.Text = "English";
                    }
                }
            }
            catch (Exception ex)
            {
                FrmBase.Log.Info(ex.Message);
            }

        }

        /// <summary>
        /// The drop-down menu is filled once, on the first click when it has no children. An empty
        /// list first gets a default 中文 entry with id "1".
        /// </summary>
        private void xPanel1_Click(object sender, EventArgs e)
        {
            if(xPanel2.Controls.Count==0)
            {
                if (list.Count == 0)
                    list.Add(new Ts_Langpack() { name = "中文", id = "1" });
                foreach(var item in list)
                {
                    // Each language adds a label whose Tag holds its id, followed by a one-pixel
                    // white separator, so two languages add four controls.
                    Label l = new Label() { BackColor = Color.FromArgb(43, 143, 255), AutoSize = false, Size = new Size(xPanel2.Width - 9, 25), ForeColor = Color.White, Font = new Font("微软雅黑", 16, GraphicsUnit.Pixel), Text = item.name, Tag = item.id };
                    Label l1 = new Label() { BackColor = Color.White, AutoSize = false, Size = new Size(xPanel2.Width - 9, 1) };
                    xPanel2.Controls.Add(l);
                    xPanel2.Controls.Add(l1);
                    l.Click += lbl_item_zw_Click;
                }
                // Because xPanel2 auto-sizes, its height is known only after the items are added;
                // it is then placed 5 pixels above the language button.
                xPanel2.Location = new Point(xPanel1.Location.X, xPanel1.Location.Y - xPanel2.Height-5);
            }
            // Each call toggles the menu and switches the arrow between the down icon (open) and
            // the up icon (closed).
            xPanel2.Visible = !xPanel2.Visible;
            if (xPanel2.Visible)
                lbl_icon_jt.Image = global::UI.Properties.Resources.icon_down;
            else
                lbl_icon_jt.Image = global::UI.Properties.Resources.icon_up;

        }

        private void lbl_item_zw_Click(object sender, EventArgs e)
        {
            // Because the menu is already filled by this point, the call only toggles it closed
            // before the choice is handled.
            xPanel1_Click(null, null);
            var qvc = sender as Control;
            var name = qvc.Text;
            var botn = qvc.Tag;
            // Picking the language already in use does nothing; any other choice needs
            // confirmation, is saved as Remember/Lang in the settings ini, and restarts the
            // program to apply it.
            if (LangUtil.Lang == botn.ToString())
                return;
            using (var f = new Messages("确定更改语言为" + name + "吗？", false, false, "确定", "取消", 5))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    IniUtil ini = new IniUtil(PublicUtil.SettingIni);
                    ini.SetValue("Remember", "Lang", botn.ToString());
                    SystemUtil.Restart();
                }
            }
        }
        #endregion
    }
}

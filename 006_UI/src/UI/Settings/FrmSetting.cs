/*
 * Builds the settings screen at load time as tiles in a single FlowLayoutPanel, and opens the
 * chosen settings page when a tile is clicked. FrmSetting_Load passes two groups to BuildControls,
 * each made of a heading and a map from caption to icon. BuildControls adds a full-width heading
 * and then one panel per entry, holding a label named after its caption. Setfuction_Click reads
 * that name back and stores the matching settings form in NavbarController._FrmSetting, asking
 * GrantBLL first for three entries. It then asks the main form to redirect. Captions and switch
 * cases must match exactly, or a click only redirects.
 */
using Model;
using System.Windows.Forms;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Utility;
using BLL;
using System.Diagnostics;

namespace UI
{
    public partial class FrmSetting : FormBase
    {
        #region AppMethod
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 通用
        /// </summary>
        /// <param name="head">表头</param>
        /// <param name="dic">子项</param>
        private void BuildControls(string head , Dictionary<string , object> dic)
        {
            // The heading is as wide as the container, so in the flow layout it sits alone on its
            // row and the tiles after it start on a new row. The flow layout decides the position,
            // so Location has no effect.
            var lblHead = new Label()
            {
                BackColor = Color.White,
                Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(27, 27, 27),
                Image = Properties.Resources.set_head,
                ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Location = new System.Drawing.Point(20, 20),
                Margin = new Padding(0, 0, 18, 18),
                Size = new Size(container.Width, 30),
                TabIndex = 0,
                Text = "  " + head,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            };

            container.Controls.Add(lblHead);
            foreach(var item in dic)
            {
                #region 设置项
                // The icon is used only when LangUtil.Lang is "1"; otherwise the tile shows text
                // only. The cast needs each dictionary value to be a Bitmap, but it is evaluated
                // only in that language. The leading spaces move the caption to the right of the
                // icon, and Name keeps the bare key for Setfuction_Click.
                var lblItem = new Label()
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Dock = DockStyle.Fill,
                    Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27,27,27),
                    Image = LangUtil.Lang == "1" ?(Image)(Bitmap)item.Value:null,
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Location = new System.Drawing.Point(0, 0),
                    Margin = new Padding(0),
                    Padding = new Padding(20, 0, 0, 0),
                    Size = new System.Drawing.Size(164, 58),
                    TabIndex = 0,
                    Text = "        " + item.Key,
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Name = item.Key ,
                };

                // The label fills this panel, so the click handler on the label covers the whole
                // tile.
                var panel = new Panel()
                {
                    BackgroundImage = Properties.Resources.set_box,
                    Location = new System.Drawing.Point(20, 68),
                    Margin = new Padding(0, 0, 18, 18),
                    Size = new System.Drawing.Size(164, 58),
                    TabIndex = 0,
                };
                panel.Controls.Add(lblItem);
                container.Controls.Add(panel);
                lblItem.Click += Setfuction_Click;
                #endregion
            }
        }
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            //POS设置
            string head = "POS设置";
            // Each key becomes both the tile caption and the switch key in Setfuction_Click. The
            // collection initializer calls Add, so a duplicate key would throw at load time. Two
            // of these keys share the same icon resource.
            Dictionary<string , object> dic = new Dictionary<string, object>()
            {
                {"通用设置",Properties.Resources.set_con_ty},
                {"副屏设置",Properties.Resources.set_con_fp},
                {"硬件设置",Properties.Resources.set_con_yj},
                {"小票设置",Properties.Resources.set_con_xp},
                {"厨打设置",Properties.Resources.set_con_cd},
                {"界面设置",Properties.Resources.set_con_ui},
                {"快捷键设置",Properties.Resources.set_con_ui},
                {"计价秤",Properties.Resources.set_con_jjc},
                {"卡读写器",Properties.Resources.set_con_kdxq},
                {"语言包",Properties.Resources.set_con_lang},
            };
            BuildControls(head , dic);

            //其他
            head = "其他";
            // This second group is added after the first and again begins with its own full-width
            // heading.
            dic = new Dictionary<string, object>()
            {
                {"修改密码",Properties.Resources.set_con_xgmm},
                {"查看日志",Properties.Resources.set_con_rz},
                {"关于我们",Properties.Resources.set_con_we},
                {"远程协助",Properties.Resources.set_con_help},
            };
            BuildControls(head , dic);

        }

        /// <summary>
        /// 设置功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setfuction_Click(object sender, EventArgs e)
        {
            // The null check means a sender that is not a Label is ignored.
            Label lbl = sender as Label;
            if (lbl != null)
            {
                
                // A new NavbarController is created on every click and is used only for the final
                // Redirect.
                BLL.GrantBLL gBLL=new BLL.GrantBLL();
                var main = new NavbarController();
                var code = lbl.Name.Trim();
                Model.BaseResult br;

                switch (code)
                {
                    // These pages open without a permission check. Only three cases below ask
                    // GrantBLL first.
                    case "通用设置":
                        NavbarController._FrmSetting = new FrmSettingGeneral();
                        break;
                    case "副屏设置":
                        NavbarController._FrmSetting = new FrmSettingVicescreen();
                        break;
                    case "厨打设置":
                        // When permission is refused at level Comput, FrmGrant is shown and the
                        // page opens only if it returns OK. Any other failure shows the first
                        // message and stops. Success continues straight on.
                        br = gBLL.IsGrant(BmFunction.厨打设置);
                        if (!br.Success && br.Level == ErrorLevel.Comput)
                        {
                            using (var frm = new FrmGrant(BmFunction.厨打设置))
                                if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                {
                                    return;
                                }
                        }
                        else if (!br.Success)
                        {
                            using (var frm = new Messages(br.Message.FirstOrDefault(), false))
                                frm.ShowDialog();
                            return;
                        }
                        NavbarController._FrmSetting = new FrmSettingKitchenConfig();
                        break;
                    case "界面设置":
                        NavbarController._FrmSetting = new FrmSettingLayout();
                        break;
                    case "快捷键设置":
                        NavbarController._FrmSetting = new FrmSettingShortcuts();
                        break;
                    case "计价秤":
                        NavbarController._FrmSetting = new FrmSettingScale();
                        break;
                    case "硬件设置":
                        NavbarController._FrmSetting = new FrmSettingHardware();
                        break;
                    case "小票设置":
                        // Uses the same permission pattern as the case above, this time for
                        // BmFunction.小票设置.
                        br = gBLL.IsGrant(BmFunction.小票设置);
                        if (!br.Success && br.Level == ErrorLevel.Comput)
                        {
                            using (var frm = new FrmGrant(BmFunction.小票设置))
                                if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                    return;
                        }
                        else if (!br.Success)
                        {
                            using (var frm = new Messages(br.Message.FirstOrDefault(), false))
                                frm.ShowDialog();
                            return;
                        }
                        NavbarController._FrmSetting = new FrmSettingTicketNew();
                        break;
                    case "卡读写器":
                        NavbarController._FrmSetting = new FrmSettingReadCard();
                        break;
                    case "修改密码":
                        // Uses the same permission pattern again, this time for the password page.
                        br = gBLL.IsGrant(BmFunction.修改密码);
                        if (!br.Success && br.Level == ErrorLevel.Comput)
                        {
                            using (var frm = new FrmGrant(BmFunction.修改密码))
                                if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                                {
                                    return;
                                }
                        }
                        else if (!br.Success)
                        {
                            using (var frm = new Messages(br.Message.FirstOrDefault(), false))
                                frm.ShowDialog();
                            return;
                        }
                        NavbarController._FrmSetting = new FrmSettingPassword();
                        break;
                    case "查看日志":
                        NavbarController._FrmSetting = new FrmSettingLogs();
                        break;
                    case "关于我们":
                        NavbarController._FrmSetting = new FrmSettingAbout();
                        break;
                    case "远程协助":
                        // Starts remote.exe from the application base directory as a separate
                        // process. This case does not assign _FrmSetting, yet the Redirect below
                        // still runs.
                        Process p = new Process();
                        ProcessStartInfo info = new ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "remote.exe");
                        info.CreateNoWindow = true;
                        info.WindowStyle = ProcessWindowStyle.Normal;
                        p.StartInfo = info;
                        p.Start();
                        break;
                    case "语言包":
                        NavbarController._FrmSetting = new FrmSettingLang();
                        break;
                    default:
                        break;
                }
                // Every case that does not return reaches this call, including remote assistance
                // and names with no matching case. In those cases this method has not assigned
                // _FrmSetting.
                main.FrmMain.Redirect(main.FrmSetting);
            }

        }
        #endregion

    }
}

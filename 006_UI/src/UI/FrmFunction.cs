/*
 * Builds a menu window of function buttons and sends each button's click to a permission check
 * followed by a modal dialog. The constructor fills a list of gongneng entries (display text, key,
 * icon), drops the deposit-management entry unless parameter "yj" is "1", and turns each remaining
 * entry into a Panel holding a Label whose Name is the entry's key. Label_MouseClick switches on
 * that Name. For most keys it asks GrantBLL.IsGrant first, may require authorization through
 * FrmGrant, then opens the matching form modally. The menu closes once the chosen action finishes,
 * but an early return leaves it open.
 */
using BLL;
using EDI;
using Model;
using Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 功能选择窗口
    /// </summary>
    public partial class FrmFunction : FormBase
    {

        /// <summary>
        /// 初始化一个<see cref="FrmFunction"/>类的新实例。
        /// </summary>
        public FrmFunction()
        {
            // Must run first, because it creates the container FlowLayoutPanel that the loop below
            // fills with buttons.
            InitializeComponent();

            #region 动态设置功能按钮
            // The second argument of each entry becomes the button Label's Name, and it is the key
            // that Label_MouseClick switches on. The first argument is passed through
            // LangUtil.GetLanguageText before display, and the third is the icon drawn at the left
            // of the button.
            var configs = new List<gongneng>
            {
                new gongneng("交班", "lsjb",Properties.Resources.func_lsjb),
                new gongneng("补打小票","re_print_xp",Properties.Resources.func_bdxp),
                new gongneng("补厨打单","re_print_cf",Properties.Resources.func_print_cf),
                new gongneng("退货", "dd",Properties.Resources.func_bdxp),
                new gongneng("反结账", "fjz", Properties.Resources.func_cptj),
                new gongneng("菜品查询","foodsearch",Properties.Resources.func_food_search),
                new gongneng("促销查询","promotesearch",Properties.Resources.func_promote_search),
                new gongneng("单据重传","billreload",Properties.Resources.func_bill_reload),
                new gongneng("打开钱箱","dkqx",Properties.Resources.func_dkqx),
                new gongneng("完整下载","wzxz",Properties.Resources.func_wzxz),                
                new gongneng("交易异常","jyyc",Properties.Resources.func_jyyc),
                new gongneng("导出数据","dcsj",Properties.Resources.func_dcsj),
                new gongneng("删除历史单据","sclsdj",Properties.Resources.func_sclsdj),
                new gongneng("菜品调价","sptj",Properties.Resources.func_cptj),
                new gongneng("押金管理","yjgl",Properties.Resources.func_cptj),
                new gongneng("写卡","xk",Properties.Resources.func_cptj),
            };
            //是否开启押金
            string yj = new Ts_ParmBLL().Get("yj");
            //没开启退金把押金管理去掉
            if (yj != "1")
            {
                // Any parameter value other than "1", including null or an empty string, removes
                // the "yjgl" entry. That keeps the yjgl case in the click handler unreachable
                // unless deposits are enabled.
                configs.RemoveAll(a => a.value == "yjgl");
            }
            // Buttons are added in list order, so the order of the configs list is the order the
            // FlowLayoutPanel lays them out, left to right and then row by row.
            foreach (gongneng item in configs)
            {

                // Each cell takes 23 px of margin plus 170 px of width, which is 193 px. With the
                // container's 8 px left padding in a 619 px width, three cells use 8 + 3 × 193 =
                // 587 px. A fourth cell would need 780 px, so the buttons wrap three per row.
                Panel panel = new Panel()
                {
                    BackColor = Color.White,
                    BackgroundImage = Properties.Resources.func_base,
                    Margin = new Padding(23, 23, 0, 0),
                    Size = new Size(170, 50),
                };

                // The label fills the panel so that a click anywhere on the button reaches it. The
                // 25 px left padding places the icon, and the eight leading spaces in Text push
                // the caption to the right of that icon, because both are aligned MiddleLeft.
                Label label = new Label()
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Image = item.icon,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(0, 0),
                    Margin = new Padding(0),
                    Padding = new Padding(25, 0, 0, 0),
                    Size = new Size(170, 50),
                    Text = "        " + LangUtil.GetLanguageText(item.name),
                    Name = item.value,
                    TextAlign = ContentAlignment.MiddleLeft,
                };

                panel.Controls.Add(label);
                container.Controls.Add(panel);
                // Only the label subscribes to the handler. This is why the handler can cast its
                // sender to Label and read the key from Name.
                label.MouseClick += new MouseEventHandler(Label_MouseClick);
            }

            #endregion
        }

        /// <summary>
        /// Handles the Click event of the btnExit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the menu without running any function.
            this.Close();
        }


        /// <summary>
        /// Dispatches on the clicked label's Name. Every branch that finishes falls through to
        /// Close at the end. Returning from inside a branch (refused grant, cancelled confirmation,
        /// permission message) keeps this menu open so the operator can choose again.
        /// </summary>
        void Label_MouseClick(object sender, MouseEventArgs e)
        {
            // The sender is always one of the labels built in the constructor, so the cast does
            // not yield null here.
            Label label = sender as Label;
            GrantBLL grantBLL = new GrantBLL();
            BaseResult result;
            switch (label.Name)
            {
                case "lsjb":
                    #region
                    // This is the permission pattern used by most cases. On Success the action
                    // proceeds directly. When the check fails with ErrorLevel.Error, FrmGrant for
                    // the same function must return OK before continuing. A failure at any other
                    // level only shows the first message and returns.
                    result = grantBLL.IsGrant(BmFunction.Shift);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.Shift))
                        {
                            // Leaving FrmGrant with anything other than OK returns before
                            // FrmNextshift is shown and before the final Close.
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }

                    // Reached only after the shift permission succeeded, either directly or
                    // through FrmGrant.
                    using (FrmNextshift ff = new FrmNextshift())
                    {
                        ff.ShowDialog(this);
                    }
                    break;
                #endregion
                case "jyyc":
                    #region nya
                    // The same grant pattern, keyed on BmFunction.jyyc, guards the exception form.
                    result = grantBLL.IsGrant(BmFunction.jyyc);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.jyyc))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    using (FrmException frmException = new FrmException())
                    {
                        frmException.ShowDialog(this);
                    }
                    break;
                #endregion
                case "cc":
                    using (FrmTransfer frmTransfer = new FrmTransfer())
                    {
                        frmTransfer.ShowDialog(this);
                    }
                    break;
                case "wzxz":
                    #region wzxz
                    // A full download is guarded by the ClearSet permission rather than by a
                    // function of its own.
                    result = grantBLL.IsGrant(BmFunction.ClearSet);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.ClearSet))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    // A second confirmation follows the grant check. Its text warns that the
                    // system restarts automatically after success, and any answer other than OK
                    // returns with nothing deleted.
                    using (Messages messages = new Messages("当前操作执行成功后系统会自动重新启动，\r\n确定要完整下载资料吗？", false, false))
                    {
                        if (messages.ShowDialog(this) != DialogResult.OK) { return; }
                    }
                    // InitBLL.Delete runs before SystemUtil.Restart, so the restart happens only
                    // after the delete call has returned.
                    var initBLL = new InitBLL();
                    initBLL.Delete();
                    SystemUtil.Restart();
                    break;
                    #endregion
                case "dcsj":
                    #region
                    // The data export requires the dcsj permission before anything is copied.
                    result = grantBLL.IsGrant(BmFunction.dcsj);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.dcsj))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }

                    //把表结构和数据导出到U盘
                    string drivePath = SystemUtil.GetLocalDisks();
                    //把Data文件夹拷贝到U盘驱动器
                    FileFolderUtil.CopyFolder(AppDomain.CurrentDomain.BaseDirectory + "Data", drivePath);
                    // The reported path is drivePath with "Data" appended directly. This matches
                    // the folder name the copy above takes from the application's base directory.
                    using (Messages messages = new Messages("数据库已导出到" + drivePath + "Data"))
                    {
                        messages.ShowDialog(this);
                    }
                    break;
                    #endregion
                case "cptj":
                    #region 菜品调价权限
                    // FrmPricing is opened with no IsGrant step in this handler.
                    using (var priceForm = new FrmPricing())
                    {
                        priceForm.ShowDialog(this);
                    }

                    break;
                #endregion

                case "sclsdj":
                    #region 删除历史单据
                    // Deleting history bills is guarded by BmFunction.deletebill before
                    // FrmCleardata is shown.
                    result = grantBLL.IsGrant(BmFunction.deletebill);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.deletebill))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }

                    using (var deleteHistoryDataForm = new FrmCleardata())
                    {
                        deleteHistoryDataForm.ShowDialog(this);
                    }

                    break;
                #endregion
                case "dkqx":
                    #region
                    // Opening the cash box uses the opencashbox permission.
                    result = grantBLL.IsGrant(BmFunction.opencashbox);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {

                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.opencashbox))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }


                    var bll = new Hardware();
                    // The result of OpenCashBox replaces the grant result in the same variable,
                    // and only its message list is read below. Success is not checked.
                    result = bll.OpenCashBox();

                    // FirstOrDefault gives null when OpenCashBox returns no messages. That null is
                    // what routes the code to the "cash box setting not enabled" text below.
                    var message = result.Message.FirstOrDefault();
                    //ErrorLevel成功 和没有 成功提示
                    if (!string.IsNullOrEmpty(message))
                    {
                        // Any message is shown, whether it reports success or an error. The dialog
                        // is owned by no window because ShowDialog takes no owner here.
                        using (var msg = new Messages(message, false))
                        {
                            msg.ShowDialog();
                        }
                    }
                    else
                    { //没启用
                        using (var msg = new Messages("未启用钱箱设置", false))
                        {
                            msg.ShowDialog();
                        }
                    }

                    break;
                    #endregion
                case "dd":
                    #region dd
                    // Returns are guarded by the svreturn permission and use FrmRefund with no
                    // mode argument.
                    result = grantBLL.IsGrant(BmFunction.svreturn);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.svreturn))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    using (FrmRefund frmRefund = new FrmRefund())
                    {
                        frmRefund.ShowDialog(this);
                    }
                    break;
                #endregion
                case "re_print_xp":
                    #region re_print_th
                    // Reprinting receipts has its own re_print permission.
                    result = grantBLL.IsGrant(BmFunction.re_print);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.re_print))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    // FrmRefund is reused here with the mode string "re_print_xp". The fjz case
                    // passes "reCheckOut" to the same form.
                    using (FrmRefund frmRefund = new FrmRefund("re_print_xp"))
                    {
                        frmRefund.ShowDialog(this);
                    }
                    break;
                #endregion
                case "re_print_cf":
                    #region 
                    // Reprinting kitchen tickets checks re_print_cf and passes the same key to
                    // FrmPrtintCf.
                    result = grantBLL.IsGrant(BmFunction.re_print_cf);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.re_print_cf))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    using (FrmPrtintCf frmRefund = new FrmPrtintCf("re_print_cf"))
                    {
                        frmRefund.ShowDialog(this);
                    }
                    break;
                #endregion
                case "foodsearch":
                    #region
                    // Food search is guarded by the foodsearch permission.
                    result = grantBLL.IsGrant(BmFunction.foodsearch);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.foodsearch))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }

                    using (FrmFoodSearch ff = new FrmFoodSearch())
                    {
                        ff.ShowDialog(this);
                    }
                    break;
                #endregion
                case "promotesearch":
                    #region
                    // Promotion search is guarded by the promotesearch permission.
                    result = grantBLL.IsGrant(BmFunction.promotesearch);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.promotesearch))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }

                    using (FrmPromoteSearch ff = new FrmPromoteSearch())
                    {
                        ff.ShowDialog(this);
                    }

                    break;
                #endregion
                case "billreload":
                    #region replay_su
                    // The bill re-upload button is keyed "billreload", but its permission is
                    // BmFunction.replay_su.
                    result = grantBLL.IsGrant(BmFunction.replay_su);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.replay_su))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    using (FrmBillReUpload ff = new FrmBillReUpload())
                    {
                        ff.ShowDialog(this);
                    }
                    break;
                #endregion
                case "fjz":
                    #region
                    // Reversing a checkout needs the fjz permission and then opens FrmRefund in
                    // "reCheckOut" mode.
                    result = grantBLL.IsGrant(BmFunction.fjz);
                    if (!result.Success && result.Level == ErrorLevel.Error)
                    {
                        using (FrmGrant frmGrant = new FrmGrant(BmFunction.fjz))
                        {
                            if (frmGrant.ShowDialog(this) != DialogResult.OK) return;
                        }
                    }
                    else if (!result.Success) { new Messages(result.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    using (FrmRefund frmRefund = new FrmRefund("reCheckOut"))
                    {
                        frmRefund.ShowDialog(this);
                    }
                    break;
                case "sptj":
                    // FrmShopspChangePrice opens with no grant step in this handler.
                    using (FrmShopspChangePrice frp = new FrmShopspChangePrice())
                    {
                        frp.ShowDialog(this);
                    }
                    break;
                #endregion
                case "yjgl":
                    #region 押金管理
                    // Reachable only when parameter "yj" was "1" at construction, because
                    // otherwise the yjgl button is never created.
                    using (FrmYJ frm = new FrmYJ())
                    {
                        frm.ShowDialog(this);
                    }
                    break;
                    #endregion
                case "xk":
                    #region 写卡
                    // FrmWriteCard opens with no grant step in this handler.
                    using (FrmWriteCard frm = new FrmWriteCard())
                    {
                        frm.ShowDialog(this);
                    }

                    break;
                #endregion

            }

            // Runs after every case that breaks, and also for a Name with no matching case. Each
            // completed action therefore dismisses the menu.
            this.Close();
        }
    }
}

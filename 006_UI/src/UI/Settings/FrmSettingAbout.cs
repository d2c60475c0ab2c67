/*
 * Shows a read-only about page: on load it fills labels with the product and API versions, the
 * shop name and code and the terminal number from Ts_LocalBLL, and the OS version. The exit button
 * goes back to the settings form.
 */
using BLL;
using System;
using Utility;

namespace UI
{
    /// <summary>
    /// 关于我们：版本、门店、终端、操作系统
    /// </summary>
    public partial class FrmSettingAbout : FormBase
    {
        public FrmSettingAbout()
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

        private void FrmSettingAbout_Load(object sender, EventArgs e)
        {
            Ts_LocalBLL bll = new Ts_LocalBLL();
            lblProduct.Text = LangUtil.GetLanguageText("餐饮版") + " V" + VersionUtil.VERSION;
            lblVersion.Text = LangUtil.GetLanguageText("版本号") + "：" + VersionUtil.APIVERSION;
            lblShop.Text = LangUtil.GetLanguageText("门店") + "：" + bll.mc_shop + "（" + bll.bm_shop + "）";
            // The null-conditional yields an empty terminal number when no "lszd_discern_no" row
            // exists, instead of throwing.
            lblTerminal.Text = LangUtil.GetLanguageText("终端编号") + "：" + bll.Get("lszd_discern_no")?.value;
            lblOS.Text = LangUtil.GetLanguageText("操作系统") + "：" + SystemUtil.GetOSVersion();
        }
    }
}

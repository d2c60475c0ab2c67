/*
 * Turns the second-screen display on or off through the fp_enable local setting and shows how many
 * monitors and adverts are present. Load reads the flag and the counts. Save writes only the flag
 * and, on success, offers a restart, because the change applies only after signing in again.
 */
using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 副屏设置：启用副屏（ts_local fp_enable，主窗体启动时有第二块显示器才显示副屏），副屏广告（tb_advert）
    /// </summary>
    public partial class FrmSettingVicescreen : FormBase
    {
        public FrmSettingVicescreen()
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

        private void FrmSettingVicescreen_Load(object sender, EventArgs e)
        {
            // A missing fp_enable row or a null value counts as "0", so the box starts unchecked.
            chkFpEnable.Checked = (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "fp_enable")?.value ?? "0") == "1";
            CheckBox_CheckedChanged(chkFpEnable, null);
            // Both labels are informational; neither the monitor count nor the advert list is
            // edited here.
            lblScreens.Text = "当前连接显示器 " + Screen.AllScreens.Length + " 台（连接两台及以上时显示副屏）";
            lblAdvert.Text = "副屏播放广告 " + new Tb_AdvertBLL().GetList().Count + " 条（广告在后台设置）";
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                chk.Image = chk.Checked ? Resources.check_on : Resources.check_off;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sMsg = string.Empty;
            try
            {
                // Add is given a single row, and a result above zero counts as success.
                if (new Ts_LocalBLL().Add(new Ts_Local { bm = "fp_enable", value = chkFpEnable.Checked ? "1" : "0" }) > 0)
                {
                    sMsg = "配置修改必须重新登录才\r\n可启用，是否重新登录？";
                    using (Messages form = new Messages(sMsg, false))
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            // Restarts only when the dialog returns OK. Any other answer leaves
                            // the setting saved but inactive until the next login.
                            SystemUtil.Restart();
                        }
                        // Returns so the shared message at the end is not shown a second time.
                        return;
                    }
                }
                else
                {
                    sMsg = "保存失败";
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                sMsg = "保存失败";
            }
            using (Messages form = new Messages(sMsg, false))
            {
                form.ShowDialog();
            }
        }
    }
}

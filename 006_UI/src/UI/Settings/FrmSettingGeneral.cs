/*
 * Edits the general ts_local settings, which are stored as bm/value rows. The constructor binds
 * three combo boxes to fixed label/value dictionaries. Load reads every row once, maps each bm to
 * a control with a default for a missing row, and then repaints the check box images. Save turns
 * the controls back into "1"/"0" flags, combo values and trimmed text, and writes all thirteen
 * rows in one Add call. On success it offers to restart.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 通用设置：网络订单自动接单、牌号、点菜、抹零、预结单、最大找零（ts_local）
    /// </summary>
    public partial class FrmSettingGeneral : FormBase
    {
        public FrmSettingGeneral()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            #region 数据初始化
            //菜品排序
            Dictionary<string, string> sporderby_items = new Dictionary<string, string>()
            {
                {"默认排序","0" },
                {"按菜品编码","bm" },
                {"按价格从低到高","dj_ls_asc" },
                {"按价格从高到低","dj_ls_desc" }
            };
            // A BindingSource over a Dictionary exposes KeyValuePair items, so "Key" shows the
            // label and "Value" is what gets stored under sporderby.
            cmbSporderby.DataSource = new BindingSource(sporderby_items, null);
            cmbSporderby.DisplayMember = "Key";
            cmbSporderby.ValueMember = "Value";
            //抹零方式
            Dictionary<string, string> zdml_items = new Dictionary<string, string>()
            {
                {"不抹零","0" },
                {"四舍五入到角","1" },
                {"四舍五入到元","2" },
                {"去尾到角","3" },
                {"去尾到元","4" },
                {"3分钱到角","5" },
                {"3分钱到元","6" }
            };
            cmbOrderzdml.DataSource = new BindingSource(zdml_items, null);
            cmbOrderzdml.DisplayMember = "Key";
            cmbOrderzdml.ValueMember = "Value";
            // This combo gets its own BindingSource over the same dictionary. Sharing one
            // BindingSource would tie the two combos' current positions, so a choice in one would
            // change the other.
            cmbSpzdml.DataSource = new BindingSource(zdml_items, null);
            cmbSpzdml.DisplayMember = "Key";
            cmbSpzdml.ValueMember = "Value";
            #endregion
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void FrmSettingGeneral_Load(object sender, EventArgs e)
        {
            List<Ts_Local> list = new Ts_LocalBLL().Get();
            // Returns null when the row is missing or its value is null, which lets each ?? below
            // supply the default.
            Func<string, string> value = bm => list.FirstOrDefault(t => t.bm == bm)?.value;

            chkAutoJd.Checked = value("is_auto_wlddjd") == "1";
            chkAutoPaihao.Checked = value("autopaihao") == "1";
            txtPaihaoKs.Text = value("autopaihaoks") ?? "A001";
            txtPaihaoJs.Text = value("autopaihaojs") ?? "";
            chkJbInitPaihao.Checked = value("base_jb_init_paihao") == "1";
            chkAutoSearch.Checked = value("base_cp_autosearch") == "1";
            chkMergextsp.Checked = value("mergextsp") == "1";
            cmbSporderby.SelectedValue = value("sporderby") ?? "0";
            cmbOrderzdml.SelectedValue = value("orderzdml") ?? "0";
            chkNoxjzdml.Checked = value("noxjzdml") == "1";
            cmbSpzdml.SelectedValue = value("spzdml") ?? "0";
            //未设置时下单后打印预结单
            chkPrintYjd.Checked = value("print_yjd") != "0";
            txtMaxZhJe.Text = value("max_zh_je") ?? "100";

            // Setting Checked raises CheckedChanged only when the value changes, so a box that
            // stays unchecked would keep its designer image. Calling the handler for each box
            // syncs all seven images.
            foreach (CheckBox chk in new[] { chkAutoJd, chkAutoPaihao, chkJbInitPaihao, chkAutoSearch, chkMergextsp, chkNoxjzdml, chkPrintYjd })
            {
                CheckBox_CheckedChanged(chk, null);
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The as-cast makes this a no-op for any sender that is not a CheckBox. The event args
            // are never read, so null is fine.
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                chk.Image = chk.Checked ? Resources.check_on : Resources.check_off;
            }
        }

        /// <summary>
        /// 只能输入整数
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace still pass. A minus sign or decimal point is
            // swallowed, so only whole non-negative numbers can be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sMsg = string.Empty;
            try
            {
                // SelectedValue is null when a combo has no selection, and ToString then throws;
                // the catch below turns that into the generic failure. Text fields are stored
                // trimmed and may be empty.
                var dataList = new List<Ts_Local>
                {
                    new Ts_Local { bm = "is_auto_wlddjd", value = chkAutoJd.Checked ? "1" : "0" },
                    new Ts_Local { bm = "autopaihao", value = chkAutoPaihao.Checked ? "1" : "0" },
                    new Ts_Local { bm = "autopaihaoks", value = txtPaihaoKs.Text.Trim() },
                    new Ts_Local { bm = "autopaihaojs", value = txtPaihaoJs.Text.Trim() },
                    new Ts_Local { bm = "base_jb_init_paihao", value = chkJbInitPaihao.Checked ? "1" : "0" },
                    new Ts_Local { bm = "base_cp_autosearch", value = chkAutoSearch.Checked ? "1" : "0" },
                    new Ts_Local { bm = "mergextsp", value = chkMergextsp.Checked ? "1" : "0" },
                    new Ts_Local { bm = "sporderby", value = cmbSporderby.SelectedValue.ToString() },
                    new Ts_Local { bm = "orderzdml", value = cmbOrderzdml.SelectedValue.ToString() },
                    new Ts_Local { bm = "noxjzdml", value = chkNoxjzdml.Checked ? "1" : "0" },
                    new Ts_Local { bm = "spzdml", value = cmbSpzdml.SelectedValue.ToString() },
                    new Ts_Local { bm = "print_yjd", value = chkPrintYjd.Checked ? "1" : "0" },
                    new Ts_Local { bm = "max_zh_je", value = txtMaxZhJe.Text.Trim() },
                };
                Ts_LocalBLL bll = new Ts_LocalBLL();
                if (bll.Add(dataList) > 0)
                {
                    sMsg = "配置修改必须重新登录才\r\n可启用，是否重新登录？";
                    using (Messages form = new Messages(sMsg, false))
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            SystemUtil.Restart();
                        }
                        // Returns whether or not the user chose to restart, so the shared message
                        // box after the try only appears for a zero count from Add or an
                        // exception.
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

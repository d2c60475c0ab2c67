/*
 * Edits the settings for a price-computing scale wired straight to the till through a serial port,
 * stored as key/value rows whose keys all start with "dzc_". The constructor fills the dropdowns,
 * then the Load handler reads the stored rows through GetDzcParam and pushes each value into its
 * control. The brand handler and SetVisible decide which protocol fields are shown. Saving writes
 * every control back as a string row under the same keys and offers a restart. A key renamed in
 * GetDzcParam or btnConfirm_Click must be renamed in the other, or the value is lost on the next
 * load.
 */
using Model;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BLL;
using UI.Properties;
using Utility;
namespace UI
{
    public partial class FrmSettingScale : FormBase
    {
        public FrmSettingScale()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the name the designer gave the form.
            this.Name = "FrmSetting";
            #region 数据初始化
            //品牌           
            Dictionary<string, string> dzc_brand_items = new Dictionary<string, string>()
            {
                {"佳上佳JSJASC","1" },
                {"大华ASC","2" },
                {"顶尖PC秤(PBX系列)" ,"3"},
                {"顶尖PS1X系列" ,"4"},
                {"托利多FreshWay_PC" ,"7"},
                {"托利多iSmart - Evo" ,"8"}
            };
            // Each dropdown is bound to a dictionary through a BindingSource: the Key is shown and
            // the Value is what SelectedValue reads and writes. For example, choosing the sixth
            // brand entry gives SelectedValue "8". The brand codes skip 5 and 6, and the switch in
            // PNL_02_01_34_SelectionChangeCommitted matches these exact strings.
            PNL_02_01_34.DataSource = new BindingSource(dzc_brand_items, null);
            PNL_02_01_34.DisplayMember = "Key";
            PNL_02_01_34.ValueMember = "Value";
            //数据格式
            Dictionary<string, string> dzc_data_format_items = new Dictionary<string, string>()
            {
                {"正常格式","0" },
                {"数据倒转","1" }
            };
            PNL_02_01_41.DataSource = new BindingSource(dzc_data_format_items, null);
            PNL_02_01_41.DisplayMember = "Key";
            PNL_02_01_41.ValueMember = "Value";
            //公斤转换           
            Dictionary<string, string> dzc_zl_scale_items = new Dictionary<string, string>()
            {
                {"无转换","0" },
                {"秤公斤转斤","1" }
            };

            PNL_02_01_45.DataSource = new BindingSource(dzc_zl_scale_items, null);
            PNL_02_01_45.DisplayMember = "Key";
            PNL_02_01_45.ValueMember = "Value";
            //发送模式
            Dictionary<string, string> dzc_send_type_items = new Dictionary<string, string>()
            {
                {"被动模式","0" },
                {"主动模式","1" }
            };
            PNL_02_01_37.DataSource = new BindingSource(dzc_send_type_items, null);
            PNL_02_01_37.DisplayMember = "Key";
            PNL_02_01_37.ValueMember = "Value";
            //稳定重量
            Dictionary<string, string> dzc_is_read_wdzl_items = new Dictionary<string, string>()
            {
                {"读取正常重量","0" },
                {"读取稳定重量","1" }
            };

            PNL_02_01_46.DataSource = new BindingSource(dzc_is_read_wdzl_items, null);
            PNL_02_01_46.DisplayMember = "Key";
            PNL_02_01_46.ValueMember = "Value";
            //端口
            Dictionary<string, string> dzc_port_items = new Dictionary<string, string>()
            {
              {"COM1","COM1" },
                 {"COM2","COM2" },
                    {"COM3","COM3" },
                       {"COM4","COM4" },
                          {"COM5","COM5" },
                             {"COM6","COM6" },
                                {"COM7","COM7" },
                                   {"COM8","COM8" },
                                      {"COM9","COM9" }
                                    
            };

            // Port values equal their labels, so a stored value such as "COM3" selects its entry
            // directly. A stored port outside COM1–COM9 matches no entry.
            PNL_02_01_35.DataSource = new BindingSource(dzc_port_items, null);
            PNL_02_01_35.DisplayMember = "Key";
            PNL_02_01_35.ValueMember = "Value";

            //连接参数
            Dictionary<string, string> dzc_parm_items = new Dictionary<string, string>()
            {
              {"9600,N,8,1","9600,N,8,1" },
                    {"9600,E,7,1","9600,E,7,1" },
                    {"19200,N,8,1","19200,N,8,1" },
                    {"2400,N,8,1","2400,N,8,1" },
                    {"9600,O,7,1","9600,O,7,1" },
                     {"4800,N,8,1","4800,N,8,1" }
                                     
            };

            // Each serial setting is stored as one comma-separated string holding baud rate,
            // parity, data bits and stop bits. It is saved and loaded as the whole string and
            // never split here.
            PNL_02_01_36.DataSource = new BindingSource(dzc_parm_items, null);
            PNL_02_01_36.DisplayMember = "Key";
            PNL_02_01_36.ValueMember = "Value";
            #endregion
        }
        private void btnGoback_Click(object sender, System.EventArgs e)
        {
            // Puts a new FrmSetting into the static _FrmSetting field before asking the main form
            // to redirect to navbar.FrmSetting.
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }
        /// <summary>
        /// Handles the "direct-connected scale" toggle, which shows or hides the whole scale
        /// settings panel PNL_02_01.
        /// </summary>
        private void Tab_Click(object sender, System.EventArgs e)
        {
            if (sender is CheckBox)
            {
                var pnl = (CheckBox)sender;
                if (pnl.Checked)
                {
                    //条件判断
                    if (_sl_digit < 2)
                    {
                        // Weighing needs the quantity decimal setting _sl_digit to be at least 2.
                        // Otherwise the user is told so and the box is cleared.
                        using (Messages form = new Messages("使用称重功能,请到后台设置菜品数量小数位大于2"))
                        {
                            form.ShowDialog();
                        }
                        // Clearing Checked raises CheckedChanged again, which re-enters this
                        // handler through the else branch. That pass sets the off image and hides
                        // the panel before this call returns.
                        pnl.Checked = false;
                        return;
                    }


                    pnl.Image = Resources.btn_check_on;
                    PNL_02_01.Visible = true;
                }
                else
                {
                    pnl.Image = Resources.btn_check_off;
                    PNL_02_01.Visible = false;
                }
            }
        }

        /// <summary>
        /// Makes the two display-mode boxes act as a radio pair. The clicked one becomes checked
        /// with the "on" radio image, and the other is cleared. It is wired to Click, not
        /// CheckedChanged, so setting Checked here does not call it again. Any sender other than
        /// PNL_02_01_02, including one passed from Load, selects PNL_02_01_03.
        /// </summary>
        private void CheckBox3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender.Equals(PNL_02_01_02))
            {
                PNL_02_01_02.Checked = true;
                PNL_02_01_03.Checked = false;
                PNL_02_01_02.Image = Resources.btn_radio_on;
                PNL_02_01_03.Image = Resources.btn_radio;
            }
            else
            {
                PNL_02_01_03.Checked = true;
                PNL_02_01_02.Checked = false;
                PNL_02_01_03.Image = Resources.btn_radio_on;
                PNL_02_01_02.Image = Resources.btn_radio;
            }
        }

        /// <summary>
        /// Only swaps the image to match the Checked state. Load calls it directly so the images
        /// match the stored values.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox)
            {
                if (((CheckBox)sender).Checked)
                {
                    ((CheckBox)sender).Image = Resources.check_on;
                }
                else
                {
                    ((CheckBox)sender).Image = Resources.check_off;
                }
            }
        }
        /// <summary>
        /// Builds a DzcParamModel from all stored local rows. Each field is found by its key with
        /// FirstOrDefault. When a key is missing, the lookup yields null, TryParse fails and the
        /// numeric field becomes 0. When a value is not numeric the field also becomes 0: a saved
        /// delay of "abc" reloads as 0, while "0.5" reloads as 0.5. String fields stay null when
        /// absent, and Load supplies defaults for the brand, parameters and port.
        /// </summary>
        private DzcParamModel GetDzcParam()
        {
            Ts_LocalBLL bll = new Ts_LocalBLL();
            var dzcParamModels = bll.Get();
            DzcParamModel dzcParam = new DzcParamModel();
            // A single result variable is reused for every integer field. This works because
            // TryParse always overwrites it, setting 0 on failure.
            int result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_is_link")?.value, out result);
            dzcParam.dzc_is_link = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_show_type")?.value, out result);
            dzcParam.dzc_show_type = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out result);
            dzcParam.dzc_lxcz = result;
            dzcParam.dzc_pp = dzcParamModels.FirstOrDefault(t => t.bm == "dzc_pp")?.value;
            dzcParam.dzc_port = dzcParamModels.FirstOrDefault(t => t.bm == "dzc_port")?.value;
            dzcParam.dzc_parm_set = dzcParamModels.FirstOrDefault(t => t.bm == "dzc_parm_set")?.value;
            dzcParam.dzc_send_str = dzcParamModels.FirstOrDefault(t => t.bm == "dzc_send_str")?.value;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_send_str_asc")?.value, out result);
            dzcParam.dzc_send_str_asc = result;
            decimal dresult = 0;
            decimal.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_wait_time")?.value, out dresult);
            dzcParam.dzc_wait_time = dresult;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_str_min_len")?.value, out result);
            dzcParam.dzc_str_min_len = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_data_format")?.value, out result);
            dzcParam.dzc_data_format = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_zl_digit")?.value, out result);
            dzcParam.dzc_zl_digit = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_out_str_first")?.value, out result);
            dzcParam.dzc_out_str_first = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_out_str_len")?.value, out result);
            dzcParam.dzc_out_str_len = result;
            decimal.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out dresult);
            dzcParam.dzc_zl_scale = dresult;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out result);
            dzcParam.dzc_is_read_wdzl = result;
            int.TryParse(dzcParamModels.FirstOrDefault(t => t.bm == "dzc_send_type")?.value, out result);
            dzcParam.dzc_send_type = result;
            return dzcParam;
        }
        /// <summary>
        /// The rows hidden first are the brand-specific protocol fields. The brand handler then
        /// shows them again only for brand "2".
        /// </summary>
        private void FrmElectronicScale_Load(object sender, System.EventArgs e)
        {
            //中心            
            PNL_02_01_12.Visible = PNL_02_01_13.Visible = PNL_02_01_14.Visible = PNL_02_01_15.Visible
            = PNL_02_01_16.Visible = PNL_02_01_17.Visible = PNL_02_01_18.Visible = PNL_02_01_19.Visible
            = PNL_02_01_20.Visible = PNL_02_01_21.Visible = PNL_02_01_22.Visible = PNL_02_01_25.Visible
            = PNL_02_01_26.Visible = PNL_02_01_47.Visible = false;

            var param = GetDzcParam();
            //品牌
            PNL_02_01_34.SelectedValue = param.dzc_pp ?? "1";
            // SelectionChangeCommitted fires only on user selection, not when SelectedValue is set
            // in code, so it is called directly here. It must run before the ASCII checkbox and
            // text fields are restored. SetVisible clears PNL_02_01_16, and the brand "2" branch
            // overwrites the decimal, length and send-string boxes. The later lines in this method
            // then put the stored values back.
            PNL_02_01_34_SelectionChangeCommitted(null, null);
            //数据格式
            PNL_02_01_41.SelectedValue = param.dzc_data_format + "";
            PNL_01_02.Checked = param.dzc_is_link == 1;
            PNL_02_01_02.Checked = param.dzc_show_type == 1;
            PNL_02_01_03.Checked = param.dzc_show_type == 0;
            PNL_02_01_04.Checked = param.dzc_lxcz == 1;
            PNL_01_02.Checked = param.dzc_is_link == 1;
            // Numeric fields are turned back into strings with + "" so they match the string
            // Values bound in the constructor. For example, a stored 1 selects the "1" entry.
            PNL_02_01_46.SelectedValue = param.dzc_is_read_wdzl + "";
            PNL_02_01_43.Text = param.dzc_out_str_first + "";
            PNL_02_01_36.SelectedValue = param.dzc_parm_set ?? "9600,N,8,1";
            PNL_02_01_35.SelectedValue = param.dzc_port ?? "COM1";
            PNL_02_01_38.Text = param.dzc_send_str;
            PNL_02_01_16.Checked = param.dzc_send_str_asc == 1;
            PNL_02_01_40.Text = param.dzc_str_min_len + "";
            // A decimal keeps its parsed scale when printed, so a stored "0.50" shows as 0.50 and
            // a missing value shows as 0.
            PNL_02_01_39.Text = param.dzc_wait_time + "";
            PNL_02_01_42.Text = param.dzc_zl_digit + "";
            PNL_02_01_44.Text = param.dzc_out_str_len + "";
            PNL_02_01_45.SelectedValue = param.dzc_data_format + "";
            PNL_02_01_37.SelectedValue = param.dzc_send_type + "";
            PNL_02_01_45.SelectedValue = param.dzc_zl_scale + "";
            // Applies the loaded link state. This can show the panel, or clear it again if
            // _sl_digit is below 2. It also sets the images that assigning Checked above did not
            // refresh.
            Tab_Click(PNL_01_02, null);
            CheckBox3_CheckedChanged(param.dzc_show_type == 1 ? PNL_02_01_02 : PNL_02_01_03, null);
            CheckBox1_CheckedChanged(PNL_02_01_04, null);
            CheckBox1_CheckedChanged(PNL_02_01_16, null);
        }
        /// <summary>
        /// Reads every control as a raw string and saves all keys in one call. Text boxes are not
        /// checked here. Anything typed is stored as is and parsed back by GetDzcParam, where
        /// non-numbers become 0.
        /// </summary>
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            string sMsg = string.Empty;
            try
            {
                //数据传输格式
                string dzc_data_format = PNL_02_01_41.SelectedValue.ToString();
                //是否连接计价秤
                string dzc_is_link = PNL_01_02.Checked ? "1" : "0";
                //读取称重位置
                string dzc_is_read_wdzl = PNL_02_01_46.SelectedValue.ToString();
                //读取位数
                string dzc_out_str_first = PNL_02_01_43.Text;
                //连接参数
                string dzc_parm_set = PNL_02_01_36.SelectedValue.ToString();
                //端口号
                string dzc_port = PNL_02_01_35.SelectedValue.ToString();
                //计价秤品牌
                string dzc_pp = PNL_02_01_34.SelectedValue.ToString();
                //发送请求字符串
                string dzc_send_str = PNL_02_01_38.Text;
                //是否ASC码发请求字符串
                string dzc_send_str_asc = PNL_02_01_16.Checked ? "1" : "0";
                //字符串最小值
                string dzc_str_min_len = PNL_02_01_40.Text;
                //等计价秤返回时延时的时间
                string dzc_wait_time = PNL_02_01_39.Text;
                //计价秤发给系统的重量保留小数位数
                string dzc_zl_digit = PNL_02_01_42.Text;
                //读取显示位数
                string dzc_out_str_len = PNL_02_01_44.Text;
                //公斤转换 表示转斤
                string dzc_zl_scale = PNL_02_01_45.SelectedValue.ToString();
                //发送模式
                string dzc_send_type = PNL_02_01_37.SelectedValue.ToString();
                
               

                // "1" means the pop-up weight display (PNL_02_01_02). "0" means the live display,
                // matching how Load compares dzc_show_type.
                string dzc_show_type = PNL_02_01_02.Checked ? "1" : "0";
                //是否连续称重
                string dzc_lxcz = PNL_02_01_04.Checked ? "1" : "0";

                var dataList = new List<Ts_Local> {
            new Ts_Local { bm = "dzc_is_link", value = dzc_is_link},
            new Ts_Local { bm = "dzc_show_type", value = dzc_show_type },
            new Ts_Local { bm = "dzc_lxcz", value = dzc_lxcz },
            new Ts_Local { bm = "dzc_pp", value = dzc_pp },
            new Ts_Local { bm = "dzc_port", value =dzc_port },
            new Ts_Local { bm = "dzc_parm_set", value = dzc_parm_set },
            new Ts_Local { bm = "dzc_send_type", value = dzc_send_type },
            new Ts_Local { bm = "dzc_send_str", value = dzc_send_str },
            new Ts_Local { bm = "dzc_send_str_asc", value = dzc_send_str_asc },
            new Ts_Local { bm = "dzc_wait_time", value = dzc_wait_time },
            new Ts_Local { bm = "dzc_str_min_len", value = dzc_str_min_len },
            new Ts_Local { bm = "dzc_data_format", value = dzc_data_format },
            new Ts_Local { bm = "dzc_zl_digit", value = dzc_zl_digit},
            new Ts_Local { bm = "dzc_out_str_first", value = dzc_out_str_first },
            new Ts_Local { bm = "dzc_out_str_len", value = dzc_out_str_len },
            new Ts_Local { bm = "dzc_zl_scale", value = dzc_zl_scale },
            new Ts_Local { bm = "dzc_is_read_wdzl", value = dzc_is_read_wdzl },
            };
                Ts_LocalBLL bll = new Ts_LocalBLL();
                // A positive count from Add is treated as success. The user is then asked to log
                // in again, because the new scale settings take effect only after a restart.
                if (bll.Add(dataList) > 0)
                {
                    sMsg = "配置修改必须重新登录才\r\n可启用，是否重新登录？";
                    using (Messages form = new Messages(sMsg, false))
                    {
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            SystemUtil.Restart();
                        }
                        // Returns whether or not the restart was accepted, so the shared failure
                        // message at the end is shown only on the failure paths.
                        return;
                    }
                }
                else
                {
                    sMsg = "保存失败";
                }

            }
            catch (System.Exception ex)
            {
                // Any exception in building or saving lands here. An example is a dropdown with no
                // selection, whose SelectedValue.ToString() throws. The user sees the same failure
                // message as a zero result from Add.
                Log.Error(ex);
                sMsg = "保存失败";
            }
            using (Messages form = new Messages(sMsg, false))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Applies per-brand defaults when the brand changes. Only brand "2" shows the protocol
        /// fields and resets decimals to 3 and length to 8. Its request string is "P" when the send
        /// mode is passive ("0") and empty when active. The other listed brands hide those fields
        /// and force the send mode to passive.
        /// </summary>
        private void PNL_02_01_34_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (PNL_02_01_34.SelectedValue.ToString())
            {
                case "1":
                    SetVisible(false);
                    PNL_02_01_37.SelectedValue = "0";
                    break;

                case "2":
                    SetVisible(true);
                    PNL_02_01_42.Text = "3";
                    PNL_02_01_44.Text = "8";
                    // In the call from Load, the send-mode combo has not yet been restored, so
                    // this reads whatever it currently holds. The send string set here is then
                    // replaced with the stored one.
                    if (PNL_02_01_37.SelectedValue.ToString() == "0")
                    {
                        PNL_02_01_38.Text = "P";
                    }
                    else
                    {
                        PNL_02_01_38.Text = "";
                    }
                    break;

                case "3":
                    SetVisible(false);
                    PNL_02_01_37.SelectedValue = "0";
                    break;

                case "4":
                    SetVisible(false);
                    PNL_02_01_37.SelectedValue = "0";
                    break;

                case "7":
                    SetVisible(false);
                    PNL_02_01_37.SelectedValue = "0";
                    break;

                case "8":
                    SetVisible(false);
                    PNL_02_01_37.SelectedValue = "0";
                    break;

                default:
                    SetVisible(true);
                    PNL_02_01_42.Text = "3";
                    PNL_02_01_44.Text = "8";
                    break;
            }
        }

        /// <summary>
        /// Shows or hides the rows for the protocol-level fields together, so labels and their
        /// inputs stay in step.
        /// </summary>
        private void SetVisible(bool bVisible)
        {
            PNL_02_01_21.Visible = PNL_02_01_22.Visible = PNL_02_01_23.Visible = PNL_02_01_24.Visible
            = PNL_02_01_27.Visible = PNL_02_01_28.Visible = PNL_02_01_12.Visible = PNL_02_01_13.Visible
            = PNL_02_01_25.Visible = PNL_02_01_26.Visible = PNL_02_01_47.Visible = PNL_02_01_16.Visible
            = PNL_02_01_17.Visible = PNL_02_01_18.Visible = PNL_02_01_19.Visible = PNL_02_01_20.Visible = bVisible;

            // Clears the ASCII option whether showing or hiding. Its CheckedChanged handler then
            // resets the image, so a brand switch always starts with ASCII sending off.
            PNL_02_01_16.Checked = false;
        }
    }
}

/*
 * Edits the cash drawer, customer display and speech settings stored as ts_local rows. The
 * constructor binds each combo to a fixed label/value dictionary, and Load selects the stored
 * value or a per-key default. Save checks the drawer command before writing all six rows in one
 * Add call. The two test buttons work through Hardware, not through the form's controls.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 硬件设置：钱箱（yj_qx_type、yj_qx_command）、客显（yj_kx_type、yj_kx_port、yj_kx_param）、
    /// 语音播报（open_speech），由 BLL.Hardware 读取
    /// </summary>
    public partial class FrmSettingHardware : FormBase
    {
        public FrmSettingHardware()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            #region 数据初始化
            //钱箱类型
            Dictionary<string, string> qx_type_items = new Dictionary<string, string>()
            {
                {"不使用","0" },
                {"驱动钱箱","1" }
            };
            cmbQxType.DataSource = new BindingSource(qx_type_items, null);
            cmbQxType.DisplayMember = "Key";
            cmbQxType.ValueMember = "Value";
            //客显类型
            Dictionary<string, string> kx_type_items = new Dictionary<string, string>()
            {
                {"不使用","0" },
                {"串口客显","1" }
            };
            cmbKxType.DataSource = new BindingSource(kx_type_items, null);
            cmbKxType.DisplayMember = "Key";
            cmbKxType.ValueMember = "Value";
            //端口
            Dictionary<string, string> kx_port_items = new Dictionary<string, string>();
            // Builds COM1 through COM9, with the label and the stored value identical.
            for (int i = 1; i <= 9; i++)
            {
                kx_port_items.Add("COM" + i, "COM" + i);
            }
            cmbKxPort.DataSource = new BindingSource(kx_port_items, null);
            cmbKxPort.DisplayMember = "Key";
            cmbKxPort.ValueMember = "Value";
            //连接参数：波特率,校验位(0无),数据位,停止位(1位)
            Dictionary<string, string> kx_param_items = new Dictionary<string, string>()
            {
                {"2400,N,8,1","2400,0,8,1" },
                {"4800,N,8,1","4800,0,8,1" },
                {"9600,N,8,1","9600,0,8,1" },
                {"19200,N,8,1","19200,0,8,1" }
            };
            // The label shows parity as N, while the stored value writes it as 0, so a saved
            // yj_kx_param looks like "9600,0,8,1".
            cmbKxParam.DataSource = new BindingSource(kx_param_items, null);
            cmbKxParam.DisplayMember = "Key";
            cmbKxParam.ValueMember = "Value";
            //语音
            Dictionary<string, string> speech_items = new Dictionary<string, string>()
            {
                {"关闭","0" },
                {"开启","1" },
                {"开启（含应收金额播报）","2" }
            };
            cmbSpeech.DataSource = new BindingSource(speech_items, null);
            cmbSpeech.DisplayMember = "Key";
            cmbSpeech.ValueMember = "Value";
            #endregion
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void FrmSettingHardware_Load(object sender, EventArgs e)
        {
            List<Ts_Local> list = new Ts_LocalBLL().Get();
            // Returns null for a missing key, so each ?? below supplies the default; for example,
            // a missing yj_kx_port row selects COM1.
            Func<string, string> value = bm => list.FirstOrDefault(t => t.bm == bm)?.value;

            cmbQxType.SelectedValue = value("yj_qx_type") ?? "0";
            txtQxCommand.Text = value("yj_qx_command") ?? "";
            cmbKxType.SelectedValue = value("yj_kx_type") ?? "0";
            cmbKxPort.SelectedValue = value("yj_kx_port") ?? "COM1";
            cmbKxParam.SelectedValue = value("yj_kx_param") ?? "2400,0,8,1";
            cmbSpeech.SelectedValue = value("open_speech") ?? "0";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sMsg = string.Empty;
            try
            {
                // Full-width commas become ASCII commas before the check, so "1，2，3，4，5" is
                // accepted as "1,2,3,4,5".
                string yj_qx_command = txtQxCommand.Text.Trim().Replace("，", ",");
                //Hardware.OpenCashBox 把指令按逗号拆成数字，没有指令时不打开钱箱
                if (yj_qx_command != "" && (yj_qx_command.Split(',').Length != 5 || yj_qx_command.Split(',').Any(t => !int.TryParse(t, out int _))))
                {
                    // This is reached when a non-empty command does not split into exactly five
                    // parts that int.TryParse accepts, as with "1,2,3" or "1,2,x,4,5". Spaces
                    // around a number still pass. The return skips saving.
                    using (Messages form = new Messages("开钱箱指令为5个数字，用逗号隔开", false))
                    {
                        form.ShowDialog();
                    }
                    return;
                }
                // An emptied command is stored as null rather than "". A combo with no selection
                // throws on ToString and ends in the catch.
                var dataList = new List<Ts_Local>
                {
                    new Ts_Local { bm = "yj_qx_type", value = cmbQxType.SelectedValue.ToString() },
                    new Ts_Local { bm = "yj_qx_command", value = yj_qx_command == "" ? null : yj_qx_command },
                    new Ts_Local { bm = "yj_kx_type", value = cmbKxType.SelectedValue.ToString() },
                    new Ts_Local { bm = "yj_kx_port", value = cmbKxPort.SelectedValue.ToString() },
                    new Ts_Local { bm = "yj_kx_param", value = cmbKxParam.SelectedValue.ToString() },
                    new Ts_Local { bm = "open_speech", value = cmbSpeech.SelectedValue.ToString() },
                };
                // No restart is offered here; a positive count from Add shows success.
                sMsg = new Ts_LocalBLL().Add(dataList) > 0 ? "保存成功" : "保存失败";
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

        /// <summary>
        /// 按已保存的设置打开钱箱
        /// </summary>
        private void btnTestQx_Click(object sender, EventArgs e)
        {
            BaseResult result = new Hardware().OpenCashBox();
            // Message is a collection, so FirstOrDefault gives null when it is empty. Null or an
            // empty string both fall back to the "not enabled" text.
            string message = result.Message.FirstOrDefault();
            using (Messages form = new Messages(string.IsNullOrEmpty(message) ? "未启用钱箱设置" : message, false))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 按已保存的设置向客显发送金额
        /// </summary>
        private void btnTestKx_Click(object sender, EventArgs e)
        {
            // Sends a fixed sample amount as a total; nothing is shown to the user, whatever the
            // result.
            new Hardware().Send(CustomerDispiayType.Total, "88.88");
        }
    }
}

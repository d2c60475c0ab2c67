/*
 * Edits the card reader settings stored as card_* rows in the local settings table and tests
 * reading a card. The constructor fills each combo box from a dictionary whose key is the shown
 * text and whose value is the stored code. Load then selects entries by those codes from
 * CardHelper.GetDzcParam, substituting defaults for missing values. Save writes all eleven rows in
 * one Add call and closes the current reader link. The read test goes through CardHelper with
 * whatever was last saved, not the values on screen.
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
    /// 卡读写器设置：ts_local card_*（CardHelper.GetDzcParam 读取），会员读卡、写卡用
    /// </summary>
    public partial class FrmSettingReadCard : FormBase
    {
        public FrmSettingReadCard()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
            #region 数据初始化
            //读卡器型号（Utility.Card.CardFactory：mwrf32 接口的M1卡读写器）
            Dictionary<string, string> card_type_items = new Dictionary<string, string>()
            {
                {"明华M1卡读写器","1" }
            };
            // Binding a dictionary through BindingSource exposes KeyValuePair items, so
            // DisplayMember "Key" is the label and ValueMember "Value" is the string code that
            // SelectedValue returns and accepts.
            cmbCardType.DataSource = new BindingSource(card_type_items, null);
            cmbCardType.DisplayMember = "Key";
            cmbCardType.ValueMember = "Value";
            //卡类型
            Dictionary<string, string> card_cardtype_items = new Dictionary<string, string>()
            {
                {"M1卡","1" }
            };
            cmbCardCardtype.DataSource = new BindingSource(card_cardtype_items, null);
            cmbCardCardtype.DisplayMember = "Key";
            cmbCardCardtype.ValueMember = "Value";
            //端口：rf_init 的端口号，0~3 为 COM1~COM4，100 为 USB
            Dictionary<string, string> card_port_items = new Dictionary<string, string>()
            {
                {"USB","100" },
                {"COM1","0" },
                {"COM2","1" },
                {"COM3","2" },
                {"COM4","3" }
            };
            cmbCardPort.DataSource = new BindingSource(card_port_items, null);
            cmbCardPort.DisplayMember = "Key";
            cmbCardPort.ValueMember = "Value";
            //波特率
            Dictionary<string, string> card_baud_items = new Dictionary<string, string>()
            {
                {"9600","9600" },
                {"19200","19200" },
                {"38400","38400" },
                {"57600","57600" },
                {"115200","115200" }
            };
            cmbCardBaud.DataSource = new BindingSource(card_baud_items, null);
            cmbCardBaud.DisplayMember = "Key";
            cmbCardBaud.ValueMember = "Value";
            //读卡方式：1 读卡片序列号，0 读扇区块里写入的内容
            Dictionary<string, string> card_cardmodel_items = new Dictionary<string, string>()
            {
                {"读卡号（卡片序列号）","1" },
                {"读块内容","0" }
            };
            cmbCardCardmodel.DataSource = new BindingSource(card_cardmodel_items, null);
            cmbCardCardmodel.DisplayMember = "Key";
            cmbCardCardmodel.ValueMember = "Value";
            #endregion
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        private void FrmSettingReadCard_Load(object sender, EventArgs e)
        {
            CardParamModel param = new CardHelper().GetDzcParam();
            chkCardLink.Checked = param.card_is_link == "1";
            // Called directly so the check image matches the loaded state even when Checked keeps
            // its default and no CheckedChanged event fires.
            CheckBox_CheckedChanged(chkCardLink, null);
            // Null codes fall back to "1", the only entry in the type lists.
            cmbCardType.SelectedValue = param.card_type ?? "1";
            cmbCardCardtype.SelectedValue = param.card_cardtype ?? "1";
            // card_port is an int, so a missing value arrives as 0 and selects COM1 rather than
            // USB.
            cmbCardPort.SelectedValue = param.card_port.ToString();
            // A baud of 0 means nothing was saved and shows 9600. Otherwise the number is matched
            // as text, so for example 115200 selects "115200".
            cmbCardBaud.SelectedValue = param.card_baud == 0 ? "9600" : param.card_baud.ToString();
            cmbCardCardmodel.SelectedValue = param.card_cardmodel ?? "1";
            txtCardSqaddress.Text = param.card_sqaddress ?? "0";
            txtCardKuaiaddress.Text = param.card_kuaiaddress ?? "0";
            txtCardPwd.Text = param.card_pwd ?? "FFFFFFFFFFFF";
            txtCardSave.Text = param.card_save ?? "";
            txtCardEndmustnum.Text = param.card_endmustnum ?? "";
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                // Swaps between the on and off images; the check box state itself is unchanged.
                chk.Image = chk.Checked ? Resources.check_on : Resources.check_off;
            }
        }

        /// <summary>
        /// 只能输入整数
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass through, and any other key that is not a
            // digit is swallowed, so minus signs and decimal points cannot be typed.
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
                // One row per setting, keyed by bm. Combo values are the dictionary codes and text
                // fields are trimmed.
                var dataList = new List<Ts_Local>
                {
                    new Ts_Local { bm = "card_is_link", value = chkCardLink.Checked ? "1" : "0" },
                    new Ts_Local { bm = "card_type", value = cmbCardType.SelectedValue.ToString() },
                    new Ts_Local { bm = "card_cardtype", value = cmbCardCardtype.SelectedValue.ToString() },
                    new Ts_Local { bm = "card_port", value = cmbCardPort.SelectedValue.ToString() },
                    new Ts_Local { bm = "card_baud", value = cmbCardBaud.SelectedValue.ToString() },
                    new Ts_Local { bm = "card_cardmodel", value = cmbCardCardmodel.SelectedValue.ToString() },
                    new Ts_Local { bm = "card_sqaddress", value = txtCardSqaddress.Text.Trim() },
                    new Ts_Local { bm = "card_kuaiaddress", value = txtCardKuaiaddress.Text.Trim() },
                    new Ts_Local { bm = "card_pwd", value = txtCardPwd.Text.Trim() },
                    new Ts_Local { bm = "card_save", value = txtCardSave.Text.Trim() },
                    new Ts_Local { bm = "card_endmustnum", value = txtCardEndmustnum.Text.Trim() },
                };
                // A count above zero is taken as success.
                if (new Ts_LocalBLL().Add(dataList) > 0)
                {
                    //断开原来的连接，下次读写卡时按新设置连接
                    CardHelper helper = new CardHelper();
                    helper.closeLink();
                    helper.paramModel = null;
                    sMsg = "保存成功";
                }
                else
                {
                    sMsg = "保存失败";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from reading a combo box value, is logged and
                // reported to the user as a failed save.
                Log.Error(ex);
                sMsg = "保存失败";
            }
            using (Messages form = new Messages(sMsg, false))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 按已保存的设置读卡
        /// </summary>
        private void btnReadTest_Click(object sender, EventArgs e)
        {
            // No form values are passed in, so unsaved edits do not affect the test; save first to
            // try new settings. On success the read data is shown, otherwise the first message.
            BaseResult br = new CardHelper().readCard();
            string sMsg = br.Success ? "读卡成功：" + br.Data : "读卡失败：" + br.Message.FirstOrDefault();
            using (Messages form = new Messages(sMsg, false))
            {
                form.ShowDialog();
            }
        }
    }
}

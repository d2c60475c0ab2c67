/*
 * Edits four locally stored settings, a date and a day count, each with an on/off flag. On load it
 * reads them from Ts_LocalBLL and fills the controls. On confirm, by button or Enter, it checks
 * that the date lies at least 30 days back and the count is at least 30. It then passes the saving
 * of the same four keys to DoWorkAsync and closes after a success message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Model;
using BLL;
using Utility;
using System.Linq;
using UI.BasicForm;

namespace UI
{
    public partial class FrmCleardata : FormBase
    {
        public FrmCleardata()
        {
            InitializeComponent();
            _Radius = 15;
        }

        private void FrmDeletedata_Load(object sender, EventArgs e)
        {
            var ls = new Ts_LocalBLL().Get();
            // A missing key falls back to a default: flags "1", date 90 days before today, days
            // "90".
            var fvdate = ls.FirstOrDefault(t => t.bm == "flag_delete_fordate")?.value??"1";
            var vdate = ls.FirstOrDefault(t => t.bm == "delete_fordate")?.value ?? DateTime.Now.AddDays(-90).ToString("yyyy-MM-dd");
            var fvdays = ls.FirstOrDefault(t => t.bm == "flag_delete_fordays")?.value??"1";
            var vdays = ls.FirstOrDefault(t => t.bm == "delete_fordays")?.value ?? "90";

            // Any stored value other than "0", including an unexpected one, leaves the box
            // checked.
            btnZDRQ.Checked = fvdate == "0" ? false : true;
            txtDate.Text = vdate;
            btnZDSC.Checked = fvdays == "0" ? false : true;
            txtDays.Text = vdays;
            // Puts the caret after the last character of the day count.
            txtDays.Select(this.txtDays.TextLength, 0);
        }


        
        /// <summary>
        /// The checkboxes are drawn as flat buttons with images, so the image is swapped here to
        /// show the state.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckb = (CheckBox)sender;
            if (ckb.Checked)
                ckb.Image = UI.Properties.Resources.btn_check_on;
            else
                ckb.Image = UI.Properties.Resources.btn_check_off;
        }
        #region 主事件
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Confirm runs, and the key is then still passed on to the base handling.
                btnConfirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

 

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            int d;
            bool chDate = btnZDRQ.Checked;
            string date = txtDate.Text;
            bool chDays = btnZDSC.Checked;
            // Non-numeric text leaves d at 0, so it fails the 30-day check below.
            int.TryParse(txtDays.Text, out d);
            DateTime dt;
            bool validDate = DateTime.TryParse(date, out dt);
            // Cutoff example: if today is the 31st, the cutoff is the 1st, and a later date or
            // unparsable text is refused.
            DateTime now = DateTime.Now.AddDays(-30);
            if (!validDate || dt > now)
            {
                using (var alert = new Messages($"不能大于{now.ToString("yyyy-MM-dd")}", false))
                {
                    alert.ShowDialog();
                }
            }
            else if (d < 30)
            {
                using (var alert = new Messages($"不能小于{30}天", false))
                {
                    alert.ShowDialog();
                }
            }
            else
            {
                this.DoWorkAsync(
               (br) =>
               {

                   // Keys and the "1"/"0" flag encoding match what the load handler reads back.
                   var lis = new List<Ts_Local> {
                        new Ts_Local {bm="flag_delete_fordate",value=chDate? "1":"0"},
                        new Ts_Local {bm="delete_fordate",value=date},
                        new Ts_Local {bm="flag_delete_fordays",value=chDays? "1":"0" },
                        new Ts_Local {bm="delete_fordays",value= d.ToString()}
                    };
                   new Ts_LocalBLL().Add(lis);

                   return br;
               },
               (br) =>
               {
                   using (var alert = new Messages("操作成功", false))
                   {
                       alert.ShowDialog();
                       // The form closes only after the success message is dismissed.
                       this.Close();
                   }
               }, true, 10, null, true);
            }
            
        }

    }
}

/*
 * Lists the retail terminals returned by Ts_LszdBLL, preselects the one passed in by matching id,
 * and on confirm stores the chosen item in _tb_lszd and closes with OK.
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
    /// 选择零售终端（补厨打单 → 线上单据按终端查）：列出本店的终端（ts_lszd），选中的放在 _tb_lszd
    /// </summary>
    public partial class FrmSelectLszd : FormBase
    {
        /// <summary>
        /// 选中的零售终端
        /// </summary>
        public Ts_Lszd _tb_lszd;

        public FrmSelectLszd(Ts_Lszd tb_lszd)
        {
            InitializeComponent();
            // _tb_lszd keeps this passed-in value unless confirm replaces it, so a cancelled
            // dialog leaves the caller's choice as it was.
            _tb_lszd = tb_lszd;
        }

        private void FrmSelectLszd_Load(object sender, EventArgs e)
        {
            List<Ts_Lszd> list = new Ts_LszdBLL().GetList();
            lstLszd.DataSource = list;
            lstLszd.DisplayMember = "computer";
            lstLszd.ValueMember = "id";
            // Binding selects the first row; clearing it here means a row is chosen only by the id
            // match below or by the user.
            lstLszd.SelectedIndex = -1;
            if (_tb_lszd != null)
            {
                lstLszd.SelectedItem = list.FirstOrDefault(t => t.id == _tb_lszd.id);
            }
        }

        private void lstLszd_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same selection check as the button.
            btnConfirm_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            Ts_Lszd lszd = lstLszd.SelectedItem as Ts_Lszd;
            if (lszd == null)
            {
                using (Messages msg = new Messages("请选择零售终端", false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            _tb_lszd = lszd;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

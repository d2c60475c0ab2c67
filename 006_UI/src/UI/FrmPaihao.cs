/*
 * Lets the cashier enter a tag number and a dining mode. The constructor fills the box and radios,
 * hiding the radios when only the number may change; confirm requires a non-empty number, picks
 * the mode and passes both to TransfEvent before closing with OK. Enter confirms and Escape
 * cancels.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 牌号：录入或修改快餐单的牌号，并选就餐方式（1 堂食，2 外卖）。
    /// 确定时经 TransfEvent 回传牌号和就餐方式，DialogResult.OK。
    /// 结账界面（onlyPaihao=true）里只改牌号，就餐方式不变（打包费已按它算好）
    /// </summary>
    public partial class FrmPaihao : FormBase
    {
        public delegate void TransfDelegate(string paihao, int flag_type);
        public event TransfDelegate TransfEvent;

        private int _flag_type;
        private bool _onlyPaihao;

        public FrmPaihao(string paihao, int flag_type, bool onlyPaihao)
        {
            InitializeComponent();
            _flag_type = flag_type;
            _onlyPaihao = onlyPaihao;
            // The literal "无" is shown as an empty box so a fresh number can be typed.
            txtPaihao.Text = paihao == "无" ? string.Empty : paihao;
            rdoTs.Checked = flag_type == 1;
            // Any flag other than 1 preselects the second option.
            rdoWm.Checked = flag_type != 1;
            rdoTs.Visible = rdoWm.Visible = !onlyPaihao;
        }

        private void FrmPaihao_Shown(object sender, EventArgs e)
        {
            txtPaihao.Focus();
            txtPaihao.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnClose_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string paihao = txtPaihao.Text.Trim();
            if (string.IsNullOrEmpty(paihao))
            {
                using (Messages m = new Messages("请输入牌号", false))
                {
                    m.ShowDialog(this);
                }
                txtPaihao.Focus();
                return;
            }
            // With onlyPaihao the mode passed in comes back unchanged, even if it is neither 1 nor
            // 2; otherwise it is 1 or 2 from the radios.
            int flag_type = _onlyPaihao ? _flag_type : (rdoTs.Checked ? 1 : 2);
            Log.Info("修改牌号:" + paihao + " 就餐方式:" + flag_type);
            // The event fires before DialogResult is set, so subscribers run while the dialog is
            // still open.
            TransfEvent?.Invoke(paihao, flag_type);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

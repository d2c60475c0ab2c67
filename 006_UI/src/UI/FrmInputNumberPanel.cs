/*
 * Shows the current bill's receivable and pre-fills the number box with it. Both read the public
 * _head, which the owner sets. RefreshUI runs on Shown and can be called again by the owner. A
 * null _head shows 0.
 */
using System;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 数字输入面板：收款界面里当前打开的子窗体，显示单据应收，用屏幕数字键盘录入金额。
    /// 单据重算后收款界面把新单头放进 _head 并调 RefreshUI 刷新应收
    /// </summary>
    public partial class FrmInputNumberPanel : FormBase
    {
        /// <summary>
        /// 当前单头
        /// </summary>
        public Td_Pos_1 _head;

        public FrmInputNumberPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按当前单头刷新应收
        /// </summary>
        public void RefreshUI()
        {
            lblYs.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("应收"), (_head?.je_ys ?? 0m).Digit(_je_digit));
            // Refilled and selected so the next keystroke replaces the whole amount.
            txtNumber.Text = (_head?.je_ys ?? 0m).Digit(_je_digit).ToString();
            txtNumber.SelectAll();
        }

        private void FrmInputNumberPanel_Shown(object sender, EventArgs e)
        {
            RefreshUI();
            txtNumber.Focus();
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }
    }
}

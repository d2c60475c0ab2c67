/*
 * Takes a card number typed into the form and writes it through `CardHelper.writeCard`, then
 * reports success or the first error message and reselects the text for the next card. The Enter
 * key triggers the write; the close button releases the reader link before cancelling.
 */
using BLL;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 写卡（更多 → 写卡）：把会员卡号写入读卡器上的 M1 卡（CardHelper.writeCard，扇区、块地址取自读卡器设置）
    /// </summary>
    public partial class FrmWriteCard : FormBase
    {
        /// <summary>
        /// One reader helper serves the whole form; the close button calls `closeLink` on this same
        /// instance.
        /// </summary>
        CardHelper CardHelper = new CardHelper();

        public FrmWriteCard()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form runs confirm, with null sender and arguments, and the key
            // is marked as handled.
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CardHelper.closeLink();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string card = txtCard.Text.Trim();
            // Text that is empty after trimming is rejected before the reader is touched.
            if (string.IsNullOrEmpty(card))
            {
                using (Messages msg = new Messages("请输入要写入的卡号", false))
                {
                    msg.ShowDialog(this);
                }
                txtCard.Focus();
                return;
            }
            string message;
            // An exception from the reader is logged and shown as a failure message, so the form
            // stays open for another try.
            try
            {
                var result = CardHelper.writeCard(card);
                message = result.Success ? "写卡成功" : "写卡失败：" + result.Message.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Log.Error("FrmWriteCard.btnConfirm_Click " + ex.Message);
                message = "写卡失败：" + ex.Message;
            }
            using (Messages msg = new Messages(message, true))
            {
                msg.ShowDialog(this);
            }
            // After every attempt the text is selected, so the next number replaces it.
            txtCard.Focus();
            txtCard.SelectAll();
        }
    }
}

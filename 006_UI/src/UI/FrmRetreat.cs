/*
 * Removes part of an order line's quantity as returned dishes, or restores a line's earlier
 * return, changing the Line object in place and returning it through TransfEvent. The reason box
 * takes free text, and buttons built from dictionary entries of category ListdataCause append to
 * it. A confirmed return subtracts from sl, adds to sl_tuicai and clears sl_tuicai_qx, while the
 * restore path sets sl_tuicai_qx to the amount put back; both then call Compute so the money
 * fields match the new counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 退菜：输入退菜数量和原因（常用原因取自数据字典 tb_sjzd），确定后该行数量减少、退菜数量累加；
    /// 已退过的行可“取消退菜”恢复数量。结果通过 TransfEvent 返回该行，调用方据此打印退菜厨打单
    /// </summary>
    public partial class FrmRetreat : FormBase
    {
        /// <summary>
        /// 数据字典中退菜原因的类别
        /// </summary>
        private const int ListdataCause = 1;

        private Line _line;

        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// 数据传送事件
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmRetreat(Line line)
        {
            InitializeComponent();
            _Radius = 15;
            _line = line;
            lblMc.Text = _line.mc;
            lblInfo.Text = string.Format("{0}：{1}    {2}：{3}",
                LangUtil.GetLanguageText("数量"), _line.sl.ToString("0.######"),
                LangUtil.GetLanguageText("已退"), _line.sl_tuicai.ToString("0.######"));
            // The count starts at the full current quantity, so confirming at once returns
            // everything left on the line.
            txtCount.Text = _line.sl.ToString("0.######");
            txtCount.KeyPress += TextBoxKeyPress;
            txtCause.Text = _line.cause_tuicai;
            // Restore is offered only when something was already returned, and confirm only while
            // some quantity remains.
            btnCancelRetreat.Visible = _line.sl_tuicai > 0;
            btnConfirm.Enabled = _line.sl > 0;

            foreach (Tb_Sjzd item in new Tb_SjzdBLL().GetList(ListdataCause))
            {
                Button btn = new Button
                {
                    Text = item.mc,
                    Size = new Size(120, 34),
                    Margin = new Padding(0, 0, 6, 6),
                    FlatStyle = FlatStyle.Flat,
                    BackColor = Color.White,
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    UseVisualStyleBackColor = false
                };
                btn.FlatAppearance.BorderColor = Color.FromArgb(215, 215, 215);
                btn.Click += Cause_Click;
                flpCause.Controls.Add(btn);
            }
        }

        /// <summary>
        /// 常用原因：追加到原因
        /// </summary>
        private void Cause_Click(object sender, EventArgs e)
        {
            string str = txtCause.Text;
            string text = ((Control)sender).Text;
            // A reason already present anywhere in the text, even inside a longer one, is not
            // added again; each new one ends with "；".
            if (!str.Contains(text))
            {
                str = str + text + "；";
            }
            txtCause.Text = str;
            // Moves the caret to the end so typing continues after the appended reason.
            txtCause.Select(txtCause.TextLength, 0);
        }

        /// <summary>
        /// 数量加减
        /// </summary>
        private void Count_Click(object sender, EventArgs e)
        {
            // Text that cannot be parsed counts as 0.
            decimal.TryParse(txtCount.Text.Trim(), out decimal sl);
            sl = sender == btnAdd ? sl + 1 : sl - 1;
            // The result stays between 0 and the line's quantity: with sl 3, adding at 3 stays 3,
            // and subtracting at 0 stays 0.
            if (sl > _line.sl)
            {
                sl = _line.sl;
            }
            if (sl < 0)
            {
                sl = 0;
            }
            txtCount.Text = sl.ToString("0.######");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 确定退菜
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!decimal.TryParse(txtCount.Text.Trim(), out decimal sl) || sl <= 0)
            {
                using (Messages m = new Messages("请输入退菜数量", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // With sl 5, returning 2 leaves sl 3 and raises sl_tuicai by 2; returning 6 is refused
            // here.
            if (sl > _line.sl)
            {
                using (Messages m = new Messages("退菜数量不能大于点菜数量", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            _line.sl -= sl;
            _line.sl_tuicai += sl;
            _line.sl_tuicai_qx = 0;
            _line.cause_tuicai = txtCause.Text.Trim();
            Compute();
            FrmBase.Log.Info($"退菜 {_line.mc}({_line.id_sp}) 退菜数量：{sl} 原因：{_line.cause_tuicai}");
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消退菜：恢复已退的数量
        /// </summary>
        private void btnCancelRetreat_Click(object sender, EventArgs e)
        {
            // The whole returned amount comes back at once: with sl 3 and sl_tuicai 2, sl becomes
            // 5, sl_tuicai_qx 2 and sl_tuicai 0.
            _line.sl_tuicai_qx = _line.sl_tuicai;
            _line.sl += _line.sl_tuicai;
            _line.sl_tuicai = 0;
            _line.cause_tuicai = string.Empty;
            Compute();
            FrmBase.Log.Info($"取消退菜 {_line.mc}({_line.id_sp}) 恢复数量：{_line.sl_tuicai_qx}");
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 按新数量重算金额和退菜金额
        /// </summary>
        private void Compute()
        {
            // je_tuicai uses the undiscounted unit price, while je_zk applies zk per unit and
            // passes that through Digit with _dj_digit before multiplying by sl.
            _line.je_tuicai = (_line.dj * _line.sl_tuicai).Digit(_je_digit);
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            _line.je_zk = ((_line.dj * _line.zk).Digit(_dj_digit) * _line.sl).Digit(_je_digit);
            _line.je_ys = _line.je_zk;
        }
    }
}

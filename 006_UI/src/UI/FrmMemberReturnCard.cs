/*
 * Refunds a member's whole stored balance. Load reads the principal and bonus into fields and
 * shows them; confirm refuses when both are 0, asks to confirm the principal refund, then on a
 * worker sends both as negative amounts with a new bill number and closes with OK on success.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员退卡（会员列表 → 退卡）：退还会员的储值余额（本金与赠送一并冲减），
    /// 通过 MemberBLL.Refund（/MemberService/JeCz，金额为负数）
    /// </summary>
    public partial class FrmMemberReturnCard : FormBase
    {
        Member _member;
        /// <summary>
        /// Principal and bonus read at load, 0 when missing, and sent negated: 100 and 20 go as
        /// -100 and -20.
        /// </summary>
        decimal _je;
        decimal _je_zs;

        public FrmMemberReturnCard(Member member)
        {
            InitializeComponent();
            _member = member;
        }

        private void FrmMemberReturnCard_Load(object sender, EventArgs e)
        {
            _je = _member.je?.je_qm ?? 0;
            _je_zs = _member.je?.je_qm_zs ?? 0;
            lblNameValue.Text = _member.baseinfo.name + "（" + _member.baseinfo.phone + "）";
            lblCardValue.Text = _member.baseinfo.membercard;
            lblJeValue.Text = "¥" + _je.Digit(_je_digit);
            lblJeZsValue.Text = "¥" + _je_zs.Digit(_je_digit);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (_je == 0 && _je_zs == 0)
            {
                using (Messages msg = new Messages("会员没有可退的余额", false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // Only the principal appears in the prompt and the success text, though the bonus is
            // cleared with it.
            using (Messages msg = new Messages("确定退卡并退还本金 ¥" + _je.Digit(_je_digit) + " 吗？", false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // The same instance builds the bill number and sends the refund.
            MemberBLL bll = new MemberBLL();
            Hashtable ht = new Hashtable
            {
                { "id_hy", _member.baseinfo.id },
                { "je", -_je },
                { "je_zs", -_je_zs },
                { "dh", bll.BuildBillNumber }
            };
            this.DoWorkAsync(br =>
            {
                br = bll.Refund(ht);
                return br;
            }, br =>
            {
                // First non-empty message, used only as the failure text.
                string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                if (br.Success)
                {
                    using (Messages msg = new Messages("退卡成功，退还本金 ¥" + _je.Digit(_je_digit), false))
                    {
                        msg.ShowDialog(this);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "退卡失败" : s, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}

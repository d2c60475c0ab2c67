/*
 * Adjusts a member's points by a signed amount with a note. Load shows the name, phone and current
 * points, closing at once when no member was given. Confirm validates the number, sends it on a
 * worker and on success offers to print a slip with the before and after values, then closes with
 * OK.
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
    /// 会员积分调整（会员列表 → 积分调整）：输入调整积分（正数增加、负数扣减）和备注，
    /// 通过 MemberBLL.MemberJftz（/MemberService/Jftz）调整，成功后可打印积分调整单
    /// </summary>
    public partial class FrmMemberJftz : FormBase
    {
        /// <summary>
        /// Member from the caller; Load closes the form when it is null.
        /// </summary>
        Member _member;

        public FrmMemberJftz(Member member)
        {
            InitializeComponent();
            _member = member;
        }

        private void FrmMemberJftz_Load(object sender, EventArgs e)
        {
            if (_member == null)
            {
                using (Messages msg = new Messages("请选中会员再操作", false))
                {
                    msg.ShowDialog(this);
                }
                Close();
                return;
            }
            lblNameValue.Text = _member.baseinfo.name + "（" + _member.baseinfo.phone + "）";
            // Current points shown rounded to two decimals, 0 when missing.
            lblJfValue.Text = (_member.jf?.jf_qm ?? 0).Digit(2).ToString();
            txtJf.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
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
            decimal jf;
            // Non-numeric text and 0 are rejected; both 5 and -5 pass.
            if (!decimal.TryParse(txtJf.Text.Trim(), out jf) || jf == 0)
            {
                using (Messages msg = new Messages("请输入调整积分（增加为正数，扣减为负数）", false))
                {
                    msg.ShowDialog(this);
                }
                txtJf.Focus();
                return;
            }
            // Read before the call; the slip's after value is worked out locally as before plus
            // jf, e.g. 200 + (-50) = 150, not reread from the server.
            decimal beforeVal = _member.jf?.jf_qm ?? 0;
            Hashtable ht = new Hashtable
            {
                { "id_hy", _member.baseinfo.id },
                { "jf", jf },
                { "bz", txtBz.Text.Trim() }
            };
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().MemberJftz(ht);
                return br;
            }, br =>
            {
                // First non-empty message, used only as the failure text.
                string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                if (br.Success)
                {
                    using (Messages msg = new Messages("积分调整成功\r\n是否需要打印单据？", false, false, "打印", "不打印", 5))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            Hashtable print = new Hashtable
                            {
                                { "member", _member },
                                { "beforeVal", beforeVal },
                                { "jf", jf },
                                { "afterVal", beforeVal + jf }
                            };
                            new PrinterBLL().Print_HyJfTz(print);
                        }
                    }
                    // The form closes with OK whether or not the slip was printed.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "积分调整失败" : s, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}

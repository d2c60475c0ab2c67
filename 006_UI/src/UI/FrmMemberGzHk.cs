/*
 * Records a repayment against a member's credit balance. Load requires hycredit and shows the
 * credit limit and outstanding amount. It pre-fills the full outstanding amount and loads the
 * allowed payment methods. Confirm checks that 0 < amount <= outstanding and that a method is
 * chosen. It then builds a Hashtable with op_type HK and a new bill id and sends it through
 * MemberBLL.HyGz in the background. It closes with OK on success.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员挂账还款（会员列表 → 还款）：输入还款金额、选择收款方式，
    /// 通过 MemberBLL.HyGz（/MemberService/HyCreditConsume，op_type=HK）还款并记入本地挂账流水（交班统计还款）
    /// </summary>
    public partial class FrmMemberGzHk : FormBase
    {
        Member _member;
        /// <summary>
        /// Only active methods, in sort_id order; ids from here become id_pay.
        /// </summary>
        List<Tb_Pay> _payList;

        public FrmMemberGzHk(Member member)
        {
            InitializeComponent();
            _member = member;
        }

        private void FrmMemberGzHk_Load(object sender, EventArgs e)
        {
            // Both a missing member and missing credit data close the form before anything reads
            // hycredit.
            if (_member == null || _member.hycredit == null)
            {
                using (Messages msg = new Messages("该会员没有挂账信息", false))
                {
                    msg.ShowDialog(this);
                }
                Close();
                return;
            }
            // A null je_qm counts as 0; an outstanding amount of 350.5 pre-fills 350.5 for a full
            // repayment.
            decimal je_gz = _member.hycredit.je_qm ?? 0;
            lblNameValue.Text = _member.baseinfo.name + "（" + _member.baseinfo.phone + "）";
            lblEdValue.Text = "¥" + _member.hycredit.je_ed.Digit(_je_digit);
            lblGzValue.Text = "¥" + je_gz.Digit(_je_digit);
            txtJe.Text = je_gz.Digit(_je_digit).ToString();
            //还款收款方式：现金、银行卡及自定义收款方式
            _payList = new Tb_PayBLL().Get().Where(t => t.flag_stop == 0 && (t.flag_type == (int)PayType.Cash || t.flag_type == (int)PayType.Pos || (t.flag_type >= 99 && t.flag_type <= 104))).OrderBy(t => t.sort_id).ToList();
            cmbPay.DataSource = _payList;
            cmbPay.DisplayMember = "mc";
            cmbPay.ValueMember = "id";
            txtJe.Focus();
            txtJe.SelectAll();
        }

        private void txtJe_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal je;
            string message = "";
            // With 200 outstanding, 200 passes, while 200.01 or 0 is rejected.
            if (!decimal.TryParse(txtJe.Text.Trim(), out je) || je <= 0)
            {
                message = "请输入正确的还款金额";
            }
            else if (je > (_member.hycredit.je_qm ?? 0))
            {
                message = "还款金额不能大于已挂账金额";
            }
            else if (cmbPay.SelectedValue == null)
            {
                message = "请选择收款方式";
            }
            if (!string.IsNullOrEmpty(message))
            {
                using (Messages msg = new Messages(message, false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            MemberBLL bll = new MemberBLL();
            // Each confirm creates a new GUID for id_bill, so a retry after failure sends a
            // different bill id. dh is read from bll.BuildBillNumber here, and rq is local time.
            Hashtable ht = new Hashtable
            {
                { "id_hy", _member.baseinfo.id },
                { "id_bill", Guid.NewGuid().ToString() },
                { "bm_djlx", "" },
                { "je", je },
                { "dh", bll.BuildBillNumber },
                { "rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                { "bz", "" },
                { "id_pay", cmbPay.SelectedValue.ToString() },
                { "op_type", "HK" },
                { "flag_type", "0" },
                { "password", "" }
            };
            // The same bll instance that produced dh makes the call.
            this.DoWorkAsync(br =>
            {
                br = bll.HyGz(ht);
                return br;
            }, br =>
            {
                string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                if (br.Success)
                {
                    using (Messages msg = new Messages("还款成功", false))
                    {
                        msg.ShowDialog(this);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "还款失败" : s, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}

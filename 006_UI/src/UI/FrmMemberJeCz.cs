/*
 * Tops up a member's stored balance from a cashier dialog. The constructor loads the enabled pay
 * methods of the allowed types, and BindMember shows either the member or a search box. On Shown,
 * the quick-amount buttons and the top-up rule text are loaded in the background. Each change of
 * the amount resets the bonus and asks the back end for the bonus on that amount, which is kept in
 * _je_zs only if the box still holds that amount when the answer arrives. Confirm checks the
 * member, amount and pay method, collects payment first for some pay types, then on a worker posts
 * the top-up, records the flow, reloads the balance and prints the slip, closing with OK on
 * success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using Newtonsoft.Json.Linq;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员充值：给会员储值（MemberBLL.MemberJeCz），赠送金额按后台储值规则（GivenQuery），
    /// 快捷金额取后台参数 hy_czje_select；移动支付先收款（FrmPaymentProcess）；成功后打印充值单。
    /// 没有会员时可按手机号/卡号查会员，查不到时经 TransfEvent(true) 让调用方去新增会员
    /// </summary>
    public partial class FrmMemberJeCz : FormBase
    {
        /// <summary>
        /// Raised with true only when a search finds no member and the user chooses to add one; the
        /// caller decides what follows.
        /// </summary>
        public delegate void TransfDelegate(bool flag);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Null until a member is passed in or found by btnSearch_Click; the balance display, the
        /// bonus query and the top-up all read it.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Bonus for the amount now typed; reset to 0 whenever the amount or the member changes and
        /// copied into the request at confirm, so confirming before the bonus query returns sends
        /// 0.
        /// </summary>
        private decimal _je_zs = 0m;
        /// <summary>
        /// Filtered and sorted pay methods, bound to cmbPay and also handed to FrmPaymentProcess.
        /// </summary>
        private List<Tb_Pay> _pays;

        public FrmMemberJeCz(Member member)
        {
            InitializeComponent();
            _member = member;
            //充值可用的收银方式：不含储值卡、优惠券、积分、抖音券、押金、挂账
            int[] types = { 1, 2, 4, 5, 9, 10, 12, 99, 100, 101, 102, 103, 104 };
            // Keeps methods with flag_stop 0 and a listed flag_type, ordered by sort_id; if none
            // remain, cmbPay has no selection and confirm stops with the no-payment-method
            // message.
            _pays = new Tb_PayBLL().Get().Where(t => t.flag_stop == 0 && types.Contains(t.flag_type)).OrderBy(t => t.sort_id).ToList();
            cmbPay.DisplayMember = "mc";
            cmbPay.DataSource = _pays;
            BindMember();
        }

        /// <summary>
        /// 显示会员信息
        /// </summary>
        private void BindMember()
        {
            // The search box and button are visible only while there is no member.
            txtKeyword.Visible = btnSearch.Visible = _member == null;
            if (_member == null)
            {
                lblMember.Text = LangUtil.GetLanguageText("请输入会员手机号或卡号");
                return;
            }
            // The displayed balance is principal plus bonus, each taken as 0 when missing; e.g.
            // je_qm 100 and je_qm_zs 20 show ¥120, rounded with _je_digit.
            decimal je = (_member.je?.je_qm ?? 0m) + (_member.je?.je_qm_zs ?? 0m);
            lblMember.Text = string.Format("{0}  {1}  {2}", _member.baseinfo?.name, _member.baseinfo?.membercard, _member.baseinfo?.phone);
            lblYe.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("余额"), je.Digit(_je_digit));
        }

        private void FrmMemberJeCz_Shown(object sender, EventArgs e)
        {
            (_member == null ? txtKeyword : txtJe).Focus();
            this.DoWorkAsync(br =>
            {
                // Both lookups run on the worker and come back together in one Hashtable under
                // "je" and "rule".
                Hashtable ht = new Hashtable();
                ht.Add("je", new MemberBLL().GetParmByCode());
                ht.Add("rule", new MemberBLL().GetRechargeRule());
                br.Data = ht;
                br.Success = true;
                return br;
            }, br =>
            {
                Hashtable ht = br.Data as Hashtable;
                BaseResult brJe = ht?["je"] as BaseResult;
                // Quick amounts arrive as one comma-separated string; empty parts are dropped and
                // non-decimal parts skipped, so "50, 100,abc" gives buttons 50 and 100.
                if (brJe != null && brJe.Success && brJe.Data != null)
                {
                    //快捷金额
                    foreach (string s in brJe.Data.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        decimal je;
                        if (!decimal.TryParse(s.Trim(), out je))
                        {
                            continue;
                        }
                        Button btn = new Button
                        {
                            Text = je.ToString("0.##"),
                            Tag = je,
                            Size = new System.Drawing.Size(100, 40),
                            FlatStyle = FlatStyle.Flat,
                            BackColor = System.Drawing.Color.White,
                            Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel)
                        };
                        // The button keeps the decimal in Tag and writes it into txtJe, which
                        // raises TextChanged and so starts the bonus query.
                        btn.Click += (o, a) => { txtJe.Text = ((decimal)((Button)o).Tag).ToString("0.##"); };
                        flpJe.Controls.Add(btn);
                    }
                }
                BaseResult brRule = ht?["rule"] as BaseResult;
                if (brRule != null && brRule.Success && brRule.Data != null)
                {
                    //储值规则：充多少送多少
                    List<string> rules = new List<string>();
                    // Data is parsed as a JSON array of objects with je and je_zs, a missing value
                    // printing as 0; e.g. {je:100, je_zs:10} becomes the translated top-up word,
                    // 100, the translated bonus word, 10.
                    foreach (JToken rule in JArray.Parse(brRule.Data.ToString()))
                    {
                        rules.Add(string.Format("{0}{1}{2}{3}", LangUtil.GetLanguageText("充"), (decimal?)rule["je"] ?? 0m, LangUtil.GetLanguageText("送"), (decimal?)rule["je_zs"] ?? 0m));
                    }
                    lblRule.Text = string.Join("  ", rules);
                }
            }, false);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtKeyword.Text.Trim();
            if (string.IsNullOrEmpty(keyword))
            {
                return;
            }
            this.DoWorkAsync(br =>
            {
                // The keyword is passed as the first argument with an empty second; the result
                // counts as found only if it is a Member with baseinfo.
                return new MemberBLL().GetMemberByPhone(keyword, "");
            }, br =>
            {
                Member member = br.Data as Member;
                if (br.Success && member?.baseinfo != null)
                {
                    _member = member;
                    // A new member invalidates any bonus worked out for the previous one.
                    _je_zs = 0m;
                    BindMember();
                    txtJe.Focus();
                    return;
                }
                // Any failure, including a failed call, is treated as not found and offers to add
                // a member.
                using (Messages m = new Messages("未找到会员，是否新增会员？", false, false, "是", "否"))
                {
                    if (m.ShowDialog(this) == DialogResult.OK)
                    {
                        TransfEvent?.Invoke(true);
                    }
                }
            });
        }

        private void txtJe_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        /// <summary>
        /// 金额变了，按储值规则重新查赠送金额
        /// </summary>
        private void txtJe_TextChanged(object sender, EventArgs e)
        {
            // Bonus and label are cleared first, so no member, non-numeric text, zero or a
            // negative amount leaves the bonus at 0.
            _je_zs = 0m;
            lblZs.Text = string.Empty;
            decimal je;
            if (_member == null || !decimal.TryParse(txtJe.Text.Trim(), out je) || je <= 0)
            {
                return;
            }
            // Read here so the background call does not touch the form's fields.
            string id_hy = _member.baseinfo.id;
            this.DoWorkAsync(br =>
            {
                return new MemberBLL().GivenQuery(new Hashtable { { "id_hy", id_hy }, { "je", je } });
            }, br =>
            {
                decimal now;
                // Replies can come back out of order while the user types; typing 1 then 10
                // discards the reply for 1 if it arrives after 10 is in the box.
                if (!decimal.TryParse(txtJe.Text.Trim(), out now) || now != je)
                {
                    return;
                }
                if (br.Success && br.Data != null)
                {
                    // Data is a JSON object whose missing je_zs gives 0; on a failed query _je_zs
                    // stays 0 and the label is cleared.
                    _je_zs = (decimal?)JObject.Parse(br.Data.ToString())["je_zs"] ?? 0m;
                }
                lblZs.Text = _je_zs > 0 ? string.Format("{0}：¥{1}", LangUtil.GetLanguageText("赠送"), _je_zs.Digit(_je_digit)) : string.Empty;
            }, false);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter searches when the keyword box has focus and confirms otherwise; returning true
            // keeps the key from reaching the focused control.
            if (keyData == Keys.Enter)
            {
                if (txtKeyword.Focused)
                {
                    btnSearch_Click(null, null);
                }
                else
                {
                    btnConfirm_Click(null, null);
                }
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
            if (_member?.baseinfo == null)
            {
                using (Messages m = new Messages("请先查询会员", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            decimal je;
            if (!decimal.TryParse(txtJe.Text.Trim(), out je) || je <= 0)
            {
                using (Messages m = new Messages("请输入充值金额", false))
                {
                    m.ShowDialog(this);
                }
                txtJe.Focus();
                return;
            }
            Tb_Pay pay = cmbPay.SelectedItem as Tb_Pay;
            if (pay == null)
            {
                using (Messages m = new Messages("没有可用的支付方式,请至后台启用!", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Rounded once with _je_digit, so the payment, log, request, flow record and slip all
            // use the same amount.
            je = je.Digit(_je_digit);
            // Copied now so a later TextChanged cannot change the bonus sent.
            decimal je_zs = _je_zs;
            // One bill number is shared by the payment order, the top-up request, the flow
            // record's bz and the printed slip.
            string dh = new Td_Pos_1BLL().BuildBillNumber;
            if (pay.flag_type == 4 || pay.flag_type == 5 || pay.flag_type == 9 || pay.flag_type == 10 || pay.flag_type == 12)
            {
                //移动支付先收款
                Td_Pos_1 order = new Td_Pos_1
                {
                    je_ys = je,
                    dh = dh,
                    id = Guid.NewGuid().ToString(),
                    flag_type = pay.flag_type,
                    id_hy = _member.baseinfo.id,
                    bm_djlx = FlagDjlx.hy_ye
                };
                // Any result other than OK from the payment dialog ends confirm without posting
                // the top-up.
                using (FrmPaymentProcess frm = new FrmPaymentProcess(_pays, pay, order, null, null, dh))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // Balance before the top-up, from the member already loaded; printed on the slip and
            // the base of the fallback closing balance.
            decimal je_pre = (_member.je?.je_qm ?? 0m) + (_member.je?.je_qm_zs ?? 0m);
            // Local copy so the worker works on the member chosen at confirm time.
            Member member = _member;
            Log.Info(string.Format("会员充值 会员:{0} 金额:{1} 赠送:{2} 支付方式:{3}", member.baseinfo.id, je, je_zs, pay.mc));
            this.DoWorkAsync(br =>
            {
                Hashtable ht = new Hashtable
                {
                    { "id_hy", member.baseinfo.id },
                    { "je", je },
                    { "je_zs", je_zs },
                    { "id_pay", pay.id },
                    { "flag_alloweditzsje", "0" },
                    { "dh", dh }
                };
                br = new MemberBLL().MemberJeCz(ht);
                if (br.Success)
                {
                    //充值流水记入本班，交班按它统计充值
                    new Tz_Hy_CzflowBLL().Add(new Tz_Hy_Czflow { id_hy = member.baseinfo.id, id_pay = pay.id, flag_pay_type = pay.flag_type, je = je, je_zs = je_zs, bz = dh });
                    // Reloading the member gives the closing balance; if that yields no balance,
                    // it is estimated as before plus amount plus bonus, e.g. 120 + 100 + 10 = 230.
                    BaseResult brMember = new MemberBLL().GetMemberById(member.baseinfo.id);
                    Member newMember = brMember.Data as Member;
                    decimal je_qm = newMember?.je != null ? (newMember.je.je_qm ?? 0m) + (newMember.je.je_qm_zs ?? 0m) : je_pre + je + je_zs;
                    if (newMember?.je != null)
                    {
                        // The reloaded balance replaces member.je so the slip carries the new
                        // figures.
                        member.je = newMember.je;
                    }
                    Hashtable htPrint = new Hashtable
                    {
                        { "member", member },
                        { "dh", dh },
                        { "title", "会员充值单" },
                        { "je_pre", je_pre },
                        { "je_cz", je },
                        { "je_zs", je_zs },
                        { "je_qm", je_qm },
                        { "pay_type", pay.mc }
                    };
                    // Printing runs on the worker after a successful top-up; its result is only
                    // logged and does not change br, so a print failure still counts as success.
                    BaseResult brPrint = new PrinterBLL().Print_Hycz(htPrint);
                    Log.Info("会员充值单打印 " + brPrint.Message.FirstOrDefault());
                }
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    // Shows the first non-empty message from the back end, or a generic failure
                    // text.
                    using (Messages m = new Messages(br.Message.FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? "充值失败", false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                // The cash drawer opens only after success and only for pay methods whose flag_tqx
                // is 1.
                if (pay.flag_tqx == 1)
                {
                    new Hardware().OpenCashBox();
                }
                using (Messages m = new Messages("充值成功", false))
                {
                    m.ShowDialog(this);
                }
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}

/*
 * Adds a member on the server. The constructor loads the non-deleted member levels into list,
 * which both feeds the level combo and supplies the points and top-up flags sent with the new
 * card. The read-card button shows only when the card parameter card_is_link is "1"; F2 or the
 * button put the read card number into the card box. Confirm checks name, phone, level and the
 * date range, builds a Hashtable of fields and calls MemberBLL.Add through DoWorkAsync. The
 * completion callback shows the result and closes with OK only on success.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 添加会员（会员列表 → 添加）：姓名、手机、卡号、等级、性别、生日、密码、有效期，
    /// 通过 MemberBLL.Add（/MemberService/Add）开卡并写入本地 tb_hy
    /// </summary>
    public partial class FrmMemberAdd : FormBase
    {
        /// <summary>
        /// Same objects bound to the combo, so its SelectedValue is an id that can be found here.
        /// </summary>
        List<Tb_Hyfl> list;
        BLL.CardHelper CardHelper = new BLL.CardHelper();

        public FrmMemberAdd()
        {
            InitializeComponent();
            #region 初始化
            // The anonymous object is the filter, keeping only rows with flag_is_delete = 0.
            list = new Tb_HyflBLL().GetList(new { flag_is_delete = 0 });
            cmbHyfl.DataSource = list;
            cmbHyfl.DisplayMember = "mc";
            cmbHyfl.ValueMember = "id";
            dtpRqB.Value = DateTime.Today;
            // The default validity start is today and the default end is 2099-12-31.
            dtpRqE.Value = new DateTime(2099, 12, 31);
            //读卡按钮是否显示
            btnReadCard.Visible = CardHelper.paramModel.card_is_link == "1";
            #endregion
        }

        #region 事件
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F2)
            {
                // F2 calls the handler even when the button is hidden; the Visible check there
                // makes that a no-op.
                btnReadCard_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            if (!btnReadCard.Visible)
            {
                return;
            }
            try
            {
                var card = CardHelper.readCard();
                // A successful read that returns no data still shows a message instead of clearing
                // the box.
                if (card.Success && card.Data != null)
                {
                    txtCard.Text = card.Data.ToString();
                }
                else
                {
                    string s = card.Success ? "读卡成功,但获取不到内容" : card.Message.FirstOrDefault();
                    using (Messages messwin = new Messages(s, true))
                    {
                        messwin.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the user sees no message.
                Log.Info(ex.Message);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            #region 验证
            string message = "";
            string name = txtName.Text.Trim();
            string phone = txtPhone.Text.Trim();
            // SelectedValue is null when no level exists or none is chosen, which leads to the
            // level message.
            string id_hyfl = cmbHyfl.SelectedValue?.ToString();
            if (string.IsNullOrEmpty(name))
            {
                message = "请输入会员姓名";
            }
            else if (string.IsNullOrEmpty(phone))
            {
                message = "请输入会员手机号码";
            }
            else if (string.IsNullOrEmpty(id_hyfl))
            {
                message = "请选择会员等级";
            }
            else if (dtpRqE.Value.Date < dtpRqB.Value.Date)
            {
                message = "有效期结束日期不能早于开始日期";
            }
            if (!string.IsNullOrEmpty(message))
            {
                using (Messages mess = new Messages(message, false))
                {
                    mess.ShowDialog(this);
                }
                return;
            }
            #endregion

            // When the id is not found, hyfl is null and both flags below default to 0.
            var hyfl = list.FirstOrDefault(a => a.id == id_hyfl);
            // The password is optional: empty sends "", otherwise its MD5 hash is sent.
            string password = txtPwd.Text.Trim();
            // An unchecked birthday sends 1900-01-01. rdoNan gives flag_sex 1 and anything else 2.
            // Opening points and balance are 0, and the flag keys are spelled "falg_jf" and
            // "falg_cz" as here.
            Hashtable parameter = new Hashtable
            {
                { "membercard", txtCard.Text.Trim() },//会员卡号
                { "phone", phone },//手机号码
                { "name", name },//会员姓名
                { "id_hyfl", id_hyfl },//会员等级
                { "birthday", dtpBirthday.Checked ? dtpBirthday.Value.ToString("yyyy-MM-dd") : "1900-01-01" },//会员生日
                { "flag_nl", rdoNl.Checked ? 1 : 0 },//农历公历
                { "flag_sex", rdoNan.Checked ? 1 : 2 },//性别
                { "password", string.IsNullOrEmpty(password) ? "" : EncryptUtil.Md5(password) },//密码
                { "jf_qc", 0 },//期初积分
                { "je_qc", 0 },//期初余额
                { "rq_b", dtpRqB.Value.ToString("yyyy-MM-dd") },//有效期开始
                { "rq_e", dtpRqE.Value.ToString("yyyy-MM-dd") },//有效期结束
                { "id_shop_create", BaseBLL.id_shop },//开卡门店
                { "falg_jf", hyfl?.flag_jf ?? 0 },//积分标志
                { "falg_cz", hyfl?.flag_cz ?? 0 }//充值标志
            };
            // The first delegate runs the server call in the background, and the second handles
            // its result.
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().Add(parameter);
                return br;
            }, br =>
            {
                // The first non-empty server message replaces the default success or failure text.
                string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                if (br.Success)
                {
                    using (Messages messwin = new Messages(string.IsNullOrEmpty(s) ? "添加会员成功" : s, false))
                    {
                        messwin.ShowDialog(this);
                    }
                    // OK is set only after the message box is dismissed, so the caller refreshes
                    // after the user has seen the result.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    using (Messages messwin = new Messages(string.IsNullOrEmpty(s) ? "添加会员失败" : s, false))
                    {
                        messwin.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
        #endregion
    }
}

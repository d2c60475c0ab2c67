/*
 * Lets the user look up a member by card number or phone, typed into txtValue or read from a card,
 * and passes the chosen member back to the caller through TransfEvent. Enter (or a card read) runs
 * MemberBLL.Search on the mainBody background worker, and the completion callback decides what
 * happens: pick from several matches, check cross-shop use, hand over one member, show an error,
 * or offer to add a new member. When built with an existing member, the form instead shows the
 * info panel with balance, points and a coupon count loaded in the background.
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
    public partial class FrmMember : FormBase
    {
        /// <summary>
        /// Its paramModel.card_is_link decides in the constructor whether the read-card button is
        /// shown, and readCard supplies the number in btnCard_Click.
        /// </summary>
        private CardHelper CardHelper = new CardHelper();
        public delegate void TransfDelegate(Model.Member member);
        /// <summary>
        /// Raised with the chosen member, or with null when the selection is cleared or the user
        /// goes on to add a new member.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Value of the shop parameter pos_input_hy_byhand; 0 makes Text_TextChanged reject typed
        /// input.
        /// </summary>
        private int parmvalue;
        /// <summary>
        /// True only while btnCard_Click writes the card number, so that this text change is let
        /// through when typing is not allowed.
        /// </summary>
        private bool _cardInput;
        /// <summary>
        /// Parameter hy_shopshare; 0 turns on the check of the creating shop before a member from
        /// another shop is accepted.
        /// </summary>
        private int hy_shopshare;
        public FrmMember(Model.Member member = null)
        {
            InitializeComponent();
            this._Radius = 15;
            if (member != null)
            {
                SetMemberInfo(member);
            }
            string index = "pos_input_hy_byhand";
            MemberBLL MemberManager = new MemberBLL();
            parmvalue = MemberManager.GetParamShop(index);
            hy_shopshare= MemberManager.GetParam("hy_shopshare");

            // With no card link the button is hidden and its space goes to the search box: width
            // 356 grows to 450, the clean button moves to x = 450 - 50 = 400, and the hint widens
            // to 430.
            if (CardHelper.paramModel.card_is_link == "1")
            {
                btnCard.Visible = true;
            }
            else
            {
                btnCard.Visible = false;
                hyborder.Width = 450;
                btnClean.Location = new System.Drawing.Point(hyborder.Width - 50, btnClean.Location.Y);

                lblTips.Width = 430;
            }
        }

        /// <summary>
        /// Switches the form to the info view and fills the labels from the member; the coupon
        /// count fills in later.
        /// </summary>
        private void SetMemberInfo(Model.Member member)
        {
            lblTitle.Text = LangUtil.GetLanguageText("会员信息");
            memberBack.Visible = true;
            name.Text = member.baseinfo.name;
            membercard.Text = member.baseinfo.membercard;
            phone.Text = member.baseinfo.phone;
            mc_hyfl.Text = member.baseinfo.mc_hyfl;
            zk.Visible = !String.IsNullOrEmpty(zk.Text);
            // Balance shown is je_qm plus je_qm_zs passed through Digit(2), e.g. 100 + 20 gives
            // "¥120.00" if Digit rounds to two places.
            je.Text = "¥" + (member.je?.je_qm + member.je?.je_qm_zs).Digit(2);
            jf.Text = member.jf?.jf_qm.Digit(0).ToString();
            zk.Text = member?.baseinfo?.mc_zk;
            // The first delegate runs the coupon query off the UI and returns its TotalCount; the
            // second updates lblYHQ only on success, so a failed query leaves the designer text.
            this.mainBody.DoWorkAsync((br) =>
            {
                Hashtable ht = new Hashtable();
                ht.Add("member", member.baseinfo.id);
                PageData p = new CouponBLL().UserCouponList(ht);

                br.Success = true;
                br.Data = p.TotalCount;
                return br;
            }, (br) =>
            {

                if (br.Success)
                {
                    lblYHQ.Text = string.Format("{0}{1}", br.Data, LangUtil.GetLanguageText("张"));
                }
            }, false);
        }

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        /// <summary>
        /// Text changes from card reads and from clearing are allowed; any other non-empty text is
        /// wiped when parmvalue is 0. Wiping re-enters this handler with empty text, which passes.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                lblTips.Visible = txtValue.Text.Length < 1;
                if (parmvalue == 0 && !_cardInput && txtValue.Text.Length > 0) //不允许手工输入会员（读卡、清空不算）
                {
                    txtValue.Text = string.Empty;
                    using (Messages fm = new Messages("不允许手工输入会员",false))
                    {
                        fm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Needs non-empty text. The search runs in the background, and every outcome is handled in
        /// the completion callback below.
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            string membercard = txtValue.Text;
            if (String.IsNullOrEmpty(membercard))
            {
                new Messages("请输入会员卡号/手机号", false).ShowDialog();
                return;
            }

            this.mainBody.DoWorkAsync((br) =>
            {
                br = new MemberBLL().Search(membercard);
                return br;
            }, (br) => {
                // The current shop id is read from the local settings row whose bm is "id_shop";
                // null if that row is absent.
                string id_shop =  new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;

                if (br.Success && br.Level == Enums.ErrorLevel.Tip)
                {
                    // A Tip result whose first message mentions several members carries a List of
                    // Baseinfo in Data; the user picks one in FrmMemberSelect.
                    if (br.Message.FirstOrDefault().Contains("多个会员"))
                    {
                        var members = br.Data as System.Collections.Generic.List<Model.Baseinfo>;
                        if (members != null)
                        {
                            using (FrmMemberSelect fm = new FrmMemberSelect(members, membercard))
                            {
                                if (fm.ShowDialog(this) == DialogResult.OK)
                                {
                                    if (fm.member != null)
                                    {
                                        var _member = fm.member;
                                        // Only when sharing is off and the member was created in
                                        // another shop is that shop loaded. The member is refused
                                        // only if the shop exists and has flag_type 5.
                                        if (hy_shopshare == 0 && _member.baseinfo != null && _member.baseinfo.id_shop_create != id_shop)
                                        {
                                            //非会员共享
                                            Model.Tb_Shop shopModel = new BLL.Tb_ShopBLL().GetItem(_member.baseinfo.id_shop_create);
                                            if (shopModel != null && shopModel.flag_type == 5)
                                            {
                                                using (Messages fmm = new Messages("该会员卡在本店无法使用", false))
                                                {
                                                    fmm.ShowDialog(this);
                                                    return;
                                                }
                                            }
                                        }

                                        TransfEvent.Invoke(_member);
                                        this.Close();
                                    }
                                }

                            }
                            // Returns whatever the selection dialog outcome, so the Tip message
                            // below is not shown as well.
                            return;
                        }
                    }
                    // Any other Tip-level result is shown as a message and the form stays open.
                    using (Messages fm = new Messages(br.Message.FirstOrDefault(), true, false,null,null,5))
                    {
                        fm.ShowDialog();
                    }
                }
                else if (br.Success && br.Data != null)
                {
                    Model.Member m = (Model.Member)br.Data;
                    if (hy_shopshare == 0 && m.baseinfo !=null && m.baseinfo.id_shop_create != id_shop)
                    {
                        //非会员共享
                        Model.Tb_Shop shopModel = new BLL.Tb_ShopBLL().GetItem(m.baseinfo.id_shop_create);
                        if(shopModel!=null && shopModel.flag_type==5)
                        {
                            using(Utility.Messages fm = new Messages("该会员卡在本店无法使用", false))
                            {
                                fm.ShowDialog(this);
                            }
                            return;
                        }
                    }
                    
                    TransfEvent.Invoke((Model.Member)br.Data);
                    this.Close();
                }
                else if (!br.Success && br.Message.Count() > 0)
                {
                    using (Messages fm = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5))
                    {
                        fm.ShowDialog(this);
                    }
                }
                else
                {
                    // Reached on success with no data and no message. Accepting clears the member,
                    // closes this form, opens the member list and calls _BindMemberById(null).
                    using (Messages fm = new Messages("没有相关会员信息，马上新增？", false, false, "新增会员", "取消", 5))
                    {
                        if (fm.ShowDialog(this) == DialogResult.OK)
                        {
                            TransfEvent.Invoke(null);
                            this.Close();

                            NavbarController nc = new NavbarController();
                            nc.FrmMain.Redirect(nc.FrmMemberlist);

                            FrmMemberList ml = nc.FrmMemberlist as FrmMemberList;
                            if (ml != null)
                            {
                                ml._BindMemberById(null);
                            }
                        }
                    }
                }
            },true,5,null,true);
            
        }

        /// <summary>
        /// Enter searches and F2 reads a card. The key still goes on to the base handler in every
        /// case.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.btnMember_Click(null, null);
            }
            else if (keyData == Keys.F2)
            {
                this.btnCard_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtValue.Text = string.Empty;
        }

        /// <summary>
        /// Needs the member-management right. A Comput-level failure lets a grant dialog approve
        /// it; any other failure shows the message and stops. On success the member list opens
        /// bound to the shown phone, and this form closes.
        /// </summary>
        private void btnMemberDetail_Click(object sender, EventArgs e)
        {
            var r = new GrantBLL().IsGrant(Enums.BmFunction.会员管理);
            if (!r.Success && r.Level == Enums.ErrorLevel.Comput)
            {
                using (FrmGrant fg = new FrmGrant(Enums.BmFunction.会员管理))
                {
                    if (fg.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            else if (!r.Success)
            {
                new Messages(r.Message.FirstOrDefault(),false).ShowDialog();
                return;
            }

            NavbarController nc = new NavbarController();
            nc.FrmMain.Redirect(nc.FrmMemberlist);

            FrmMemberList fm = nc.FrmMemberlist as FrmMemberList;
            if (fm != null)
            {
                fm._BindMemberById(this.phone.Text);
            }
            this.Close();
        }

        private void btnUnselect_Click(object sender, EventArgs e)
        {
            TransfEvent.Invoke(null);
            this.Close();
        }

        /// <summary>
        /// Returns to the search view only; TransfEvent is not raised, so the caller keeps its
        /// current member.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            lblTitle.Text = LangUtil.GetLanguageText("选择会员");
            memberBack.Visible = false;
        }

        /// <summary>
        /// Reads a card. A non-empty number is written into txtValue and searched at once; a failed
        /// read shows its message. Exceptions from the read or the search are caught and dropped.
        /// </summary>
        private void btnCard_Click(object sender, EventArgs e)
        {
            try
            {
                Model.BaseResult re = CardHelper.readCard();
                if (re.Success == true)
                {
                    if (re.Data != null && re.Data.ToString() != "")
                    {
                        // TextChanged fires during the assignment, so the flag must be set before
                        // it and reset right after.
                        _cardInput = true;
                        txtValue.Text = re.Data.ToString();
                        _cardInput = false;
                        btnMember_Click(null, null);
                    }
                }
                else
                {
                    using (Messages cardmsg = new Messages(re.Message.FirstOrDefault(), true, false, null, null, 5))
                    {
                        cardmsg.ShowDialog();
                        return;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}

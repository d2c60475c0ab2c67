/*
 * Edits an existing member's record in a dialog. The constructor copies the passed member into the
 * fields and loads the non-deleted member levels into the combo box. It also presets the sex and
 * calendar toggles and the birthday picker. Saving, by the confirm button or Enter, checks the
 * inputs and may require a configured default level, then sends a Hashtable to MemberBLL.Update
 * through DoWorkAsync. On success it closes with DialogResult.OK. The toggles set the flag_sex and
 * flag_nl fields, and the save handler reads them together with id, id_shop_create and list.
 */
using System;
using Utility;
using Model;
using System.Collections;
using BLL;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
namespace UI
{
    public class FrmMemberEdit : FormBase
    {
        /// <summary>
        /// Member id captured at construction and sent as the "id" key so Update knows which record
        /// to change.
        /// </summary>
        string id = string.Empty;
        /// <summary>
        /// Level rows bound to the combo box; the save handler also searches this list to copy the
        /// chosen level's flags.
        /// </summary>
        List<Tb_Hyfl> list;
        string id_shop_create = string.Empty;
        public FrmMemberEdit(Member member)
        {
            InitializeComponent();
            _Radius = 15;
            //--初始化
            #region 初始化
            id = member?.baseinfo?.id;
            // Unlike the lines around it, this reads member.baseinfo without ?., so the caller
            // must pass a member with baseinfo set.
            id_shop_create = member.baseinfo.id_shop_create;

            // Only levels whose flag_is_delete is 0 are offered; the combo shows mc and yields id
            // as its value.
            list = new Tb_HyflBLL().GetList(new { flag_is_delete = 0 });
            comboBox1.DataSource = list;
            comboBox1.DisplayMember = "mc";
            comboBox1.ValueMember = "id";
            txtName.Text = member?.baseinfo?.name;
            txtPhone.Text = member?.baseinfo?.phone;
            txtCard.Text = member?.baseinfo?.membercard;
            // Calling the click handlers directly sets both the flag field and the highlighted
            // look, so the two stay in step; any flag_sex other than 1, null included, shows
            // female.
            if (member?.baseinfo?.flag_sex == 1)
            {
                FlagSex_Click(btnNan, null);
            }
            else
            {
                FlagSex_Click(btnNv, null);
            }
            // flag_nl 1 selects lunar and sets the field to 1; every other value selects solar and
            // sets it to 0.
            if (member?.baseinfo?.flag_nl == 1)
            {
                FlagNl_Click(btnNl, null);
            }
            else
            {
                FlagNl_Click(btnGl, null);
            }
            // Runs after DataSource is bound, so the member's id_hyfl can match an item's id.
            comboBox1.SelectedValue = member?.baseinfo?.id_hyfl;
            //载入生日
            this.customDateTime1.ShowCheckBox = true;
            // Re-applies the date format each time the picker is pressed, which is when its
            // checkbox may have been toggled.
            this.customDateTime1.MouseDown += new MouseEventHandler(dateTimePicker1_MouseDown);
            // An empty hysr leaves the picker unchecked and calls the handler directly to show the
            // "0000-00-00" placeholder; otherwise the text comes from the birthday value.
            if (string.IsNullOrEmpty(member?.baseinfo?.hysr))
            {
                this.customDateTime1.Checked = false;
                dateTimePicker1_MouseDown(null, null);
            }
            else
            {
                this.customDateTime1.Text = member?.baseinfo?.birthday.ToString("yyyy-MM-dd");
            }
            //读卡按钮是否显示
            if (CardHelper.paramModel.card_is_link == "1")
            {
                // The read-card label, also reachable by F2, is shown only when card_is_link is
                // "1".
                label12.Visible = true;
            }
            else
            {
                label12.Visible = false;
            }
            #endregion
        }

        #region 控件初始化设置
        //自定义格式的datetimepicker
        private void dateTimePicker1_MouseDown(object sender, MouseEventArgs e)
        {
            // Unchecked means no birthday: the placeholder format is shown and the text cleared.
            // Checked switches to yyyy-MM-dd and fills in today when the text is empty.
            if (!this.customDateTime1.Checked)//是否可空
            {
                //设置控件为自定义格式
                this.customDateTime1.Format = DateTimePickerFormat.Custom;
                //设置控件值为“0000-00-00”格式
                this.customDateTime1.CustomFormat = "0000-00-00";
                this.customDateTime1.Text = "";
            }
            else
            {
                //设置控件为自定义格式
                this.customDateTime1.Format = DateTimePickerFormat.Custom;
                //设置控件值为“年-月-日”格式
                this.customDateTime1.CustomFormat = "yyyy-MM-dd";
                if (string.IsNullOrEmpty(this.customDateTime1.Text))
                {
                    this.customDateTime1.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
        }
        #endregion

        #region 事件
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The grey hint labels sit over the text boxes, so a click on a hint moves focus to the
        /// box beneath it.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblName))
            {
                txtName.Focus();
            }
            else if (sender.Equals(lblPhone))
            {
                txtPhone.Focus();
            }
            else if (sender.Equals(lblCard))
            {
                txtCard.Focus();
            }
        }

        /// <summary>
        /// A hint is hidden as soon as its box holds at least one character and reappears when the
        /// box is emptied.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtName))
            {
                lblName.Visible = !(txtName.Text.Length > 0);
            }
            else if (sender.Equals(txtPhone))
            {
                lblPhone.Visible = !(txtPhone.Text.Length > 0);
            }
            else if (sender.Equals(txtCard))
            {
                lblCard.Visible = !(txtCard.Text.Length > 0);
            }
        }
        /// <summary>
        /// 1 for male, 2 for female; FlagSex_Click sets it.
        /// </summary>
        int flag_sex = 1;
        private void FlagSex_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnNan))
            {
                flag_sex = 1;
                btnNv.Image = global::UI.Properties.Resources.btn_circle_b;
                btnNv.ForeColor = Color.FromArgb(134, 134, 134);
                btnNan.Image = global::UI.Properties.Resources.btn_circle;
                btnNan.ForeColor = Color.White;
            }
            else
            {
                flag_sex = 2;
                btnNan.Image = global::UI.Properties.Resources.btn_circle_b;
                btnNan.ForeColor = Color.FromArgb(134, 134, 134);
                btnNv.Image = global::UI.Properties.Resources.btn_circle;
                btnNv.ForeColor = Color.White;
            }

        }
        /// <summary>
        /// 1 for lunar, 0 for solar; the constructor always sets it through FlagNl_Click.
        /// </summary>
        int flag_nl;
        private void FlagNl_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnNl))
            {
                flag_nl = 1;
                btnGl.Image = global::UI.Properties.Resources.btn_circle_b;
                btnGl.ForeColor = Color.FromArgb(134, 134, 134);
                btnNl.Image = global::UI.Properties.Resources.btn_circle;
                btnNl.ForeColor = Color.White;
            }
            else
            {
                flag_nl = 0;
                btnNl.Image = global::UI.Properties.Resources.btn_circle_b;
                btnNl.ForeColor = Color.FromArgb(134, 134, 134);
                btnGl.Image = global::UI.Properties.Resources.btn_circle;
                btnGl.ForeColor = Color.White;
            }

        }
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor checks card_is_link.
        /// </summary>
        BLL.CardHelper CardHelper = new BLL.CardHelper();
        /// <summary>
        /// Enter saves and F2 reads a card. The key is still passed to the base class afterwards,
        /// so normal key handling also happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.F2)
            {
                label12_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            #region 验证
            string message = "";
            string phone = this.txtPhone.Text.Trim();
            string id_hyfl = this.comboBox1.SelectedValue?.ToString();
            string name = this.txtName.Text.Trim();
            // The checks run in order (name, level, phone), and only the first missing item is
            // reported.
            if (string.IsNullOrEmpty(name))
            {
                message = "请输入会员会员姓名";
            }
            else if (string.IsNullOrEmpty(id_hyfl))
            {
                message = "请选择会员等级";
            }
            else if (string.IsNullOrEmpty(phone))
            {
                message = "请输入会员手机号码";
            }
            if (!string.IsNullOrEmpty(message))
            {

                using (Messages mess = new Messages(message, false))
                {
                    mess.ShowDialog();
                }
                return;
            }
            //验证会员等级是否强制设置
            var hyfl = list.FirstOrDefault(a => a.id == id_hyfl);
            // The chosen level's points and top-up flags are copied into the update under the keys
            // falg_jf and falg_cz.
            byte falg_jf = hyfl.flag_jf;
            byte falg_cz = hyfl.flag_cz;
            // When the shop's flag_type is 5 and this parameter is not "0", only the level it
            // names may be saved. For example, with the parameter "A" and the selection "B", the
            // save stops with a message naming level A's mc. If no level with that id is found,
            // the save goes ahead.
            string jmd_default_hyfl = new ParamController().GetParam("jmd_default_hyfl");
            var shop_flag_type = new Tb_ShopBLL().GetItem().flag_type;
            if (shop_flag_type == 5 && jmd_default_hyfl != "0" && id_hyfl != jmd_default_hyfl)
            {
                var m = new Tb_HyflBLL().GetItem(new { id = jmd_default_hyfl });
                if (m != null)
                {

                    using (Messages mess = new Messages("请选择等级为" + m.mc, false))
                    {
                        mess.ShowDialog();
                    }
                    return;

                }
            }




            //会员生日
            string s_brihday = this.customDateTime1.Text.Trim();
            // The placeholder date is stored as 1900-01-01, so "no birthday" still reaches Update
            // as a real date string.
            string brihday = s_brihday == "0000-00-00" ? "1900-01-01" : s_brihday;
            // These key names are what Update receives, spelled as they stand.
            Hashtable parameter = new Hashtable();

            parameter.Add("membercard", txtCard.Text.Trim());//会员卡号
            parameter.Add("phone", phone);//手机号码
            parameter.Add("name", name);//会员姓名

            parameter.Add("id_hyfl", id_hyfl);//会员等级
            parameter.Add("birthday", brihday);//会员生日
            parameter.Add("flag_nl", flag_nl);//农历公历
            parameter.Add("flag_sex", flag_sex);//性别
            parameter.Add("id", id);//会员id
            parameter.Add("id_shop_create", id_shop_create);//商铺id
            parameter.Add("falg_jf", falg_jf);//积分标志

            parameter.Add("falg_cz", falg_cz);//充值标志
            #endregion
            // The first delegate calls Update and returns its result, and the second delegate
            // receives that result to report it.
            this.DoWorkAsync((Model.BaseResult br) =>
            {
                br = new BLL.MemberBLL().Update(parameter);
                return br;
            }, (Model.BaseResult br) =>
            {
                // The first returned message is shown; when it is empty, a default success or
                // failure text is used.
                string s = br.Message.FirstOrDefault();
                if (br.Success)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        s = "编辑会员成功";
                    }
                   
                    using (Messages messwin = new Messages(s, false))
                    {
                        messwin.ShowDialog();
                       // OK is set after the user closes the message so the caller can tell the
                       // edit was saved.
                       this.DialogResult=DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        s = "编辑会员失败";
                    }
                    // On failure the form stays open with its inputs, so the user can correct them
                    // and save again.
                    using (Messages messwin = new Messages(s, false, false, null, null, 5))
                    {
                        messwin.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);

        }

        /// <summary>
        /// A successful read with data overwrites the card number, and through TextChanged this
        /// hides the hint. A success without data and a failed read each show a message instead.
        /// Any exception from the read is caught and ignored, leaving the form unchanged.
        /// </summary>
        private void label12_Click(object sender, EventArgs e)
        {
            try
            {
                var card = CardHelper.readCard();
                if (card.Success)
                {
                    if (card.Data != null)
                    {
                        txtCard.Text = card.Data.ToString();
                    }
                    else
                    {
                        using (Messages messwin = new Messages("读卡成功,但获取不到内容", true, false, null, null, 5))
                        {
                            messwin.ShowDialog();
                        }
                    }
                    return;
                }
                else
                {
                    using (Messages messwin = new Messages(card.Message.FirstOrDefault(), true, false, null, null, 5))
                    {
                        messwin.ShowDialog();

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label btnExit;
        private Label label2;
        private XPanel xPanel1;
        private Label lblName;
        private TextBox txtName;
        private XLabel btnReturn;
        private XLabel btnConfirm;
        private Label btnNv;
        private Label btnNan;
        private Label label5;
        private Label label6;
        private XPanel xPanel2;
        private Label label7;
        private Label label10;
        private Label lblPhone;
        private TextBox txtPhone;
        private XPanel xPanel3;
        private Label label13;
        private Label lblCard;
        private TextBox txtCard;
        private XPanel xPanel4;
        private Label label19;
        private XPanel xPanel5;
        private Label label25;
        private Label btnNl;
        private Label btnGl;
        private Label label22;
        private ComboBox comboBox1;
        private CustomDateTime customDateTime1;
        private Label label12;

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five rounded 488x50 panels stacked at y 100, 164, 228, 292 and 356. Each hint
        /// label overlaps its text box. Male and solar start highlighted until the constructor
        /// applies the member's values.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.label2 = new Label();
            this.xPanel1 = new XPanel();
            this.label5 = new Label();
            this.btnNv = new Label();
            this.btnNan = new Label();
            this.label6 = new Label();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnReturn = new XLabel();
            this.btnConfirm = new XLabel();
            this.xPanel2 = new XPanel();
            this.label7 = new Label();
            this.label10 = new Label();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.xPanel3 = new XPanel();
            this.label12 = new Label();
            this.label13 = new Label();
            this.lblCard = new Label();
            this.txtCard = new TextBox();
            this.xPanel4 = new XPanel();
            this.comboBox1 = new ComboBox();
            this.label19 = new Label();
            this.label22 = new Label();
            this.xPanel5 = new XPanel();
            this.customDateTime1 = new CustomDateTime();
            this.label25 = new Label();
            this.btnNl = new Label();
            this.btnGl = new Label();
            this.xPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(82, 24);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "编辑会员";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new Point(660, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(215, 215, 215);
            this.label2.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(81, 81, 81);
            this.label2.Location = new Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(720, 1);
            this.label2.TabIndex = 11;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = Color.Transparent;
            this.xPanel1.Controls.Add(this.label5);
            this.xPanel1.Controls.Add(this.btnNv);
            this.xPanel1.Controls.Add(this.btnNan);
            this.xPanel1.Controls.Add(this.label6);
            this.xPanel1.Controls.Add(this.lblName);
            this.xPanel1.Controls.Add(this.txtName);
            this.xPanel1.Location = new Point(116, 100);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(488, 50);
            this.xPanel1.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(94, 94, 94);
            this.label5.Location = new Point(25, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 48);
            this.label5.TabIndex = 3;
            this.label5.Text = "姓名";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnNv
            // 
            this.btnNv.BackColor = Color.White;
            this.btnNv.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNv.ForeColor = Color.FromArgb(134, 134, 134);
            this.btnNv.Image = global::UI.Properties.Resources.btn_circle_b;
            this.btnNv.Location = new Point(427, 5);
            this.btnNv.Name = "btnNv";
            this.btnNv.Size = new Size(50, 40);
            this.btnNv.TabIndex = 3;
            this.btnNv.Text = "女";
            this.btnNv.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNv.Click += new EventHandler(this.FlagSex_Click);
            // 
            // btnNan
            // 
            this.btnNan.BackColor = Color.White;
            this.btnNan.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNan.ForeColor = Color.White;
            this.btnNan.Image = global::UI.Properties.Resources.btn_circle;
            this.btnNan.Location = new Point(365, 5);
            this.btnNan.Name = "btnNan";
            this.btnNan.Size = new Size(50, 40);
            this.btnNan.TabIndex = 3;
            this.btnNan.Text = "男";
            this.btnNan.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNan.Click += new EventHandler(this.FlagSex_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.White;
            this.label6.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(10, 15);
            this.label6.Name = "label6";
            this.label6.Size = new Size(18, 24);
            this.label6.TabIndex = 3;
            this.label6.Text = "*";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BackColor = Color.White;
            this.lblName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.FromArgb(174, 174, 174);
            this.lblName.Location = new Point(81, 1);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(267, 48);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "请输入会员姓名";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblName.Click += new EventHandler(this.Label_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = Color.White;
            this.txtName.BorderStyle = BorderStyle.None;
            this.txtName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtName.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtName.Location = new Point(80, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(230, 22);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new EventHandler(this.Text_TextChanged);
            // 
            // btnReturn
            // 
            this.btnReturn._BackColor = Color.FromArgb(228, 228, 228);
            this.btnReturn._Border = 0;
            this.btnReturn._BorderColor = Color.FromArgb(215, 215, 215);
            this.btnReturn._ForeColor = Color.FromArgb(51, 51, 51);
            this.btnReturn._Radius = 15;
            this.btnReturn.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = Color.FromArgb(134, 134, 134);
            this.btnReturn.Location = new Point(116, 521);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(233, 48);
            this.btnReturn.TabIndex = 14;
            this.btnReturn.Text = "返回";
            this.btnReturn.TextAlign = ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = Color.FromArgb(85, 155, 225);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = Color.FromArgb(215, 215, 215);
            this.btnConfirm._ForeColor = Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = Color.FromArgb(134, 134, 134);
            this.btnConfirm.Location = new Point(371, 521);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(233, 48);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "保存修改";
            this.btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 8;
            this.xPanel2.BackColor = Color.Transparent;
            this.xPanel2.Controls.Add(this.label7);
            this.xPanel2.Controls.Add(this.label10);
            this.xPanel2.Controls.Add(this.lblPhone);
            this.xPanel2.Controls.Add(this.txtPhone);
            this.xPanel2.Location = new Point(116, 164);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(488, 50);
            this.xPanel2.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.BackColor = Color.White;
            this.label7.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.ForeColor = Color.FromArgb(94, 94, 94);
            this.label7.Location = new Point(25, 1);
            this.label7.Name = "label7";
            this.label7.Size = new Size(55, 48);
            this.label7.TabIndex = 3;
            this.label7.Text = "手机";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.White;
            this.label10.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(10, 15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(18, 24);
            this.label10.TabIndex = 3;
            this.label10.Text = "*";
            this.label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = Color.White;
            this.lblPhone.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPhone.ForeColor = Color.FromArgb(174, 174, 174);
            this.lblPhone.Location = new Point(81, 1);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(386, 48);
            this.lblPhone.TabIndex = 3;
            this.lblPhone.Text = "请输入会员手机号";
            this.lblPhone.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPhone.Click += new EventHandler(this.Label_Click);
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = Color.White;
            this.txtPhone.BorderStyle = BorderStyle.None;
            this.txtPhone.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPhone.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtPhone.Location = new Point(80, 16);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(230, 22);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextChanged += new EventHandler(this.Text_TextChanged);
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = Color.Transparent;
            this.xPanel3.Controls.Add(this.label12);
            this.xPanel3.Controls.Add(this.label13);
            this.xPanel3.Controls.Add(this.lblCard);
            this.xPanel3.Controls.Add(this.txtCard);
            this.xPanel3.Location = new Point(116, 228);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new Size(488, 50);
            this.xPanel3.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.BackColor = Color.FromArgb(85, 155, 225);
            this.label12.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label12.ForeColor = Color.White;
            this.label12.Location = new Point(435, 1);
            this.label12.Name = "label12";
            this.label12.Size = new Size(53, 48);
            this.label12.TabIndex = 103;
            this.label12.Text = "读卡";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.Click += new EventHandler(this.label12_Click);
            // 
            // label13
            // 
            this.label13.BackColor = Color.White;
            this.label13.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label13.ForeColor = Color.FromArgb(94, 94, 94);
            this.label13.Location = new Point(25, 1);
            this.label13.Name = "label13";
            this.label13.Size = new Size(55, 48);
            this.label13.TabIndex = 3;
            this.label13.Text = "卡号";
            this.label13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCard
            // 
            this.lblCard.BackColor = Color.White;
            this.lblCard.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCard.ForeColor = Color.FromArgb(174, 174, 174);
            this.lblCard.Location = new Point(81, 1);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new Size(351, 48);
            this.lblCard.TabIndex = 3;
            this.lblCard.Text = "请输入会员卡号";
            this.lblCard.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCard.Click += new EventHandler(this.Label_Click);
            // 
            // txtCard
            // 
            this.txtCard.BackColor = Color.White;
            this.txtCard.BorderStyle = BorderStyle.None;
            this.txtCard.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtCard.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtCard.Location = new Point(80, 16);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new Size(230, 22);
            this.txtCard.TabIndex = 0;
            this.txtCard.TextChanged += new EventHandler(this.Text_TextChanged);
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel4._Radius = 8;
            this.xPanel4.BackColor = Color.Transparent;
            this.xPanel4.Controls.Add(this.comboBox1);
            this.xPanel4.Controls.Add(this.label19);
            this.xPanel4.Controls.Add(this.label22);
            this.xPanel4.Location = new Point(116, 292);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new Size(488, 50);
            this.xPanel4.TabIndex = 14;
            // 
            // comboBox1
            // 
            this.comboBox1.AccessibleDescription = "";
            this.comboBox1.AccessibleName = "nolang";
            this.comboBox1.BackColor = Color.White;
            this.comboBox1.DropDownHeight = 200;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 320;
            this.comboBox1.FlatStyle = FlatStyle.Flat;
            this.comboBox1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = Color.FromArgb(51, 51, 51);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IntegralHeight = false;
            this.comboBox1.Location = new Point(81, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(386, 29);
            this.comboBox1.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.BackColor = Color.White;
            this.label19.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label19.ForeColor = Color.FromArgb(94, 94, 94);
            this.label19.Location = new Point(25, 1);
            this.label19.Name = "label19";
            this.label19.Size = new Size(55, 48);
            this.label19.TabIndex = 3;
            this.label19.Text = "等级";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.White;
            this.label22.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label22.ForeColor = Color.Red;
            this.label22.Location = new Point(10, 15);
            this.label22.Name = "label22";
            this.label22.Size = new Size(18, 24);
            this.label22.TabIndex = 3;
            this.label22.Text = "*";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 8;
            this.xPanel5.BackColor = Color.Transparent;
            this.xPanel5.Controls.Add(this.customDateTime1);
            this.xPanel5.Controls.Add(this.label25);
            this.xPanel5.Controls.Add(this.btnNl);
            this.xPanel5.Controls.Add(this.btnGl);
            this.xPanel5.Location = new Point(116, 356);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new Size(488, 50);
            this.xPanel5.TabIndex = 14;
            // 
            // customDateTime1
            // 
            this.customDateTime1.CalendarFont = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.customDateTime1.CalendarForeColor = Color.FromArgb(51, 51, 51);
            this.customDateTime1.CalendarMonthBackground = Color.White;
            this.customDateTime1.CalendarTitleBackColor = Color.FromArgb(85, 155, 225);
            this.customDateTime1.CalendarTitleForeColor = Color.FromArgb(51, 51, 51);
            this.customDateTime1.CustomFormat = "yyyy-MM-dd";
            this.customDateTime1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.customDateTime1.Format = DateTimePickerFormat.Custom;
            this.customDateTime1.Location = new Point(81, 11);
            this.customDateTime1.Name = "customDateTime1";
            this.customDateTime1.Size = new Size(152, 29);
            this.customDateTime1.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.BackColor = Color.White;
            this.label25.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label25.ForeColor = Color.FromArgb(94, 94, 94);
            this.label25.Location = new Point(25, 1);
            this.label25.Name = "label25";
            this.label25.Size = new Size(55, 48);
            this.label25.TabIndex = 3;
            this.label25.Text = "生日";
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnNl
            // 
            this.btnNl.BackColor = Color.White;
            this.btnNl.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNl.ForeColor = Color.FromArgb(134, 134, 134);
            this.btnNl.Image = global::UI.Properties.Resources.btn_circle_b;
            this.btnNl.Location = new Point(427, 5);
            this.btnNl.Name = "btnNl";
            this.btnNl.Size = new Size(50, 40);
            this.btnNl.TabIndex = 3;
            this.btnNl.Text = "农历";
            this.btnNl.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNl.Click += new EventHandler(this.FlagNl_Click);
            // 
            // btnGl
            // 
            this.btnGl.BackColor = Color.White;
            this.btnGl.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnGl.ForeColor = Color.White;
            this.btnGl.Image = global::UI.Properties.Resources.btn_circle;
            this.btnGl.Location = new Point(365, 5);
            this.btnGl.Name = "btnGl";
            this.btnGl.Size = new Size(50, 40);
            this.btnGl.TabIndex = 3;
            this.btnGl.Text = "公历";
            this.btnGl.TextAlign = ContentAlignment.MiddleCenter;
            this.btnGl.Click += new EventHandler(this.FlagNl_Click);
            // 
            // FrmMemberEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(720, 670);
            this.Controls.Add(this.xPanel5);
            this.Controls.Add(this.xPanel4);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.xPanel2);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberEdit";
            this.Text = "编辑会员";
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

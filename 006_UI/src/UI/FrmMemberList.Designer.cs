namespace UI
{
    partial class FrmMemberList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.containerBack = new System.Windows.Forms.Panel();
            this.detailBack = new System.Windows.Forms.Panel();
            this.notdetail = new System.Windows.Forms.Label();
            this.btnQH = new System.Windows.Forms.Label();
            this.btnJH = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblJc = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnhk = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblgz = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnUpdatepwd = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Label();
            this.btnCz = new System.Windows.Forms.Label();
            this.btnTk = new System.Windows.Forms.Label();
            this.btnTz = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.hyNl = new Utility.XLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.hyYxq = new System.Windows.Forms.Label();
            this.hyYh = new System.Windows.Forms.Label();
            this.hyDj = new System.Windows.Forms.Label();
            this.hySex = new System.Windows.Forms.Label();
            this.hyBirthday = new System.Windows.Forms.Label();
            this.hyCard = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.hyYe = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.hyJf = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.hyInfo = new System.Windows.Forms.Panel();
            this.hyFl = new Utility.XLabel();
            this.hyZk = new System.Windows.Forms.Label();
            this.hyPhone = new System.Windows.Forms.Label();
            this.hyName = new System.Windows.Forms.Label();
            this.hyPic = new System.Windows.Forms.PictureBox();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.headBack = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCard = new Utility.XPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Label();
            this.keyboard = new System.Windows.Forms.Label();
            this.searchBack = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtClean = new System.Windows.Forms.PictureBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.lblDetail = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.detailBack.SuspendLayout();
            this.panel4.SuspendLayout();
            this.hyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyPic)).BeginInit();
            this.bodyBack.SuspendLayout();
            this.bodys.SuspendLayout();
            this.page.SuspendLayout();
            this.headBack.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.btnCard.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).BeginInit();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.containerBack.Controls.Add(this.detailBack);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.headBack);
            this.containerBack.Controls.Add(this.lblDetail);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(954, 776);
            this.containerBack.TabIndex = 1;
            // 
            // detailBack
            // 
            this.detailBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailBack.BackColor = System.Drawing.Color.White;
            this.detailBack.Controls.Add(this.notdetail);
            this.detailBack.Controls.Add(this.btnQH);
            this.detailBack.Controls.Add(this.btnJH);
            this.detailBack.Controls.Add(this.label12);
            this.detailBack.Controls.Add(this.lblJc);
            this.detailBack.Controls.Add(this.label18);
            this.detailBack.Controls.Add(this.btnhk);
            this.detailBack.Controls.Add(this.label10);
            this.detailBack.Controls.Add(this.lblgz);
            this.detailBack.Controls.Add(this.label14);
            this.detailBack.Controls.Add(this.btnUpdatepwd);
            this.detailBack.Controls.Add(this.btnEdit);
            this.detailBack.Controls.Add(this.btnCz);
            this.detailBack.Controls.Add(this.btnTk);
            this.detailBack.Controls.Add(this.btnTz);
            this.detailBack.Controls.Add(this.label19);
            this.detailBack.Controls.Add(this.hyNl);
            this.detailBack.Controls.Add(this.label17);
            this.detailBack.Controls.Add(this.label15);
            this.detailBack.Controls.Add(this.label13);
            this.detailBack.Controls.Add(this.label11);
            this.detailBack.Controls.Add(this.label9);
            this.detailBack.Controls.Add(this.label8);
            this.detailBack.Controls.Add(this.label7);
            this.detailBack.Controls.Add(this.label1);
            this.detailBack.Controls.Add(this.hyYxq);
            this.detailBack.Controls.Add(this.hyYh);
            this.detailBack.Controls.Add(this.hyDj);
            this.detailBack.Controls.Add(this.hySex);
            this.detailBack.Controls.Add(this.hyBirthday);
            this.detailBack.Controls.Add(this.hyCard);
            this.detailBack.Controls.Add(this.panel2);
            this.detailBack.Controls.Add(this.hyYe);
            this.detailBack.Controls.Add(this.label5);
            this.detailBack.Controls.Add(this.hyJf);
            this.detailBack.Controls.Add(this.label3);
            this.detailBack.Controls.Add(this.label2);
            this.detailBack.Controls.Add(this.panel1);
            this.detailBack.Controls.Add(this.panel4);
            this.detailBack.Location = new System.Drawing.Point(576, 54);
            this.detailBack.Name = "detailBack";
            this.detailBack.Size = new System.Drawing.Size(378, 722);
            this.detailBack.TabIndex = 1;
            // 
            // notdetail
            // 
            this.notdetail.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notdetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.notdetail.Image = global::UI.Properties.Resources.member_detail;
            this.notdetail.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.notdetail.Location = new System.Drawing.Point(0, 0);
            this.notdetail.Name = "notdetail";
            this.notdetail.Padding = new System.Windows.Forms.Padding(0, 240, 0, 240);
            this.notdetail.Size = new System.Drawing.Size(378, 713);
            this.notdetail.TabIndex = 1;
            this.notdetail.Text = "点击左侧用户查看详情";
            this.notdetail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnQH
            // 
            this.btnQH.BackColor = System.Drawing.Color.Transparent;
            this.btnQH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnQH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnQH.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnQH.Location = new System.Drawing.Point(290, 265);
            this.btnQH.Name = "btnQH";
            this.btnQH.Size = new System.Drawing.Size(80, 40);
            this.btnQH.TabIndex = 21;
            this.btnQH.Text = "取货";
            this.btnQH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQH.Click += new System.EventHandler(this.btnQH_Click);
            // 
            // btnJH
            // 
            this.btnJH.BackColor = System.Drawing.Color.Transparent;
            this.btnJH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnJH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnJH.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnJH.Location = new System.Drawing.Point(204, 265);
            this.btnJH.Name = "btnJH";
            this.btnJH.Size = new System.Drawing.Size(80, 40);
            this.btnJH.TabIndex = 22;
            this.btnJH.Text = "寄货";
            this.btnJH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnJH.Click += new System.EventHandler(this.btnJH_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label12.Location = new System.Drawing.Point(8, 311);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(362, 1);
            this.label12.TabIndex = 20;
            // 
            // lblJc
            // 
            this.lblJc.AccessibleName = "nolang";
            this.lblJc.AutoSize = true;
            this.lblJc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.lblJc.Location = new System.Drawing.Point(70, 273);
            this.lblJc.Name = "lblJc";
            this.lblJc.Size = new System.Drawing.Size(39, 24);
            this.lblJc.TabIndex = 18;
            this.lblJc.Text = "2项";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label18.Location = new System.Drawing.Point(10, 261);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 50);
            this.label18.TabIndex = 19;
            this.label18.Text = "寄存";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnhk
            // 
            this.btnhk.BackColor = System.Drawing.Color.Transparent;
            this.btnhk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnhk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnhk.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnhk.Location = new System.Drawing.Point(290, 319);
            this.btnhk.Name = "btnhk";
            this.btnhk.Size = new System.Drawing.Size(80, 40);
            this.btnhk.TabIndex = 17;
            this.btnhk.Text = "还款";
            this.btnhk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnhk.Click += new System.EventHandler(this.btnhk_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label10.Location = new System.Drawing.Point(8, 365);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(362, 1);
            this.label10.TabIndex = 16;
            // 
            // lblgz
            // 
            this.lblgz.AutoSize = true;
            this.lblgz.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblgz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.lblgz.Location = new System.Drawing.Point(70, 327);
            this.lblgz.Name = "lblgz";
            this.lblgz.Size = new System.Drawing.Size(58, 24);
            this.lblgz.TabIndex = 14;
            this.lblgz.Text = "¥0.00";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label14.Location = new System.Drawing.Point(10, 314);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 50);
            this.label14.TabIndex = 15;
            this.label14.Text = "挂账";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdatepwd
            // 
            this.btnUpdatepwd.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdatepwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdatepwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnUpdatepwd.Image = global::UI.Properties.Resources.btn_lock;
            this.btnUpdatepwd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdatepwd.Location = new System.Drawing.Point(177, 370);
            this.btnUpdatepwd.Name = "btnUpdatepwd";
            this.btnUpdatepwd.Size = new System.Drawing.Size(102, 48);
            this.btnUpdatepwd.TabIndex = 0;
            this.btnUpdatepwd.Text = "修改密码";
            this.btnUpdatepwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdatepwd.Click += new System.EventHandler(this.btnUpdatepwd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnEdit.Image = global::UI.Properties.Resources.btn_pencil;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(290, 371);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.btnEdit.Size = new System.Drawing.Size(80, 47);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "编辑";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCz
            // 
            this.btnCz.BackColor = System.Drawing.Color.Transparent;
            this.btnCz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnCz.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnCz.Location = new System.Drawing.Point(290, 212);
            this.btnCz.Name = "btnCz";
            this.btnCz.Size = new System.Drawing.Size(80, 40);
            this.btnCz.TabIndex = 13;
            this.btnCz.Text = "充值";
            this.btnCz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCz.Click += new System.EventHandler(this.btnCz_Click);
            // 
            // btnTk
            // 
            this.btnTk.BackColor = System.Drawing.Color.Transparent;
            this.btnTk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnTk.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnTk.Location = new System.Drawing.Point(204, 212);
            this.btnTk.Name = "btnTk";
            this.btnTk.Size = new System.Drawing.Size(80, 40);
            this.btnTk.TabIndex = 13;
            this.btnTk.Text = "退卡";
            this.btnTk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTk.Click += new System.EventHandler(this.btnTk_Click);
            // 
            // btnTz
            // 
            this.btnTz.BackColor = System.Drawing.Color.Transparent;
            this.btnTz.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnTz.Image = global::UI.Properties.Resources.btn_border_xs;
            this.btnTz.Location = new System.Drawing.Point(290, 156);
            this.btnTz.Name = "btnTz";
            this.btnTz.Size = new System.Drawing.Size(80, 40);
            this.btnTz.TabIndex = 13;
            this.btnTz.Text = "调整";
            this.btnTz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTz.Click += new System.EventHandler(this.btnTz_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label19.Location = new System.Drawing.Point(5, 622);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 45);
            this.label19.TabIndex = 11;
            this.label19.Text = "有效期";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hyNl
            // 
            this.hyNl._BackColor = System.Drawing.Color.White;
            this.hyNl._Border = 1;
            this.hyNl._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.hyNl._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyNl._Radius = 23;
            this.hyNl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hyNl.AutoSize = true;
            this.hyNl.BackColor = System.Drawing.Color.Transparent;
            this.hyNl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyNl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.hyNl.Location = new System.Drawing.Point(211, 470);
            this.hyNl.Name = "hyNl";
            this.hyNl.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.hyNl.Size = new System.Drawing.Size(47, 27);
            this.hyNl.TabIndex = 1;
            this.hyNl.Text = "公历";
            this.hyNl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label17.Location = new System.Drawing.Point(4, 581);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 45);
            this.label17.TabIndex = 11;
            this.label17.Text = "优惠";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label15.Location = new System.Drawing.Point(5, 539);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 45);
            this.label15.TabIndex = 11;
            this.label15.Text = "等级";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label13.Location = new System.Drawing.Point(5, 501);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 45);
            this.label13.TabIndex = 11;
            this.label13.Text = "性别";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label11.Location = new System.Drawing.Point(5, 460);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 45);
            this.label11.TabIndex = 11;
            this.label11.Text = "生日";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label9.Location = new System.Drawing.Point(5, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 45);
            this.label9.TabIndex = 11;
            this.label9.Text = "卡号";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label8.Location = new System.Drawing.Point(8, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(362, 1);
            this.label8.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.label7.Location = new System.Drawing.Point(8, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(362, 1);
            this.label7.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label1.Location = new System.Drawing.Point(22, 387);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 22);
            this.label1.TabIndex = 8;
            this.label1.Text = "会员资料";
            // 
            // hyYxq
            // 
            this.hyYxq.BackColor = System.Drawing.Color.Transparent;
            this.hyYxq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyYxq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYxq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyYxq.Location = new System.Drawing.Point(90, 634);
            this.hyYxq.Name = "hyYxq";
            this.hyYxq.Size = new System.Drawing.Size(264, 20);
            this.hyYxq.TabIndex = 1;
            this.hyYxq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyYh
            // 
            this.hyYh.BackColor = System.Drawing.Color.Transparent;
            this.hyYh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyYh.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyYh.Location = new System.Drawing.Point(90, 593);
            this.hyYh.Name = "hyYh";
            this.hyYh.Size = new System.Drawing.Size(100, 20);
            this.hyYh.TabIndex = 1;
            this.hyYh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyDj
            // 
            this.hyDj.BackColor = System.Drawing.Color.Transparent;
            this.hyDj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyDj.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyDj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyDj.Location = new System.Drawing.Point(90, 551);
            this.hyDj.Name = "hyDj";
            this.hyDj.Size = new System.Drawing.Size(256, 20);
            this.hyDj.TabIndex = 1;
            this.hyDj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hySex
            // 
            this.hySex.BackColor = System.Drawing.Color.Transparent;
            this.hySex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hySex.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hySex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hySex.Location = new System.Drawing.Point(90, 513);
            this.hySex.Name = "hySex";
            this.hySex.Size = new System.Drawing.Size(100, 20);
            this.hySex.TabIndex = 1;
            this.hySex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyBirthday
            // 
            this.hyBirthday.BackColor = System.Drawing.Color.Transparent;
            this.hyBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyBirthday.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyBirthday.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyBirthday.Location = new System.Drawing.Point(90, 473);
            this.hyBirthday.Name = "hyBirthday";
            this.hyBirthday.Size = new System.Drawing.Size(110, 20);
            this.hyBirthday.TabIndex = 1;
            this.hyBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyCard
            // 
            this.hyCard.AutoEllipsis = true;
            this.hyCard.BackColor = System.Drawing.Color.Transparent;
            this.hyCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyCard.Location = new System.Drawing.Point(90, 431);
            this.hyCard.Name = "hyCard";
            this.hyCard.Size = new System.Drawing.Size(256, 20);
            this.hyCard.TabIndex = 1;
            this.hyCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.panel2.Location = new System.Drawing.Point(13, 386);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(6, 22);
            this.panel2.TabIndex = 7;
            // 
            // hyYe
            // 
            this.hyYe.AutoSize = true;
            this.hyYe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyYe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.hyYe.Location = new System.Drawing.Point(70, 220);
            this.hyYe.Name = "hyYe";
            this.hyYe.Size = new System.Drawing.Size(58, 24);
            this.hyYe.TabIndex = 6;
            this.hyYe.Text = "¥0.00";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label5.Location = new System.Drawing.Point(10, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 50);
            this.label5.TabIndex = 6;
            this.label5.Text = "余额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hyJf
            // 
            this.hyJf.AutoSize = true;
            this.hyJf.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyJf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(118)))), ((int)(((byte)(103)))));
            this.hyJf.Location = new System.Drawing.Point(70, 164);
            this.hyJf.Name = "hyJf";
            this.hyJf.Size = new System.Drawing.Size(21, 24);
            this.hyJf.TabIndex = 6;
            this.hyJf.Text = "0";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label3.Location = new System.Drawing.Point(10, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 40);
            this.label3.TabIndex = 6;
            this.label3.Text = "积分";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label2.Location = new System.Drawing.Point(22, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "账户信息";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.panel1.Location = new System.Drawing.Point(13, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 22);
            this.panel1.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.panel4.Controls.Add(this.hyInfo);
            this.panel4.Location = new System.Drawing.Point(8, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(362, 93);
            this.panel4.TabIndex = 4;
            // 
            // hyInfo
            // 
            this.hyInfo.BackColor = System.Drawing.Color.White;
            this.hyInfo.Controls.Add(this.hyFl);
            this.hyInfo.Controls.Add(this.hyZk);
            this.hyInfo.Controls.Add(this.hyPhone);
            this.hyInfo.Controls.Add(this.hyName);
            this.hyInfo.Controls.Add(this.hyPic);
            this.hyInfo.Location = new System.Drawing.Point(6, 6);
            this.hyInfo.Name = "hyInfo";
            this.hyInfo.Size = new System.Drawing.Size(350, 81);
            this.hyInfo.TabIndex = 0;
            // 
            // hyFl
            // 
            this.hyFl._BackColor = System.Drawing.Color.White;
            this.hyFl._Border = 1;
            this.hyFl._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.hyFl._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.hyFl._Radius = 23;
            this.hyFl.AccessibleName = "nolang";
            this.hyFl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hyFl.AutoSize = true;
            this.hyFl.BackColor = System.Drawing.Color.Transparent;
            this.hyFl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyFl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.hyFl.Location = new System.Drawing.Point(258, 47);
            this.hyFl.Name = "hyFl";
            this.hyFl.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.hyFl.Size = new System.Drawing.Size(69, 23);
            this.hyFl.TabIndex = 1;
            this.hyFl.Text = "金牌会员";
            this.hyFl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hyZk
            // 
            this.hyZk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hyZk.BackColor = System.Drawing.Color.Transparent;
            this.hyZk.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyZk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.hyZk.Location = new System.Drawing.Point(238, 8);
            this.hyZk.Name = "hyZk";
            this.hyZk.Size = new System.Drawing.Size(109, 39);
            this.hyZk.TabIndex = 1;
            this.hyZk.Text = "会员价";
            this.hyZk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hyPhone
            // 
            this.hyPhone.AutoEllipsis = true;
            this.hyPhone.BackColor = System.Drawing.Color.Transparent;
            this.hyPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyPhone.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.hyPhone.Location = new System.Drawing.Point(76, 42);
            this.hyPhone.Name = "hyPhone";
            this.hyPhone.Size = new System.Drawing.Size(115, 23);
            this.hyPhone.TabIndex = 1;
            this.hyPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyName
            // 
            this.hyName.AutoEllipsis = true;
            this.hyName.BackColor = System.Drawing.Color.Transparent;
            this.hyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hyName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.hyName.Location = new System.Drawing.Point(76, 14);
            this.hyName.Name = "hyName";
            this.hyName.Size = new System.Drawing.Size(136, 23);
            this.hyName.TabIndex = 1;
            this.hyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hyPic
            // 
            this.hyPic.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.hyPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.hyPic.Location = new System.Drawing.Point(12, 11);
            this.hyPic.Name = "hyPic";
            this.hyPic.Size = new System.Drawing.Size(60, 60);
            this.hyPic.TabIndex = 0;
            this.hyPic.TabStop = false;
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Controls.Add(this.page);
            this.bodyBack.Location = new System.Drawing.Point(0, 124);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(559, 652);
            this.bodyBack.TabIndex = 1;
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(15, 0);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(544, 597);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(544, 597);
            this.body.TabIndex = 11;
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(15, 599);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 38);
            this.page.TabIndex = 12;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = global::UI.Properties.Resources.page_down;
            this.bodyNext.Location = new System.Drawing.Point(46, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 0;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.page_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 0;
            // 
            // headBack
            // 
            this.headBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headBack.BackColor = System.Drawing.Color.White;
            this.headBack.Controls.Add(this.flowLayoutPanel1);
            this.headBack.Controls.Add(this.searchBack);
            this.headBack.Location = new System.Drawing.Point(0, 54);
            this.headBack.Name = "headBack";
            this.headBack.Size = new System.Drawing.Size(559, 71);
            this.headBack.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCard);
            this.flowLayoutPanel1.Controls.Add(this.btnAdd);
            this.flowLayoutPanel1.Controls.Add(this.keyboard);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(335, 15);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(287, 44);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnCard
            // 
            this.btnCard._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.btnCard._Border = 1;
            this.btnCard._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnCard._Radius = 8;
            this.btnCard.BackColor = System.Drawing.Color.Transparent;
            this.btnCard.Controls.Add(this.panel3);
            this.btnCard.Controls.Add(this.label4);
            this.btnCard.Location = new System.Drawing.Point(3, 3);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(87, 38);
            this.btnCard.TabIndex = 2;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.btn_hycard;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(9, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 20);
            this.panel3.TabIndex = 3;
            this.panel3.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.label4.Location = new System.Drawing.Point(37, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "读卡";
            this.label4.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::UI.Properties.Resources.btn_hy_add;
            this.btnAdd.Location = new System.Drawing.Point(101, 3);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(113, 38);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "  新增会员";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // keyboard
            // 
            this.keyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.keyboard.BackColor = System.Drawing.Color.Transparent;
            this.keyboard.Image = global::UI.Properties.Resources.keyboard;
            this.keyboard.Location = new System.Drawing.Point(220, 14);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(50, 30);
            this.keyboard.TabIndex = 23;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // searchBack
            // 
            this.searchBack.BackgroundImage = global::UI.Properties.Resources.btn_hy_search;
            this.searchBack.Controls.Add(this.lblTips);
            this.searchBack.Controls.Add(this.txtClean);
            this.searchBack.Controls.Add(this.txtValue);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(15, 15);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(316, 42);
            this.searchBack.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.lblTips.Location = new System.Drawing.Point(7, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(246, 40);
            this.lblTips.TabIndex = 1;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtClean
            // 
            this.txtClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.txtClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.txtClean.Location = new System.Drawing.Point(226, 10);
            this.txtClean.Name = "txtClean";
            this.txtClean.Size = new System.Drawing.Size(24, 24);
            this.txtClean.TabIndex = 2;
            this.txtClean.TabStop = false;
            this.txtClean.Click += new System.EventHandler(this.txtClean_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtValue.Location = new System.Drawing.Point(6, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(214, 22);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(260, -1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(57, 42);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetail.BackColor = System.Drawing.Color.White;
            this.lblDetail.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblDetail.Location = new System.Drawing.Point(576, 0);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(378, 51);
            this.lblDetail.TabIndex = 1;
            this.lblDetail.Text = "会员详情";
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHead
            // 
            this.lblHead.AccessibleName = "nolang";
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.White;
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(559, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "会员列表 （0）";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmMemberList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 776);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMemberList";
            this.Text = "会员列表";
            this.Load += new System.EventHandler(this.FrmMemberlist_Load);
            this.containerBack.ResumeLayout(false);
            this.detailBack.ResumeLayout(false);
            this.detailBack.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.hyInfo.ResumeLayout(false);
            this.hyInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyPic)).EndInit();
            this.bodyBack.ResumeLayout(false);
            this.bodys.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.headBack.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.btnCard.ResumeLayout(false);
            this.btnCard.PerformLayout();
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClean)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel detailBack;
        private System.Windows.Forms.Panel headBack;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Panel searchBack;
        private System.Windows.Forms.Label btnAdd;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.PictureBox txtClean;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel hyInfo;
        private Utility.XLabel hyFl;
        private System.Windows.Forms.Label hyZk;
        private System.Windows.Forms.Label hyCard;
        private System.Windows.Forms.Label hyPhone;
        private System.Windows.Forms.Label hyName;
        private System.Windows.Forms.PictureBox hyPic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label hyYe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label hyJf;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label19;
        private Utility.XLabel hyNl;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label hyYxq;
        private System.Windows.Forms.Label hyYh;
        private System.Windows.Forms.Label hyDj;
        private System.Windows.Forms.Label hySex;
        private System.Windows.Forms.Label hyBirthday;
        private System.Windows.Forms.Label notdetail;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private System.Windows.Forms.Label btnTz;
        private System.Windows.Forms.Label btnCz;
        private System.Windows.Forms.Label btnTk;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnEdit;
        private System.Windows.Forms.Label btnUpdatepwd;
        private System.Windows.Forms.Label btnhk;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblgz;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label btnQH;
        private System.Windows.Forms.Label btnJH;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblJc;
        private System.Windows.Forms.Label label18;
        private Utility.XPanel btnCard;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label keyboard;
    }
}

namespace UI
{
    public partial class FrmPayment: FormBase
    {
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.Panel();
            this.PNLRIGHT = new System.Windows.Forms.Panel();
            this.PNLCONTENT = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.memberBack = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.memberJf = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.memberYe = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCancelMember = new System.Windows.Forms.Label();
            this.btnRecharge = new Utility.XLabel();
            this.label09 = new System.Windows.Forms.Label();
            this.memberFl = new Utility.XLabel();
            this.memberZk = new System.Windows.Forms.Label();
            this.memberCard = new System.Windows.Forms.Label();
            this.memberPhone = new System.Windows.Forms.Label();
            this.memberName = new System.Windows.Forms.Label();
            this.label07 = new System.Windows.Forms.PictureBox();
            this.btnMember = new System.Windows.Forms.Label();
            this.jfdxBack = new Utility.XPanel();
            this.cb_jedx = new System.Windows.Forms.Label();
            this.txt_jfdx_je = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_jfdx_max_je = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.couponBack = new System.Windows.Forms.Panel();
            this.btnMoreCoupon = new System.Windows.Forms.Label();
            this.lblCouponUse = new System.Windows.Forms.Label();
            this.lblCouponDate = new System.Windows.Forms.Label();
            this.lblCouponAmount = new System.Windows.Forms.Label();
            this.lblCouponName = new System.Windows.Forms.Label();
            this.lblCouponCount = new System.Windows.Forms.Label();
            this.flpOther = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZDYH = new System.Windows.Forms.Label();
            this.tips_zdyh = new System.Windows.Forms.PictureBox();
            this.btnZDDZ = new System.Windows.Forms.Label();
            this.tips_zddz = new System.Windows.Forms.Label();
            this.btnYJD = new System.Windows.Forms.Label();
            this.btnBZ = new System.Windows.Forms.Label();
            this.btnYHQ = new System.Windows.Forms.Label();
            this.tips_yhq = new System.Windows.Forms.PictureBox();
            this.btnDouyinYhq = new System.Windows.Forms.Label();
            this.tips_dyyhq = new System.Windows.Forms.PictureBox();
            this.btnCL = new System.Windows.Forms.Label();
            this.labelYj = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.PNLPAYTYPE = new System.Windows.Forms.FlowLayoutPanel();
            this.keyboardLarge1 = new Utility.Controls.Keyboard.KeyboardLarge();
            this.PNLSTATISTICAL = new System.Windows.Forms.Panel();
            this.lbl_jedx_je = new System.Windows.Forms.Label();
            this.lbl_jfdx = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblDaishou = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblYishou = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblYingshou = new System.Windows.Forms.Label();
            this.lblRMB1 = new System.Windows.Forms.Label();
            this.label03 = new System.Windows.Forms.Label();
            this.lbl_je_yhq = new System.Windows.Forms.Label();
            this.labelyhq = new System.Windows.Forms.Label();
            this.label02 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label01 = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.textback = new System.Windows.Forms.FlowLayoutPanel();
            this.lblZFLXNAME = new System.Windows.Forms.Label();
            this.lblRMB4 = new System.Windows.Forms.Label();
            this.txtShishou = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.PictureBox();
            this.lblzl = new System.Windows.Forms.Label();
            this.lblRMB5 = new System.Windows.Forms.Label();
            this.txtZhaoling = new System.Windows.Forms.Label();
            this.PNLLEFT = new System.Windows.Forms.Panel();
            this.PANELBILL = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flpLine = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_dabao = new System.Windows.Forms.Panel();
            this.lblDabaoFee = new System.Windows.Forms.Label();
            this.lbl_title_lDabaoFee = new System.Windows.Forms.Label();
            this.panel_heji = new System.Windows.Forms.Panel();
            this.lbl_title_HEJI = new System.Windows.Forms.Label();
            this.lblHEJI = new System.Windows.Forms.Label();
            this.panel_cpyh = new System.Windows.Forms.Panel();
            this.lbl_title_CPYH = new System.Windows.Forms.Label();
            this.lblCPYH = new System.Windows.Forms.Label();
            this.panel_zdzr = new System.Windows.Forms.Panel();
            this.lbl_title_ZDZR = new System.Windows.Forms.Label();
            this.lblZDZR = new System.Windows.Forms.Label();
            this.panel_ml = new System.Windows.Forms.Panel();
            this.lbl_title_ZDML = new System.Windows.Forms.Label();
            this.lblZDML = new System.Windows.Forms.Label();
            this.panel_fwf = new System.Windows.Forms.Panel();
            this.lbl_title_FWF = new System.Windows.Forms.Label();
            this.lblFWF = new System.Windows.Forms.Label();
            this.lblTYPE = new System.Windows.Forms.Label();
            this.lblTIME = new System.Windows.Forms.Label();
            this.lblAREA = new System.Windows.Forms.Label();
            this.lblTABLE = new System.Windows.Forms.Label();
            this.lblPAIHAO = new System.Windows.Forms.Label();
            this.lblDH = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.linePager = new Utility.XPanel();
            this.linePage = new System.Windows.Forms.Label();
            this.lineNext = new System.Windows.Forms.Label();
            this.linePrevious = new System.Windows.Forms.Label();
            this.lineYingshou = new System.Windows.Forms.Label();
            this.lineSL = new System.Windows.Forms.Label();
            this.lblRMB6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBZ = new System.Windows.Forms.Label();
            this.PNLHEADER = new System.Windows.Forms.Panel();
            this.BTNCLOSE = new System.Windows.Forms.Label();
            this.LBLTITEL = new System.Windows.Forms.Label();

            this.container.SuspendLayout();
            this.PNLRIGHT.SuspendLayout();
            this.PNLCONTENT.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.memberBack.SuspendLayout();
            this.label10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label07)).BeginInit();
            this.jfdxBack.SuspendLayout();
            this.couponBack.SuspendLayout();
            this.flpOther.SuspendLayout();
            this.btnZDYH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tips_zdyh)).BeginInit();
            this.btnZDDZ.SuspendLayout();
            this.btnYHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tips_yhq)).BeginInit();
            this.btnDouyinYhq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tips_dyyhq)).BeginInit();
            this.PNLSTATISTICAL.SuspendLayout();
            this.panel3.SuspendLayout();
            this.lblDaishou.SuspendLayout();
            this.panel2.SuspendLayout();
            this.lblYishou.SuspendLayout();
            this.panel1.SuspendLayout();
            this.lblYingshou.SuspendLayout();
            this.textback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            this.PNLLEFT.SuspendLayout();
            this.PANELBILL.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel_dabao.SuspendLayout();
            this.panel_heji.SuspendLayout();
            this.panel_cpyh.SuspendLayout();
            this.panel_zdzr.SuspendLayout();
            this.panel_ml.SuspendLayout();
            this.panel_fwf.SuspendLayout();
            this.linePager.SuspendLayout();
            this.PNLHEADER.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.Controls.Add(this.PNLRIGHT);
            this.container.Controls.Add(this.PNLLEFT);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 60);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1332, 660);
            this.container.TabIndex = 2;
            // 
            // PNLRIGHT
            // 
            this.PNLRIGHT.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNLRIGHT.Controls.Add(this.PNLCONTENT);
            this.PNLRIGHT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLRIGHT.Location = new System.Drawing.Point(412, 0);
            this.PNLRIGHT.Name = "PNLRIGHT";
            this.PNLRIGHT.Size = new System.Drawing.Size(920, 660);
            this.PNLRIGHT.TabIndex = 0;
            // 
            // PNLCONTENT
            // 
            this.PNLCONTENT.BackColor = System.Drawing.Color.Transparent;
            this.PNLCONTENT.BackgroundImage = global::UI.Properties.Resources.pay_back;
            this.PNLCONTENT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PNLCONTENT.Controls.Add(this.flowLayoutPanel1);
            this.PNLCONTENT.Controls.Add(this.PNLPAYTYPE);
            this.PNLCONTENT.Controls.Add(this.keyboardLarge1);
            this.PNLCONTENT.Controls.Add(this.PNLSTATISTICAL);
            this.PNLCONTENT.Controls.Add(this.lblNext);
            this.PNLCONTENT.Controls.Add(this.lblPrevious);
            this.PNLCONTENT.Controls.Add(this.textback);
            this.PNLCONTENT.Location = new System.Drawing.Point(10, 10);
            this.PNLCONTENT.Name = "PNLCONTENT";
            this.PNLCONTENT.Size = new System.Drawing.Size(900, 640);
            this.PNLCONTENT.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.memberBack);
            this.flowLayoutPanel1.Controls.Add(this.btnMember);
            this.flowLayoutPanel1.Controls.Add(this.jfdxBack);
            this.flowLayoutPanel1.Controls.Add(this.couponBack);
            this.flowLayoutPanel1.Controls.Add(this.flpOther);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(335, 640);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // memberBack
            // 
            this.memberBack.BackColor = System.Drawing.Color.Transparent;
            this.memberBack.Controls.Add(this.label10);
            this.memberBack.Controls.Add(this.btnCancelMember);
            this.memberBack.Controls.Add(this.btnRecharge);
            this.memberBack.Controls.Add(this.label09);
            this.memberBack.Controls.Add(this.memberFl);
            this.memberBack.Controls.Add(this.memberZk);
            this.memberBack.Controls.Add(this.memberCard);
            this.memberBack.Controls.Add(this.memberPhone);
            this.memberBack.Controls.Add(this.memberName);
            this.memberBack.Controls.Add(this.label07);
            this.memberBack.Location = new System.Drawing.Point(0, 0);
            this.memberBack.Margin = new System.Windows.Forms.Padding(0);
            this.memberBack.Name = "memberBack";
            this.memberBack.Size = new System.Drawing.Size(335, 130);
            this.memberBack.TabIndex = 9;
            this.memberBack.Visible = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label10.Controls.Add(this.label8);
            this.label10.Controls.Add(this.memberJf);
            this.label10.Controls.Add(this.label7);
            this.label10.Controls.Add(this.memberYe);
            this.label10.Controls.Add(this.label6);
            this.label10.Location = new System.Drawing.Point(1, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(333, 32);
            this.label10.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label8.Location = new System.Drawing.Point(167, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 22);
            this.label8.TabIndex = 0;
            // 
            // memberJf
            // 
            this.memberJf.AutoSize = true;
            this.memberJf.BackColor = System.Drawing.Color.Transparent;
            this.memberJf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberJf.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberJf.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.memberJf.Location = new System.Drawing.Point(231, 5);
            this.memberJf.Name = "memberJf";
            this.memberJf.Size = new System.Drawing.Size(36, 20);
            this.memberJf.TabIndex = 7;
            this.memberJf.Text = "0.00";
            this.memberJf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label7.Location = new System.Drawing.Point(183, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 20);
            this.label7.TabIndex = 7;
            this.label7.Text = "积分";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberYe
            // 
            this.memberYe.AutoSize = true;
            this.memberYe.BackColor = System.Drawing.Color.Transparent;
            this.memberYe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberYe.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberYe.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.memberYe.Location = new System.Drawing.Point(79, 5);
            this.memberYe.Name = "memberYe";
            this.memberYe.Size = new System.Drawing.Size(44, 20);
            this.memberYe.TabIndex = 7;
            this.memberYe.Text = "¥0.00";
            this.memberYe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(29, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "余额";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancelMember
            // 
            this.btnCancelMember.Image = global::UI.Properties.Resources.btn_exit;
            this.btnCancelMember.Location = new System.Drawing.Point(300, 10);
            this.btnCancelMember.Name = "btnCancelMember";
            this.btnCancelMember.Size = new System.Drawing.Size(30, 26);
            this.btnCancelMember.TabIndex = 10;
            this.btnCancelMember.Click += new System.EventHandler(this.btnExitMember_Click);
            // 
            // btnRecharge
            // 
            this.btnRecharge._BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.btnRecharge._Border = 0;
            this.btnRecharge._BorderColor = System.Drawing.Color.White;
            this.btnRecharge._ForeColor = System.Drawing.Color.White;
            this.btnRecharge._Radius = 15;
            this.btnRecharge.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRecharge.Location = new System.Drawing.Point(214, 42);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size(72, 37);
            this.btnRecharge.TabIndex = 9;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecharge.Click += new System.EventHandler(this.btnHyCz_Click);
            // 
            // label09
            // 
            this.label09.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label09.BackColor = System.Drawing.Color.Transparent;
            this.label09.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label09.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.label09.Location = new System.Drawing.Point(257, 13);
            this.label09.Name = "label09";
            this.label09.Size = new System.Drawing.Size(24, 29);
            this.label09.TabIndex = 3;
            this.label09.Text = "折";
            this.label09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberFl
            // 
            this.memberFl._BackColor = System.Drawing.Color.White;
            this.memberFl._Border = 1;
            this.memberFl._BorderColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.memberFl._ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.memberFl._Radius = 23;
            this.memberFl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.memberFl.AutoSize = true;
            this.memberFl.BackColor = System.Drawing.Color.Transparent;
            this.memberFl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberFl.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.memberFl.Location = new System.Drawing.Point(10, 56);
            this.memberFl.Name = "memberFl";
            this.memberFl.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.memberFl.Size = new System.Drawing.Size(69, 23);
            this.memberFl.TabIndex = 4;
            this.memberFl.Text = "普通会员";
            this.memberFl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // memberZk
            // 
            this.memberZk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.memberZk.BackColor = System.Drawing.Color.Transparent;
            this.memberZk.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberZk.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.memberZk.Location = new System.Drawing.Point(183, 14);
            this.memberZk.Name = "memberZk";
            this.memberZk.Size = new System.Drawing.Size(80, 27);
            this.memberZk.TabIndex = 5;
            this.memberZk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memberCard
            // 
            this.memberCard.BackColor = System.Drawing.Color.Transparent;
            this.memberCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberCard.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberCard.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.memberCard.Location = new System.Drawing.Point(82, 59);
            this.memberCard.Name = "memberCard";
            this.memberCard.Size = new System.Drawing.Size(100, 19);
            this.memberCard.TabIndex = 6;
            this.memberCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberPhone
            // 
            this.memberPhone.AutoEllipsis = true;
            this.memberPhone.BackColor = System.Drawing.Color.Transparent;
            this.memberPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberPhone.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberPhone.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.memberPhone.Location = new System.Drawing.Point(82, 38);
            this.memberPhone.Name = "memberPhone";
            this.memberPhone.Size = new System.Drawing.Size(100, 19);
            this.memberPhone.TabIndex = 7;
            this.memberPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberName
            // 
            this.memberName.BackColor = System.Drawing.Color.Transparent;
            this.memberName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.memberName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.memberName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.memberName.Location = new System.Drawing.Point(82, 14);
            this.memberName.Name = "memberName";
            this.memberName.Size = new System.Drawing.Size(100, 22);
            this.memberName.TabIndex = 8;
            this.memberName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label07
            // 
            this.label07.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.label07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.label07.Location = new System.Drawing.Point(17, 13);
            this.label07.Name = "label07";
            this.label07.Size = new System.Drawing.Size(55, 55);
            this.label07.TabIndex = 2;
            this.label07.TabStop = false;
            // 
            // btnMember
            // 
            this.btnMember.BackColor = System.Drawing.Color.Transparent;
            this.btnMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.ForeColor = System.Drawing.Color.FromArgb(243, 151, 26);
            this.btnMember.Image = global::UI.Properties.Resources.btn_member;
            this.btnMember.Location = new System.Drawing.Point(0, 130);
            this.btnMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(332, 120);
            this.btnMember.TabIndex = 0;
            this.btnMember.Text = "       选择会员/注册";
            this.btnMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // jfdxBack
            // 
            this.jfdxBack._BackColor = System.Drawing.Color.White;
            this.jfdxBack._Border = 1;
            this.jfdxBack._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.jfdxBack._Radius = 15;
            this.jfdxBack.Controls.Add(this.cb_jedx);
            this.jfdxBack.Controls.Add(this.txt_jfdx_je);
            this.jfdxBack.Controls.Add(this.panel6);
            this.jfdxBack.Controls.Add(this.label1);
            this.jfdxBack.Controls.Add(this.lbl_jfdx_max_je);
            this.jfdxBack.Controls.Add(this.label14);
            this.jfdxBack.Location = new System.Drawing.Point(8, 250);
            this.jfdxBack.Margin = new System.Windows.Forms.Padding(8, 0, 0, 5);
            this.jfdxBack.Name = "jfdxBack";
            this.jfdxBack.Size = new System.Drawing.Size(319, 50);
            this.jfdxBack.TabIndex = 16;
            this.jfdxBack.Visible = false;
            this.jfdxBack.Click += new System.EventHandler(this.jfdxBack_Click);
            // 
            // cb_jedx
            // 
            this.cb_jedx.BackColor = System.Drawing.Color.Transparent;
            this.cb_jedx.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_jedx.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.cb_jedx.Image = global::UI.Properties.Resources.select_off;
            this.cb_jedx.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_jedx.Location = new System.Drawing.Point(4, 8);
            this.cb_jedx.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.cb_jedx.Name = "cb_jedx";
            this.cb_jedx.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cb_jedx.Size = new System.Drawing.Size(32, 36);
            this.cb_jedx.TabIndex = 14;
            this.cb_jedx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_jedx.Click += new System.EventHandler(this.jfdxBack_Click);
            // 
            // txt_jfdx_je
            // 
            this.txt_jfdx_je.BackColor = System.Drawing.Color.White;
            this.txt_jfdx_je.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_jfdx_je.Enabled = false;
            this.txt_jfdx_je.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txt_jfdx_je.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.txt_jfdx_je.Location = new System.Drawing.Point(206, 7);
            this.txt_jfdx_je.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.txt_jfdx_je.Name = "txt_jfdx_je";
            this.txt_jfdx_je.Size = new System.Drawing.Size(87, 32);
            this.txt_jfdx_je.TabIndex = 13;
            this.txt_jfdx_je.Text = "0";
            this.txt_jfdx_je.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_jfdx_je.Enter += new System.EventHandler(this.txt_jfdx_je_Enter);
            this.txt_jfdx_je.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_jfdx_je_KeyPress);
            this.txt_jfdx_je.Leave += new System.EventHandler(this.txt_jfdx_je_Leave);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.panel6.Location = new System.Drawing.Point(214, 44);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(80, 1);
            this.panel6.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(293, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "元";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_jfdx_max_je
            // 
            this.lbl_jfdx_max_je.AccessibleName = "nolang";
            this.lbl_jfdx_max_je.AutoEllipsis = true;
            this.lbl_jfdx_max_je.BackColor = System.Drawing.Color.Transparent;
            this.lbl_jfdx_max_je.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_jfdx_max_je.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jfdx_max_je.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.lbl_jfdx_max_je.Location = new System.Drawing.Point(33, 25);
            this.lbl_jfdx_max_je.Name = "lbl_jfdx_max_je";
            this.lbl_jfdx_max_je.Size = new System.Drawing.Size(180, 24);
            this.lbl_jfdx_max_je.TabIndex = 9;
            this.lbl_jfdx_max_je.Text = "积分可抵现金额:¥0.00";
            this.lbl_jfdx_max_je.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_jfdx_max_je.Click += new System.EventHandler(this.jfdxBack_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label14.Location = new System.Drawing.Point(33, 2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 24);
            this.label14.TabIndex = 8;
            this.label14.Text = "积分抵现";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Click += new System.EventHandler(this.jfdxBack_Click);
            // 
            // couponBack
            // 
            this.couponBack.BackgroundImage = global::UI.Properties.Resources.coupon_not_more;
            this.couponBack.Controls.Add(this.btnMoreCoupon);
            this.couponBack.Controls.Add(this.lblCouponUse);
            this.couponBack.Controls.Add(this.lblCouponDate);
            this.couponBack.Controls.Add(this.lblCouponAmount);
            this.couponBack.Controls.Add(this.lblCouponName);
            this.couponBack.Controls.Add(this.lblCouponCount);
            this.couponBack.Location = new System.Drawing.Point(8, 305);
            this.couponBack.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.couponBack.Name = "couponBack";
            this.couponBack.Size = new System.Drawing.Size(317, 114);
            this.couponBack.TabIndex = 14;
            this.couponBack.Visible = false;
            this.couponBack.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // btnMoreCoupon
            // 
            this.btnMoreCoupon.BackColor = System.Drawing.Color.Transparent;
            this.btnMoreCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMoreCoupon.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMoreCoupon.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnMoreCoupon.Location = new System.Drawing.Point(249, 53);
            this.btnMoreCoupon.Name = "btnMoreCoupon";
            this.btnMoreCoupon.Size = new System.Drawing.Size(52, 35);
            this.btnMoreCoupon.TabIndex = 7;
            this.btnMoreCoupon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoreCoupon.Click += new System.EventHandler(this.btnMoreCoupon_Click);
            // 
            // lblCouponUse
            // 
            this.lblCouponUse.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCouponUse.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCouponUse.ForeColor = System.Drawing.Color.Red;
            this.lblCouponUse.Location = new System.Drawing.Point(60, 76);
            this.lblCouponUse.Name = "lblCouponUse";
            this.lblCouponUse.Size = new System.Drawing.Size(47, 20);
            this.lblCouponUse.TabIndex = 7;
            this.lblCouponUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponUse.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // lblCouponDate
            // 
            this.lblCouponDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCouponDate.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCouponDate.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblCouponDate.Location = new System.Drawing.Point(109, 76);
            this.lblCouponDate.Name = "lblCouponDate";
            this.lblCouponDate.Size = new System.Drawing.Size(124, 20);
            this.lblCouponDate.TabIndex = 7;
            this.lblCouponDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponDate.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // lblCouponAmount
            // 
            this.lblCouponAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCouponAmount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCouponAmount.ForeColor = System.Drawing.Color.Red;
            this.lblCouponAmount.Location = new System.Drawing.Point(32, 54);
            this.lblCouponAmount.Name = "lblCouponAmount";
            this.lblCouponAmount.Size = new System.Drawing.Size(76, 25);
            this.lblCouponAmount.TabIndex = 7;
            this.lblCouponAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponAmount.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // lblCouponName
            // 
            this.lblCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCouponName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCouponName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblCouponName.Location = new System.Drawing.Point(143, 44);
            this.lblCouponName.Name = "lblCouponName";
            this.lblCouponName.Size = new System.Drawing.Size(124, 36);
            this.lblCouponName.TabIndex = 7;
            this.lblCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponName.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // lblCouponCount
            // 
            this.lblCouponCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCouponCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCouponCount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCouponCount.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblCouponCount.Location = new System.Drawing.Point(47, 11);
            this.lblCouponCount.Name = "lblCouponCount";
            this.lblCouponCount.Size = new System.Drawing.Size(190, 24);
            this.lblCouponCount.TabIndex = 7;
            this.lblCouponCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCouponCount.Click += new System.EventHandler(this.couponBack_Click);
            // 
            // flpOther
            // 
            this.flpOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpOther.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.flpOther.Controls.Add(this.btnZDYH);
            this.flpOther.Controls.Add(this.btnZDDZ);
            this.flpOther.Controls.Add(this.btnYJD);
            this.flpOther.Controls.Add(this.btnBZ);
            this.flpOther.Controls.Add(this.btnYHQ);
            this.flpOther.Controls.Add(this.btnDouyinYhq);
            this.flpOther.Controls.Add(this.btnCL);
            this.flpOther.Controls.Add(this.labelYj);
            this.flpOther.Controls.Add(this.label151);
            this.flpOther.Controls.Add(this.label15);
            this.flpOther.Controls.Add(this.label19);
            this.flpOther.Location = new System.Drawing.Point(8, 429);
            this.flpOther.Margin = new System.Windows.Forms.Padding(8, 10, 10, 10);
            this.flpOther.Name = "flpOther";
            this.flpOther.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.flpOther.Size = new System.Drawing.Size(317, 328);
            this.flpOther.TabIndex = 13;
            // 
            // btnZDYH
            // 
            this.btnZDYH.BackColor = System.Drawing.Color.White;
            this.btnZDYH.Controls.Add(this.tips_zdyh);
            this.btnZDYH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnZDYH.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnZDYH.Image = global::UI.Properties.Resources.tag_zdyh;
            this.btnZDYH.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnZDYH.Location = new System.Drawing.Point(1, 1);
            this.btnZDYH.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnZDYH.Name = "btnZDYH";
            this.btnZDYH.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnZDYH.Size = new System.Drawing.Size(157, 80);
            this.btnZDYH.TabIndex = 12;
            this.btnZDYH.Text = "整单优惠";
            this.btnZDYH.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnZDYH.Click += new System.EventHandler(this.btnZDYH_Click);
            // 
            // tips_zdyh
            // 
            this.tips_zdyh.BackgroundImage = global::UI.Properties.Resources.tick;
            this.tips_zdyh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tips_zdyh.Location = new System.Drawing.Point(126, 10);
            this.tips_zdyh.Name = "tips_zdyh";
            this.tips_zdyh.Size = new System.Drawing.Size(20, 20);
            this.tips_zdyh.TabIndex = 12;
            this.tips_zdyh.TabStop = false;
            this.tips_zdyh.Visible = false;
            // 
            // btnZDDZ
            // 
            this.btnZDDZ.BackColor = System.Drawing.Color.White;
            this.btnZDDZ.Controls.Add(this.tips_zddz);
            this.btnZDDZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnZDDZ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnZDDZ.Image = global::UI.Properties.Resources.tag_zddz;
            this.btnZDDZ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnZDDZ.Location = new System.Drawing.Point(159, 1);
            this.btnZDDZ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnZDDZ.Name = "btnZDDZ";
            this.btnZDDZ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnZDDZ.Size = new System.Drawing.Size(157, 80);
            this.btnZDDZ.TabIndex = 12;
            this.btnZDDZ.Text = "整单打折";
            this.btnZDDZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnZDDZ.Click += new System.EventHandler(this.btnZDDZ_Click);
            // 
            // tips_zddz
            // 
            this.tips_zddz.ForeColor = System.Drawing.Color.White;
            this.tips_zddz.Image = global::UI.Properties.Resources.corner_mark_red;
            this.tips_zddz.Location = new System.Drawing.Point(110, 10);
            this.tips_zddz.Name = "tips_zddz";
            this.tips_zddz.Size = new System.Drawing.Size(36, 20);
            this.tips_zddz.TabIndex = 12;
            this.tips_zddz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tips_zddz.Visible = false;
            // 
            // btnYJD
            // 
            this.btnYJD.BackColor = System.Drawing.Color.White;
            this.btnYJD.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnYJD.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnYJD.Image = global::UI.Properties.Resources.tag_yjd;
            this.btnYJD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYJD.Location = new System.Drawing.Point(1, 82);
            this.btnYJD.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnYJD.Name = "btnYJD";
            this.btnYJD.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnYJD.Size = new System.Drawing.Size(157, 80);
            this.btnYJD.TabIndex = 12;
            this.btnYJD.Text = "打预结单";
            this.btnYJD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnYJD.Click += new System.EventHandler(this.btnYJD_Click);
            // 
            // btnBZ
            // 
            this.btnBZ.BackColor = System.Drawing.Color.White;
            this.btnBZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBZ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnBZ.Image = global::UI.Properties.Resources.tag_bz;
            this.btnBZ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBZ.Location = new System.Drawing.Point(159, 82);
            this.btnBZ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnBZ.Name = "btnBZ";
            this.btnBZ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnBZ.Size = new System.Drawing.Size(157, 80);
            this.btnBZ.TabIndex = 12;
            this.btnBZ.Text = "备注";
            this.btnBZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBZ.Click += new System.EventHandler(this.btnBZ_Click);
            // 
            // btnYHQ
            // 
            this.btnYHQ.BackColor = System.Drawing.Color.White;
            this.btnYHQ.Controls.Add(this.tips_yhq);
            this.btnYHQ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnYHQ.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnYHQ.Image = global::UI.Properties.Resources.tag_yhq;
            this.btnYHQ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYHQ.Location = new System.Drawing.Point(1, 163);
            this.btnYHQ.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnYHQ.Name = "btnYHQ";
            this.btnYHQ.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnYHQ.Size = new System.Drawing.Size(157, 80);
            this.btnYHQ.TabIndex = 12;
            this.btnYHQ.Text = "优惠券";
            this.btnYHQ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnYHQ.Click += new System.EventHandler(this.btnYHQ_Click);
            // 
            // tips_yhq
            // 
            this.tips_yhq.BackgroundImage = global::UI.Properties.Resources.tick;
            this.tips_yhq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tips_yhq.Location = new System.Drawing.Point(126, 10);
            this.tips_yhq.Name = "tips_yhq";
            this.tips_yhq.Size = new System.Drawing.Size(20, 20);
            this.tips_yhq.TabIndex = 14;
            this.tips_yhq.TabStop = false;
            this.tips_yhq.Visible = false;
            // 
            // btnDouyinYhq
            // 
            this.btnDouyinYhq.BackColor = System.Drawing.Color.White;
            this.btnDouyinYhq.Controls.Add(this.tips_dyyhq);
            this.btnDouyinYhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDouyinYhq.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnDouyinYhq.Image = global::UI.Properties.Resources.tag_douyinyhq;
            this.btnDouyinYhq.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDouyinYhq.Location = new System.Drawing.Point(159, 163);
            this.btnDouyinYhq.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnDouyinYhq.Name = "btnDouyinYhq";
            this.btnDouyinYhq.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnDouyinYhq.Size = new System.Drawing.Size(157, 80);
            this.btnDouyinYhq.TabIndex = 14;
            this.btnDouyinYhq.Text = "抖音券核销";
            this.btnDouyinYhq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDouyinYhq.Click += new System.EventHandler(this.btnDouyinYhq_Click);
            // 
            // tips_dyyhq
            // 
            this.tips_dyyhq.BackgroundImage = global::UI.Properties.Resources.tick;
            this.tips_dyyhq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tips_dyyhq.Location = new System.Drawing.Point(126, 10);
            this.tips_dyyhq.Name = "tips_dyyhq";
            this.tips_dyyhq.Size = new System.Drawing.Size(20, 20);
            this.tips_dyyhq.TabIndex = 13;
            this.tips_dyyhq.TabStop = false;
            this.tips_dyyhq.Visible = false;
            // 
            // btnCL
            // 
            this.btnCL.BackColor = System.Drawing.Color.White;
            this.btnCL.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCL.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnCL.Image = global::UI.Properties.Resources.tag_cl;
            this.btnCL.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCL.Location = new System.Drawing.Point(1, 244);
            this.btnCL.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.btnCL.Name = "btnCL";
            this.btnCL.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.btnCL.Size = new System.Drawing.Size(157, 80);
            this.btnCL.TabIndex = 12;
            this.btnCL.Text = "存零";
            this.btnCL.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCL.Visible = false;
            this.btnCL.Click += new System.EventHandler(this.btnCL_Click);
            // 
            // labelYj
            // 
            this.labelYj.BackColor = System.Drawing.Color.White;
            this.labelYj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelYj.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.labelYj.Image = global::UI.Properties.Resources.yj;
            this.labelYj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelYj.Location = new System.Drawing.Point(159, 244);
            this.labelYj.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.labelYj.Name = "labelYj";
            this.labelYj.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.labelYj.Size = new System.Drawing.Size(157, 80);
            this.labelYj.TabIndex = 13;
            this.labelYj.Text = "押金";
            this.labelYj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelYj.Click += new System.EventHandler(this.labelYj_Click);
            // 
            // label151
            // 
            this.label151.BackColor = System.Drawing.Color.White;
            this.label151.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label151.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label151.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label151.Location = new System.Drawing.Point(1, 325);
            this.label151.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.label151.Name = "label151";
            this.label151.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.label151.Size = new System.Drawing.Size(157, 80);
            this.label151.TabIndex = 14;
            this.label151.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label15.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label15.Location = new System.Drawing.Point(159, 325);
            this.label15.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.label15.Name = "label15";
            this.label15.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.label15.Size = new System.Drawing.Size(157, 80);
            this.label15.TabIndex = 15;
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label19.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label19.Location = new System.Drawing.Point(1, 406);
            this.label19.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.label19.Name = "label19";
            this.label19.Padding = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.label19.Size = new System.Drawing.Size(157, 80);
            this.label19.TabIndex = 16;
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // PNLPAYTYPE
            // 
            this.PNLPAYTYPE.AccessibleName = "nolang";
            this.PNLPAYTYPE.BackColor = System.Drawing.Color.White;
            this.PNLPAYTYPE.Location = new System.Drawing.Point(380, 155);
            this.PNLPAYTYPE.Margin = new System.Windows.Forms.Padding(0);
            this.PNLPAYTYPE.Name = "PNLPAYTYPE";
            this.PNLPAYTYPE.Size = new System.Drawing.Size(480, 100);
            this.PNLPAYTYPE.TabIndex = 0;
            // 
            // keyboardLarge1
            // 
            this.keyboardLarge1.BackColor = System.Drawing.Color.White;
            this.keyboardLarge1.Location = new System.Drawing.Point(350, 350);
            this.keyboardLarge1.Name = "keyboardLarge1";
            this.keyboardLarge1.Size = new System.Drawing.Size(540, 284);
            this.keyboardLarge1.TabIndex = 14;
            // 
            // PNLSTATISTICAL
            // 
            this.PNLSTATISTICAL.BackColor = System.Drawing.Color.Transparent;
            this.PNLSTATISTICAL.Controls.Add(this.lbl_jedx_je);
            this.PNLSTATISTICAL.Controls.Add(this.lbl_jfdx);
            this.PNLSTATISTICAL.Controls.Add(this.panel3);
            this.PNLSTATISTICAL.Controls.Add(this.panel2);
            this.PNLSTATISTICAL.Controls.Add(this.panel1);
            this.PNLSTATISTICAL.Controls.Add(this.label03);
            this.PNLSTATISTICAL.Controls.Add(this.lbl_je_yhq);
            this.PNLSTATISTICAL.Controls.Add(this.labelyhq);
            this.PNLSTATISTICAL.Controls.Add(this.label02);
            this.PNLSTATISTICAL.Controls.Add(this.label16);
            this.PNLSTATISTICAL.Controls.Add(this.label01);
            this.PNLSTATISTICAL.Location = new System.Drawing.Point(350, 10);
            this.PNLSTATISTICAL.Name = "PNLSTATISTICAL";
            this.PNLSTATISTICAL.Size = new System.Drawing.Size(540, 130);
            this.PNLSTATISTICAL.TabIndex = 2;
            // 
            // lbl_jedx_je
            // 
            this.lbl_jedx_je.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jedx_je.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lbl_jedx_je.Location = new System.Drawing.Point(274, 95);
            this.lbl_jedx_je.Name = "lbl_jedx_je";
            this.lbl_jedx_je.Size = new System.Drawing.Size(83, 25);
            this.lbl_jedx_je.TabIndex = 14;
            this.lbl_jedx_je.Text = "¥0.00";
            this.lbl_jedx_je.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_jedx_je.Visible = false;
            // 
            // lbl_jfdx
            // 
            this.lbl_jfdx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_jfdx.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lbl_jfdx.Location = new System.Drawing.Point(185, 95);
            this.lbl_jfdx.Name = "lbl_jfdx";
            this.lbl_jfdx.Size = new System.Drawing.Size(83, 25);
            this.lbl_jfdx.TabIndex = 15;
            this.lbl_jfdx.Text = "积分抵现";
            this.lbl_jfdx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_jfdx.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblDaishou);
            this.panel3.Location = new System.Drawing.Point(363, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(174, 50);
            this.panel3.TabIndex = 13;
            // 
            // lblDaishou
            // 
            this.lblDaishou.AutoSize = true;
            this.lblDaishou.Controls.Add(this.label13);
            this.lblDaishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDaishou.ForeColor = System.Drawing.Color.FromArgb(247, 125, 76);
            this.lblDaishou.Location = new System.Drawing.Point(45, 5);
            this.lblDaishou.Name = "lblDaishou";
            this.lblDaishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblDaishou.Size = new System.Drawing.Size(93, 40);
            this.lblDaishou.TabIndex = 1;
            this.lblDaishou.Text = "0.00";
            this.lblDaishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDaishou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label13.Location = new System.Drawing.Point(0, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 24);
            this.label13.TabIndex = 2;
            this.label13.Text = "¥";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblYishou);
            this.panel2.Location = new System.Drawing.Point(229, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(129, 50);
            this.panel2.TabIndex = 12;
            // 
            // lblYishou
            // 
            this.lblYishou.AutoSize = true;
            this.lblYishou.Controls.Add(this.label12);
            this.lblYishou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblYishou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblYishou.Location = new System.Drawing.Point(18, 5);
            this.lblYishou.Name = "lblYishou";
            this.lblYishou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblYishou.Size = new System.Drawing.Size(93, 40);
            this.lblYishou.TabIndex = 1;
            this.lblYishou.Text = "0.00";
            this.lblYishou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYishou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.label12.Location = new System.Drawing.Point(0, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(21, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "¥";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblYingshou);
            this.panel1.Location = new System.Drawing.Point(4, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(174, 50);
            this.panel1.TabIndex = 11;
            // 
            // lblYingshou
            // 
            this.lblYingshou.AutoSize = true;
            this.lblYingshou.Controls.Add(this.lblRMB1);
            this.lblYingshou.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblYingshou.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblYingshou.Location = new System.Drawing.Point(45, 5);
            this.lblYingshou.Name = "lblYingshou";
            this.lblYingshou.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblYingshou.Size = new System.Drawing.Size(93, 40);
            this.lblYingshou.TabIndex = 1;
            this.lblYingshou.Text = "0.00";
            this.lblYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblYingshou.TextChanged += new System.EventHandler(this.TotalAmount_TextChanged);
            // 
            // lblRMB1
            // 
            this.lblRMB1.AutoSize = true;
            this.lblRMB1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB1.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB1.Location = new System.Drawing.Point(0, 10);
            this.lblRMB1.Name = "lblRMB1";
            this.lblRMB1.Size = new System.Drawing.Size(21, 24);
            this.lblRMB1.TabIndex = 2;
            this.lblRMB1.Text = "¥";
            // 
            // label03
            // 
            this.label03.AutoSize = true;
            this.label03.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label03.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label03.Location = new System.Drawing.Point(426, 25);
            this.label03.Name = "label03";
            this.label03.Size = new System.Drawing.Size(48, 25);
            this.label03.TabIndex = 8;
            this.label03.Text = "待收";
            // 
            // lbl_je_yhq
            // 
            this.lbl_je_yhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_je_yhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lbl_je_yhq.Location = new System.Drawing.Point(274, 71);
            this.lbl_je_yhq.Name = "lbl_je_yhq";
            this.lbl_je_yhq.Size = new System.Drawing.Size(83, 25);
            this.lbl_je_yhq.TabIndex = 4;
            this.lbl_je_yhq.Text = "¥0.00";
            this.lbl_je_yhq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelyhq
            // 
            this.labelyhq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelyhq.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.labelyhq.Location = new System.Drawing.Point(185, 71);
            this.labelyhq.Name = "labelyhq";
            this.labelyhq.Size = new System.Drawing.Size(83, 25);
            this.labelyhq.TabIndex = 4;
            this.labelyhq.Text = "优惠券";
            this.labelyhq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label02
            // 
            this.label02.AutoSize = true;
            this.label02.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label02.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label02.Location = new System.Drawing.Point(185, 23);
            this.label02.Name = "label02";
            this.label02.Size = new System.Drawing.Size(48, 25);
            this.label02.TabIndex = 4;
            this.label02.Text = "已收";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(229, 238, 248);
            this.label16.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(229, 238, 248);
            this.label16.Location = new System.Drawing.Point(184, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(174, 2);
            this.label16.TabIndex = 0;
            // 
            // label01
            // 
            this.label01.AutoSize = true;
            this.label01.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label01.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.label01.Location = new System.Drawing.Point(66, 24);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(48, 25);
            this.label01.TabIndex = 0;
            this.label01.Text = "应收";
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.next;
            this.lblNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNext.Location = new System.Drawing.Point(860, 155);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(30, 100);
            this.lblNext.TabIndex = 4;
            this.lblNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Page_MouseDown);
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.previous;
            this.lblPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrevious.Location = new System.Drawing.Point(350, 155);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(30, 100);
            this.lblPrevious.TabIndex = 3;
            this.lblPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Page_MouseDown);
            // 
            // textback
            // 
            this.textback.BackColor = System.Drawing.Color.White;
            this.textback.BackgroundImage = global::UI.Properties.Resources.pay_text_cash;
            this.textback.Controls.Add(this.lblZFLXNAME);
            this.textback.Controls.Add(this.lblRMB4);
            this.textback.Controls.Add(this.txtShishou);
            this.textback.Controls.Add(this.label11);
            this.textback.Controls.Add(this.lblzl);
            this.textback.Controls.Add(this.lblRMB5);
            this.textback.Controls.Add(this.txtZhaoling);
            this.textback.Location = new System.Drawing.Point(350, 269);
            this.textback.Name = "textback";
            this.textback.Size = new System.Drawing.Size(540, 60);
            this.textback.TabIndex = 5;
            // 
            // lblZFLXNAME
            // 
            this.lblZFLXNAME.AccessibleName = "nolang";
            this.lblZFLXNAME.AutoSize = true;
            this.lblZFLXNAME.BackColor = System.Drawing.Color.Transparent;
            this.lblZFLXNAME.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZFLXNAME.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblZFLXNAME.Location = new System.Drawing.Point(0, 18);
            this.lblZFLXNAME.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.lblZFLXNAME.Name = "lblZFLXNAME";
            this.lblZFLXNAME.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblZFLXNAME.Size = new System.Drawing.Size(56, 24);
            this.lblZFLXNAME.TabIndex = 0;
            this.lblZFLXNAME.Text = "现金";
            this.lblZFLXNAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRMB4
            // 
            this.lblRMB4.AutoSize = true;
            this.lblRMB4.BackColor = System.Drawing.Color.Transparent;
            this.lblRMB4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB4.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB4.Location = new System.Drawing.Point(56, 18);
            this.lblRMB4.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.lblRMB4.Name = "lblRMB4";
            this.lblRMB4.Size = new System.Drawing.Size(21, 24);
            this.lblRMB4.TabIndex = 1;
            this.lblRMB4.Text = "¥";
            this.lblRMB4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtShishou
            // 
            this.txtShishou.BackColor = System.Drawing.Color.White;
            this.txtShishou.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShishou.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtShishou.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.txtShishou.Location = new System.Drawing.Point(77, 13);
            this.txtShishou.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.txtShishou.Name = "txtShishou";
            this.txtShishou.Size = new System.Drawing.Size(237, 35);
            this.txtShishou.TabIndex = 0;
            this.txtShishou.Text = "0.00";
            this.txtShishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtShishou_KeyPress);
            this.txtShishou.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtShishou_KeyUp);
            // 
            // label11
            // 
            this.label11.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.label11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.label11.Location = new System.Drawing.Point(314, 15);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 30);
            this.label11.TabIndex = 2;
            this.label11.TabStop = false;
            this.label11.Click += new System.EventHandler(this.TxtShishouClean_Click);
            // 
            // lblzl
            // 
            this.lblzl.BackColor = System.Drawing.Color.Transparent;
            this.lblzl.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzl.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblzl.Location = new System.Drawing.Point(368, 0);
            this.lblzl.Margin = new System.Windows.Forms.Padding(24, 0, 0, 0);
            this.lblzl.Name = "lblzl";
            this.lblzl.Size = new System.Drawing.Size(63, 60);
            this.lblzl.TabIndex = 0;
            this.lblzl.Text = "找零";
            this.lblzl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRMB5
            // 
            this.lblRMB5.AutoSize = true;
            this.lblRMB5.BackColor = System.Drawing.Color.Transparent;
            this.lblRMB5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB5.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblRMB5.Location = new System.Drawing.Point(431, 18);
            this.lblRMB5.Margin = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.lblRMB5.Name = "lblRMB5";
            this.lblRMB5.Size = new System.Drawing.Size(21, 24);
            this.lblRMB5.TabIndex = 1;
            this.lblRMB5.Text = "¥";
            this.lblRMB5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtZhaoling
            // 
            this.txtZhaoling.BackColor = System.Drawing.Color.Transparent;
            this.txtZhaoling.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtZhaoling.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.txtZhaoling.Location = new System.Drawing.Point(452, 13);
            this.txtZhaoling.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.txtZhaoling.Name = "txtZhaoling";
            this.txtZhaoling.Size = new System.Drawing.Size(87, 35);
            this.txtZhaoling.TabIndex = 1;
            this.txtZhaoling.Text = "0.00";
            this.txtZhaoling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNLLEFT
            // 
            this.PNLLEFT.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNLLEFT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PNLLEFT.Controls.Add(this.PANELBILL);
            this.PNLLEFT.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNLLEFT.Location = new System.Drawing.Point(0, 0);
            this.PNLLEFT.Name = "PNLLEFT";
            this.PNLLEFT.Size = new System.Drawing.Size(412, 660);
            this.PNLLEFT.TabIndex = 5;
            // 
            // PANELBILL
            // 
            this.PANELBILL.BackColor = System.Drawing.Color.Transparent;
            this.PANELBILL.BackgroundImage = global::UI.Properties.Resources.pay_lineback;
            this.PANELBILL.Controls.Add(this.panel4);
            this.PANELBILL.Controls.Add(this.lblTYPE);
            this.PANELBILL.Controls.Add(this.lblTIME);
            this.PANELBILL.Controls.Add(this.lblAREA);
            this.PANELBILL.Controls.Add(this.lblTABLE);
            this.PANELBILL.Controls.Add(this.lblPAIHAO);
            this.PANELBILL.Controls.Add(this.lblDH);
            this.PANELBILL.Controls.Add(this.line1);
            this.PANELBILL.Controls.Add(this.linePager);
            this.PANELBILL.Controls.Add(this.lineYingshou);
            this.PANELBILL.Controls.Add(this.lineSL);
            this.PANELBILL.Controls.Add(this.lblRMB6);
            this.PANELBILL.Controls.Add(this.label5);
            this.PANELBILL.Controls.Add(this.label4);
            this.PANELBILL.Controls.Add(this.lblBZ);
            this.PANELBILL.Location = new System.Drawing.Point(10, 10);
            this.PANELBILL.Name = "PANELBILL";
            this.PANELBILL.Size = new System.Drawing.Size(392, 640);
            this.PANELBILL.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.flpLine);
            this.panel4.Controls.Add(this.flowLayoutPanel2);
            this.panel4.Location = new System.Drawing.Point(10, 139);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(372, 445);
            this.panel4.TabIndex = 13;
            // 
            // flpLine
            // 
            this.flpLine.AccessibleName = "nolang";
            this.flpLine.Location = new System.Drawing.Point(0, 0);
            this.flpLine.Name = "flpLine";
            this.flpLine.Size = new System.Drawing.Size(372, 295);
            this.flpLine.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.panel_dabao);
            this.flowLayoutPanel2.Controls.Add(this.panel_heji);
            this.flowLayoutPanel2.Controls.Add(this.panel_cpyh);
            this.flowLayoutPanel2.Controls.Add(this.panel_zdzr);
            this.flowLayoutPanel2.Controls.Add(this.panel_ml);
            this.flowLayoutPanel2.Controls.Add(this.panel_fwf);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 295);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(372, 150);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // panel_dabao
            // 
            this.panel_dabao.Controls.Add(this.lblDabaoFee);
            this.panel_dabao.Controls.Add(this.lbl_title_lDabaoFee);
            this.panel_dabao.Location = new System.Drawing.Point(0, 0);
            this.panel_dabao.Margin = new System.Windows.Forms.Padding(0);
            this.panel_dabao.Name = "panel_dabao";
            this.panel_dabao.Size = new System.Drawing.Size(372, 25);
            this.panel_dabao.TabIndex = 0;
            this.panel_dabao.Visible = false;
            // 
            // lblDabaoFee
            // 
            this.lblDabaoFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDabaoFee.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblDabaoFee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDabaoFee.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblDabaoFee.Location = new System.Drawing.Point(192, 0);
            this.lblDabaoFee.Margin = new System.Windows.Forms.Padding(0);
            this.lblDabaoFee.Name = "lblDabaoFee";
            this.lblDabaoFee.Size = new System.Drawing.Size(174, 25);
            this.lblDabaoFee.TabIndex = 9;
            this.lblDabaoFee.Text = "¥0.00";
            this.lblDabaoFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_title_lDabaoFee
            // 
            this.lbl_title_lDabaoFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_lDabaoFee.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_lDabaoFee.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_lDabaoFee.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_lDabaoFee.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_lDabaoFee.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_lDabaoFee.Name = "lbl_title_lDabaoFee";
            this.lbl_title_lDabaoFee.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_lDabaoFee.TabIndex = 10;
            this.lbl_title_lDabaoFee.Text = "打包费";
            this.lbl_title_lDabaoFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_heji
            // 
            this.panel_heji.Controls.Add(this.lbl_title_HEJI);
            this.panel_heji.Controls.Add(this.lblHEJI);
            this.panel_heji.Location = new System.Drawing.Point(0, 25);
            this.panel_heji.Margin = new System.Windows.Forms.Padding(0);
            this.panel_heji.Name = "panel_heji";
            this.panel_heji.Size = new System.Drawing.Size(372, 25);
            this.panel_heji.TabIndex = 1;
            this.panel_heji.Visible = false;
            // 
            // lbl_title_HEJI
            // 
            this.lbl_title_HEJI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_HEJI.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_HEJI.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_HEJI.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_HEJI.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_HEJI.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_HEJI.Name = "lbl_title_HEJI";
            this.lbl_title_HEJI.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_HEJI.TabIndex = 1;
            this.lbl_title_HEJI.Text = "合计";
            this.lbl_title_HEJI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHEJI
            // 
            this.lblHEJI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHEJI.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblHEJI.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHEJI.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblHEJI.Location = new System.Drawing.Point(192, 0);
            this.lblHEJI.Margin = new System.Windows.Forms.Padding(0);
            this.lblHEJI.Name = "lblHEJI";
            this.lblHEJI.Size = new System.Drawing.Size(174, 25);
            this.lblHEJI.TabIndex = 1;
            this.lblHEJI.Text = "¥0.00";
            this.lblHEJI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_cpyh
            // 
            this.panel_cpyh.Controls.Add(this.lbl_title_CPYH);
            this.panel_cpyh.Controls.Add(this.lblCPYH);
            this.panel_cpyh.Location = new System.Drawing.Point(0, 50);
            this.panel_cpyh.Margin = new System.Windows.Forms.Padding(0);
            this.panel_cpyh.Name = "panel_cpyh";
            this.panel_cpyh.Size = new System.Drawing.Size(372, 25);
            this.panel_cpyh.TabIndex = 2;
            this.panel_cpyh.Visible = false;
            // 
            // lbl_title_CPYH
            // 
            this.lbl_title_CPYH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_CPYH.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_CPYH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_CPYH.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_CPYH.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_CPYH.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_CPYH.Name = "lbl_title_CPYH";
            this.lbl_title_CPYH.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_CPYH.TabIndex = 1;
            this.lbl_title_CPYH.Text = "菜品优惠";
            this.lbl_title_CPYH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCPYH
            // 
            this.lblCPYH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCPYH.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblCPYH.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCPYH.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblCPYH.Location = new System.Drawing.Point(192, 0);
            this.lblCPYH.Margin = new System.Windows.Forms.Padding(0);
            this.lblCPYH.Name = "lblCPYH";
            this.lblCPYH.Size = new System.Drawing.Size(174, 25);
            this.lblCPYH.TabIndex = 1;
            this.lblCPYH.Text = "-¥0.00";
            this.lblCPYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_zdzr
            // 
            this.panel_zdzr.Controls.Add(this.lbl_title_ZDZR);
            this.panel_zdzr.Controls.Add(this.lblZDZR);
            this.panel_zdzr.Location = new System.Drawing.Point(0, 75);
            this.panel_zdzr.Margin = new System.Windows.Forms.Padding(0);
            this.panel_zdzr.Name = "panel_zdzr";
            this.panel_zdzr.Size = new System.Drawing.Size(372, 25);
            this.panel_zdzr.TabIndex = 3;
            this.panel_zdzr.Visible = false;
            // 
            // lbl_title_ZDZR
            // 
            this.lbl_title_ZDZR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_ZDZR.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_ZDZR.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_ZDZR.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_ZDZR.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_ZDZR.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_ZDZR.Name = "lbl_title_ZDZR";
            this.lbl_title_ZDZR.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_ZDZR.TabIndex = 1;
            this.lbl_title_ZDZR.Text = "整单折让";
            this.lbl_title_ZDZR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZDZR
            // 
            this.lblZDZR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZDZR.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblZDZR.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZDZR.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblZDZR.Location = new System.Drawing.Point(192, 0);
            this.lblZDZR.Margin = new System.Windows.Forms.Padding(0);
            this.lblZDZR.Name = "lblZDZR";
            this.lblZDZR.Size = new System.Drawing.Size(174, 25);
            this.lblZDZR.TabIndex = 1;
            this.lblZDZR.Text = "-¥0.00";
            this.lblZDZR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_ml
            // 
            this.panel_ml.Controls.Add(this.lbl_title_ZDML);
            this.panel_ml.Controls.Add(this.lblZDML);
            this.panel_ml.Location = new System.Drawing.Point(0, 100);
            this.panel_ml.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ml.Name = "panel_ml";
            this.panel_ml.Size = new System.Drawing.Size(372, 25);
            this.panel_ml.TabIndex = 4;
            this.panel_ml.Visible = false;
            // 
            // lbl_title_ZDML
            // 
            this.lbl_title_ZDML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_ZDML.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_ZDML.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_ZDML.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_ZDML.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_ZDML.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_ZDML.Name = "lbl_title_ZDML";
            this.lbl_title_ZDML.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_ZDML.TabIndex = 11;
            this.lbl_title_ZDML.Text = "自动抹零";
            this.lbl_title_ZDML.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZDML
            // 
            this.lblZDML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZDML.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblZDML.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZDML.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblZDML.Location = new System.Drawing.Point(192, 0);
            this.lblZDML.Margin = new System.Windows.Forms.Padding(0);
            this.lblZDML.Name = "lblZDML";
            this.lblZDML.Size = new System.Drawing.Size(174, 25);
            this.lblZDML.TabIndex = 12;
            this.lblZDML.Text = "-¥0.00";
            this.lblZDML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_fwf
            // 
            this.panel_fwf.Controls.Add(this.lbl_title_FWF);
            this.panel_fwf.Controls.Add(this.lblFWF);
            this.panel_fwf.Location = new System.Drawing.Point(0, 125);
            this.panel_fwf.Margin = new System.Windows.Forms.Padding(0);
            this.panel_fwf.Name = "panel_fwf";
            this.panel_fwf.Size = new System.Drawing.Size(372, 25);
            this.panel_fwf.TabIndex = 5;
            this.panel_fwf.Visible = false;
            // 
            // lbl_title_FWF
            // 
            this.lbl_title_FWF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_title_FWF.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lbl_title_FWF.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_FWF.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_title_FWF.Location = new System.Drawing.Point(0, 0);
            this.lbl_title_FWF.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_title_FWF.Name = "lbl_title_FWF";
            this.lbl_title_FWF.Size = new System.Drawing.Size(198, 25);
            this.lbl_title_FWF.TabIndex = 13;
            this.lbl_title_FWF.Text = "服务费";
            this.lbl_title_FWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFWF
            // 
            this.lblFWF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFWF.BackColor = System.Drawing.Color.FromArgb(232, 241, 251);
            this.lblFWF.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFWF.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblFWF.Location = new System.Drawing.Point(192, 0);
            this.lblFWF.Margin = new System.Windows.Forms.Padding(0);
            this.lblFWF.Name = "lblFWF";
            this.lblFWF.Size = new System.Drawing.Size(174, 25);
            this.lblFWF.TabIndex = 14;
            this.lblFWF.Text = "-¥0.00";
            this.lblFWF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTYPE
            // 
            this.lblTYPE.AutoEllipsis = true;
            this.lblTYPE.BackColor = System.Drawing.Color.Transparent;
            this.lblTYPE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTYPE.ForeColor = System.Drawing.Color.White;
            this.lblTYPE.Location = new System.Drawing.Point(142, 10);
            this.lblTYPE.Name = "lblTYPE";
            this.lblTYPE.Size = new System.Drawing.Size(55, 49);
            this.lblTYPE.TabIndex = 1;
            this.lblTYPE.Text = "堂食";
            this.lblTYPE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTIME
            // 
            this.lblTIME.AccessibleName = "nolang";
            this.lblTIME.AutoEllipsis = true;
            this.lblTIME.BackColor = System.Drawing.Color.Transparent;
            this.lblTIME.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTIME.ForeColor = System.Drawing.Color.White;
            this.lblTIME.Location = new System.Drawing.Point(238, 12);
            this.lblTIME.Name = "lblTIME";
            this.lblTIME.Size = new System.Drawing.Size(143, 45);
            this.lblTIME.TabIndex = 1;
            this.lblTIME.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAREA
            // 
            this.lblAREA.AccessibleName = "nolang";
            this.lblAREA.AutoEllipsis = true;
            this.lblAREA.BackColor = System.Drawing.Color.Transparent;
            this.lblAREA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAREA.ForeColor = System.Drawing.Color.White;
            this.lblAREA.Location = new System.Drawing.Point(12, 41);
            this.lblAREA.Name = "lblAREA";
            this.lblAREA.Size = new System.Drawing.Size(127, 16);
            this.lblAREA.TabIndex = 1;
            this.lblAREA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTABLE
            // 
            this.lblTABLE.AccessibleName = "nolang";
            this.lblTABLE.AutoEllipsis = true;
            this.lblTABLE.BackColor = System.Drawing.Color.Transparent;
            this.lblTABLE.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTABLE.ForeColor = System.Drawing.Color.White;
            this.lblTABLE.Location = new System.Drawing.Point(12, 8);
            this.lblTABLE.Name = "lblTABLE";
            this.lblTABLE.Size = new System.Drawing.Size(127, 31);
            this.lblTABLE.TabIndex = 1;
            this.lblTABLE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPAIHAO
            // 
            this.lblPAIHAO.AutoEllipsis = true;
            this.lblPAIHAO.BackColor = System.Drawing.Color.Transparent;
            this.lblPAIHAO.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPAIHAO.ForeColor = System.Drawing.Color.White;
            this.lblPAIHAO.Location = new System.Drawing.Point(12, 20);
            this.lblPAIHAO.Name = "lblPAIHAO";
            this.lblPAIHAO.Size = new System.Drawing.Size(127, 25);
            this.lblPAIHAO.TabIndex = 1;
            this.lblPAIHAO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDH
            // 
            this.lblDH.AccessibleName = "nolang";
            this.lblDH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDH.AutoEllipsis = true;
            this.lblDH.BackColor = System.Drawing.Color.White;
            this.lblDH.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDH.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblDH.Location = new System.Drawing.Point(1, 70);
            this.lblDH.Name = "lblDH";
            this.lblDH.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblDH.Size = new System.Drawing.Size(390, 50);
            this.lblDH.TabIndex = 1;
            this.lblDH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.line1.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.line1.Location = new System.Drawing.Point(10, 124);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(372, 1);
            this.line1.TabIndex = 8;
            // 
            // linePager
            // 
            this.linePager._BackColor = System.Drawing.Color.White;
            this.linePager._Border = 1;
            this.linePager._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.linePager._Radius = 15;
            this.linePager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linePager.Controls.Add(this.linePage);
            this.linePager.Controls.Add(this.lineNext);
            this.linePager.Controls.Add(this.linePrevious);
            this.linePager.Location = new System.Drawing.Point(10, 590);
            this.linePager.Name = "linePager";
            this.linePager.Size = new System.Drawing.Size(90, 42);
            this.linePager.TabIndex = 7;
            // 
            // linePage
            // 
            this.linePage.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.linePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linePage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linePage.ForeColor = System.Drawing.Color.White;
            this.linePage.Location = new System.Drawing.Point(45, 6);
            this.linePage.Name = "linePage";
            this.linePage.Size = new System.Drawing.Size(1, 30);
            this.linePage.TabIndex = 0;
            this.linePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            this.lineNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lineNext.BackColor = System.Drawing.Color.Transparent;
            this.lineNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lineNext.Image = global::UI.Properties.Resources.page_down;
            this.lineNext.Location = new System.Drawing.Point(46, 1);
            this.lineNext.Name = "lineNext";
            this.lineNext.Size = new System.Drawing.Size(43, 40);
            this.lineNext.TabIndex = 0;
            // 
            // linePrevious
            // 
            this.linePrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linePrevious.BackColor = System.Drawing.Color.Transparent;
            this.linePrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linePrevious.Image = global::UI.Properties.Resources.page_up;
            this.linePrevious.Location = new System.Drawing.Point(1, 1);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Size = new System.Drawing.Size(43, 40);
            this.linePrevious.TabIndex = 0;
            // 
            // lineYingshou
            // 
            this.lineYingshou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lineYingshou.AutoEllipsis = true;
            this.lineYingshou.BackColor = System.Drawing.Color.White;
            this.lineYingshou.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineYingshou.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            this.lineYingshou.Location = new System.Drawing.Point(274, 594);
            this.lineYingshou.Name = "lineYingshou";
            this.lineYingshou.Size = new System.Drawing.Size(115, 35);
            this.lineYingshou.TabIndex = 1;
            this.lineYingshou.Text = "0.00";
            this.lineYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineSL
            // 
            this.lineSL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lineSL.AutoEllipsis = true;
            this.lineSL.BackColor = System.Drawing.Color.White;
            this.lineSL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineSL.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            this.lineSL.Location = new System.Drawing.Point(142, 598);
            this.lineSL.Name = "lineSL";
            this.lineSL.Size = new System.Drawing.Size(86, 27);
            this.lineSL.TabIndex = 1;
            this.lineSL.Text = "0";
            this.lineSL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRMB6
            // 
            this.lblRMB6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRMB6.AutoSize = true;
            this.lblRMB6.BackColor = System.Drawing.Color.White;
            this.lblRMB6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRMB6.ForeColor = System.Drawing.Color.FromArgb(240, 139, 128);
            this.lblRMB6.Location = new System.Drawing.Point(257, 598);
            this.lblRMB6.Name = "lblRMB6";
            this.lblRMB6.Size = new System.Drawing.Size(24, 27);
            this.lblRMB6.TabIndex = 1;
            this.lblRMB6.Text = "¥";
            this.lblRMB6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label5.Location = new System.Drawing.Point(223, 601);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "应收:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label4.Location = new System.Drawing.Point(104, 601);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "数量:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBZ
            // 
            this.lblBZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBZ.AutoEllipsis = true;
            this.lblBZ.BackColor = System.Drawing.Color.White;
            this.lblBZ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBZ.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblBZ.Location = new System.Drawing.Point(1, 95);
            this.lblBZ.Name = "lblBZ";
            this.lblBZ.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblBZ.Size = new System.Drawing.Size(390, 25);
            this.lblBZ.TabIndex = 1;
            this.lblBZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNLHEADER
            // 
            this.PNLHEADER.BackColor = System.Drawing.Color.White;
            this.PNLHEADER.Controls.Add(this.BTNCLOSE);
            this.PNLHEADER.Controls.Add(this.LBLTITEL);
            this.PNLHEADER.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLHEADER.Location = new System.Drawing.Point(0, 0);
            this.PNLHEADER.Name = "PNLHEADER";
            this.PNLHEADER.Size = new System.Drawing.Size(1332, 60);
            this.PNLHEADER.TabIndex = 4;
            // 
            // BTNCLOSE
            // 
            this.BTNCLOSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTNCLOSE.BackColor = System.Drawing.Color.Transparent;
            this.BTNCLOSE.Image = global::UI.Properties.Resources.btn_close;
            this.BTNCLOSE.Location = new System.Drawing.Point(1272, 0);
            this.BTNCLOSE.Name = "BTNCLOSE";
            this.BTNCLOSE.Size = new System.Drawing.Size(60, 60);
            this.BTNCLOSE.TabIndex = 1;
            this.BTNCLOSE.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // LBLTITEL
            // 
            this.LBLTITEL.AutoSize = true;
            this.LBLTITEL.BackColor = System.Drawing.Color.Transparent;
            this.LBLTITEL.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LBLTITEL.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.LBLTITEL.Location = new System.Drawing.Point(15, 17);
            this.LBLTITEL.Name = "LBLTITEL";
            this.LBLTITEL.Size = new System.Drawing.Size(52, 27);
            this.LBLTITEL.TabIndex = 0;
            this.LBLTITEL.Text = "结账";

            // 
            // FrmPayment
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1332, 720);
            this.Controls.Add(this.container);
            this.Controls.Add(this.PNLHEADER);
            this.Name = "FrmPayment";
            this.Text = "FrmPayment";

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPayment_FormClosing);
            this.Load += new System.EventHandler(this.FrmPayment_Load);
            this.Shown += new System.EventHandler(this.FrmPayment_Shown);
            this.container.ResumeLayout(false);
            this.PNLRIGHT.ResumeLayout(false);
            this.PNLCONTENT.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.memberBack.ResumeLayout(false);
            this.memberBack.PerformLayout();
            this.label10.ResumeLayout(false);
            this.label10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label07)).EndInit();
            this.jfdxBack.ResumeLayout(false);
            this.jfdxBack.PerformLayout();
            this.couponBack.ResumeLayout(false);
            this.flpOther.ResumeLayout(false);
            this.btnZDYH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tips_zdyh)).EndInit();
            this.btnZDDZ.ResumeLayout(false);
            this.btnYHQ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tips_yhq)).EndInit();
            this.btnDouyinYhq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tips_dyyhq)).EndInit();
            this.PNLSTATISTICAL.ResumeLayout(false);
            this.PNLSTATISTICAL.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.lblDaishou.ResumeLayout(false);
            this.lblDaishou.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.lblYishou.ResumeLayout(false);
            this.lblYishou.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.lblYingshou.ResumeLayout(false);
            this.lblYingshou.PerformLayout();
            this.textback.ResumeLayout(false);
            this.textback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            this.PNLLEFT.ResumeLayout(false);
            this.PANELBILL.ResumeLayout(false);
            this.PANELBILL.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel_dabao.ResumeLayout(false);
            this.panel_heji.ResumeLayout(false);
            this.panel_cpyh.ResumeLayout(false);
            this.panel_zdzr.ResumeLayout(false);
            this.panel_ml.ResumeLayout(false);
            this.panel_fwf.ResumeLayout(false);
            this.linePager.ResumeLayout(false);
            this.PNLHEADER.ResumeLayout(false);
            this.PNLHEADER.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

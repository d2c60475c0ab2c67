namespace UI
{
    partial class FrmMember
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.memberBack = new System.Windows.Forms.Panel();
            this.hyInfo = new System.Windows.Forms.Panel();
            this.zk = new System.Windows.Forms.Label();
            this.mc_hyfl = new Utility.XLabel();
            this.membercard = new System.Windows.Forms.Label();
            this.phone = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.memberHeader = new System.Windows.Forms.PictureBox();
            this.memberMain = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.memberDetail = new Utility.XLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnReplace = new Utility.XLabel();
            this.btnUnselect = new Utility.XLabel();
            this.lblYHQ = new System.Windows.Forms.Label();
            this.je = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.jf = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.keyboardMedium1 = new Utility.Controls.Keyboard.KeyboardMedium();
            this.mainBody = new System.Windows.Forms.Panel();
            this.btnCard = new Utility.XPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.hyborder.SuspendLayout();
            this.memberBack.SuspendLayout();
            this.hyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberHeader)).BeginInit();
            this.memberMain.SuspendLayout();
            this.mainBody.SuspendLayout();
            this.btnCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "选择会员";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(480, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.btnClean);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(45, 0);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(356, 52);
            this.hyborder.TabIndex = 4;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(16, 1);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(337, 50);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入会员卡号/手机号";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(311, 11);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(15, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(287, 32);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // memberBack
            // 
            this.memberBack.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.memberBack.Controls.Add(this.hyInfo);
            this.memberBack.Controls.Add(this.memberMain);
            this.memberBack.Location = new System.Drawing.Point(40, 1);
            this.memberBack.Name = "memberBack";
            this.memberBack.Size = new System.Drawing.Size(460, 400);
            this.memberBack.TabIndex = 7;
            this.memberBack.Visible = false;
            // 
            // hyInfo
            // 
            this.hyInfo.BackColor = System.Drawing.Color.White;
            this.hyInfo.Controls.Add(this.zk);
            this.hyInfo.Controls.Add(this.mc_hyfl);
            this.hyInfo.Controls.Add(this.membercard);
            this.hyInfo.Controls.Add(this.phone);
            this.hyInfo.Controls.Add(this.name);
            this.hyInfo.Controls.Add(this.memberHeader);
            this.hyInfo.Location = new System.Drawing.Point(5, 5);
            this.hyInfo.Name = "hyInfo";
            this.hyInfo.Size = new System.Drawing.Size(450, 90);
            this.hyInfo.TabIndex = 0;
            // 
            // zk
            // 
            this.zk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zk.BackColor = System.Drawing.Color.Transparent;
            this.zk.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zk.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.zk.Location = new System.Drawing.Point(341, 4);
            this.zk.Name = "zk";
            this.zk.Size = new System.Drawing.Size(106, 33);
            this.zk.TabIndex = 1;
            this.zk.Text = "会员价";
            this.zk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mc_hyfl
            // 
            this.mc_hyfl._BackColor = System.Drawing.Color.White;
            this.mc_hyfl._Border = 1;
            this.mc_hyfl._BorderColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.mc_hyfl._ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.mc_hyfl._Radius = 23;
            this.mc_hyfl.AccessibleName = "nolang";
            this.mc_hyfl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mc_hyfl.AutoSize = true;
            this.mc_hyfl.BackColor = System.Drawing.Color.Transparent;
            this.mc_hyfl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mc_hyfl.ForeColor = System.Drawing.Color.FromArgb(235, 117, 106);
            this.mc_hyfl.Location = new System.Drawing.Point(360, 43);
            this.mc_hyfl.Name = "mc_hyfl";
            this.mc_hyfl.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.mc_hyfl.Size = new System.Drawing.Size(69, 23);
            this.mc_hyfl.TabIndex = 1;
            this.mc_hyfl.Text = "普通会员";
            this.mc_hyfl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // membercard
            // 
            this.membercard.BackColor = System.Drawing.Color.Transparent;
            this.membercard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.membercard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.membercard.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.membercard.Location = new System.Drawing.Point(92, 65);
            this.membercard.Name = "membercard";
            this.membercard.Size = new System.Drawing.Size(100, 20);
            this.membercard.TabIndex = 1;
            this.membercard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phone
            // 
            this.phone.BackColor = System.Drawing.Color.Transparent;
            this.phone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.phone.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phone.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.phone.Location = new System.Drawing.Point(92, 36);
            this.phone.Name = "phone";
            this.phone.Size = new System.Drawing.Size(100, 23);
            this.phone.TabIndex = 1;
            this.phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // name
            // 
            this.name.BackColor = System.Drawing.Color.Transparent;
            this.name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.name.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.name.Location = new System.Drawing.Point(92, 6);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(100, 23);
            this.name.TabIndex = 1;
            this.name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // memberHeader
            // 
            this.memberHeader.BackgroundImage = global::UI.Properties.Resources.hy_header;
            this.memberHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.memberHeader.Location = new System.Drawing.Point(5, 5);
            this.memberHeader.Name = "memberHeader";
            this.memberHeader.Size = new System.Drawing.Size(80, 80);
            this.memberHeader.TabIndex = 0;
            this.memberHeader.TabStop = false;
            // 
            // memberMain
            // 
            this.memberMain.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            this.memberMain.Controls.Add(this.label12);
            this.memberMain.Controls.Add(this.label14);
            this.memberMain.Controls.Add(this.label13);
            this.memberMain.Controls.Add(this.memberDetail);
            this.memberMain.Controls.Add(this.label11);
            this.memberMain.Controls.Add(this.btnReplace);
            this.memberMain.Controls.Add(this.btnUnselect);
            this.memberMain.Controls.Add(this.lblYHQ);
            this.memberMain.Controls.Add(this.je);
            this.memberMain.Controls.Add(this.label10);
            this.memberMain.Controls.Add(this.jf);
            this.memberMain.Controls.Add(this.label8);
            this.memberMain.Location = new System.Drawing.Point(1, 99);
            this.memberMain.Name = "memberMain";
            this.memberMain.Size = new System.Drawing.Size(458, 300);
            this.memberMain.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label12.Location = new System.Drawing.Point(5, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(450, 1);
            this.label12.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label14.Location = new System.Drawing.Point(5, 150);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(450, 1);
            this.label14.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label13.Location = new System.Drawing.Point(5, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(450, 1);
            this.label13.TabIndex = 2;
            // 
            // memberDetail
            // 
            this.memberDetail._BackColor = System.Drawing.Color.White;
            this.memberDetail._Border = 1;
            this.memberDetail._BorderColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.memberDetail._ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.memberDetail._Radius = 8;
            this.memberDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.memberDetail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memberDetail.Location = new System.Drawing.Point(5, 165);
            this.memberDetail.Margin = new System.Windows.Forms.Padding(0);
            this.memberDetail.Name = "memberDetail";
            this.memberDetail.Size = new System.Drawing.Size(448, 42);
            this.memberDetail.TabIndex = 8;
            this.memberDetail.Text = "会员详情";
            this.memberDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.memberDetail.Click += new System.EventHandler(this.btnMemberDetail_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label11.Location = new System.Drawing.Point(5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 50);
            this.label11.TabIndex = 1;
            this.label11.Text = "余额";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReplace
            // 
            this.btnReplace._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnReplace._Border = 0;
            this.btnReplace._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnReplace._ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnReplace._Radius = 10;
            this.btnReplace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReplace.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReplace.Location = new System.Drawing.Point(241, 243);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(212, 42);
            this.btnReplace.TabIndex = 8;
            this.btnReplace.Text = "更换会员";
            this.btnReplace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnUnselect
            // 
            this.btnUnselect._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnUnselect._Border = 0;
            this.btnUnselect._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnUnselect._ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnUnselect._Radius = 10;
            this.btnUnselect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnselect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUnselect.Location = new System.Drawing.Point(5, 243);
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Size = new System.Drawing.Size(212, 42);
            this.btnUnselect.TabIndex = 8;
            this.btnUnselect.Text = "取消选择";
            this.btnUnselect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnselect.Click += new System.EventHandler(this.btnUnselect_Click);
            // 
            // lblYHQ
            // 
            this.lblYHQ.AccessibleName = "nolang";
            this.lblYHQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYHQ.BackColor = System.Drawing.Color.Transparent;
            this.lblYHQ.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYHQ.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.lblYHQ.Location = new System.Drawing.Point(353, 101);
            this.lblYHQ.Name = "lblYHQ";
            this.lblYHQ.Size = new System.Drawing.Size(100, 50);
            this.lblYHQ.TabIndex = 1;
            this.lblYHQ.Text = "0张";
            this.lblYHQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // je
            // 
            this.je.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.je.BackColor = System.Drawing.Color.Transparent;
            this.je.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.je.Location = new System.Drawing.Point(353, 0);
            this.je.Name = "je";
            this.je.Size = new System.Drawing.Size(100, 50);
            this.je.TabIndex = 1;
            this.je.Text = "¥0.00";
            this.je.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label10.Location = new System.Drawing.Point(5, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 50);
            this.label10.TabIndex = 1;
            this.label10.Text = "积分";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jf
            // 
            this.jf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jf.BackColor = System.Drawing.Color.Transparent;
            this.jf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.jf.ForeColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.jf.Location = new System.Drawing.Point(353, 50);
            this.jf.Name = "jf";
            this.jf.Size = new System.Drawing.Size(100, 50);
            this.jf.TabIndex = 1;
            this.jf.Text = "0";
            this.jf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label8.Location = new System.Drawing.Point(5, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 50);
            this.label8.TabIndex = 1;
            this.label8.Text = "优惠券";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // keyboardMedium1
            // 
            this.keyboardMedium1.BackColor = System.Drawing.Color.White;
            this.keyboardMedium1.Location = new System.Drawing.Point(40, 100);
            this.keyboardMedium1.Name = "keyboardMedium1";
            this.keyboardMedium1.Size = new System.Drawing.Size(460, 300);
            this.keyboardMedium1.TabIndex = 8;
            // 
            // mainBody
            // 
            this.mainBody.Controls.Add(this.memberBack);
            this.mainBody.Controls.Add(this.keyboardMedium1);
            this.mainBody.Controls.Add(this.hyborder);
            this.mainBody.Controls.Add(this.btnCard);
            this.mainBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainBody.Location = new System.Drawing.Point(0, 91);
            this.mainBody.Name = "mainBody";
            this.mainBody.Size = new System.Drawing.Size(540, 449);
            this.mainBody.TabIndex = 9;
            // 
            // btnCard
            // 
            this.btnCard._BackColor = System.Drawing.Color.White;
            this.btnCard._Border = 1;
            this.btnCard._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnCard._Radius = 8;
            this.btnCard.BackColor = System.Drawing.Color.Transparent;
            this.btnCard.Controls.Add(this.panel3);
            this.btnCard.Controls.Add(this.label4);
            this.btnCard.Location = new System.Drawing.Point(407, 0);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(87, 52);
            this.btnCard.TabIndex = 10;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.btn_hycard;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(9, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 20);
            this.panel3.TabIndex = 3;
            this.panel3.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.label4.Location = new System.Drawing.Point(37, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 21);
            this.label4.TabIndex = 7;
            this.label4.Text = "读卡";
            this.label4.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // FrmMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(540, 540);
            this.Controls.Add(this.mainBody);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmMember";
            this.Text = "FrmMember";
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.memberBack.ResumeLayout(false);
            this.hyInfo.ResumeLayout(false);
            this.hyInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberHeader)).EndInit();
            this.memberMain.ResumeLayout(false);
            this.mainBody.ResumeLayout(false);
            this.btnCard.ResumeLayout(false);
            this.btnCard.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.Panel memberBack;
        private System.Windows.Forms.Panel hyInfo;
        private System.Windows.Forms.Label zk;
        private Utility.XLabel mc_hyfl;
        private System.Windows.Forms.Label membercard;
        private System.Windows.Forms.Label phone;
        private System.Windows.Forms.Label name;
        private System.Windows.Forms.PictureBox memberHeader;
        private System.Windows.Forms.Panel memberMain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private Utility.XLabel memberDetail;
        private System.Windows.Forms.Label label11;
        private Utility.XLabel btnReplace;
        private Utility.XLabel btnUnselect;
        private System.Windows.Forms.Label lblYHQ;
        private System.Windows.Forms.Label je;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label jf;
        private System.Windows.Forms.Label label8;
        private Utility.Controls.Keyboard.KeyboardMedium keyboardMedium1;
        private System.Windows.Forms.Panel mainBody;
        private Utility.XPanel btnCard;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
    }
}

namespace UI
{
    partial class FrmRefund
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOrderBack = new Utility.XLabel();
            this.btnPrintkitchen = new Utility.XLabel();
            this.btnPrintTicket = new Utility.XLabel();
            this.btnReCheckOut = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.tabBack = new System.Windows.Forms.Panel();
            this.btn_tableorder = new System.Windows.Forms.Label();
            this.btn_ls = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.date_b = new Utility.CustomDateTime();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabBack.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(176, 654);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(164, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(10, 654);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(165, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel5.Location = new System.Drawing.Point(355, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 647);
            this.panel5.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(365, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(622, 607);
            this.panel3.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnOrderBack);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintkitchen);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintTicket);
            this.flowLayoutPanel1.Controls.Add(this.btnReCheckOut);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 554);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(622, 53);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // btnOrderBack
            // 
            this.btnOrderBack._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnOrderBack._Border = 0;
            this.btnOrderBack._BorderColor = System.Drawing.Color.White;
            this.btnOrderBack._ForeColor = System.Drawing.Color.White;
            this.btnOrderBack._Radius = 10;
            this.btnOrderBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderBack.BackColor = System.Drawing.Color.Transparent;
            this.btnOrderBack.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOrderBack.Location = new System.Drawing.Point(472, 0);
            this.btnOrderBack.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnOrderBack.Name = "btnOrderBack";
            this.btnOrderBack.Size = new System.Drawing.Size(140, 42);
            this.btnOrderBack.TabIndex = 3;
            this.btnOrderBack.Text = "退货";
            this.btnOrderBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrderBack.Visible = false;
            this.btnOrderBack.Click += new System.EventHandler(this.btnBackOrder_Click);
            // 
            // btnPrintkitchen
            // 
            this.btnPrintkitchen._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnPrintkitchen._Border = 0;
            this.btnPrintkitchen._BorderColor = System.Drawing.Color.White;
            this.btnPrintkitchen._ForeColor = System.Drawing.Color.White;
            this.btnPrintkitchen._Radius = 10;
            this.btnPrintkitchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintkitchen.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintkitchen.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintkitchen.Location = new System.Drawing.Point(322, 0);
            this.btnPrintkitchen.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnPrintkitchen.Name = "btnPrintkitchen";
            this.btnPrintkitchen.Size = new System.Drawing.Size(140, 42);
            this.btnPrintkitchen.TabIndex = 3;
            this.btnPrintkitchen.Text = "补厨打单";
            this.btnPrintkitchen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintkitchen.Visible = false;
            this.btnPrintkitchen.Click += new System.EventHandler(this.btnPrintkitchen_Click);
            // 
            // btnPrintTicket
            // 
            this.btnPrintTicket._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnPrintTicket._Border = 0;
            this.btnPrintTicket._BorderColor = System.Drawing.Color.White;
            this.btnPrintTicket._ForeColor = System.Drawing.Color.White;
            this.btnPrintTicket._Radius = 10;
            this.btnPrintTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintTicket.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintTicket.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintTicket.Location = new System.Drawing.Point(172, 0);
            this.btnPrintTicket.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnPrintTicket.Name = "btnPrintTicket";
            this.btnPrintTicket.Size = new System.Drawing.Size(140, 42);
            this.btnPrintTicket.TabIndex = 3;
            this.btnPrintTicket.Text = "补打小票";
            this.btnPrintTicket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTicket.Visible = false;
            this.btnPrintTicket.Click += new System.EventHandler(this.btnPrintTicket_Click);
            // 
            // btnReCheckOut
            // 
            this.btnReCheckOut._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnReCheckOut._Border = 0;
            this.btnReCheckOut._BorderColor = System.Drawing.Color.White;
            this.btnReCheckOut._ForeColor = System.Drawing.Color.White;
            this.btnReCheckOut._Radius = 10;
            this.btnReCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReCheckOut.BackColor = System.Drawing.Color.Transparent;
            this.btnReCheckOut.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReCheckOut.Location = new System.Drawing.Point(22, 0);
            this.btnReCheckOut.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnReCheckOut.Name = "btnReCheckOut";
            this.btnReCheckOut.Size = new System.Drawing.Size(140, 42);
            this.btnReCheckOut.TabIndex = 4;
            this.btnReCheckOut.Text = "反结账";
            this.btnReCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReCheckOut.Visible = false;
            this.btnReCheckOut.Click += new System.EventHandler(this.btnReCheckOut_Click);
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.body.AutoScroll = true;
            this.body.Location = new System.Drawing.Point(10, 6);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(601, 539);
            this.body.TabIndex = 5;
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.head.Location = new System.Drawing.Point(0, 196);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(350, 446);
            this.head.TabIndex = 5;
            // 
            // tabBack
            // 
            this.tabBack.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.tabBack.Controls.Add(this.btn_tableorder);
            this.tabBack.Controls.Add(this.btn_ls);
            this.tabBack.Location = new System.Drawing.Point(5, 3);
            this.tabBack.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.tabBack.Name = "tabBack";
            this.tabBack.Size = new System.Drawing.Size(330, 40);
            this.tabBack.TabIndex = 4;
            // 
            // btn_tableorder
            // 
            this.btn_tableorder.BackColor = System.Drawing.Color.White;
            this.btn_tableorder.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_tableorder.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btn_tableorder.Location = new System.Drawing.Point(164, 1);
            this.btn_tableorder.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btn_tableorder.Name = "btn_tableorder";
            this.btn_tableorder.Size = new System.Drawing.Size(165, 38);
            this.btn_tableorder.TabIndex = 0;
            this.btn_tableorder.Text = "桌台订单";
            this.btn_tableorder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_tableorder.Click += new System.EventHandler(this.btn_ls_Click);
            // 
            // btn_ls
            // 
            this.btn_ls.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btn_ls.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_ls.ForeColor = System.Drawing.Color.White;
            this.btn_ls.Location = new System.Drawing.Point(1, 1);
            this.btn_ls.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.btn_ls.Name = "btn_ls";
            this.btn_ls.Size = new System.Drawing.Size(163, 38);
            this.btn_ls.TabIndex = 0;
            this.btn_ls.Text = "销售流水";
            this.btn_ls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ls.Click += new System.EventHandler(this.btn_ls_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.label3);
            this.xPanel1.Controls.Add(this.date_b);
            this.xPanel1.Location = new System.Drawing.Point(205, 49);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(140, 42);
            this.xPanel1.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.label3.Location = new System.Drawing.Point(-2, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 42);
            this.label3.TabIndex = 1;
            this.label3.Text = "仅查询当天扫码点餐先吃后付，且在线上支付的订单";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Visible = false;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd";
            this.date_b.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_b.Location = new System.Drawing.Point(18, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new System.Drawing.Size(102, 26);
            this.date_b.TabIndex = 3;
            this.date_b.ValueChanged += new System.EventHandler(this.btnSearch_Click);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(3, 49);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(196, 42);
            this.searchBack.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblSearch.Location = new System.Drawing.Point(15, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(136, 34);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "单号";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(129, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(22, 22);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(6, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(122, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(151, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(45, 42);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(365, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(622, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "单据详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AccessibleName = "nolang";
            this.label1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "单据列表（0）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblTitle.Location = new System.Drawing.Point(15, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(52, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "订单";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(927, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.tabBack);
            this.flowLayoutPanel2.Controls.Add(this.searchBack);
            this.flowLayoutPanel2.Controls.Add(this.xPanel1);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 102);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(350, 95);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // FrmRefund
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(987, 707);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.headNext);
            this.Controls.Add(this.headPrevious);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.head);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmRefund";
            this.Text = "交易异常";
            this.Load += new System.EventHandler(this.FrmAbnormal_Load);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabBack.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnPrintTicket;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XLabel btnOrderBack;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
        private Utility.CustomDateTime date_b;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel btnPrintkitchen;
        private Utility.XLabel btnReCheckOut;
        private System.Windows.Forms.Panel tabBack;
        private System.Windows.Forms.Label btn_tableorder;
        private System.Windows.Forms.Label btn_ls;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label3;
    }
}

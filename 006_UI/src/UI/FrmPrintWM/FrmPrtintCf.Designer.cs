namespace UI
{
    partial class FrmPrtintCf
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
            this.headNext = new System.Windows.Forms.Label();
            this.headPrevious = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrintkitchen = new Utility.XLabel();
            this.btnPrintTicket = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel1 = new Utility.XPanel();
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
            this.xPanel4 = new Utility.XPanel();
            this.cb_ordersource = new System.Windows.Forms.ComboBox();
            this.panel_selectLszd = new Utility.XPanel();
            this.lbl_selectLszd = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.panel_selectLszd.SuspendLayout();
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
            this.flowLayoutPanel1.Controls.Add(this.btnPrintkitchen);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintTicket);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 554);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(622, 53);
            this.flowLayoutPanel1.TabIndex = 6;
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
            this.btnPrintkitchen.Location = new System.Drawing.Point(472, 0);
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
            this.btnPrintTicket.Location = new System.Drawing.Point(322, 0);
            this.btnPrintTicket.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnPrintTicket.Name = "btnPrintTicket";
            this.btnPrintTicket.Size = new System.Drawing.Size(140, 42);
            this.btnPrintTicket.TabIndex = 3;
            this.btnPrintTicket.Text = "补打小票";
            this.btnPrintTicket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintTicket.Visible = false;
            this.btnPrintTicket.Click += new System.EventHandler(this.btnPrintTicket_Click);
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
            this.head.Location = new System.Drawing.Point(0, 205);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(350, 437);
            this.head.TabIndex = 5;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.date_b);
            this.xPanel1.Location = new System.Drawing.Point(205, 49);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(140, 42);
            this.xPanel1.TabIndex = 3;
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
            this.label2.AccessibleName = "";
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
            this.flowLayoutPanel2.Controls.Add(this.xPanel4);
            this.flowLayoutPanel2.Controls.Add(this.panel_selectLszd);
            this.flowLayoutPanel2.Controls.Add(this.searchBack);
            this.flowLayoutPanel2.Controls.Add(this.xPanel1);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 102);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(350, 97);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel4._Radius = 1;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Controls.Add(this.cb_ordersource);
            this.xPanel4.Location = new System.Drawing.Point(3, 3);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(140, 40);
            this.xPanel4.TabIndex = 26;
            // 
            // cb_ordersource
            // 
            this.cb_ordersource.BackColor = System.Drawing.Color.White;
            this.cb_ordersource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ordersource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_ordersource.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_ordersource.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_ordersource.FormattingEnabled = true;
            this.cb_ordersource.Location = new System.Drawing.Point(3, 6);
            this.cb_ordersource.Name = "cb_ordersource";
            this.cb_ordersource.Size = new System.Drawing.Size(133, 28);
            this.cb_ordersource.TabIndex = 1;
            this.cb_ordersource.SelectedValueChanged += new System.EventHandler(this.cb_ordersource_SelectedValueChanged);
            // 
            // panel_selectLszd
            // 
            this.panel_selectLszd._BackColor = System.Drawing.Color.White;
            this.panel_selectLszd._Border = 1;
            this.panel_selectLszd._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.panel_selectLszd._Radius = 1;
            this.panel_selectLszd.BackColor = System.Drawing.Color.Transparent;
            this.panel_selectLszd.Controls.Add(this.lbl_selectLszd);
            this.panel_selectLszd.Location = new System.Drawing.Point(149, 3);
            this.panel_selectLszd.Name = "panel_selectLszd";
            this.panel_selectLszd.Size = new System.Drawing.Size(196, 40);
            this.panel_selectLszd.TabIndex = 27;
            // 
            // lbl_selectLszd
            // 
            this.lbl_selectLszd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_selectLszd.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lbl_selectLszd.Image = global::UI.Properties.Resources.page_right;
            this.lbl_selectLszd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_selectLszd.Location = new System.Drawing.Point(3, 3);
            this.lbl_selectLszd.Name = "lbl_selectLszd";
            this.lbl_selectLszd.Size = new System.Drawing.Size(190, 34);
            this.lbl_selectLszd.TabIndex = 1;
            this.lbl_selectLszd.Text = "请选择零售终端";
            this.lbl_selectLszd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_selectLszd.Click += new System.EventHandler(this.label5_Click);
            // 
            // FrmPrtintCf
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
            this.Name = "FrmPrtintCf";
            this.Text = "交易异常";
            this.Load += new System.EventHandler(this.FrmAbnormal_Load);
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.panel_selectLszd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
        private Utility.CustomDateTime date_b;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel btnPrintkitchen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Utility.XPanel panel_selectLszd;
        private System.Windows.Forms.Label lbl_selectLszd;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.ComboBox cb_ordersource;
    }
}

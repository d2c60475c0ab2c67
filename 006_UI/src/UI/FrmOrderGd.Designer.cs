namespace UI
{
    partial class FrmOrderGd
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.btnGet = new Utility.XLabel();
            this.btnPayment = new Utility.XLabel();
            this.btnDelete = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.headPrevious = new System.Windows.Forms.Label();
            this.headNext = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.panel3.SuspendLayout();
            this.page.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(52, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "取单";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(840, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AccessibleName = "nolang";
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "待结单列表（10）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(325, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(575, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "单据详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchBack);
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 50);
            this.panel1.TabIndex = 4;
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(10, 4);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(290, 42);
            this.searchBack.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.lblSearch.Location = new System.Drawing.Point(16, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(217, 31);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "请输入牌号";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClean.Location = new System.Drawing.Point(208, 12);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(22, 20);
            this.btnClean.TabIndex = 0;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.Clean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSearch.Location = new System.Drawing.Point(15, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(190, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(239, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // head
            // 
            this.head.AccessibleName = "nolang";
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.head.Location = new System.Drawing.Point(0, 149);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(310, 449);
            this.head.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.page);
            this.panel3.Controls.Add(this.btnGet);
            this.panel3.Controls.Add(this.btnPayment);
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(325, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(575, 560);
            this.panel3.TabIndex = 6;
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
            this.page.Location = new System.Drawing.Point(10, 507);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 42);
            this.page.TabIndex = 6;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 6);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 30);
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
            this.bodyNext.Size = new System.Drawing.Size(43, 40);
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
            this.bodyPrevious.Size = new System.Drawing.Size(43, 40);
            this.bodyPrevious.TabIndex = 0;
            // 
            // btnGet
            // 
            this.btnGet._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btnGet._Border = 0;
            this.btnGet._BorderColor = System.Drawing.Color.White;
            this.btnGet._ForeColor = System.Drawing.Color.White;
            this.btnGet._Radius = 10;
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.BackColor = System.Drawing.Color.Transparent;
            this.btnGet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGet.Location = new System.Drawing.Point(444, 507);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(120, 42);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "取单";
            this.btnGet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnPayment
            // 
            this.btnPayment._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(143)))), ((int)(((byte)(255)))));
            this.btnPayment._Border = 0;
            this.btnPayment._BorderColor = System.Drawing.Color.White;
            this.btnPayment._ForeColor = System.Drawing.Color.White;
            this.btnPayment._Radius = 10;
            this.btnPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayment.BackColor = System.Drawing.Color.Transparent;
            this.btnPayment.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPayment.Location = new System.Drawing.Point(312, 507);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(120, 42);
            this.btnPayment.TabIndex = 3;
            this.btnPayment.Text = "结账";
            this.btnPayment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.btnDelete._Border = 0;
            this.btnDelete._BorderColor = System.Drawing.Color.White;
            this.btnDelete._ForeColor = System.Drawing.Color.White;
            this.btnDelete._Radius = 10;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.Location = new System.Drawing.Point(180, 507);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 42);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(10, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(555, 498);
            this.body.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel5.Location = new System.Drawing.Point(310, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(15, 600);
            this.panel5.TabIndex = 7;
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(10, 607);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(145, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(156, 607);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(144, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmOrderGd
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 660);
            this.Controls.Add(this.headNext);
            this.Controls.Add(this.headPrevious);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.head);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmOrderGd";
            this.Text = "取单";
            this.Load += new System.EventHandler(this.FrmPreorder_Load);
            this.panel1.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.panel3.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnPayment;
        private Utility.XLabel btnDelete;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btnGet;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
    }
}

namespace UI
{
    partial class FrmOrderList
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.repDate = new System.Windows.Forms.Panel();
            this.Tomonth = new System.Windows.Forms.Label();
            this.Toweek = new System.Windows.Forms.Label();
            this.Today = new System.Windows.Forms.Label();
            this.searchBack = new Utility.XPanel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tipsBody = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.btnGet = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.headPrevious = new System.Windows.Forms.Label();
            this.headNext = new System.Windows.Forms.Label();
            this.tipsHead = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.cb_order_status = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.panel3.SuspendLayout();
            this.tipsBody.SuspendLayout();
            this.panel5.SuspendLayout();
            this.page.SuspendLayout();
            this.tipsHead.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleName = "nolang";
            this.label1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 52);
            this.label1.TabIndex = 3;
            this.label1.Text = "订单列表（0）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.label2.Location = new System.Drawing.Point(430, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(524, 52);
            this.label2.TabIndex = 3;
            this.label2.Text = "订单详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.repDate);
            this.panel1.Controls.Add(this.searchBack);
            this.panel1.Location = new System.Drawing.Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 56);
            this.panel1.TabIndex = 4;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = global::UI.Properties.Resources.rep_date;
            this.repDate.Controls.Add(this.Tomonth);
            this.repDate.Controls.Add(this.Toweek);
            this.repDate.Controls.Add(this.Today);
            this.repDate.Location = new System.Drawing.Point(3, 7);
            this.repDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.repDate.Name = "repDate";
            this.repDate.Size = new System.Drawing.Size(189, 42);
            this.repDate.TabIndex = 2;
            // 
            // Tomonth
            // 
            this.Tomonth.BackColor = System.Drawing.Color.Transparent;
            this.Tomonth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Tomonth.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Tomonth.Location = new System.Drawing.Point(126, 0);
            this.Tomonth.Name = "Tomonth";
            this.Tomonth.Size = new System.Drawing.Size(63, 42);
            this.Tomonth.TabIndex = 1;
            this.Tomonth.Text = "近一月";
            this.Tomonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Tomonth.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Toweek
            // 
            this.Toweek.BackColor = System.Drawing.Color.Transparent;
            this.Toweek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Toweek.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Toweek.Location = new System.Drawing.Point(63, 0);
            this.Toweek.Name = "Toweek";
            this.Toweek.Size = new System.Drawing.Size(63, 42);
            this.Toweek.TabIndex = 1;
            this.Toweek.Text = "近七天";
            this.Toweek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Toweek.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = System.Drawing.Color.Transparent;
            this.Today.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Today.ForeColor = System.Drawing.Color.White;
            this.Today.Location = new System.Drawing.Point(0, 0);
            this.Today.Name = "Today";
            this.Today.Size = new System.Drawing.Size(63, 42);
            this.Today.TabIndex = 1;
            this.Today.Text = "今日";
            this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Today.Click += new System.EventHandler(this.DateTab_Click);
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
            this.searchBack.Location = new System.Drawing.Point(195, 7);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(221, 42);
            this.searchBack.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lblSearch.Location = new System.Drawing.Point(7, 6);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(174, 31);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "台牌号/单号/手机号";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClean.Location = new System.Drawing.Point(156, 9);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(25, 25);
            this.btnClean.TabIndex = 0;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.Clean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.White;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new System.Drawing.Point(3, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(180, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(177, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(44, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Location = new System.Drawing.Point(0, 158);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(420, 509);
            this.head.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.tipsBody);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.page);
            this.panel3.Controls.Add(this.btnGet);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(430, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 672);
            this.panel3.TabIndex = 6;
            // 
            // tipsBody
            // 
            this.tipsBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tipsBody.BackColor = System.Drawing.Color.White;
            this.tipsBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tipsBody.Controls.Add(this.label6);
            this.tipsBody.Controls.Add(this.label7);
            this.tipsBody.Location = new System.Drawing.Point(0, 0);
            this.tipsBody.Name = "tipsBody";
            this.tipsBody.Size = new System.Drawing.Size(524, 672);
            this.tipsBody.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.label6.Location = new System.Drawing.Point(0, 312);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(524, 360);
            this.label6.TabIndex = 0;
            this.label6.Text = "暂无订单详情哦~";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label7.Image = global::UI.Properties.Resources.not_order_detail;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(524, 312);
            this.label7.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel6.Location = new System.Drawing.Point(0, 610);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(524, 1);
            this.panel6.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Location = new System.Drawing.Point(0, 564);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel5.Size = new System.Drawing.Size(524, 47);
            this.panel5.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AccessibleName = "nolang";
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Dock = System.Windows.Forms.DockStyle.Right;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.label10.Location = new System.Drawing.Point(249, 1);
            this.label10.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label10.Size = new System.Drawing.Size(95, 46);
            this.label10.TabIndex = 0;
            this.label10.Text = "合计：¥";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AccessibleName = "nolang";
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.label8.Location = new System.Drawing.Point(0, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label8.Size = new System.Drawing.Size(344, 46);
            this.label8.TabIndex = 0;
            this.label8.Text = "共 0 份";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Dock = System.Windows.Forms.DockStyle.Right;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.label9.Location = new System.Drawing.Point(344, 1);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.label9.Size = new System.Drawing.Size(180, 46);
            this.label9.TabIndex = 0;
            this.label9.Text = "0.00";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(10, 619);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 42);
            this.page.TabIndex = 6;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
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
            this.btnGet._BackColor = System.Drawing.Color.FromArgb(52, 137, 251);
            this.btnGet._Border = 0;
            this.btnGet._BorderColor = System.Drawing.Color.White;
            this.btnGet._ForeColor = System.Drawing.Color.White;
            this.btnGet._Radius = 10;
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.BackColor = System.Drawing.Color.Transparent;
            this.btnGet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGet.Location = new System.Drawing.Point(333, 619);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(180, 42);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "接单";
            this.btnGet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.Color.White;
            this.body.Location = new System.Drawing.Point(10, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(503, 563);
            this.body.TabIndex = 5;
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(10, 671);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(145, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(156, 671);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(144, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tipsHead
            // 
            this.tipsHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tipsHead.BackColor = System.Drawing.Color.White;
            this.tipsHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tipsHead.Controls.Add(this.label4);
            this.tipsHead.Controls.Add(this.label5);
            this.tipsHead.Controls.Add(this.label3);
            this.tipsHead.Location = new System.Drawing.Point(0, 158);
            this.tipsHead.Name = "tipsHead";
            this.tipsHead.Size = new System.Drawing.Size(420, 566);
            this.tipsHead.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.label4.Location = new System.Drawing.Point(10, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 73);
            this.label4.TabIndex = 0;
            this.label4.Text = "如需自动接单(开启自动接单后，网络订单将自动被接收)，可到“设置-通用设置-网络订单接单”进行设置";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label5.Image = global::UI.Properties.Resources.not_order;
            this.label5.Location = new System.Drawing.Point(5, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(405, 107);
            this.label5.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label3.Location = new System.Drawing.Point(173, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "暂无订单";
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel3._Radius = 1;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.cb_order_status);
            this.xPanel3.Location = new System.Drawing.Point(14, 112);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(136, 40);
            this.xPanel3.TabIndex = 9;
            // 
            // cb_order_status
            // 
            this.cb_order_status.BackColor = System.Drawing.Color.White;
            this.cb_order_status.DropDownHeight = 300;
            this.cb_order_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_order_status.DropDownWidth = 125;
            this.cb_order_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_order_status.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_order_status.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_order_status.FormattingEnabled = true;
            this.cb_order_status.IntegralHeight = false;
            this.cb_order_status.ItemHeight = 21;
            this.cb_order_status.Location = new System.Drawing.Point(5, 6);
            this.cb_order_status.Name = "cb_order_status";
            this.cb_order_status.Size = new System.Drawing.Size(125, 29);
            this.cb_order_status.TabIndex = 1;
            // 
            // FrmOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.xPanel3);
            this.Controls.Add(this.tipsHead);
            this.Controls.Add(this.headNext);
            this.Controls.Add(this.headPrevious);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.head);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FrmOrderList";
            this.Text = "订单";
            this.Load += new System.EventHandler(this.FrmOrderList_Load);
            this.panel1.ResumeLayout(false);
            this.repDate.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tipsBody.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.tipsHead.ResumeLayout(false);
            this.tipsHead.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel head;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnGet;
        private System.Windows.Forms.Label headPrevious;
        private System.Windows.Forms.Label headNext;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox btnClean;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.Panel tipsHead;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel tipsBody;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel repDate;
        private System.Windows.Forms.Label Tomonth;
        private System.Windows.Forms.Label Toweek;
        private System.Windows.Forms.Label Today;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.ComboBox cb_order_status;
    }
}

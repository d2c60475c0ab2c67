namespace UI
{
    partial class FrmOrderTable
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderTable));
            this.leftPanel = new System.Windows.Forms.Panel();
            this.btnXd = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmountTotal = new System.Windows.Forms.Label();
            this.lblRmb = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblTable = new System.Windows.Forms.Label();
            this.headAmount = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.headWaiter = new System.Windows.Forms.Label();
            this.lblSeat = new System.Windows.Forms.Label();
            this.lblMember = new System.Windows.Forms.Label();
            this.line01 = new System.Windows.Forms.Label();
            this.line02 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flpFunctionMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.countBack = new Utility.XPanel();
            this.linenum = new System.Windows.Forms.Label();
            this.lineadd = new System.Windows.Forms.Label();
            this.linedel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linePrevious = new System.Windows.Forms.Label();
            this.lineNext = new System.Windows.Forms.Label();
            this.lineTotal = new System.Windows.Forms.Label();
            this.lblDabao = new System.Windows.Forms.Label();
            this.lblYhTotal = new System.Windows.Forms.Label();
            this.flpCart = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRemark = new System.Windows.Forms.Label();
            this.NotLine = new System.Windows.Forms.Panel();
            this.cartEmptytips = new System.Windows.Forms.Label();
            this.containerRight = new System.Windows.Forms.Panel();
            this.panelMeal = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.NotData = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.categoryPrevious_child = new System.Windows.Forms.Label();
            this.flpCategory_child = new System.Windows.Forms.FlowLayoutPanel();
            this.categoryNext_child = new System.Windows.Forms.Label();
            this.categoryNext = new System.Windows.Forms.Label();
            this.categoryPrevious = new System.Windows.Forms.Label();
            this.flpCategory = new System.Windows.Forms.FlowLayoutPanel();
            this.rightBottom = new System.Windows.Forms.Panel();
            this.Next = new Utility.XLabel();
            this.Previous = new Utility.XLabel();
            this.searchBack = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.searchClean = new System.Windows.Forms.PictureBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.leftPanel.SuspendLayout();
            this.btnXd.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flpFunctionMenu.SuspendLayout();
            this.countBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.containerRight.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).BeginInit();
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.Transparent;
            this.leftPanel.Controls.Add(this.btnXd);
            this.leftPanel.Controls.Add(this.panel4);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.lineTotal);
            this.leftPanel.Controls.Add(this.lblDabao);
            this.leftPanel.Controls.Add(this.lblYhTotal);
            this.leftPanel.Controls.Add(this.flpCart);
            this.leftPanel.Controls.Add(this.lblRemark);
            this.leftPanel.Controls.Add(this.NotLine);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(404, 723);
            this.leftPanel.TabIndex = 0;
            // 
            // btnXd
            // 
            this.btnXd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXd.BackColor = System.Drawing.Color.Transparent;
            this.btnXd.BackgroundImage = global::UI.Properties.Resources.btn_xiadan;
            this.btnXd.Controls.Add(this.lblAmountTotal);
            this.btnXd.Controls.Add(this.lblRmb);
            this.btnXd.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.btnXd.Location = new System.Drawing.Point(10, 660);
            this.btnXd.Margin = new System.Windows.Forms.Padding(0);
            this.btnXd.Name = "btnXd";
            this.btnXd.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnXd.Size = new System.Drawing.Size(290, 54);
            this.btnXd.TabIndex = 0;
            this.btnXd.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // lblAmountTotal
            // 
            this.lblAmountTotal.AutoSize = true;
            this.lblAmountTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountTotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAmountTotal.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmountTotal.ForeColor = System.Drawing.Color.White;
            this.lblAmountTotal.Location = new System.Drawing.Point(205, 10);
            this.lblAmountTotal.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblAmountTotal.Name = "lblAmountTotal";
            this.lblAmountTotal.Size = new System.Drawing.Size(70, 34);
            this.lblAmountTotal.TabIndex = 0;
            this.lblAmountTotal.Text = "0.00";
            this.lblAmountTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmountTotal.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // lblRmb
            // 
            this.lblRmb.AutoSize = true;
            this.lblRmb.BackColor = System.Drawing.Color.Transparent;
            this.lblRmb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRmb.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRmb.ForeColor = System.Drawing.Color.White;
            this.lblRmb.Location = new System.Drawing.Point(181, 15);
            this.lblRmb.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lblRmb.Name = "lblRmb";
            this.lblRmb.Size = new System.Drawing.Size(24, 27);
            this.lblRmb.TabIndex = 0;
            this.lblRmb.Text = "¥";
            this.lblRmb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRmb.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // panel4
            // 
            this.panel4.AccessibleName = "nolang";
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.lblTable);
            this.panel4.Controls.Add(this.headAmount);
            this.panel4.Controls.Add(this.lblArea);
            this.panel4.Controls.Add(this.btnReturn);
            this.panel4.Controls.Add(this.lblTime);
            this.panel4.Controls.Add(this.headWaiter);
            this.panel4.Controls.Add(this.lblSeat);
            this.panel4.Controls.Add(this.lblMember);
            this.panel4.Controls.Add(this.line01);
            this.panel4.Controls.Add(this.line02);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(310, 110);
            this.panel4.TabIndex = 2;
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lblTable.Location = new System.Drawing.Point(56, 14);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(170, 24);
            this.lblTable.TabIndex = 3;
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headAmount
            // 
            this.headAmount.AutoEllipsis = true;
            this.headAmount.BackColor = System.Drawing.Color.Transparent;
            this.headAmount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.headAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.headAmount.Location = new System.Drawing.Point(203, 14);
            this.headAmount.Name = "headAmount";
            this.headAmount.Size = new System.Drawing.Size(103, 24);
            this.headAmount.TabIndex = 2;
            this.headAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lblArea.Location = new System.Drawing.Point(56, 39);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(100, 24);
            this.lblArea.TabIndex = 4;
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Image = global::UI.Properties.Resources.return_left_on;
            this.btnReturn.Location = new System.Drawing.Point(3, 14);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(56, 49);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTime.Location = new System.Drawing.Point(203, 39);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(103, 24);
            this.lblTime.TabIndex = 6;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // headWaiter
            // 
            this.headWaiter.AutoEllipsis = true;
            this.headWaiter.BackColor = System.Drawing.Color.Transparent;
            this.headWaiter.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headWaiter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.headWaiter.Location = new System.Drawing.Point(57, 84);
            this.headWaiter.Name = "headWaiter";
            this.headWaiter.Size = new System.Drawing.Size(122, 19);
            this.headWaiter.TabIndex = 7;
            this.headWaiter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSeat
            // 
            this.lblSeat.AutoEllipsis = true;
            this.lblSeat.BackColor = System.Drawing.Color.Transparent;
            this.lblSeat.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblSeat.Location = new System.Drawing.Point(0, 84);
            this.lblSeat.Name = "lblSeat";
            this.lblSeat.Size = new System.Drawing.Size(56, 19);
            this.lblSeat.TabIndex = 8;
            this.lblSeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMember
            // 
            this.lblMember.AutoEllipsis = true;
            this.lblMember.BackColor = System.Drawing.Color.Transparent;
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblMember.Location = new System.Drawing.Point(180, 84);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(130, 19);
            this.lblMember.TabIndex = 9;
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // line01
            // 
            this.line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.line01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.line01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.line01.ForeColor = System.Drawing.Color.White;
            this.line01.Location = new System.Drawing.Point(0, 75);
            this.line01.Name = "line01";
            this.line01.Size = new System.Drawing.Size(310, 1);
            this.line01.TabIndex = 1;
            this.line01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line02
            // 
            this.line02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.line02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.line02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.line02.ForeColor = System.Drawing.Color.White;
            this.line02.Location = new System.Drawing.Point(0, 109);
            this.line02.Name = "line02";
            this.line02.Size = new System.Drawing.Size(310, 1);
            this.line02.TabIndex = 0;
            this.line02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel3.Controls.Add(this.flpFunctionMenu);
            this.panel3.Location = new System.Drawing.Point(310, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(94, 723);
            this.panel3.TabIndex = 1;
            // 
            // flpFunctionMenu
            // 
            this.flpFunctionMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flpFunctionMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.flpFunctionMenu.Controls.Add(this.countBack);
            this.flpFunctionMenu.Location = new System.Drawing.Point(1, 0);
            this.flpFunctionMenu.Name = "flpFunctionMenu";
            this.flpFunctionMenu.Size = new System.Drawing.Size(92, 723);
            this.flpFunctionMenu.TabIndex = 0;
            // 
            // countBack
            // 
            this.countBack._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.countBack._Border = 1;
            this.countBack._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.countBack._Radius = 1;
            this.countBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.countBack.Controls.Add(this.linenum);
            this.countBack.Controls.Add(this.lineadd);
            this.countBack.Controls.Add(this.linedel);
            this.countBack.Location = new System.Drawing.Point(5, 5);
            this.countBack.Margin = new System.Windows.Forms.Padding(5);
            this.countBack.Name = "countBack";
            this.countBack.Size = new System.Drawing.Size(82, 90);
            this.countBack.TabIndex = 0;
            // 
            // linenum
            // 
            this.linenum.BackColor = System.Drawing.Color.White;
            this.linenum.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linenum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.linenum.Location = new System.Drawing.Point(1, 1);
            this.linenum.Name = "linenum";
            this.linenum.Size = new System.Drawing.Size(80, 51);
            this.linenum.TabIndex = 2;
            this.linenum.Text = "0";
            this.linenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linenum.Click += new System.EventHandler(this.ModifyCount_Click);
            // 
            // lineadd
            // 
            this.lineadd.BackColor = System.Drawing.Color.White;
            this.lineadd.Image = global::UI.Properties.Resources.plus_on;
            this.lineadd.Location = new System.Drawing.Point(41, 53);
            this.lineadd.Name = "lineadd";
            this.lineadd.Size = new System.Drawing.Size(40, 36);
            this.lineadd.TabIndex = 0;
            this.lineadd.Click += new System.EventHandler(this.ModifyCount_Click);
            // 
            // linedel
            // 
            this.linedel.BackColor = System.Drawing.Color.White;
            this.linedel.Image = global::UI.Properties.Resources.subtract_on;
            this.linedel.Location = new System.Drawing.Point(1, 53);
            this.linedel.Name = "linedel";
            this.linedel.Size = new System.Drawing.Size(39, 36);
            this.linedel.TabIndex = 0;
            this.linedel.Click += new System.EventHandler(this.ModifyCount_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.linePrevious);
            this.panel1.Controls.Add(this.lineNext);
            this.panel1.Location = new System.Drawing.Point(0, 582);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 38);
            this.panel1.TabIndex = 0;
            // 
            // linePrevious
            // 
            this.linePrevious.BackColor = System.Drawing.Color.Transparent;
            this.linePrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linePrevious.Dock = System.Windows.Forms.DockStyle.Left;
            this.linePrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linePrevious.ForeColor = System.Drawing.Color.White;
            this.linePrevious.Image = global::UI.Properties.Resources.btn_line_p;
            this.linePrevious.Location = new System.Drawing.Point(0, 0);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.linePrevious.Size = new System.Drawing.Size(155, 38);
            this.linePrevious.TabIndex = 0;
            this.linePrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            this.lineNext.BackColor = System.Drawing.Color.Transparent;
            this.lineNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lineNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.lineNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineNext.ForeColor = System.Drawing.Color.White;
            this.lineNext.Image = global::UI.Properties.Resources.btn_line_n;
            this.lineNext.Location = new System.Drawing.Point(155, 0);
            this.lineNext.Name = "lineNext";
            this.lineNext.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lineNext.Size = new System.Drawing.Size(155, 38);
            this.lineNext.TabIndex = 0;
            this.lineNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lineTotal
            // 
            this.lineTotal.AccessibleName = "nolang";
            this.lineTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lineTotal.AutoEllipsis = true;
            this.lineTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lineTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lineTotal.Location = new System.Drawing.Point(10, 623);
            this.lineTotal.Name = "lineTotal";
            this.lineTotal.Size = new System.Drawing.Size(109, 30);
            this.lineTotal.TabIndex = 0;
            this.lineTotal.Text = "共0份";
            this.lineTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDabao
            // 
            this.lblDabao.AccessibleName = "nolang";
            this.lblDabao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDabao.AutoEllipsis = true;
            this.lblDabao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblDabao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDabao.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblDabao.Location = new System.Drawing.Point(114, 623);
            this.lblDabao.Name = "lblDabao";
            this.lblDabao.Size = new System.Drawing.Size(101, 30);
            this.lblDabao.TabIndex = 0;
            this.lblDabao.Text = "打包费：0";
            this.lblDabao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYhTotal
            // 
            this.lblYhTotal.AccessibleName = "nolang";
            this.lblYhTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblYhTotal.AutoEllipsis = true;
            this.lblYhTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblYhTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYhTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblYhTotal.Location = new System.Drawing.Point(155, 623);
            this.lblYhTotal.Name = "lblYhTotal";
            this.lblYhTotal.Size = new System.Drawing.Size(145, 30);
            this.lblYhTotal.TabIndex = 0;
            this.lblYhTotal.Text = "优惠 ¥0.00";
            this.lblYhTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flpCart
            // 
            this.flpCart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flpCart.BackColor = System.Drawing.Color.Transparent;
            this.flpCart.Location = new System.Drawing.Point(0, 110);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new System.Drawing.Size(310, 444);
            this.flpCart.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoEllipsis = true;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblRemark.Location = new System.Drawing.Point(0, 557);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRemark.Size = new System.Drawing.Size(310, 23);
            this.lblRemark.TabIndex = 3;
            // 
            // NotLine
            // 
            this.NotLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NotLine.BackColor = System.Drawing.Color.Transparent;
            this.NotLine.Controls.Add(this.cartEmptytips);
            this.NotLine.Location = new System.Drawing.Point(0, 110);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new System.Drawing.Size(310, 613);
            this.NotLine.TabIndex = 0;
            // 
            // cartEmptytips
            // 
            this.cartEmptytips.BackColor = System.Drawing.Color.Transparent;
            this.cartEmptytips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cartEmptytips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.cartEmptytips.Image = global::UI.Properties.Resources.empty_cart;
            this.cartEmptytips.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cartEmptytips.Location = new System.Drawing.Point(1, 160);
            this.cartEmptytips.Name = "cartEmptytips";
            this.cartEmptytips.Size = new System.Drawing.Size(308, 150);
            this.cartEmptytips.TabIndex = 0;
            this.cartEmptytips.Text = "当前还没有点餐哦";
            this.cartEmptytips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // containerRight
            // 
            this.containerRight.BackColor = System.Drawing.Color.Transparent;
            this.containerRight.Controls.Add(this.panelMeal);
            this.containerRight.Controls.Add(this.panel2);
            this.containerRight.Controls.Add(this.panel_top);
            this.containerRight.Controls.Add(this.rightBottom);
            this.containerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerRight.Location = new System.Drawing.Point(404, 0);
            this.containerRight.Name = "containerRight";
            this.containerRight.Size = new System.Drawing.Size(550, 723);
            this.containerRight.TabIndex = 0;
            // 
            // panelMeal
            // 
            this.panelMeal.AccessibleName = "nolang";
            this.panelMeal.BackColor = System.Drawing.Color.Transparent;
            this.panelMeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeal.Location = new System.Drawing.Point(0, 104);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new System.Drawing.Size(550, 549);
            this.panelMeal.TabIndex = 0;
            this.panelMeal.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.flpGoods);
            this.panel2.Controls.Add(this.NotData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 549);
            this.panel2.TabIndex = 4;
            // 
            // flpGoods
            // 
            this.flpGoods.AccessibleName = "nolang";
            this.flpGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpGoods.BackColor = System.Drawing.Color.Transparent;
            this.flpGoods.Location = new System.Drawing.Point(3, 4);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(543, 543);
            this.flpGoods.TabIndex = 0;
            // 
            // NotData
            // 
            this.NotData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NotData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.NotData.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NotData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.NotData.Image = global::UI.Properties.Resources.not_data;
            this.NotData.Location = new System.Drawing.Point(90, 137);
            this.NotData.Name = "NotData";
            this.NotData.Size = new System.Drawing.Size(428, 210);
            this.NotData.TabIndex = 0;
            this.NotData.Text = "该类别还没有菜品";
            this.NotData.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.Transparent;
            this.panel_top.Controls.Add(this.categoryPrevious_child);
            this.panel_top.Controls.Add(this.flpCategory_child);
            this.panel_top.Controls.Add(this.categoryNext_child);
            this.panel_top.Controls.Add(this.categoryNext);
            this.panel_top.Controls.Add(this.categoryPrevious);
            this.panel_top.Controls.Add(this.flpCategory);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(550, 104);
            this.panel_top.TabIndex = 3;
            // 
            // categoryPrevious_child
            // 
            this.categoryPrevious_child.BackColor = System.Drawing.Color.Transparent;
            this.categoryPrevious_child.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryPrevious_child.Image = ((System.Drawing.Image)(resources.GetObject("categoryPrevious_child.Image")));
            this.categoryPrevious_child.Location = new System.Drawing.Point(0, 52);
            this.categoryPrevious_child.Name = "categoryPrevious_child";
            this.categoryPrevious_child.Size = new System.Drawing.Size(40, 50);
            this.categoryPrevious_child.TabIndex = 1;
            this.categoryPrevious_child.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // flpCategory_child
            // 
            this.flpCategory_child.AccessibleName = "nolang";
            this.flpCategory_child.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCategory_child.BackColor = System.Drawing.Color.Transparent;
            this.flpCategory_child.Location = new System.Drawing.Point(40, 52);
            this.flpCategory_child.Name = "flpCategory_child";
            this.flpCategory_child.Size = new System.Drawing.Size(470, 50);
            this.flpCategory_child.TabIndex = 2;
            // 
            // categoryNext_child
            // 
            this.categoryNext_child.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryNext_child.BackColor = System.Drawing.Color.Transparent;
            this.categoryNext_child.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryNext_child.Image = ((System.Drawing.Image)(resources.GetObject("categoryNext_child.Image")));
            this.categoryNext_child.Location = new System.Drawing.Point(511, 52);
            this.categoryNext_child.Name = "categoryNext_child";
            this.categoryNext_child.Size = new System.Drawing.Size(40, 50);
            this.categoryNext_child.TabIndex = 3;
            this.categoryNext_child.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // categoryNext
            // 
            this.categoryNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryNext.BackColor = System.Drawing.Color.Transparent;
            this.categoryNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryNext.Image = ((System.Drawing.Image)(resources.GetObject("categoryNext.Image")));
            this.categoryNext.Location = new System.Drawing.Point(510, 0);
            this.categoryNext.Name = "categoryNext";
            this.categoryNext.Size = new System.Drawing.Size(40, 50);
            this.categoryNext.TabIndex = 0;
            this.categoryNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // categoryPrevious
            // 
            this.categoryPrevious.BackColor = System.Drawing.Color.Transparent;
            this.categoryPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryPrevious.Image = ((System.Drawing.Image)(resources.GetObject("categoryPrevious.Image")));
            this.categoryPrevious.Location = new System.Drawing.Point(0, 0);
            this.categoryPrevious.Name = "categoryPrevious";
            this.categoryPrevious.Size = new System.Drawing.Size(40, 50);
            this.categoryPrevious.TabIndex = 0;
            this.categoryPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // flpCategory
            // 
            this.flpCategory.AccessibleName = "nolang";
            this.flpCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCategory.BackColor = System.Drawing.Color.Transparent;
            this.flpCategory.Location = new System.Drawing.Point(40, 0);
            this.flpCategory.Name = "flpCategory";
            this.flpCategory.Size = new System.Drawing.Size(470, 50);
            this.flpCategory.TabIndex = 0;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = System.Drawing.Color.Transparent;
            this.rightBottom.Controls.Add(this.Next);
            this.rightBottom.Controls.Add(this.Previous);
            this.rightBottom.Controls.Add(this.searchBack);
            this.rightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBottom.Location = new System.Drawing.Point(0, 653);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new System.Drawing.Size(550, 70);
            this.rightBottom.TabIndex = 0;
            // 
            // Next
            // 
            this.Next._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(143)))), ((int)(((byte)(255)))));
            this.Next._Border = 0;
            this.Next._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(143)))), ((int)(((byte)(255)))));
            this.Next._ForeColor = System.Drawing.Color.White;
            this.Next._Radius = 15;
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Next.Location = new System.Drawing.Point(425, 12);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(110, 45);
            this.Next.TabIndex = 5;
            this.Next.Text = "下一页";
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GoodsPage_MouseDown);
            // 
            // Previous
            // 
            this.Previous._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.Previous._Border = 0;
            this.Previous._BorderColor = System.Drawing.Color.White;
            this.Previous._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Previous._Radius = 15;
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Previous.Location = new System.Drawing.Point(307, 12);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(110, 45);
            this.Previous.TabIndex = 4;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Previous.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GoodsPage_MouseDown);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.White;
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.searchTips);
            this.searchBack.Controls.Add(this.searchClean);
            this.searchBack.Controls.Add(this.searchText);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(15, 15);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(263, 42);
            this.searchBack.TabIndex = 0;
            // 
            // searchTips
            // 
            this.searchTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.searchTips.Location = new System.Drawing.Point(16, 6);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new System.Drawing.Size(194, 31);
            this.searchTips.TabIndex = 0;
            this.searchTips.Text = "请输入首字母/编码搜索";
            this.searchTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // searchClean
            // 
            this.searchClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean.Location = new System.Drawing.Point(185, 9);
            this.searchClean.Name = "searchClean";
            this.searchClean.Size = new System.Drawing.Size(25, 25);
            this.searchClean.TabIndex = 0;
            this.searchClean.TabStop = false;
            this.searchClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.searchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.searchText.Location = new System.Drawing.Point(15, 10);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(170, 22);
            this.searchText.TabIndex = 0;
            this.searchText.TextChanged += new System.EventHandler(this.Text_TextChanged);
            this.searchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchText_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(218, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 39);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // FrmOrderTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.containerRight);
            this.Controls.Add(this.leftPanel);
            this.Name = "FrmOrderTable";
            this.Text = "点餐";
            this.Shown += new System.EventHandler(this.FrmCashier_Load);
            this.leftPanel.ResumeLayout(false);
            this.btnXd.ResumeLayout(false);
            this.btnXd.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.flpFunctionMenu.ResumeLayout(false);
            this.countBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.containerRight.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 左侧容器
        /// </summary>
        private System.Windows.Forms.Panel leftPanel;
        /// <summary>
        /// 右侧容器
        /// </summary>
        private System.Windows.Forms.Panel containerRight;

        /// <summary>
        /// 菜品显示区域
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel rightBottom;
        private System.Windows.Forms.FlowLayoutPanel flpCart;
        /// <summary>
        /// 空菜单提示
        /// </summary>
        private System.Windows.Forms.Label cartEmptytips;
        /// <summary>
        /// 行上一页
        /// </summary>
        private System.Windows.Forms.Label linePrevious;
        /// <summary>
        /// 行下一页
        /// </summary>
        private System.Windows.Forms.Label lineNext;
        /// <summary>
        /// 空菜品提示
        /// </summary>
        private System.Windows.Forms.Label NotData;
        /// <summary>
        /// 空菜单提示
        /// </summary>
        private System.Windows.Forms.Panel NotLine;
        /// <summary>
        /// 总份数
        /// </summary>
        private System.Windows.Forms.Label lineTotal;
        /// <summary>
        /// 功能菜单
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpFunctionMenu;
        /// <summary>
        /// 分隔线
        /// </summary>
        private System.Windows.Forms.Label line02;
        /// <summary>
        /// 背景面板
        /// </summary>
        private Utility.XPanel searchBack;
        /// <summary>
        /// 按钮
        /// </summary>
        private System.Windows.Forms.Label btnSearch;
        /// <summary>
        /// 文本框提示
        /// </summary>
        private System.Windows.Forms.Label searchTips;
        /// <summary>
        /// 背景面板
        /// </summary>
        private Utility.XPanel countBack;
        /// <summary>
        /// 加号
        /// </summary>
        private System.Windows.Forms.Label lineadd;
        /// <summary>
        /// 减号
        /// </summary>
        private System.Windows.Forms.Label linedel;
        /// <summary>
        /// 文本框
        /// </summary>
        private System.Windows.Forms.TextBox searchText;
        /// <summary>
        /// 优惠金额
        /// </summary>
        private System.Windows.Forms.Label lblYhTotal;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// 下单按钮
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel btnXd;
        /// <summary>
        /// 总应收金额
        /// </summary>
        private System.Windows.Forms.Label lblAmountTotal;
        /// <summary>
        /// 应收金额人民币
        /// </summary>
        private System.Windows.Forms.Label lblRmb;
        /// <summary>
        /// 搜索框删除
        /// </summary>
        private System.Windows.Forms.PictureBox searchClean;
        /// <summary>
        /// 功能菜单容器
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// 桌台信息容器
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label line01;
        /// <summary>
        /// 金额
        /// </summary>
        private System.Windows.Forms.Label headAmount;
        /// <summary>
        /// 桌台
        /// </summary>
        private System.Windows.Forms.Label lblTable;
        /// <summary>
        /// 区域
        /// </summary>
        private System.Windows.Forms.Label lblArea;
        /// <summary>
        /// 返回按钮
        /// </summary>
        private System.Windows.Forms.Label btnReturn;
        /// <summary>
        /// 时间
        /// </summary>
        private System.Windows.Forms.Label lblTime;
        /// <summary>
        /// 服务员
        /// </summary>
        private System.Windows.Forms.Label headWaiter;
        /// <summary>
        /// 座位数
        /// </summary>
        private System.Windows.Forms.Label lblSeat;
        /// <summary>
        /// 会员
        /// </summary>
        private System.Windows.Forms.Label lblMember;
        /// <summary>
        /// 数量
        /// </summary>
        private System.Windows.Forms.Label linenum;
        /// <summary>
        /// 整单备注
        /// </summary>
        private System.Windows.Forms.Label lblRemark;
        /// <summary>
        /// 套餐分类菜品区域
        /// </summary>
        private System.Windows.Forms.Panel panelMeal;
        /// <summary>
        /// 打包费
        /// </summary>
        private System.Windows.Forms.Label lblDabao;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label categoryPrevious_child;
        private System.Windows.Forms.FlowLayoutPanel flpCategory_child;
        private System.Windows.Forms.Label categoryNext_child;
        private System.Windows.Forms.Label categoryNext;
        private System.Windows.Forms.Label categoryPrevious;
        /// <summary>
        /// 菜品分类区域
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpCategory;

        
        private Utility.XLabel Next;
        private Utility.XLabel Previous;
    }
}

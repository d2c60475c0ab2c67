namespace UI
{
    partial class FrmTableOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableOrder));
            this.rightPanel = new System.Windows.Forms.Panel();
            this.panelMeal = new System.Windows.Forms.Panel();
            this.btnArea = new System.Windows.Forms.Label();
            this.notDatatips = new System.Windows.Forms.Label();
            this.flpTables = new System.Windows.Forms.FlowLayoutPanel();
            this.rightBottom = new System.Windows.Forms.Panel();
            this.btnRefresh = new Utility.XLabel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.Next = new System.Windows.Forms.Label();
            this.Previous = new System.Windows.Forms.Label();
            this.stateBack = new System.Windows.Forms.Panel();
            this.btnClean = new System.Windows.Forms.Label();
            this.cleannum = new System.Windows.Forms.Label();
            this.btnUsed = new System.Windows.Forms.Label();
            this.usednum = new System.Windows.Forms.Label();
            this.btnNormal = new System.Windows.Forms.Label();
            this.normalnum = new System.Windows.Forms.Label();
            this.btnAll = new System.Windows.Forms.Label();
            this.flpArea = new System.Windows.Forms.FlowLayoutPanel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmountTotal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.btnScanPay = new System.Windows.Forms.Label();
            this.lineTotal = new System.Windows.Forms.Label();
            this.lblDabao = new System.Windows.Forms.Label();
            this.lblYhTotal = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.flpMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flpTableMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOrder = new Utility.XLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblWaiter = new System.Windows.Forms.Label();
            this.lblSeat = new System.Windows.Forms.Label();
            this.lblMember = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linePrevious = new System.Windows.Forms.Label();
            this.lineNext = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.flpCart = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRemark = new System.Windows.Forms.Label();
            this.NotLine = new System.Windows.Forms.Panel();
            this.cartEmptytips = new System.Windows.Forms.Label();
            this.rightPanel.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            this.stateBack.SuspendLayout();
            this.btnClean.SuspendLayout();
            this.btnUsed.SuspendLayout();
            this.btnNormal.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.flpTableMenu.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightPanel.Controls.Add(this.panelMeal);
            this.rightPanel.Controls.Add(this.btnArea);
            this.rightPanel.Controls.Add(this.notDatatips);
            this.rightPanel.Controls.Add(this.flpTables);
            this.rightPanel.Controls.Add(this.rightBottom);
            this.rightPanel.Controls.Add(this.flpArea);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(404, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(550, 723);
            this.rightPanel.TabIndex = 2;
            // 
            // panelMeal
            // 
            this.panelMeal.AccessibleName = "nolang";
            this.panelMeal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMeal.BackColor = System.Drawing.Color.Transparent;
            this.panelMeal.Location = new System.Drawing.Point(2, 50);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new System.Drawing.Size(536, 614);
            this.panelMeal.TabIndex = 1;
            // 
            // btnArea
            // 
            this.btnArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnArea.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnArea.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnArea.Image = global::UI.Properties.Resources.down;
            this.btnArea.Location = new System.Drawing.Point(497, 12);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(38, 38);
            this.btnArea.TabIndex = 2;
            this.btnArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            this.btnArea.Click += new System.EventHandler(this.AreaPage_MouseDown);
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(39, 233);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(470, 241);
            this.notDatatips.TabIndex = 1;
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpTables
            // 
            this.flpTables.AccessibleName = "nolang";
            this.flpTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpTables.BackColor = System.Drawing.Color.Transparent;
            this.flpTables.Location = new System.Drawing.Point(0, 50);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new System.Drawing.Size(534, 593);
            this.flpTables.TabIndex = 1;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.rightBottom.Controls.Add(this.btnRefresh);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Controls.Add(this.stateBack);
            this.rightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBottom.Location = new System.Drawing.Point(0, 663);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new System.Drawing.Size(550, 60);
            this.rightBottom.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.FromArgb(248, 172, 111);
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.White;
            this.btnRefresh._ForeColor = System.Drawing.Color.White;
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.Location = new System.Drawing.Point(364, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 38);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 10;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.page.BackColor = System.Drawing.Color.Transparent;
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.Next);
            this.page.Controls.Add(this.Previous);
            this.page.Location = new System.Drawing.Point(445, 7);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 38);
            this.page.TabIndex = 0;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
            this.pageline.TabIndex = 1;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Next
            // 
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.BackColor = System.Drawing.Color.Transparent;
            this.Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Next.Image = global::UI.Properties.Resources.page_down;
            this.Next.Location = new System.Drawing.Point(46, 1);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(43, 36);
            this.Next.TabIndex = 1;
            this.Next.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TablePage_MouseDown);
            // 
            // Previous
            // 
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.BackColor = System.Drawing.Color.Transparent;
            this.Previous.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Previous.Image = global::UI.Properties.Resources.page_up;
            this.Previous.Location = new System.Drawing.Point(1, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(43, 36);
            this.Previous.TabIndex = 1;
            this.Previous.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TablePage_MouseDown);
            // 
            // stateBack
            // 
            this.stateBack.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.stateBack.Controls.Add(this.btnClean);
            this.stateBack.Controls.Add(this.btnUsed);
            this.stateBack.Controls.Add(this.btnNormal);
            this.stateBack.Controls.Add(this.btnAll);
            this.stateBack.Location = new System.Drawing.Point(15, 7);
            this.stateBack.Name = "stateBack";
            this.stateBack.Size = new System.Drawing.Size(341, 38);
            this.stateBack.TabIndex = 6;
            // 
            // btnClean
            // 
            this.btnClean.BackColor = System.Drawing.Color.White;
            this.btnClean.Controls.Add(this.cleannum);
            this.btnClean.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClean.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClean.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnClean.Location = new System.Drawing.Point(256, 1);
            this.btnClean.Name = "btnClean";
            this.btnClean.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnClean.Size = new System.Drawing.Size(84, 36);
            this.btnClean.TabIndex = 0;
            this.btnClean.Text = "待清桌";
            this.btnClean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.Click += new System.EventHandler(this.TableState_Click);
            // 
            // cleannum
            // 
            this.cleannum.BackColor = System.Drawing.Color.Transparent;
            this.cleannum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cleannum.ForeColor = System.Drawing.Color.White;
            this.cleannum.Image = ((System.Drawing.Image)(resources.GetObject("cleannum.Image")));
            this.cleannum.Location = new System.Drawing.Point(50, 2);
            this.cleannum.Name = "cleannum";
            this.cleannum.Size = new System.Drawing.Size(37, 22);
            this.cleannum.TabIndex = 1;
            this.cleannum.Text = "0";
            this.cleannum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cleannum.Click += new System.EventHandler(this.Normalnum_Click);
            // 
            // btnUsed
            // 
            this.btnUsed.BackColor = System.Drawing.Color.White;
            this.btnUsed.Controls.Add(this.usednum);
            this.btnUsed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsed.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUsed.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnUsed.Location = new System.Drawing.Point(171, 1);
            this.btnUsed.Name = "btnUsed";
            this.btnUsed.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnUsed.Size = new System.Drawing.Size(84, 36);
            this.btnUsed.TabIndex = 0;
            this.btnUsed.Text = "占用";
            this.btnUsed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUsed.Click += new System.EventHandler(this.TableState_Click);
            // 
            // usednum
            // 
            this.usednum.BackColor = System.Drawing.Color.Transparent;
            this.usednum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usednum.ForeColor = System.Drawing.Color.White;
            this.usednum.Image = ((System.Drawing.Image)(resources.GetObject("usednum.Image")));
            this.usednum.Location = new System.Drawing.Point(50, 2);
            this.usednum.Name = "usednum";
            this.usednum.Size = new System.Drawing.Size(37, 22);
            this.usednum.TabIndex = 1;
            this.usednum.Text = "0";
            this.usednum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.usednum.Click += new System.EventHandler(this.Normalnum_Click);
            // 
            // btnNormal
            // 
            this.btnNormal.BackColor = System.Drawing.Color.White;
            this.btnNormal.Controls.Add(this.normalnum);
            this.btnNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNormal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNormal.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnNormal.Location = new System.Drawing.Point(86, 1);
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnNormal.Size = new System.Drawing.Size(84, 36);
            this.btnNormal.TabIndex = 0;
            this.btnNormal.Text = "空闲";
            this.btnNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNormal.Click += new System.EventHandler(this.TableState_Click);
            // 
            // normalnum
            // 
            this.normalnum.BackColor = System.Drawing.Color.Transparent;
            this.normalnum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.normalnum.ForeColor = System.Drawing.Color.White;
            this.normalnum.Image = ((System.Drawing.Image)(resources.GetObject("normalnum.Image")));
            this.normalnum.Location = new System.Drawing.Point(50, 2);
            this.normalnum.Name = "normalnum";
            this.normalnum.Size = new System.Drawing.Size(37, 22);
            this.normalnum.TabIndex = 1;
            this.normalnum.Text = "0";
            this.normalnum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.normalnum.Click += new System.EventHandler(this.Normalnum_Click);
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.FromArgb(52, 137, 251);
            this.btnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAll.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAll.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnAll.Location = new System.Drawing.Point(1, 1);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(84, 36);
            this.btnAll.TabIndex = 0;
            this.btnAll.Text = "全部";
            this.btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAll.Click += new System.EventHandler(this.TableState_Click);
            // 
            // flpArea
            // 
            this.flpArea.AccessibleName = "nolang";
            this.flpArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpArea.BackColor = System.Drawing.Color.Transparent;
            this.flpArea.Location = new System.Drawing.Point(0, 0);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new System.Drawing.Size(498, 50);
            this.flpArea.TabIndex = 1;
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.Transparent;
            this.leftPanel.Controls.Add(this.xPanel2);
            this.leftPanel.Controls.Add(this.xPanel1);
            this.leftPanel.Controls.Add(this.lineTotal);
            this.leftPanel.Controls.Add(this.lblDabao);
            this.leftPanel.Controls.Add(this.lblYhTotal);
            this.leftPanel.Controls.Add(this.panel5);
            this.leftPanel.Controls.Add(this.panel4);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.line2);
            this.leftPanel.Controls.Add(this.line1);
            this.leftPanel.Controls.Add(this.flpCart);
            this.leftPanel.Controls.Add(this.lblRemark);
            this.leftPanel.Controls.Add(this.NotLine);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(404, 723);
            this.leftPanel.TabIndex = 3;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.label6);
            this.xPanel2.Controls.Add(this.flowLayoutPanel1);
            this.xPanel2.Location = new System.Drawing.Point(126, 660);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(178, 54);
            this.xPanel2.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 54);
            this.label6.TabIndex = 4;
            this.label6.Text = "结账";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Click += new System.EventHandler(this.btnPaymemt_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lblAmountTotal);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(54, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(124, 54);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.Click += new System.EventHandler(this.btnPaymemt_Click);
            // 
            // lblAmountTotal
            // 
            this.lblAmountTotal.AutoSize = true;
            this.lblAmountTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountTotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAmountTotal.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmountTotal.ForeColor = System.Drawing.Color.White;
            this.lblAmountTotal.Location = new System.Drawing.Point(54, 10);
            this.lblAmountTotal.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblAmountTotal.Name = "lblAmountTotal";
            this.lblAmountTotal.Size = new System.Drawing.Size(70, 34);
            this.lblAmountTotal.TabIndex = 0;
            this.lblAmountTotal.Text = "0.00";
            this.lblAmountTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAmountTotal.Click += new System.EventHandler(this.btnPaymemt_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(30, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 27);
            this.label2.TabIndex = 0;
            this.label2.Text = "¥";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.btnPaymemt_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.White;
            this.xPanel1._Radius = 8;
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel1.Controls.Add(this.btnScanPay);
            this.xPanel1.Location = new System.Drawing.Point(7, 660);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(108, 54);
            this.xPanel1.TabIndex = 7;
            // 
            // btnScanPay
            // 
            this.btnScanPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnScanPay.BackColor = System.Drawing.Color.Transparent;
            this.btnScanPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnScanPay.ForeColor = System.Drawing.Color.White;
            this.btnScanPay.Image = global::UI.Properties.Resources.ScanIcon;
            this.btnScanPay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnScanPay.Location = new System.Drawing.Point(-1, 0);
            this.btnScanPay.Name = "btnScanPay";
            this.btnScanPay.Size = new System.Drawing.Size(108, 54);
            this.btnScanPay.TabIndex = 3;
            this.btnScanPay.Text = "扫码支付";
            this.btnScanPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScanPay.Click += new System.EventHandler(this.btnScanPay_Click);
            // 
            // lineTotal
            // 
            this.lineTotal.AccessibleName = "nolang";
            this.lineTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lineTotal.AutoEllipsis = true;
            this.lineTotal.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lineTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineTotal.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lineTotal.Location = new System.Drawing.Point(10, 623);
            this.lineTotal.Name = "lineTotal";
            this.lineTotal.Size = new System.Drawing.Size(105, 30);
            this.lineTotal.TabIndex = 1;
            this.lineTotal.Text = "共0份";
            this.lineTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDabao
            // 
            this.lblDabao.AccessibleName = "nolang";
            this.lblDabao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDabao.AutoEllipsis = true;
            this.lblDabao.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblDabao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDabao.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblDabao.Location = new System.Drawing.Point(111, 623);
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
            this.lblYhTotal.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblYhTotal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYhTotal.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblYhTotal.Location = new System.Drawing.Point(188, 623);
            this.lblYhTotal.Name = "lblYhTotal";
            this.lblYhTotal.Size = new System.Drawing.Size(112, 30);
            this.lblYhTotal.TabIndex = 2;
            this.lblYhTotal.Text = "优惠 ¥0.00";
            this.lblYhTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.flpMenu);
            this.panel5.Controls.Add(this.flpTableMenu);
            this.panel5.Location = new System.Drawing.Point(310, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(94, 723);
            this.panel5.TabIndex = 2;
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flpMenu.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.flpMenu.Controls.Add(this.panel2);
            this.flpMenu.Location = new System.Drawing.Point(1, 553);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new System.Drawing.Size(96, 170);
            this.flpMenu.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(92, 1);
            this.panel2.TabIndex = 1;
            // 
            // flpTableMenu
            // 
            this.flpTableMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flpTableMenu.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.flpTableMenu.Controls.Add(this.btnOrder);
            this.flpTableMenu.Location = new System.Drawing.Point(1, 1);
            this.flpTableMenu.Name = "flpTableMenu";
            this.flpTableMenu.Size = new System.Drawing.Size(92, 553);
            this.flpTableMenu.TabIndex = 0;
            // 
            // btnOrder
            // 
            this.btnOrder._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnOrder._Border = 0;
            this.btnOrder._BorderColor = System.Drawing.Color.White;
            this.btnOrder._ForeColor = System.Drawing.Color.White;
            this.btnOrder._Radius = 15;
            this.btnOrder.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOrder.Location = new System.Drawing.Point(5, 15);
            this.btnOrder.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(82, 68);
            this.btnOrder.TabIndex = 0;
            this.btnOrder.Text = "点餐";
            this.btnOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(41, 134, 226);
            this.panel4.Controls.Add(this.lblWaiter);
            this.panel4.Controls.Add(this.lblSeat);
            this.panel4.Controls.Add(this.lblMember);
            this.panel4.Location = new System.Drawing.Point(0, 76);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(310, 35);
            this.panel4.TabIndex = 1;
            this.panel4.Click += new System.EventHandler(this.btnTableEdit_Click);
            // 
            // lblWaiter
            // 
            this.lblWaiter.AutoEllipsis = true;
            this.lblWaiter.BackColor = System.Drawing.Color.Transparent;
            this.lblWaiter.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWaiter.ForeColor = System.Drawing.Color.White;
            this.lblWaiter.Location = new System.Drawing.Point(57, 8);
            this.lblWaiter.Name = "lblWaiter";
            this.lblWaiter.Size = new System.Drawing.Size(122, 19);
            this.lblWaiter.TabIndex = 0;
            this.lblWaiter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWaiter.Click += new System.EventHandler(this.btnTableEdit_Click);
            // 
            // lblSeat
            // 
            this.lblSeat.AutoEllipsis = true;
            this.lblSeat.BackColor = System.Drawing.Color.Transparent;
            this.lblSeat.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeat.ForeColor = System.Drawing.Color.White;
            this.lblSeat.Location = new System.Drawing.Point(0, 8);
            this.lblSeat.Name = "lblSeat";
            this.lblSeat.Size = new System.Drawing.Size(56, 19);
            this.lblSeat.TabIndex = 0;
            this.lblSeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeat.Click += new System.EventHandler(this.btnTableEdit_Click);
            // 
            // lblMember
            // 
            this.lblMember.AutoEllipsis = true;
            this.lblMember.BackColor = System.Drawing.Color.Transparent;
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.White;
            this.lblMember.Image = global::UI.Properties.Resources.triangle;
            this.lblMember.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMember.Location = new System.Drawing.Point(180, 8);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(130, 19);
            this.lblMember.TabIndex = 0;
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMember.Click += new System.EventHandler(this.btnTableEdit_Click);
            // 
            // panel3
            // 
            this.panel3.AccessibleName = "nolang";
            this.panel3.BackgroundImage = global::UI.Properties.Resources.bill_head;
            this.panel3.Controls.Add(this.lblAmount);
            this.panel3.Controls.Add(this.lblTable);
            this.panel3.Controls.Add(this.lblArea);
            this.panel3.Controls.Add(this.btnReturn);
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(310, 76);
            this.panel3.TabIndex = 1;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoEllipsis = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.White;
            this.lblAmount.Location = new System.Drawing.Point(185, 12);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(121, 24);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTable.ForeColor = System.Drawing.Color.White;
            this.lblTable.Location = new System.Drawing.Point(55, 12);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(167, 24);
            this.lblTable.TabIndex = 0;
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblArea.ForeColor = System.Drawing.Color.White;
            this.lblArea.Location = new System.Drawing.Point(55, 38);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(100, 24);
            this.lblArea.TabIndex = 0;
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Image = global::UI.Properties.Resources.return_left;
            this.btnReturn.Location = new System.Drawing.Point(3, 12);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(56, 49);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(203, 37);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(103, 24);
            this.lblTime.TabIndex = 0;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.linePrevious.TabIndex = 1;
            this.linePrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            this.lineNext.BackColor = System.Drawing.Color.Transparent;
            this.lineNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lineNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.lineNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineNext.ForeColor = System.Drawing.Color.Transparent;
            this.lineNext.Image = global::UI.Properties.Resources.btn_line_n;
            this.lineNext.Location = new System.Drawing.Point(155, 0);
            this.lineNext.Name = "lineNext";
            this.lineNext.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lineNext.Size = new System.Drawing.Size(155, 38);
            this.lineNext.TabIndex = 2;
            this.lineNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.line2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.line2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.line2.ForeColor = System.Drawing.Color.White;
            this.line2.Location = new System.Drawing.Point(0, 110);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(310, 1);
            this.line2.TabIndex = 0;
            this.line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.line1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.line1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.line1.ForeColor = System.Drawing.Color.White;
            this.line1.Location = new System.Drawing.Point(0, 70);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(310, 1);
            this.line1.TabIndex = 0;
            this.line1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpCart
            // 
            this.flpCart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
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
            this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblRemark.Location = new System.Drawing.Point(0, 557);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRemark.Size = new System.Drawing.Size(310, 23);
            this.lblRemark.TabIndex = 4;
            // 
            // NotLine
            // 
            this.NotLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.NotLine.BackColor = System.Drawing.Color.Transparent;
            this.NotLine.Controls.Add(this.cartEmptytips);
            this.NotLine.Location = new System.Drawing.Point(0, 110);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new System.Drawing.Size(310, 610);
            this.NotLine.TabIndex = 0;
            // 
            // cartEmptytips
            // 
            this.cartEmptytips.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cartEmptytips.BackColor = System.Drawing.Color.Transparent;
            this.cartEmptytips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cartEmptytips.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.cartEmptytips.Image = global::UI.Properties.Resources.empty_cart;
            this.cartEmptytips.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cartEmptytips.Location = new System.Drawing.Point(1, 160);
            this.cartEmptytips.Name = "cartEmptytips";
            this.cartEmptytips.Size = new System.Drawing.Size(308, 150);
            this.cartEmptytips.TabIndex = 0;
            this.cartEmptytips.Text = "当前还没有点餐哦";
            this.cartEmptytips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FrmTableOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.leftPanel);
            this.Name = "FrmTableOrder";
            this.Text = "桌台";
            this.Load += new System.EventHandler(this.FrmTableOrder_Load);
            this.rightPanel.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.stateBack.ResumeLayout(false);
            this.btnClean.ResumeLayout(false);
            this.btnUsed.ResumeLayout(false);
            this.btnNormal.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.flpMenu.ResumeLayout(false);
            this.flpTableMenu.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Label notDatatips;
        private System.Windows.Forms.FlowLayoutPanel flpTables;
        private System.Windows.Forms.Panel rightBottom;
        private System.Windows.Forms.FlowLayoutPanel flpArea;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label Next;
        private System.Windows.Forms.Label Previous;
        private System.Windows.Forms.Panel stateBack;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.Label btnUsed;
        private System.Windows.Forms.Label btnNormal;
        private System.Windows.Forms.Label btnAll;
        private System.Windows.Forms.Label normalnum;
        private System.Windows.Forms.Label cleannum;
        private System.Windows.Forms.Label usednum;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnReturn;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.Label lblWaiter;
        private System.Windows.Forms.Label lblSeat;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.FlowLayoutPanel flpTableMenu;
        private Utility.XLabel btnOrder;
        private System.Windows.Forms.Panel NotLine;
        private System.Windows.Forms.Label cartEmptytips;
        private System.Windows.Forms.FlowLayoutPanel flpCart;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.FlowLayoutPanel flpMenu;
        private Utility.XLabel btnRefresh;
        private System.Windows.Forms.Label btnArea;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label linePrevious;
        private System.Windows.Forms.Label lineNext;
        private System.Windows.Forms.Label lineTotal;
        private System.Windows.Forms.Label lblYhTotal;
        private System.Windows.Forms.Panel panelMeal;
        private System.Windows.Forms.Label lblDabao;
        private System.Windows.Forms.Panel panel2;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label btnScanPay;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblAmountTotal;
        private System.Windows.Forms.Label label2;
    }
}

namespace UI
{
    partial class FrmTableMerge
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableMerge));
            this.leftPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAmountChild = new System.Windows.Forms.Label();
            this.lblTableChild = new System.Windows.Forms.Label();
            this.lblAreaChild = new System.Windows.Forms.Label();
            this.lblTimeChild = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.btnCancel = new Utility.XLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelMeal = new System.Windows.Forms.Panel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnArea = new System.Windows.Forms.Label();
            this.notDatatips = new System.Windows.Forms.Label();
            this.flpTables = new System.Windows.Forms.FlowLayoutPanel();
            this.rightBottom = new System.Windows.Forms.Panel();
            this.stateBack = new System.Windows.Forms.Panel();
            this.btnUsed = new System.Windows.Forms.Label();
            this.usednum = new System.Windows.Forms.Label();
            this.btnRefresh = new Utility.XLabel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.Next = new System.Windows.Forms.Label();
            this.Previous = new System.Windows.Forms.Label();
            this.flpArea = new System.Windows.Forms.FlowLayoutPanel();
            this.leftPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.stateBack.SuspendLayout();
            this.btnUsed.SuspendLayout();
            this.page.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.Transparent;
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.btnConfirm);
            this.leftPanel.Controls.Add(this.btnCancel);
            this.leftPanel.Controls.Add(this.panel2);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Controls.Add(this.line2);
            this.leftPanel.Controls.Add(this.line1);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(311, 723);
            this.leftPanel.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::UI.Properties.Resources.bill_head;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblAmountChild);
            this.panel1.Controls.Add(this.lblTableChild);
            this.panel1.Controls.Add(this.lblAreaChild);
            this.panel1.Controls.Add(this.lblTimeChild);
            this.panel1.Location = new System.Drawing.Point(1, 121);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 76);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(18, 27);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 34);
            this.label6.TabIndex = 3;
            this.label6.Text = "并";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmountChild
            // 
            this.lblAmountChild.AutoEllipsis = true;
            this.lblAmountChild.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountChild.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmountChild.ForeColor = System.Drawing.Color.White;
            this.lblAmountChild.Location = new System.Drawing.Point(169, 12);
            this.lblAmountChild.Name = "lblAmountChild";
            this.lblAmountChild.Size = new System.Drawing.Size(131, 24);
            this.lblAmountChild.TabIndex = 0;
            this.lblAmountChild.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTableChild
            // 
            this.lblTableChild.BackColor = System.Drawing.Color.Transparent;
            this.lblTableChild.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTableChild.ForeColor = System.Drawing.Color.White;
            this.lblTableChild.Location = new System.Drawing.Point(64, 12);
            this.lblTableChild.Name = "lblTableChild";
            this.lblTableChild.Size = new System.Drawing.Size(188, 24);
            this.lblTableChild.TabIndex = 0;
            this.lblTableChild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAreaChild
            // 
            this.lblAreaChild.BackColor = System.Drawing.Color.Transparent;
            this.lblAreaChild.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAreaChild.ForeColor = System.Drawing.Color.White;
            this.lblAreaChild.Location = new System.Drawing.Point(64, 37);
            this.lblAreaChild.Name = "lblAreaChild";
            this.lblAreaChild.Size = new System.Drawing.Size(100, 24);
            this.lblAreaChild.TabIndex = 0;
            this.lblAreaChild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeChild
            // 
            this.lblTimeChild.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeChild.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimeChild.ForeColor = System.Drawing.Color.White;
            this.lblTimeChild.Location = new System.Drawing.Point(165, 37);
            this.lblTimeChild.Name = "lblTimeChild";
            this.lblTimeChild.Size = new System.Drawing.Size(135, 24);
            this.lblTimeChild.TabIndex = 0;
            this.lblTimeChild.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(166, 653);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(131, 48);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.btnCancel._Radius = 10;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(12, 653);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(131, 48);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(308, 42);
            this.panel2.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label1.Location = new System.Drawing.Point(125, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "并台";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.bill_head;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.panelMeal);
            this.panel3.Controls.Add(this.lblAmount);
            this.panel3.Controls.Add(this.lblTable);
            this.panel3.Controls.Add(this.lblArea);
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Location = new System.Drawing.Point(0, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(310, 76);
            this.panel3.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(19, 27);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 34);
            this.label5.TabIndex = 2;
            this.label5.Text = "主";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelMeal
            // 
            this.panelMeal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMeal.Location = new System.Drawing.Point(315, 52);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new System.Drawing.Size(639, 547);
            this.panelMeal.TabIndex = 1;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoEllipsis = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = System.Drawing.Color.White;
            this.lblAmount.Location = new System.Drawing.Point(175, 12);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(125, 24);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTable.ForeColor = System.Drawing.Color.White;
            this.lblTable.Location = new System.Drawing.Point(64, 12);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(189, 24);
            this.lblTable.TabIndex = 0;
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblArea.ForeColor = System.Drawing.Color.White;
            this.lblArea.Location = new System.Drawing.Point(64, 37);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(100, 24);
            this.lblArea.TabIndex = 0;
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(165, 37);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(135, 24);
            this.lblTime.TabIndex = 0;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // rightPanel
            // 
            this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rightPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightPanel.Controls.Add(this.panel5);
            this.rightPanel.Controls.Add(this.btnArea);
            this.rightPanel.Controls.Add(this.notDatatips);
            this.rightPanel.Controls.Add(this.flpTables);
            this.rightPanel.Controls.Add(this.rightBottom);
            this.rightPanel.Controls.Add(this.flpArea);
            this.rightPanel.Location = new System.Drawing.Point(315, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(639, 723);
            this.rightPanel.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(633, 42);
            this.panel5.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label2.Location = new System.Drawing.Point(225, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 28);
            this.label2.TabIndex = 0;
            this.label2.Text = "请选择目标桌台";
            // 
            // btnArea
            // 
            this.btnArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnArea.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnArea.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnArea.Image = global::UI.Properties.Resources.down;
            this.btnArea.Location = new System.Drawing.Point(586, 61);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(38, 38);
            this.btnArea.TabIndex = 2;
            this.btnArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            this.btnArea.Click += new System.EventHandler(this.AreaPage_MouseDown);
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(39, 233);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(559, 241);
            this.notDatatips.TabIndex = 1;
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpTables
            // 
            this.flpTables.AccessibleName = "nolang";
            this.flpTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpTables.BackColor = System.Drawing.Color.Transparent;
            this.flpTables.Location = new System.Drawing.Point(0, 96);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new System.Drawing.Size(623, 547);
            this.flpTables.TabIndex = 1;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.rightBottom.Controls.Add(this.stateBack);
            this.rightBottom.Controls.Add(this.btnRefresh);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBottom.Location = new System.Drawing.Point(0, 663);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new System.Drawing.Size(639, 60);
            this.rightBottom.TabIndex = 1;
            // 
            // stateBack
            // 
            this.stateBack.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.stateBack.Controls.Add(this.btnUsed);
            this.stateBack.Location = new System.Drawing.Point(83, 12);
            this.stateBack.Name = "stateBack";
            this.stateBack.Size = new System.Drawing.Size(89, 38);
            this.stateBack.TabIndex = 8;
            this.stateBack.Visible = false;
            // 
            // btnUsed
            // 
            this.btnUsed.BackColor = System.Drawing.Color.White;
            this.btnUsed.Controls.Add(this.usednum);
            this.btnUsed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsed.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUsed.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnUsed.Location = new System.Drawing.Point(3, 1);
            this.btnUsed.Name = "btnUsed";
            this.btnUsed.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnUsed.Size = new System.Drawing.Size(84, 36);
            this.btnUsed.TabIndex = 0;
            this.btnUsed.Text = "占用";
            this.btnUsed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUsed.Visible = false;
            // 
            // usednum
            // 
            this.usednum.BackColor = System.Drawing.Color.White;
            this.usednum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.usednum.ForeColor = System.Drawing.Color.White;
            this.usednum.Image = ((System.Drawing.Image)(resources.GetObject("usednum.Image")));
            this.usednum.Location = new System.Drawing.Point(50, 2);
            this.usednum.Name = "usednum";
            this.usednum.Size = new System.Drawing.Size(37, 22);
            this.usednum.TabIndex = 1;
            this.usednum.Text = "0";
            this.usednum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.usednum.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.FromArgb(248, 172, 111);
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.White;
            this.btnRefresh._ForeColor = System.Drawing.Color.White;
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.Location = new System.Drawing.Point(449, 7);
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
            this.page.Location = new System.Drawing.Point(526, 7);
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
            // flpArea
            // 
            this.flpArea.AccessibleName = "nolang";
            this.flpArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpArea.BackColor = System.Drawing.Color.Transparent;
            this.flpArea.Location = new System.Drawing.Point(3, 46);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new System.Drawing.Size(584, 50);
            this.flpArea.TabIndex = 1;
            // 
            // FrmTableMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.rightPanel);
            this.Name = "FrmTableMerge";
            this.Text = "桌台";
            this.Load += new System.EventHandler(this.FrmTableMerge_Load);
            this.leftPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.rightPanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.rightBottom.ResumeLayout(false);
            this.stateBack.ResumeLayout(false);
            this.btnUsed.ResumeLayout(false);
            this.page.ResumeLayout(false);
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
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Panel panel3;
        private Utility.XLabel btnRefresh;
        private System.Windows.Forms.Label btnArea;
        private System.Windows.Forms.Panel panelMeal;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btnConfirm;
        private Utility.XLabel btnCancel;
        private System.Windows.Forms.Panel stateBack;
        private System.Windows.Forms.Label btnUsed;
        private System.Windows.Forms.Label usednum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAmountChild;
        private System.Windows.Forms.Label lblTableChild;
        private System.Windows.Forms.Label lblAreaChild;
        private System.Windows.Forms.Label lblTimeChild;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
    }
}

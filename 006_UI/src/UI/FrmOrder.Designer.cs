#pragma warning disable 1591

namespace UI
{
    public partial class FrmOrder
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            // 右边
            this.PanelRight = new System.Windows.Forms.Panel();
            this.panelMeal = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.NotData = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.categoryPrevious_child = new System.Windows.Forms.Label();
            this.flpCategory_child = new System.Windows.Forms.FlowLayoutPanel();
            this.categoryNext_child = new System.Windows.Forms.Label();
            this.categoryPrevious = new System.Windows.Forms.Label();
            this.flpCategory = new System.Windows.Forms.FlowLayoutPanel();
            this.categoryNext = new System.Windows.Forms.Label();

            this.PanelBottom = new System.Windows.Forms.Panel();
            this.Next = new Utility.XLabel();
            this.Previous = new Utility.XLabel();
            this.searchBack = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.searchClean = new System.Windows.Forms.PictureBox();
            this.searchButton = new System.Windows.Forms.Label();
            this.searchText = new System.Windows.Forms.TextBox();

            // 左边
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.xPanel2 = new Utility.XPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnPayment = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmountTotal = new System.Windows.Forms.Label();
            this.btnPayment3 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.btnScanPay = new System.Windows.Forms.Label();
            this.PanelMiddle = new System.Windows.Forms.Panel();
            //中间功能列表
            this.flpFunctionMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lineNumberBack = new Utility.XPanel();
            this.linenum = new System.Windows.Forms.Label();
            this.lineadd = new System.Windows.Forms.Label();
            this.linedel = new System.Windows.Forms.Label();

            //店名、牌号
            this.lineHead = new System.Windows.Forms.Panel();
            this.txtPaihao = new System.Windows.Forms.Label();
            this.pendingOrderCount = new System.Windows.Forms.Label();
            this.btnGuadan = new Utility.XLabel();
            this.btnMember = new Utility.XLabel();
            //选对方式
            this.lblType = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();

            this.lineFunction = new System.Windows.Forms.Panel();
            this.linePrevious = new System.Windows.Forms.Label();
            this.lineNext = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.lineTotal = new System.Windows.Forms.Label();
            this.lblDabao = new System.Windows.Forms.Label();
            this.lblYhTotal = new System.Windows.Forms.Label();
            this.flpCart = new System.Windows.Forms.FlowLayoutPanel();
            this.NotLine = new System.Windows.Forms.Panel();
            this.NotLine2 = new System.Windows.Forms.Label();
            //选择台号界面
            {
                this.PNLTABLE = new System.Windows.Forms.Panel();
                this.panel1 = new System.Windows.Forms.Panel();
                this.btnArea = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.notDatatips = new System.Windows.Forms.Label();
                this.flpTables = new System.Windows.Forms.FlowLayoutPanel();
                this.rightBottom = new System.Windows.Forms.Panel();
                this.page = new Utility.XPanel();
                this.pageline = new System.Windows.Forms.Label();
                this.label1 = new System.Windows.Forms.Label();
                this.label2 = new System.Windows.Forms.Label();
                this.btnCANCEL = new Utility.XLabel();
                this.flpArea = new System.Windows.Forms.FlowLayoutPanel();
            }
            this.PanelRight.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).BeginInit();
            this.PanelLeft.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.btnPayment.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.PanelMiddle.SuspendLayout();
            this.flpFunctionMenu.SuspendLayout();
            this.lineNumberBack.SuspendLayout();
            this.lineHead.SuspendLayout();
            this.lblType.SuspendLayout();
            this.lineFunction.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.PNLTABLE.SuspendLayout();
            this.panel1.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelRight
            // 
            this.PanelRight.BackColor = System.Drawing.Color.Transparent;
            this.PanelRight.Controls.Add(this.panelMeal);
            this.PanelRight.Controls.Add(this.panel3);
            this.PanelRight.Controls.Add(this.panel_top);
            this.PanelRight.Controls.Add(this.PanelBottom);
            this.PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRight.Location = new System.Drawing.Point(404, 0);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(550, 723);
            this.PanelRight.TabIndex = 0;
            // 
            // panelMeal
            // 
            this.panelMeal.AccessibleName = "nolang";
            this.panelMeal.BackColor = System.Drawing.Color.Transparent;
            this.panelMeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeal.Location = new System.Drawing.Point(0, 104);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new System.Drawing.Size(550, 549);
            this.panelMeal.TabIndex = 1;
            this.panelMeal.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flpGoods);
            this.panel3.Controls.Add(this.NotData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 104);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(550, 549);
            this.panel3.TabIndex = 3;
            // 
            // flpGoods
            // 
            this.flpGoods.AccessibleName = "nolang";
            this.flpGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flpGoods.BackColor = System.Drawing.Color.Transparent;
            this.flpGoods.Location = new System.Drawing.Point(-1, 2);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(550, 549);
            this.flpGoods.TabIndex = 0;

            // 
            // NotData
            // 
            this.NotData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NotData.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.NotData.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NotData.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.NotData.Image = global::UI.Properties.Resources.not_data;
            this.NotData.Location = new System.Drawing.Point(103, 216);
            this.NotData.Name = "NotData";
            this.NotData.Size = new System.Drawing.Size(386, 210);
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
            this.panel_top.Controls.Add(this.categoryPrevious);
            this.panel_top.Controls.Add(this.flpCategory);
            this.panel_top.Controls.Add(this.categoryNext);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(550, 104);
            this.panel_top.TabIndex = 2;
            // 
            // categoryPrevious_child
            // 
            this.categoryPrevious_child.BackColor = System.Drawing.Color.Transparent;
            this.categoryPrevious_child.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryPrevious_child.Image = global::UI.Properties.Resources.page_up;
            this.categoryPrevious_child.Location = new System.Drawing.Point(0, 52);
            this.categoryPrevious_child.Name = "categoryPrevious_child";
            this.categoryPrevious_child.Size = new System.Drawing.Size(40, 50);
            this.categoryPrevious_child.TabIndex = 1;
            this.categoryPrevious_child.MouseDown += CategoryPage_MouseDown;
            // 
            // flpCategory_child
            // 
            this.flpCategory_child.AccessibleName = "nolang";
            this.flpCategory_child.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.flpCategory_child.BackColor = System.Drawing.Color.Transparent;
            this.flpCategory_child.Location = new System.Drawing.Point(40, 52);
            this.flpCategory_child.Name = "flpCategory_child";
            this.flpCategory_child.Size = new System.Drawing.Size(475, 50);
            this.flpCategory_child.TabIndex = 2;
            // 
            // categoryNext_child
            // 
            this.categoryNext_child.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.categoryNext_child.BackColor = System.Drawing.Color.Transparent;
            this.categoryNext_child.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryNext_child.Image = global::UI.Properties.Resources.page_down;
            this.categoryNext_child.Location = new System.Drawing.Point(513, 52);
            this.categoryNext_child.Name = "categoryNext_child";
            this.categoryNext_child.Size = new System.Drawing.Size(40, 50);
            this.categoryNext_child.TabIndex = 3;
            this.categoryNext_child.MouseDown += CategoryPage_MouseDown;
            // 
            // categoryPrevious
            // 
            this.categoryPrevious.BackColor = System.Drawing.Color.Transparent;
            this.categoryPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryPrevious.Image = global::UI.Properties.Resources.page_up;
            this.categoryPrevious.Location = new System.Drawing.Point(0, 0);
            this.categoryPrevious.Name = "categoryPrevious";
            this.categoryPrevious.Size = new System.Drawing.Size(40, 50);
            this.categoryPrevious.TabIndex = 0;
            this.categoryPrevious.MouseDown += CategoryPage_MouseDown;
            // 
            // flpCategory
            // 
            this.flpCategory.AccessibleName = "nolang";
            this.flpCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                                                             | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCategory.BackColor = System.Drawing.Color.Transparent;
            this.flpCategory.Location = new System.Drawing.Point(40, 0);
            this.flpCategory.Name = "flpCategory";
            this.flpCategory.Size = new System.Drawing.Size(475, 50);
            this.flpCategory.TabIndex = 0;
            // 
            // categoryNext
            // 
            this.categoryNext.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.categoryNext.BackColor = System.Drawing.Color.Transparent;
            this.categoryNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryNext.Image = global::UI.Properties.Resources.page_down;
            this.categoryNext.Location = new System.Drawing.Point(515, 0);
            this.categoryNext.Name = "categoryNext";
            this.categoryNext.Size = new System.Drawing.Size(40, 50);
            this.categoryNext.TabIndex = 0;
            this.categoryNext.MouseDown += CategoryPage_MouseDown;
            // 
            // PanelBottom
            // 
            this.PanelBottom.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.PanelBottom.Controls.Add(this.Next);
            this.PanelBottom.Controls.Add(this.Previous);
            this.PanelBottom.Controls.Add(this.searchBack);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Location = new System.Drawing.Point(0, 653);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(550, 70);
            this.PanelBottom.TabIndex = 0;
            // 
            // Next
            // 
            this.Next._BackColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.Next._Border = 0;
            this.Next._BorderColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.Next._ForeColor = System.Drawing.Color.White;
            this.Next._Radius = 15;
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Next.Location = new System.Drawing.Point(421, 10);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(110, 45);
            this.Next.TabIndex = 3;
            this.Next.Text = "下一页";
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Next.MouseDown += GoodsPage_MouseDown;
            // 
            // Previous
            // 
            this.Previous._BackColor = System.Drawing.Color.White;
            this.Previous._Border = 0;
            this.Previous._BorderColor = System.Drawing.Color.White;
            this.Previous._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Previous._Radius = 15;
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Previous.Location = new System.Drawing.Point(303, 10);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(110, 45);
            this.Previous.TabIndex = 2;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Previous.MouseDown += GoodsPage_MouseDown;
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = System.Drawing.Color.White;
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.searchTips);
            this.searchBack.Controls.Add(this.searchClean);
            this.searchBack.Controls.Add(this.searchButton);
            this.searchBack.Controls.Add(this.searchText);
            this.searchBack.Location = new System.Drawing.Point(19, 12);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(273, 42);
            this.searchBack.TabIndex = 1;
            // 
            // searchTips
            // 
            this.searchTips.BackColor = System.Drawing.Color.Transparent;
            this.searchTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips.Location = new System.Drawing.Point(15, 6);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new System.Drawing.Size(216, 31);
            this.searchTips.TabIndex = 0;
            this.searchTips.Text = "请输入首字母/编码搜索";
            this.searchTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips.Click += Label_Click;
            // 
            // searchClean
            // 
            this.searchClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean.Location = new System.Drawing.Point(206, 10);
            this.searchClean.Name = "searchClean";
            this.searchClean.Size = new System.Drawing.Size(25, 25);
            this.searchClean.TabIndex = 0;
            this.searchClean.TabStop = false;
            this.searchClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // searchButton
            // 
            this.searchButton.BackColor = System.Drawing.Color.Transparent;
            this.searchButton.Image = global::UI.Properties.Resources.search_m;
            this.searchButton.Location = new System.Drawing.Point(230, 1);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(40, 40);
            this.searchButton.TabIndex = 0;
            this.searchButton.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.searchText.Location = new System.Drawing.Point(6, 11);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(194, 22);
            this.searchText.TabIndex = 0;
            this.searchText.TextChanged += Text_TextChanged;
            this.searchText.KeyPress += SearchText_KeyPress;
            // 
            // PanelLeft
            // 
            this.PanelLeft.BackColor = System.Drawing.Color.Transparent;
            this.PanelLeft.Controls.Add(this.xPanel2);
            this.PanelLeft.Controls.Add(this.lblRemark);
            this.PanelLeft.Controls.Add(this.xPanel1);
            this.PanelLeft.Controls.Add(this.PanelMiddle);
            this.PanelLeft.Controls.Add(this.lineHead);
            this.PanelLeft.Controls.Add(this.lineFunction);
            this.PanelLeft.Controls.Add(this.line2);
            this.PanelLeft.Controls.Add(this.lineTotal);
            this.PanelLeft.Controls.Add(this.lblDabao);
            this.PanelLeft.Controls.Add(this.lblYhTotal);
            this.PanelLeft.Controls.Add(this.flpCart);
            this.PanelLeft.Controls.Add(this.NotLine);
            this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLeft.Location = new System.Drawing.Point(0, 0);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new System.Drawing.Size(404, 723);
            this.PanelLeft.TabIndex = 0;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = System.Drawing.Color.White;
            this.xPanel2._Radius = 8;
            this.xPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xPanel2.Controls.Add(this.label6);
            this.xPanel2.Controls.Add(this.btnPayment);
            this.xPanel2.Location = new System.Drawing.Point(126, 663);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(178, 54);
            this.xPanel2.TabIndex = 0;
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
            this.label6.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayment.BackColor = System.Drawing.Color.Transparent;
            this.btnPayment.Controls.Add(this.lblAmountTotal);
            this.btnPayment.Controls.Add(this.btnPayment3);
            this.btnPayment.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.btnPayment.Location = new System.Drawing.Point(54, 0);
            this.btnPayment.Margin = new System.Windows.Forms.Padding(0);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(124, 54);
            this.btnPayment.TabIndex = 4;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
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
            this.lblAmountTotal.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnPayment3
            // 
            this.btnPayment3.AutoSize = true;
            this.btnPayment3.BackColor = System.Drawing.Color.Transparent;
            this.btnPayment3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayment3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPayment3.ForeColor = System.Drawing.Color.White;
            this.btnPayment3.Location = new System.Drawing.Point(30, 15);
            this.btnPayment3.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.btnPayment3.Name = "btnPayment3";
            this.btnPayment3.Size = new System.Drawing.Size(24, 27);
            this.btnPayment3.TabIndex = 0;
            this.btnPayment3.Text = "¥";
            this.btnPayment3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPayment3.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // lblRemark
            // 
            this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRemark.AutoEllipsis = true;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemark.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblRemark.Location = new System.Drawing.Point(0, 561);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblRemark.Size = new System.Drawing.Size(310, 20);
            this.lblRemark.TabIndex = 2;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = System.Drawing.Color.White;
            this.xPanel1._Radius = 8;
            this.xPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xPanel1.Controls.Add(this.btnScanPay);
            this.xPanel1.Location = new System.Drawing.Point(6, 663);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(108, 54);
            this.xPanel1.TabIndex = 0;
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
            // PanelMiddle
            // 
            this.PanelMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left));
            this.PanelMiddle.BackColor = System.Drawing.Color.Transparent;
            this.PanelMiddle.Controls.Add(this.flpFunctionMenu);
            this.PanelMiddle.Location = new System.Drawing.Point(310, 0);
            this.PanelMiddle.Name = "PanelMiddle";
            this.PanelMiddle.Size = new System.Drawing.Size(94, 723);
            this.PanelMiddle.TabIndex = 1;
            // 
            // flpFunctionMenu
            // 
            this.flpFunctionMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flpFunctionMenu.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.flpFunctionMenu.Controls.Add(this.lineNumberBack);
            this.flpFunctionMenu.Location = new System.Drawing.Point(1, 0);
            this.flpFunctionMenu.Name = "flpFunctionMenu";
            this.flpFunctionMenu.Size = new System.Drawing.Size(92, 723);
            this.flpFunctionMenu.TabIndex = 0;
            // 
            // lineNumberBack
            // 
            this.lineNumberBack._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.lineNumberBack._Border = 1;
            this.lineNumberBack._BorderColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.lineNumberBack._Radius = 1;
            this.lineNumberBack.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.lineNumberBack.Controls.Add(this.linenum);
            this.lineNumberBack.Controls.Add(this.lineadd);
            this.lineNumberBack.Controls.Add(this.linedel);
            this.lineNumberBack.Location = new System.Drawing.Point(5, 5);
            this.lineNumberBack.Margin = new System.Windows.Forms.Padding(5);
            this.lineNumberBack.Name = "lineNumberBack";
            this.lineNumberBack.Size = new System.Drawing.Size(82, 90);
            this.lineNumberBack.TabIndex = 0;
            // 
            // linenum
            // 
            this.linenum.BackColor = System.Drawing.Color.White;
            this.linenum.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linenum.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.linenum.Location = new System.Drawing.Point(1, 1);
            this.linenum.Name = "linenum";
            this.linenum.Size = new System.Drawing.Size(80, 51);
            this.linenum.TabIndex = 1;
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
            // lineHead
            // 
            this.lineHead.BackColor = System.Drawing.Color.FromArgb(232, 239, 255);
            this.lineHead.Controls.Add(this.txtPaihao);
            this.lineHead.Controls.Add(this.pendingOrderCount);
            this.lineHead.Controls.Add(this.btnGuadan);
            this.lineHead.Controls.Add(this.btnMember);
            this.lineHead.Controls.Add(this.lblType);
            this.lineHead.Location = new System.Drawing.Point(0, 0);
            this.lineHead.Name = "lineHead";
            this.lineHead.Size = new System.Drawing.Size(310, 106);
            this.lineHead.TabIndex = 0;
            // 
            // txtPaihao
            // 
            this.txtPaihao.AccessibleName = "nolang";
            this.txtPaihao.AutoEllipsis = true;
            this.txtPaihao.BackColor = System.Drawing.Color.Transparent;
            this.txtPaihao.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtPaihao.ForeColor = System.Drawing.Color.White;
            this.txtPaihao.Image = global::UI.Properties.Resources.btn_paihao;
            this.txtPaihao.Location = new System.Drawing.Point(10, 12);
            this.txtPaihao.Name = "txtPaihao";
            this.txtPaihao.Size = new System.Drawing.Size(137, 33);
            this.txtPaihao.TabIndex = 0;
            this.txtPaihao.Text = "牌号：A001";
            this.txtPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPaihao.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // pendingOrderCount
            // 
            this.pendingOrderCount.BackColor = System.Drawing.Color.White;
            this.pendingOrderCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pendingOrderCount.ForeColor = System.Drawing.Color.White;
            this.pendingOrderCount.Image = global::UI.Properties.Resources.corner_mark;
            this.pendingOrderCount.Location = new System.Drawing.Point(265, 65);
            this.pendingOrderCount.Name = "pendingOrderCount";
            this.pendingOrderCount.Size = new System.Drawing.Size(30, 22);
            this.pendingOrderCount.TabIndex = 0;
            this.pendingOrderCount.Text = "0";
            this.pendingOrderCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pendingOrderCount.Visible = false;
            // 
            // btnGuadan
            // 
            this.btnGuadan._BackColor = System.Drawing.Color.White;
            this.btnGuadan._Border = 1;
            this.btnGuadan._BorderColor = System.Drawing.Color.Silver;
            this.btnGuadan._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnGuadan._Radius = 8;
            this.btnGuadan.BackColor = System.Drawing.Color.Transparent;
            this.btnGuadan.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGuadan.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnGuadan.Location = new System.Drawing.Point(163, 59);
            this.btnGuadan.Margin = new System.Windows.Forms.Padding(0);
            this.btnGuadan.Name = "btnGuadan";
            this.btnGuadan.Size = new System.Drawing.Size(137, 38);
            this.btnGuadan.TabIndex = 0;
            this.btnGuadan.Text = "待结单";
            this.btnGuadan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGuadan.Click += new System.EventHandler(this.btnPendingOrder_Click);
            // 
            // btnMember
            // 
            this.btnMember._BackColor = System.Drawing.Color.White;
            this.btnMember._Border = 1;
            this.btnMember._BorderColor = System.Drawing.Color.Silver;
            this.btnMember._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnMember._Radius = 8;
            this.btnMember.BackColor = System.Drawing.Color.Transparent;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnMember.Location = new System.Drawing.Point(10, 59);
            this.btnMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(137, 38);
            this.btnMember.TabIndex = 0;
            this.btnMember.Text = "选择会员";
            this.btnMember.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // lblType
            // 
            this.lblType.BackColor = System.Drawing.Color.Transparent;
            this.lblType.BackgroundImage = global::UI.Properties.Resources.btn_yclx1;
            this.lblType.Controls.Add(this.label5);
            this.lblType.Controls.Add(this.label4);
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblType.Location = new System.Drawing.Point(163, 12);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(137, 33);
            this.lblType.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Right;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label5.Location = new System.Drawing.Point(69, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 33);
            this.label5.TabIndex = 1;
            this.label5.Text = "堂食";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Click += label4_Click;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 33);
            this.label4.TabIndex = 0;
            this.label4.Text = "外卖";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += label4_Click;
            // 
            // lineFunction
            // 
            this.lineFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lineFunction.BackColor = System.Drawing.Color.Transparent;
            this.lineFunction.Controls.Add(this.linePrevious);
            this.lineFunction.Controls.Add(this.lineNext);
            this.lineFunction.Location = new System.Drawing.Point(0, 582);
            this.lineFunction.Name = "lineFunction";
            this.lineFunction.Size = new System.Drawing.Size(310, 38);
            this.lineFunction.TabIndex = 0;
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
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.line2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.line2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.line2.ForeColor = System.Drawing.Color.White;
            this.line2.Location = new System.Drawing.Point(0, 106);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(310, 1);
            this.line2.TabIndex = 0;
            this.line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.lineTotal.Size = new System.Drawing.Size(89, 30);
            this.lineTotal.TabIndex = 0;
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
            this.lblDabao.Location = new System.Drawing.Point(98, 623);
            this.lblDabao.Name = "lblDabao";
            this.lblDabao.Size = new System.Drawing.Size(120, 30);
            this.lblDabao.TabIndex = 0;
            this.lblDabao.Text = "打包费：20";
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
            this.lblYhTotal.Location = new System.Drawing.Point(200, 623);
            this.lblYhTotal.Name = "lblYhTotal";
            this.lblYhTotal.Size = new System.Drawing.Size(100, 30);
            this.lblYhTotal.TabIndex = 0;
            this.lblYhTotal.Text = "优惠 ¥0.00";
            this.lblYhTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flpCart
            // 
            this.flpCart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCart.BackColor = System.Drawing.Color.Transparent;
            this.flpCart.Location = new System.Drawing.Point(0, 107);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new System.Drawing.Size(310, 451);
            this.flpCart.TabIndex = 0;
            // 
            // NotLine
            // 
            this.NotLine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.NotLine.BackColor = System.Drawing.Color.Transparent;
            this.NotLine.Controls.Add(this.NotLine2);
            this.NotLine.Location = new System.Drawing.Point(0, 107);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new System.Drawing.Size(310, 616);
            this.NotLine.TabIndex = 0;
            this.NotLine.VisibleChanged += NotLine_VisibleChanged;
            // 
            // NotLine2
            // 
            this.NotLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
            this.NotLine2.BackColor = System.Drawing.Color.Transparent;
            this.NotLine2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.NotLine2.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.NotLine2.Image = global::UI.Properties.Resources.empty_cart;
            this.NotLine2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NotLine2.Location = new System.Drawing.Point(1, 160);
            this.NotLine2.Name = "NotLine2";
            this.NotLine2.Size = new System.Drawing.Size(308, 150);
            this.NotLine2.TabIndex = 0;
            this.NotLine2.Text = "当前还没有点餐哦";
            this.NotLine2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // PNLTABLE
            // 
            this.PNLTABLE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNLTABLE.BackColor = System.Drawing.Color.White;
            this.PNLTABLE.Controls.Add(this.panel1);
            this.PNLTABLE.Controls.Add(this.label3);
            this.PNLTABLE.Controls.Add(this.notDatatips);
            this.PNLTABLE.Controls.Add(this.flpTables);
            this.PNLTABLE.Controls.Add(this.rightBottom);
            this.PNLTABLE.Controls.Add(this.btnCANCEL);
            this.PNLTABLE.Controls.Add(this.flpArea);
            this.PNLTABLE.Location = new System.Drawing.Point(310, 0);
            this.PNLTABLE.Name = "PNLTABLE";
            this.PNLTABLE.Size = new System.Drawing.Size(644, 723);
            this.PNLTABLE.TabIndex = 3;
            this.PNLTABLE.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnArea);
            this.panel1.Location = new System.Drawing.Point(591, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(53, 51);
            this.panel1.TabIndex = 4;
            // 
            // btnArea
            // 
            this.btnArea.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnArea.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnArea.Image = global::UI.Properties.Resources.down;
            this.btnArea.Location = new System.Drawing.Point(1, 12);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(38, 38);
            this.btnArea.TabIndex = 2;
            this.btnArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label3.Location = new System.Drawing.Point(2, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "请选择目标桌台";
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(109, 233);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(494, 241);
            this.notDatatips.TabIndex = 1;
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // flpTables
            // 
            this.flpTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
            this.flpTables.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.flpTables.Location = new System.Drawing.Point(0, 110);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new System.Drawing.Size(644, 553);
            this.flpTables.TabIndex = 1;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBottom.Location = new System.Drawing.Point(0, 663);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new System.Drawing.Size(644, 60);
            this.rightBottom.TabIndex = 1;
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
            this.page.Controls.Add(this.label1);
            this.page.Controls.Add(this.label2);
            this.page.Location = new System.Drawing.Point(539, 7);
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
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Image = global::UI.Properties.Resources.page_down;
            this.label1.Location = new System.Drawing.Point(46, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 36);
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Image = global::UI.Properties.Resources.page_up;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 36);
            this.label2.TabIndex = 1;
            // 
            // btnCANCEL
            // 
            this.btnCANCEL._BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnCANCEL._Border = 0;
            this.btnCANCEL._BorderColor = System.Drawing.Color.Transparent;
            this.btnCANCEL._ForeColor = System.Drawing.Color.White;
            this.btnCANCEL._Radius = 12;
            this.btnCANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCANCEL.BackColor = System.Drawing.Color.Transparent;
            this.btnCANCEL.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCANCEL.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCANCEL.Location = new System.Drawing.Point(551, 11);
            this.btnCANCEL.Margin = new System.Windows.Forms.Padding(0);
            this.btnCANCEL.Name = "btnCANCEL";
            this.btnCANCEL.Size = new System.Drawing.Size(78, 38);
            this.btnCANCEL.TabIndex = 0;
            this.btnCANCEL.Text = "取消";
            this.btnCANCEL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCANCEL.Click += new System.EventHandler(this.btnCANCEL_Click);
            // 
            // flpArea
            // 
            this.flpArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
            this.flpArea.BackColor = System.Drawing.Color.White;
            this.flpArea.Location = new System.Drawing.Point(0, 60);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new System.Drawing.Size(592, 50);
            this.flpArea.TabIndex = 1;
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.PanelRight);
            this.Controls.Add(this.PanelLeft);
            this.Controls.Add(this.PNLTABLE);
            this.Name = "FrmOrder";
            this.Text = "点餐";
            this.Shown += new System.EventHandler(FrmOrder_Load);
            this.PanelRight.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).EndInit();
            this.PanelLeft.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.btnPayment.ResumeLayout(false);
            this.btnPayment.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.PanelMiddle.ResumeLayout(false);
            this.flpFunctionMenu.ResumeLayout(false);
            this.lineNumberBack.ResumeLayout(false);
            this.lineHead.ResumeLayout(false);
            this.lblType.ResumeLayout(false);
            this.lineFunction.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.PNLTABLE.ResumeLayout(false);
            this.PNLTABLE.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591

namespace UI.Forms.Function
{
    partial class FrmRefundDetail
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.flpPayTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbStoredCard = new Utility.CheckBoxEx();
            this.label16 = new System.Windows.Forms.Label();
            this.btnRefund = new Utility.XLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.ckbCashRefund = new Utility.CheckBoxEx();
            this.ckbOriginalRfund = new Utility.CheckBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxEx3 = new Utility.CheckBoxEx();
            this.checkBoxEx2 = new Utility.CheckBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRefundTotal = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ckbAll = new Utility.CheckBoxEx();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.flProducts = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.hyborder.SuspendLayout();
            this.panel3.SuspendLayout();
            this.page.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.flpPayTypes);
            this.panel1.Controls.Add(this.ckbStoredCard);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.btnRefund);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.ckbCashRefund);
            this.panel1.Controls.Add(this.ckbOriginalRfund);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.checkBoxEx3);
            this.panel1.Controls.Add(this.checkBoxEx2);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.hyborder);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.flProducts);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1050, 733);
            this.panel1.TabIndex = 1;
            // 
            // flpPayTypes
            // 
            this.flpPayTypes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
            this.flpPayTypes.Location = new System.Drawing.Point(582, 536);
            this.flpPayTypes.Name = "flpPayTypes";
            this.flpPayTypes.Size = new System.Drawing.Size(438, 96);
            this.flpPayTypes.TabIndex = 48;
            this.flpPayTypes.Visible = false;
            // 
            // ckbStoredCard
            // 
            this.ckbStoredCard.Checked = false;
            this.ckbStoredCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ckbStoredCard.Location = new System.Drawing.Point(893, 501);
            this.ckbStoredCard.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ckbStoredCard.Name = "ckbStoredCard";
            this.ckbStoredCard.Size = new System.Drawing.Size(103, 37);
            this.ckbStoredCard.TabIndex = 47;
            this.ckbStoredCard.TextValue = "退到储值卡";
            this.ckbStoredCard.CheckedChangeEvent += new System.EventHandler(this.ckbStoredCard_CheckedChangeEvent);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(573, 640);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(413, 20);
            this.label16.TabIndex = 46;
            this.label16.Text = "( 1.部分退单或线上支付订单不支持原路退款；2.优惠券不作退回 )";
            // 
            // btnRefund
            // 
            this.btnRefund._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnRefund._Border = 0;
            this.btnRefund._BorderColor = System.Drawing.Color.White;
            this.btnRefund._ForeColor = System.Drawing.Color.White;
            this.btnRefund._Radius = 10;
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefund.Location = new System.Drawing.Point(578, 673);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(442, 42);
            this.btnRefund.TabIndex = 45;
            this.btnRefund.Text = "退货退款";
            this.btnRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label14.Location = new System.Drawing.Point(573, 475);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 21);
            this.label14.TabIndex = 42;
            this.label14.Text = "退款方式";
            // 
            // ckbCashRefund
            // 
            this.ckbCashRefund.Checked = false;
            this.ckbCashRefund.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ckbCashRefund.Location = new System.Drawing.Point(751, 501);
            this.ckbCashRefund.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ckbCashRefund.Name = "ckbCashRefund";
            this.ckbCashRefund.Size = new System.Drawing.Size(94, 37);
            this.ckbCashRefund.TabIndex = 41;
            this.ckbCashRefund.TextValue = "现金退款";
            this.ckbCashRefund.CheckedChangeEvent += new System.EventHandler(this.ckbCashRefund_CheckedChangeEvent);
            // 
            // ckbOriginalRfund
            // 
            this.ckbOriginalRfund.Checked = false;
            this.ckbOriginalRfund.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ckbOriginalRfund.Location = new System.Drawing.Point(577, 501);
            this.ckbOriginalRfund.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ckbOriginalRfund.Name = "ckbOriginalRfund";
            this.ckbOriginalRfund.Size = new System.Drawing.Size(94, 37);
            this.ckbOriginalRfund.TabIndex = 40;
            this.ckbOriginalRfund.TextValue = "原路退款";
            this.ckbOriginalRfund.CheckedChangeEvent += new System.EventHandler(this.ckbOriginalRfund_CheckedChangeEvent);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label13.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label13.Location = new System.Drawing.Point(566, 457);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(480, 1);
            this.label13.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label12.Location = new System.Drawing.Point(573, 382);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 21);
            this.label12.TabIndex = 38;
            this.label12.Text = "打印票据";
            // 
            // checkBoxEx3
            // 
            this.checkBoxEx3.Checked = false;
            this.checkBoxEx3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.checkBoxEx3.Location = new System.Drawing.Point(751, 408);
            this.checkBoxEx3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxEx3.Name = "checkBoxEx3";
            this.checkBoxEx3.Size = new System.Drawing.Size(135, 37);
            this.checkBoxEx3.TabIndex = 37;
            this.checkBoxEx3.TextValue = "打印退单厨打单";
            // 
            // checkBoxEx2
            // 
            this.checkBoxEx2.Checked = true;
            this.checkBoxEx2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.checkBoxEx2.Location = new System.Drawing.Point(577, 408);
            this.checkBoxEx2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxEx2.Name = "checkBoxEx2";
            this.checkBoxEx2.Size = new System.Drawing.Size(131, 37);
            this.checkBoxEx2.TabIndex = 36;
            this.checkBoxEx2.TextValue = "打印退单结账单";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label11.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label11.Location = new System.Drawing.Point(567, 365);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(480, 1);
            this.label11.TabIndex = 35;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblNext);
            this.panel4.Controls.Add(this.lblPrevious);
            this.panel4.Controls.Add(this.container);
            this.panel4.Location = new System.Drawing.Point(564, 201);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(451, 148);
            this.panel4.TabIndex = 34;
            // 
            // lblNext
            // 
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.page_right;
            this.lblNext.Location = new System.Drawing.Point(419, 22);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(29, 105);
            this.lblNext.TabIndex = 36;
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious.Location = new System.Drawing.Point(2, 22);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(30, 105);
            this.lblPrevious.TabIndex = 35;
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.Location = new System.Drawing.Point(35, 22);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(381, 105);
            this.container.TabIndex = 34;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label10.Location = new System.Drawing.Point(573, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 21);
            this.label10.TabIndex = 33;
            this.label10.Text = "退单原因";
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(597, 100);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(370, 86);
            this.hyborder.TabIndex = 32;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.lblTips.Location = new System.Drawing.Point(15, 10);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(348, 67);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请选择或输入退单原因";
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtValue.Location = new System.Drawing.Point(6, 7);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(354, 73);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panel3.Controls.Add(this.lblRefundTotal);
            this.panel3.Controls.Add(this.lblTotalCount);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.ckbAll);
            this.panel3.Controls.Add(this.page);
            this.panel3.Location = new System.Drawing.Point(3, 662);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(557, 68);
            this.panel3.TabIndex = 17;
            // 
            // lblRefundTotal
            // 
            this.lblRefundTotal.AutoSize = true;
            this.lblRefundTotal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRefundTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.lblRefundTotal.Location = new System.Drawing.Point(456, 26);
            this.lblRefundTotal.Name = "lblRefundTotal";
            this.lblRefundTotal.Size = new System.Drawing.Size(44, 20);
            this.lblRefundTotal.TabIndex = 18;
            this.lblRefundTotal.Text = "¥0.00";
            this.lblRefundTotal.Click += new System.EventHandler(this.lblRefundTotal_Click);
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(13)))), ((int)(((byte)(13)))));
            this.lblTotalCount.Location = new System.Drawing.Point(345, 26);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(17, 20);
            this.lblTotalCount.TabIndex = 17;
            this.lblTotalCount.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label7.Location = new System.Drawing.Point(401, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "件";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.label6.Location = new System.Drawing.Point(296, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "合计";
            // 
            // ckbAll
            // 
            this.ckbAll.Checked = false;
            this.ckbAll.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbAll.Location = new System.Drawing.Point(186, 21);
            this.ckbAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(78, 31);
            this.ckbAll.TabIndex = 14;
            this.ckbAll.TextValue = "整单退";
            this.ckbAll.CheckedChangeEvent += new System.EventHandler(this.ckbAll_CheckedChangeEvent);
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
            this.page.Location = new System.Drawing.Point(3, 15);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 38);
            this.page.TabIndex = 13;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 26);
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
            this.bodyNext.Size = new System.Drawing.Size(43, 36);
            this.bodyNext.TabIndex = 0;
            this.bodyNext.Click += new System.EventHandler(this.bodyNext_Click);
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.page_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 36);
            this.bodyPrevious.TabIndex = 0;
            this.bodyPrevious.Click += new System.EventHandler(this.bodyPrevious_Click);
            // 
            // flProducts
            // 
            this.flProducts.AccessibleName = "nolang";
            this.flProducts.Location = new System.Drawing.Point(6, 100);
            this.flProducts.Name = "flProducts";
            this.flProducts.Size = new System.Drawing.Size(554, 556);
            this.flProducts.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.labelProductName);
            this.panel2.Location = new System.Drawing.Point(3, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(557, 48);
            this.panel2.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(482, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "退款金额";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(337, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "退货数量";
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelProductName.Location = new System.Drawing.Point(27, 14);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(35, 19);
            this.labelProductName.TabIndex = 0;
            this.labelProductName.Text = "菜品";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(560, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 682);
            this.label2.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label5.Location = new System.Drawing.Point(2, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1050, 1);
            this.label5.TabIndex = 13;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(986, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 27);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 12;
            this.label1.Text = "退单详情";
            // 
            // FrmRefundDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1050, 733);
            this.Controls.Add(this.panel1);
            this.Name = "FrmRefundDetail";
            this.Text = "FrmRefundDetail";
            this.Load += new System.EventHandler(this.FrmRefundDetail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.page.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.CheckBoxEx ckbAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblRefundTotal;
        private System.Windows.Forms.Label label10;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.FlowLayoutPanel flProducts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Label label11;
        private Utility.CheckBoxEx checkBoxEx2;
        private Utility.CheckBoxEx checkBoxEx3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private Utility.CheckBoxEx ckbCashRefund;
        private Utility.CheckBoxEx ckbOriginalRfund;
        private Utility.XLabel btnRefund;
        private System.Windows.Forms.Label label16;
        private Utility.CheckBoxEx ckbStoredCard;
        private System.Windows.Forms.FlowLayoutPanel flpPayTypes;
    }
}

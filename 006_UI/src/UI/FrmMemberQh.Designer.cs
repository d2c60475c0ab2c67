namespace UI
{
    partial class FrmMemberQh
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelNoData = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.page = new Utility.XPanel();
            this.lblPage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xLabel1 = new Utility.XLabel();
            this.panelNoData.SuspendLayout();
            this.page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNoData
            // 
            this.panelNoData.BackgroundImage = global::UI.Properties.Resources.sptj;
            this.panelNoData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelNoData.Controls.Add(this.lab);
            this.panelNoData.Location = new System.Drawing.Point(320, 171);
            this.panelNoData.Name = "panelNoData";
            this.panelNoData.Size = new System.Drawing.Size(343, 219);
            this.panelNoData.TabIndex = 18;
            this.panelNoData.Visible = false;
            // 
            // lab
            // 
            this.lab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.lab.Location = new System.Drawing.Point(3, 150);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(337, 54);
            this.lab.TabIndex = 0;
            this.lab.Text = "当前没有寄存记录";
            this.lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 12;
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(884, 582);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(139, 42);
            this.btnConfirm.TabIndex = 19;
            this.btnConfirm.Text = "确认取出";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.lblPage);
            this.page.Controls.Add(this.label3);
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(22, 585);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(136, 38);
            this.page.TabIndex = 17;
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.BackColor = System.Drawing.Color.White;
            this.lblPage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPage.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPage.Location = new System.Drawing.Point(50, 9);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(31, 20);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "0/0";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(99, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 26);
            this.label3.TabIndex = 1;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(37, 5);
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
            this.bodyNext.Location = new System.Drawing.Point(102, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(31, 36);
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
            this.bodyPrevious.Size = new System.Drawing.Size(38, 36);
            this.bodyPrevious.TabIndex = 0;
            this.bodyPrevious.Click += new System.EventHandler(this.bodyPrevious_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToOrderColumns = true;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProducts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStyle.SelectionBackColor = System.Drawing.Color.White;
            headerStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvProducts.ColumnHeadersHeight = 42;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProducts.DefaultCellStyle = cellStyle;
            this.dgvProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dgvProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.White;
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvProducts.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.Color.White;
            this.dgvProducts.RowsDefaultCellStyle = rowsStyle;
            this.dgvProducts.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvProducts.RowTemplate.Height = 42;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(1004, 497);
            this.dgvProducts.TabIndex = 15;
            this.dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellClick);
            this.dgvProducts.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvProducts_CellPainting);
            this.dgvProducts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellValueChanged);
            this.dgvProducts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvProducts_CurrentCellDirtyStateChanged);
            this.dgvProducts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProducts_EditingControlShowing);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1214, 1);
            this.label2.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "取货";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(979, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label4
            // 
            this.label4.AccessibleName = "nolang";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.label4.Location = new System.Drawing.Point(594, 603);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "总数量：0";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelNoData);
            this.panel1.Controls.Add(this.dgvProducts);
            this.panel1.Location = new System.Drawing.Point(19, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 497);
            this.panel1.TabIndex = 21;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(90, 157, 224);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 12;
            this.xLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.White;
            this.xLabel1.Location = new System.Drawing.Point(731, 582);
            this.xLabel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(139, 42);
            this.xLabel1.TabIndex = 23;
            this.xLabel1.Text = "查看单据";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // FrmMemberQh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1040, 638);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.page);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmMemberQh";
            this.Text = "打折";
            this.panelNoData.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvProducts;
        private Utility.XPanel page;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private System.Windows.Forms.Panel panelNoData;
        private System.Windows.Forms.Label lab;
        private Utility.XLabel btnConfirm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private Utility.XLabel xLabel1;
    }
}

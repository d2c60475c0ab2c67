namespace UI
{
    partial class FrmShopspChangePrice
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
            this.btnClose = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblSp = new System.Windows.Forms.Label();
            this.lblDjLs = new System.Windows.Forms.Label();
            this.txtDjLs = new System.Windows.Forms.TextBox();
            this.lblDjHy = new System.Windows.Forms.Label();
            this.txtDjHy = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.colBm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpfl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDjLs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDjHy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(82, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "菜品调价";
            // 
            // btnClose
            // 
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(850, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 9;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.Location = new System.Drawing.Point(20, 60);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 31);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(330, 58);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 36);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSp
            // 
            this.lblSp.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblSp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSp.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSp.Location = new System.Drawing.Point(20, 562);
            this.lblSp.Name = "lblSp";
            this.lblSp.Size = new System.Drawing.Size(260, 36);
            this.lblSp.TabIndex = 6;
            this.lblSp.Text = "";
            this.lblSp.AutoEllipsis = true;
            // 
            // lblDjLs
            // 
            this.lblDjLs.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblDjLs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDjLs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDjLs.Location = new System.Drawing.Point(290, 562);
            this.lblDjLs.Name = "lblDjLs";
            this.lblDjLs.Size = new System.Drawing.Size(70, 36);
            this.lblDjLs.TabIndex = 7;
            this.lblDjLs.Text = "零售价";
            // 
            // txtDjLs
            // 
            this.txtDjLs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDjLs.Location = new System.Drawing.Point(360, 564);
            this.txtDjLs.Name = "txtDjLs";
            this.txtDjLs.Size = new System.Drawing.Size(110, 31);
            this.txtDjLs.TabIndex = 3;
            this.txtDjLs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Price_KeyPress);
            // 
            // lblDjHy
            // 
            this.lblDjHy.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblDjHy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDjHy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDjHy.Location = new System.Drawing.Point(480, 562);
            this.lblDjHy.Name = "lblDjHy";
            this.lblDjHy.Size = new System.Drawing.Size(70, 36);
            this.lblDjHy.TabIndex = 8;
            this.lblDjHy.Text = "会员价";
            // 
            // txtDjHy
            // 
            this.txtDjHy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDjHy.Location = new System.Drawing.Point(550, 564);
            this.txtDjHy.Name = "txtDjHy";
            this.txtDjHy.Size = new System.Drawing.Size(110, 31);
            this.txtDjHy.TabIndex = 4;
            this.txtDjHy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Price_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(730, 558);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 44);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeight = 36;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBm,
            this.colMc,
            this.colGg,
            this.colSpfl,
            this.colDw,
            this.colDjLs,
            this.colDjHy});
            this.dgvList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvList.Location = new System.Drawing.Point(20, 110);
            this.dgvList.MultiSelect = false;
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 32;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(860, 440);
            this.dgvList.TabIndex = 5;
            // 
            // colBm
            // 
            this.colBm.DataPropertyName = "bm";
            this.colBm.ReadOnly = true;
            this.colBm.HeaderText = "编码";
            this.colBm.Name = "colBm";
            this.colBm.Width = 130;
            // 
            // colMc
            // 
            this.colMc.DataPropertyName = "mc";
            this.colMc.ReadOnly = true;
            this.colMc.HeaderText = "名称";
            this.colMc.Name = "colMc";
            this.colMc.Width = 220;
            // 
            // colGg
            // 
            this.colGg.DataPropertyName = "gg";
            this.colGg.ReadOnly = true;
            this.colGg.HeaderText = "规格";
            this.colGg.Name = "colGg";
            this.colGg.Width = 100;
            // 
            // colSpfl
            // 
            this.colSpfl.DataPropertyName = "mc_spfl";
            this.colSpfl.ReadOnly = true;
            this.colSpfl.HeaderText = "分类";
            this.colSpfl.Name = "colSpfl";
            this.colSpfl.Width = 130;
            // 
            // colDw
            // 
            this.colDw.DataPropertyName = "dw";
            this.colDw.ReadOnly = true;
            this.colDw.HeaderText = "单位";
            this.colDw.Name = "colDw";
            this.colDw.Width = 70;
            // 
            // colDjLs
            // 
            this.colDjLs.DataPropertyName = "dj_ls";
            this.colDjLs.ReadOnly = true;
            this.colDjLs.HeaderText = "零售价";
            this.colDjLs.Name = "colDjLs";
            this.colDjLs.Width = 100;
            // 
            // colDjHy
            // 
            this.colDjHy.DataPropertyName = "dj_hy";
            this.colDjHy.ReadOnly = true;
            this.colDjHy.HeaderText = "会员价";
            this.colDjHy.Name = "colDjHy";
            this.colDjHy.Width = 100;
            // 
            // FrmShopspChangePrice
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblSp);
            this.Controls.Add(this.lblDjLs);
            this.Controls.Add(this.txtDjLs);
            this.Controls.Add(this.lblDjHy);
            this.Controls.Add(this.txtDjHy);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvList);
            this.Name = "FrmShopspChangePrice";
            this.Text = "菜品调价";
            this.Load += new System.EventHandler(this.FrmShopspChangePrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblSp;
        private System.Windows.Forms.Label lblDjLs;
        private System.Windows.Forms.TextBox txtDjLs;
        private System.Windows.Forms.Label lblDjHy;
        private System.Windows.Forms.TextBox txtDjHy;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpfl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDw;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjLs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjHy;
    }
}

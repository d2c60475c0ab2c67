namespace UI
{
    partial class FrmTransfer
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
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJeYs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJeSs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaihao = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.lblTitle.Text = "单据转移";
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
            // chkAll
            // 
            this.chkAll.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkAll.Location = new System.Drawing.Point(20, 58);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(100, 36);
            this.chkAll.TabIndex = 4;
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // lblCount
            // 
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.Location = new System.Drawing.Point(20, 562);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(500, 36);
            this.lblCount.TabIndex = 8;
            this.lblCount.Text = "";
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransfer.ForeColor = System.Drawing.Color.White;
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTransfer.Location = new System.Drawing.Point(730, 558);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(150, 44);
            this.btnTransfer.TabIndex = 10;
            this.btnTransfer.Text = "转为零售单";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AllowUserToResizeRows = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.White;
            this.dgvList.ColumnHeadersHeight = 36;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colDh,
            this.colRq,
            this.colJeYs,
            this.colJeSs,
            this.colPaihao});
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
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 60;
            // 
            // colDh
            // 
            this.colDh.DataPropertyName = "dh";
            this.colDh.ReadOnly = true;
            this.colDh.HeaderText = "单号";
            this.colDh.Name = "colDh";
            this.colDh.Width = 200;
            // 
            // colRq
            // 
            this.colRq.DataPropertyName = "rq";
            this.colRq.ReadOnly = true;
            this.colRq.HeaderText = "日期";
            this.colRq.Name = "colRq";
            this.colRq.Width = 190;
            // 
            // colJeYs
            // 
            this.colJeYs.DataPropertyName = "je_ys";
            this.colJeYs.ReadOnly = true;
            this.colJeYs.HeaderText = "应收";
            this.colJeYs.Name = "colJeYs";
            this.colJeYs.Width = 110;
            // 
            // colJeSs
            // 
            this.colJeSs.DataPropertyName = "je_ss";
            this.colJeSs.ReadOnly = true;
            this.colJeSs.HeaderText = "实收";
            this.colJeSs.Name = "colJeSs";
            this.colJeSs.Width = 110;
            // 
            // colPaihao
            // 
            this.colPaihao.DataPropertyName = "paihao";
            this.colPaihao.ReadOnly = true;
            this.colPaihao.HeaderText = "牌号";
            this.colPaihao.Name = "colPaihao";
            this.colPaihao.Width = 100;
            // 
            // FrmTransfer
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.dgvList);
            this.Name = "FrmTransfer";
            this.Text = "单据转移";
            this.Load += new System.EventHandler(this.FrmTransfer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJeYs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJeSs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaihao;
    }
}

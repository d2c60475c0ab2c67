namespace UI
{
    partial class FrmSettingLang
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblNameTip = new System.Windows.Forms.Label();
            this.dgvLang = new System.Windows.Forms.DataGridView();
            this.footer = new System.Windows.Forms.Panel();
            this.btnUse = new Utility.XLabel();
            this.btnDownload = new Utility.XLabel();
            this.btnNew = new Utility.XLabel();
            this.btnEdit = new Utility.XLabel();
            this.btnRename = new Utility.XLabel();
            this.btnDelete = new Utility.XLabel();
            this.footLine = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLang)).BeginInit();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.lblName);
            this.pnlBody.Controls.Add(this.txtName);
            this.pnlBody.Controls.Add(this.lblNameTip);
            this.pnlBody.Controls.Add(this.dgvLang);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(20, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 30);
            this.lblName.Text = "语言包名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.Location = new System.Drawing.Point(150, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 26);
            // 
            // lblNameTip
            // 
            this.lblNameTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNameTip.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNameTip.Location = new System.Drawing.Point(420, 10);
            this.lblNameTip.Name = "lblNameTip";
            this.lblNameTip.Size = new System.Drawing.Size(300, 30);
            this.lblNameTip.Text = "新建、重命名时填写";
            this.lblNameTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvLang
            // 
            this.dgvLang.AllowUserToAddRows = false;
            this.dgvLang.AllowUserToDeleteRows = false;
            this.dgvLang.AllowUserToResizeRows = false;
            this.dgvLang.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvLang.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLang.BackgroundColor = System.Drawing.Color.White;
            this.dgvLang.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLang.Location = new System.Drawing.Point(20, 50);
            this.dgvLang.MultiSelect = false;
            this.dgvLang.Name = "dgvLang";
            this.dgvLang.ReadOnly = true;
            this.dgvLang.RowHeadersVisible = false;
            this.dgvLang.RowTemplate.Height = 36;
            this.dgvLang.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLang.Size = new System.Drawing.Size(914, 540);
            // 
            // footer
            // 
            this.footer.Controls.Add(this.btnUse);
            this.footer.Controls.Add(this.btnDownload);
            this.footer.Controls.Add(this.btnNew);
            this.footer.Controls.Add(this.btnEdit);
            this.footer.Controls.Add(this.btnRename);
            this.footer.Controls.Add(this.btnDelete);
            this.footer.Controls.Add(this.footLine);
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 59);
            // 
            // btnUse
            // 
            this.btnUse._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnUse._Border = 0;
            this.btnUse._BorderColor = System.Drawing.Color.White;
            this.btnUse._ForeColor = System.Drawing.Color.White;
            this.btnUse._Radius = 15;
            this.btnUse.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUse.Location = new System.Drawing.Point(31, 10);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(116, 40);
            this.btnUse.Text = "使用";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnDownload
            // 
            this.btnDownload._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnDownload._Border = 0;
            this.btnDownload._BorderColor = System.Drawing.Color.White;
            this.btnDownload._ForeColor = System.Drawing.Color.White;
            this.btnDownload._Radius = 15;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDownload.Location = new System.Drawing.Point(160, 10);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(116, 40);
            this.btnDownload.Text = "下载语言包";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnNew
            // 
            this.btnNew._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnNew._Border = 0;
            this.btnNew._BorderColor = System.Drawing.Color.White;
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 15;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNew.Location = new System.Drawing.Point(289, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(116, 40);
            this.btnNew.Text = "新建";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnEdit._Border = 0;
            this.btnEdit._BorderColor = System.Drawing.Color.White;
            this.btnEdit._ForeColor = System.Drawing.Color.White;
            this.btnEdit._Radius = 15;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.Location = new System.Drawing.Point(418, 10);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(116, 40);
            this.btnEdit.Text = "编辑";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRename
            // 
            this.btnRename._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnRename._Border = 0;
            this.btnRename._BorderColor = System.Drawing.Color.White;
            this.btnRename._ForeColor = System.Drawing.Color.White;
            this.btnRename._Radius = 15;
            this.btnRename.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRename.Location = new System.Drawing.Point(547, 10);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(116, 40);
            this.btnRename.Text = "重命名";
            this.btnRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnDelete._Border = 0;
            this.btnDelete._BorderColor = System.Drawing.Color.White;
            this.btnDelete._ForeColor = System.Drawing.Color.White;
            this.btnDelete._Radius = 15;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.Location = new System.Drawing.Point(676, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(116, 40);
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // footLine
            // 
            this.footLine.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.footLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.footLine.Location = new System.Drawing.Point(0, 0);
            this.footLine.Name = "footLine";
            this.footLine.Size = new System.Drawing.Size(954, 1);
            // 
            // header
            // 
            this.header.Controls.Add(this.btnExit);
            this.header.Controls.Add(this.lblTitle);
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.Text = "语言包";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "语言包";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingLang";
            this.Load += new System.EventHandler(this.FrmSettingLang_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLang)).EndInit();
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblNameTip;
        private System.Windows.Forms.DataGridView dgvLang;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnUse;
        private Utility.XLabel btnDownload;
        private Utility.XLabel btnNew;
        private Utility.XLabel btnEdit;
        private Utility.XLabel btnRename;
        private Utility.XLabel btnDelete;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}

namespace UI
{
    partial class FrmTableOpen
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
            this.lblTable = new System.Windows.Forms.Label();
            this.lblRs = new System.Windows.Forms.Label();
            this.btnRsSub = new System.Windows.Forms.Button();
            this.txtRs = new System.Windows.Forms.TextBox();
            this.btnRsAdd = new System.Windows.Forms.Button();
            this.lblWaiter = new System.Windows.Forms.Label();
            this.cmbWaiter = new System.Windows.Forms.ComboBox();
            this.lblMember = new System.Windows.Forms.Label();
            this.btnMember = new System.Windows.Forms.Button();
            this.lblType = new System.Windows.Forms.Label();
            this.rdoTs = new System.Windows.Forms.RadioButton();
            this.rdoWd = new System.Windows.Forms.RadioButton();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "开台";
            // 
            // lblTable
            // 
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTable.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblTable.Location = new System.Drawing.Point(20, 56);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(380, 26);
            this.lblTable.TabIndex = 0;
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRs
            // 
            this.lblRs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRs.Location = new System.Drawing.Point(20, 96);
            this.lblRs.Name = "lblRs";
            this.lblRs.Size = new System.Drawing.Size(100, 36);
            this.lblRs.TabIndex = 0;
            this.lblRs.Text = "就餐人数";
            this.lblRs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRsSub
            // 
            this.btnRsSub.BackColor = System.Drawing.Color.White;
            this.btnRsSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRsSub.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRsSub.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnRsSub.Location = new System.Drawing.Point(130, 96);
            this.btnRsSub.Name = "btnRsSub";
            this.btnRsSub.Size = new System.Drawing.Size(40, 36);
            this.btnRsSub.TabIndex = 1;
            this.btnRsSub.Text = "-";
            this.btnRsSub.UseVisualStyleBackColor = false;
            this.btnRsSub.Click += new System.EventHandler(this.Count_Click);
            // 
            // txtRs
            // 
            this.txtRs.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRs.Location = new System.Drawing.Point(175, 97);
            this.txtRs.MaxLength = 4;
            this.txtRs.Name = "txtRs";
            this.txtRs.Size = new System.Drawing.Size(120, 34);
            this.txtRs.TabIndex = 2;
            this.txtRs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRsAdd
            // 
            this.btnRsAdd.BackColor = System.Drawing.Color.White;
            this.btnRsAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRsAdd.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRsAdd.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnRsAdd.Location = new System.Drawing.Point(300, 96);
            this.btnRsAdd.Name = "btnRsAdd";
            this.btnRsAdd.Size = new System.Drawing.Size(40, 36);
            this.btnRsAdd.TabIndex = 3;
            this.btnRsAdd.Text = "+";
            this.btnRsAdd.UseVisualStyleBackColor = false;
            this.btnRsAdd.Click += new System.EventHandler(this.Count_Click);
            // 
            // lblWaiter
            // 
            this.lblWaiter.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWaiter.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblWaiter.Location = new System.Drawing.Point(20, 146);
            this.lblWaiter.Name = "lblWaiter";
            this.lblWaiter.Size = new System.Drawing.Size(100, 36);
            this.lblWaiter.TabIndex = 0;
            this.lblWaiter.Text = "服务员";
            this.lblWaiter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbWaiter
            // 
            this.cmbWaiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaiter.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbWaiter.Location = new System.Drawing.Point(130, 150);
            this.cmbWaiter.Name = "cmbWaiter";
            this.cmbWaiter.Size = new System.Drawing.Size(270, 29);
            this.cmbWaiter.TabIndex = 4;
            // 
            // lblMember
            // 
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMember.Location = new System.Drawing.Point(20, 196);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(100, 36);
            this.lblMember.TabIndex = 0;
            this.lblMember.Text = "会员";
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMember
            // 
            this.btnMember.BackColor = System.Drawing.Color.White;
            this.btnMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnMember.Location = new System.Drawing.Point(130, 196);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(270, 36);
            this.btnMember.TabIndex = 5;
            this.btnMember.Text = "选择会员";
            this.btnMember.UseVisualStyleBackColor = false;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblType.Location = new System.Drawing.Point(20, 246);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(100, 36);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "就餐方式";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoTs
            // 
            this.rdoTs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoTs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoTs.Location = new System.Drawing.Point(130, 249);
            this.rdoTs.Name = "rdoTs";
            this.rdoTs.Size = new System.Drawing.Size(100, 30);
            this.rdoTs.TabIndex = 6;
            this.rdoTs.Text = "堂食";
            this.rdoTs.UseVisualStyleBackColor = true;
            // 
            // rdoWd
            // 
            this.rdoWd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoWd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoWd.Location = new System.Drawing.Point(240, 249);
            this.rdoWd.Name = "rdoWd";
            this.rdoWd.Size = new System.Drawing.Size(100, 30);
            this.rdoWd.TabIndex = 7;
            this.rdoWd.Text = "外带";
            this.rdoWd.UseVisualStyleBackColor = true;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(215, 300);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(185, 50);
            this.btnConfirm.TabIndex = 8;
            this.btnConfirm.Text = "开台";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancel.Location = new System.Drawing.Point(20, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(185, 50);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTableOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 370);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.lblRs);
            this.Controls.Add(this.btnRsSub);
            this.Controls.Add(this.txtRs);
            this.Controls.Add(this.btnRsAdd);
            this.Controls.Add(this.lblWaiter);
            this.Controls.Add(this.cmbWaiter);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.btnMember);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.rdoTs);
            this.Controls.Add(this.rdoWd);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmTableOpen";
            this.Text = "开台";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label lblRs;
        private System.Windows.Forms.Button btnRsSub;
        private System.Windows.Forms.TextBox txtRs;
        private System.Windows.Forms.Button btnRsAdd;
        private System.Windows.Forms.Label lblWaiter;
        private System.Windows.Forms.ComboBox cmbWaiter;
        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.Button btnMember;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.RadioButton rdoTs;
        private System.Windows.Forms.RadioButton rdoWd;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace UI
{
    partial class FrmRetreat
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
            this.lblMc = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSub = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblCause = new System.Windows.Forms.Label();
            this.txtCause = new System.Windows.Forms.TextBox();
            this.flpCause = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancelRetreat = new System.Windows.Forms.Button();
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
            this.lblTitle.Text = "退菜";
            // 
            // lblMc
            // 
            this.lblMc.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new System.Drawing.Point(20, 60);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new System.Drawing.Size(380, 28);
            this.lblMc.TabIndex = 0;
            this.lblMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblInfo.Location = new System.Drawing.Point(20, 92);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(380, 24);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCount.Location = new System.Drawing.Point(20, 130);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(100, 36);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "退菜数量";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSub
            // 
            this.btnSub.BackColor = System.Drawing.Color.White;
            this.btnSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSub.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSub.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnSub.Location = new System.Drawing.Point(130, 130);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(40, 36);
            this.btnSub.TabIndex = 1;
            this.btnSub.Text = "-";
            this.btnSub.UseVisualStyleBackColor = false;
            this.btnSub.Click += new System.EventHandler(this.Count_Click);
            // 
            // txtCount
            // 
            this.txtCount.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCount.Location = new System.Drawing.Point(175, 131);
            this.txtCount.MaxLength = 10;
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(120, 34);
            this.txtCount.TabIndex = 2;
            this.txtCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnAdd.Location = new System.Drawing.Point(300, 130);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 36);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "+";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.Count_Click);
            // 
            // lblCause
            // 
            this.lblCause.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCause.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCause.Location = new System.Drawing.Point(20, 180);
            this.lblCause.Name = "lblCause";
            this.lblCause.Size = new System.Drawing.Size(100, 26);
            this.lblCause.TabIndex = 0;
            this.lblCause.Text = "退菜原因";
            this.lblCause.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCause
            // 
            this.txtCause.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCause.Location = new System.Drawing.Point(20, 210);
            this.txtCause.MaxLength = 40;
            this.txtCause.Multiline = true;
            this.txtCause.Name = "txtCause";
            this.txtCause.Size = new System.Drawing.Size(380, 60);
            this.txtCause.TabIndex = 4;
            // 
            // flpCause
            // 
            this.flpCause.AutoScroll = true;
            this.flpCause.Location = new System.Drawing.Point(20, 278);
            this.flpCause.Name = "flpCause";
            this.flpCause.Size = new System.Drawing.Size(380, 90);
            this.flpCause.TabIndex = 5;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(280, 384);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 50);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "确定退菜";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancelRetreat
            // 
            this.btnCancelRetreat.BackColor = System.Drawing.Color.White;
            this.btnCancelRetreat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelRetreat.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelRetreat.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancelRetreat.Location = new System.Drawing.Point(150, 384);
            this.btnCancelRetreat.Name = "btnCancelRetreat";
            this.btnCancelRetreat.Size = new System.Drawing.Size(120, 50);
            this.btnCancelRetreat.TabIndex = 7;
            this.btnCancelRetreat.Text = "取消退菜";
            this.btnCancelRetreat.UseVisualStyleBackColor = false;
            this.btnCancelRetreat.Click += new System.EventHandler(this.btnCancelRetreat_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnCancel.Location = new System.Drawing.Point(20, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmRetreat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 454);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblCause);
            this.Controls.Add(this.txtCause);
            this.Controls.Add(this.flpCause);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancelRetreat);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmRetreat";
            this.Text = "退菜";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMc;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblCause;
        private System.Windows.Forms.TextBox txtCause;
        private System.Windows.Forms.FlowLayoutPanel flpCause;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancelRetreat;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace UI
{
    partial class FrmMemberReturnCard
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblCard = new System.Windows.Forms.Label();
            this.lblCardValue = new System.Windows.Forms.Label();
            this.lblJe = new System.Windows.Forms.Label();
            this.lblJeValue = new System.Windows.Forms.Label();
            this.lblJeZs = new System.Windows.Forms.Label();
            this.lblJeZsValue = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "会员退卡";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(30, 70);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 30);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "会员";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameValue
            // 
            this.lblNameValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNameValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblNameValue.Location = new System.Drawing.Point(140, 70);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(330, 30);
            this.lblNameValue.TabIndex = 0;
            this.lblNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCard
            // 
            this.lblCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCard.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCard.Location = new System.Drawing.Point(30, 120);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(100, 30);
            this.lblCard.TabIndex = 0;
            this.lblCard.Text = "卡号";
            this.lblCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCardValue
            // 
            this.lblCardValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardValue.Location = new System.Drawing.Point(140, 120);
            this.lblCardValue.Name = "lblCardValue";
            this.lblCardValue.Size = new System.Drawing.Size(330, 30);
            this.lblCardValue.TabIndex = 0;
            this.lblCardValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJe.Location = new System.Drawing.Point(30, 170);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(100, 30);
            this.lblJe.TabIndex = 0;
            this.lblJe.Text = "本金余额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJeValue
            // 
            this.lblJeValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJeValue.Location = new System.Drawing.Point(140, 170);
            this.lblJeValue.Name = "lblJeValue";
            this.lblJeValue.Size = new System.Drawing.Size(330, 30);
            this.lblJeValue.TabIndex = 0;
            this.lblJeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJeZs
            // 
            this.lblJeZs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeZs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJeZs.Location = new System.Drawing.Point(30, 220);
            this.lblJeZs.Name = "lblJeZs";
            this.lblJeZs.Size = new System.Drawing.Size(100, 30);
            this.lblJeZs.TabIndex = 0;
            this.lblJeZs.Text = "赠送余额";
            this.lblJeZs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblJeZsValue
            // 
            this.lblJeZsValue.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJeZsValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJeZsValue.Location = new System.Drawing.Point(140, 220);
            this.lblJeZsValue.Name = "lblJeZsValue";
            this.lblJeZsValue.Size = new System.Drawing.Size(330, 30);
            this.lblJeZsValue.TabIndex = 0;
            this.lblJeZsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Location = new System.Drawing.Point(60, 290);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(175, 50);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(275, 290);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(175, 50);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "退卡";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberReturnCard
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(510, 365);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblNameValue);
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.lblCardValue);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.lblJeValue);
            this.Controls.Add(this.lblJeZs);
            this.Controls.Add(this.lblJeZsValue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmMemberReturnCard";
            this.Text = "会员退卡";
            this.Load += new System.EventHandler(this.FrmMemberReturnCard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.Label lblCardValue;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.Label lblJeValue;
        private System.Windows.Forms.Label lblJeZs;
        private System.Windows.Forms.Label lblJeZsValue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}

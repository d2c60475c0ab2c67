namespace UI
{
    partial class FrmMemberJeCz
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
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblMember = new System.Windows.Forms.Label();
            this.lblYe = new System.Windows.Forms.Label();
            this.flpJe = new System.Windows.Forms.FlowLayoutPanel();
            this.lblJe = new System.Windows.Forms.Label();
            this.txtJe = new System.Windows.Forms.TextBox();
            this.lblZs = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.cmbPay = new System.Windows.Forms.ComboBox();
            this.lblRule = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(20, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "会员充值";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKeyword.Location = new System.Drawing.Point(20, 60);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(390, 31);
            this.txtKeyword.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.Location = new System.Drawing.Point(420, 58);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 36);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblMember
            // 
            this.lblMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMember.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMember.Location = new System.Drawing.Point(20, 100);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(520, 28);
            this.lblMember.TabIndex = 3;
            this.lblMember.Text = "";
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYe
            // 
            this.lblYe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblYe.Location = new System.Drawing.Point(20, 130);
            this.lblYe.Name = "lblYe";
            this.lblYe.Size = new System.Drawing.Size(520, 28);
            this.lblYe.TabIndex = 4;
            this.lblYe.Text = "";
            this.lblYe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpJe
            // 
            this.flpJe.Location = new System.Drawing.Point(20, 165);
            this.flpJe.Name = "flpJe";
            this.flpJe.Size = new System.Drawing.Size(520, 50);
            this.flpJe.TabIndex = 5;
            // 
            // lblJe
            // 
            this.lblJe.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblJe.Location = new System.Drawing.Point(20, 225);
            this.lblJe.Name = "lblJe";
            this.lblJe.Size = new System.Drawing.Size(90, 31);
            this.lblJe.TabIndex = 6;
            this.lblJe.Text = "充值金额";
            this.lblJe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJe
            // 
            this.txtJe.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJe.Location = new System.Drawing.Point(115, 225);
            this.txtJe.Name = "txtJe";
            this.txtJe.Size = new System.Drawing.Size(245, 31);
            this.txtJe.TabIndex = 7;
            this.txtJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJe_KeyPress);
            this.txtJe.TextChanged += new System.EventHandler(this.txtJe_TextChanged);
            // 
            // lblZs
            // 
            this.lblZs.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZs.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblZs.Location = new System.Drawing.Point(370, 225);
            this.lblZs.Name = "lblZs";
            this.lblZs.Size = new System.Drawing.Size(170, 31);
            this.lblZs.TabIndex = 8;
            this.lblZs.Text = "";
            this.lblZs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPay
            // 
            this.lblPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPay.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPay.Location = new System.Drawing.Point(20, 270);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(90, 31);
            this.lblPay.TabIndex = 9;
            this.lblPay.Text = "支付方式";
            this.lblPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPay
            // 
            this.cmbPay.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbPay.Location = new System.Drawing.Point(115, 270);
            this.cmbPay.Name = "cmbPay";
            this.cmbPay.Size = new System.Drawing.Size(245, 31);
            this.cmbPay.TabIndex = 10;
            this.cmbPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblRule
            // 
            this.lblRule.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRule.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblRule.Location = new System.Drawing.Point(20, 315);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(520, 60);
            this.lblRule.TabIndex = 11;
            this.lblRule.Text = "";
            this.lblRule.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.Location = new System.Drawing.Point(20, 440);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(250, 50);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(43, 143, 255);
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(290, 440);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(250, 50);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "充值";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FrmMemberJeCz
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.lblYe);
            this.Controls.Add(this.flpJe);
            this.Controls.Add(this.lblJe);
            this.Controls.Add(this.txtJe);
            this.Controls.Add(this.lblZs);
            this.Controls.Add(this.lblPay);
            this.Controls.Add(this.cmbPay);
            this.Controls.Add(this.lblRule);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConfirm);
            this.Name = "FrmMemberJeCz";
            this.Text = "会员充值";
            this.Shown += new System.EventHandler(this.FrmMemberJeCz_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblMember;
        private System.Windows.Forms.Label lblYe;
        private System.Windows.Forms.FlowLayoutPanel flpJe;
        private System.Windows.Forms.Label lblJe;
        private System.Windows.Forms.TextBox txtJe;
        private System.Windows.Forms.Label lblZs;
        private System.Windows.Forms.Label lblPay;
        private System.Windows.Forms.ComboBox cmbPay;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
    }
}

namespace UI
{
    partial class FrmCleardata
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
            this.lblPwd1 = new System.Windows.Forms.Label();
            this.dateBack = new Utility.XPanel();
            this.txtDate = new Utility.CustomDateTime();
            this.xPanel3 = new Utility.XPanel();
            this.txtDays = new System.Windows.Forms.TextBox();
            this.btnConfirm = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZDSC = new System.Windows.Forms.CheckBox();
            this.btnZDRQ = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateBack.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 27);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "删除历史单据";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(569, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 1;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // lblPwd1
            // 
            this.lblPwd1.BackColor = System.Drawing.Color.White;
            this.lblPwd1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd1.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblPwd1.Image = global::UI.Properties.Resources.delete_warning;
            this.lblPwd1.Location = new System.Drawing.Point(56, 21);
            this.lblPwd1.Name = "lblPwd1";
            this.lblPwd1.Size = new System.Drawing.Size(517, 87);
            this.lblPwd1.TabIndex = 1;
            this.lblPwd1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateBack
            // 
            this.dateBack._BackColor = System.Drawing.Color.White;
            this.dateBack._Border = 1;
            this.dateBack._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.dateBack._Radius = 8;
            this.dateBack.BackColor = System.Drawing.Color.Transparent;
            this.dateBack.Controls.Add(this.txtDate);
            this.dateBack.Location = new System.Drawing.Point(321, 130);
            this.dateBack.Name = "dateBack";
            this.dateBack.Size = new System.Drawing.Size(223, 45);
            this.dateBack.TabIndex = 1;
            // 
            // txtDate
            // 
            this.txtDate.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDate.CustomFormat = "yyyy-MM-dd";
            this.txtDate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDate.Location = new System.Drawing.Point(40, 8);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(147, 29);
            this.txtDate.TabIndex = 1;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel3._Radius = 8;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Controls.Add(this.txtDays);
            this.xPanel3.Location = new System.Drawing.Point(269, 214);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(123, 45);
            this.xPanel3.TabIndex = 0;
            // 
            // txtDays
            // 
            this.txtDays.BackColor = System.Drawing.Color.White;
            this.txtDays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDays.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDays.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDays.Location = new System.Drawing.Point(3, 11);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(117, 24);
            this.txtDays.TabIndex = 0;
            this.txtDays.Text = "90";
            this.txtDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(127, 365);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(375, 48);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnZDSC);
            this.panel1.Controls.Add(this.btnZDRQ);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblPwd1);
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Controls.Add(this.dateBack);
            this.panel1.Controls.Add(this.xPanel3);
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 466);
            this.panel1.TabIndex = 1;
            // 
            // btnZDSC
            // 
            this.btnZDSC.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnZDSC.BackColor = System.Drawing.Color.White;
            this.btnZDSC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnZDSC.Checked = true;
            this.btnZDSC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnZDSC.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnZDSC.FlatAppearance.BorderSize = 0;
            this.btnZDSC.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnZDSC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnZDSC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnZDSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZDSC.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnZDSC.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnZDSC.Image = global::UI.Properties.Resources.btn_check_on;
            this.btnZDSC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZDSC.Location = new System.Drawing.Point(62, 215);
            this.btnZDSC.Name = "btnZDSC";
            this.btnZDSC.Size = new System.Drawing.Size(167, 43);
            this.btnZDSC.TabIndex = 16;
            this.btnZDSC.Text = "开机时自动删除";
            this.btnZDSC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZDSC.UseVisualStyleBackColor = false;
            this.btnZDSC.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // btnZDRQ
            // 
            this.btnZDRQ.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnZDRQ.BackColor = System.Drawing.Color.White;
            this.btnZDRQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnZDRQ.Checked = true;
            this.btnZDRQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnZDRQ.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnZDRQ.FlatAppearance.BorderSize = 0;
            this.btnZDRQ.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnZDRQ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnZDRQ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnZDRQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZDRQ.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnZDRQ.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnZDRQ.Image = global::UI.Properties.Resources.btn_check_on;
            this.btnZDRQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZDRQ.Location = new System.Drawing.Point(62, 131);
            this.btnZDRQ.Name = "btnZDRQ";
            this.btnZDRQ.Size = new System.Drawing.Size(216, 43);
            this.btnZDRQ.TabIndex = 16;
            this.btnZDRQ.Text = "删除指定日期前的单据";
            this.btnZDRQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZDRQ.UseVisualStyleBackColor = false;
            this.btnZDRQ.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(398, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 43);
            this.label3.TabIndex = 1;
            this.label3.Text = "天以前的历史数据";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmCleardata
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(629, 526);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmCleardata";
            this.Text = "删除历史单据";
            this.Load += new System.EventHandler(this.FrmDeletedata_Load);
            this.dateBack.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPwd1;
        private Utility.XPanel dateBack;
        private Utility.XPanel xPanel3;
        private System.Windows.Forms.TextBox txtDays;
        private Utility.XLabel btnConfirm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private Utility.CustomDateTime txtDate;
        private System.Windows.Forms.CheckBox btnZDRQ;
        private System.Windows.Forms.CheckBox btnZDSC;
    }
}

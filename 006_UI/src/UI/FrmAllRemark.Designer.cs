namespace UI
{
    partial class FrmAllRemark
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.btnConfirm = new Utility.XLabel();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.hyborder.SuspendLayout();
            this.SuspendLayout();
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
            this.label1.Text = "备注";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(454, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 8;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.btnConfirm.Location = new System.Drawing.Point(99, 348);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(314, 43);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.btnClean);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(69, 84);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(374, 92);
            this.hyborder.TabIndex = 15;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(15, 10);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(350, 74);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "请输入整单备注";
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            // 
            // txtValue
            // 
            this.txtValue.AccessibleName = "nolang";
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(10, 10);
            this.txtValue.MaxLength = 60;
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(352, 74);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lblNext
            // 
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.page_right;
            this.lblNext.Location = new System.Drawing.Point(448, 202);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(49, 105);
            this.lblNext.TabIndex = 26;
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious.Location = new System.Drawing.Point(17, 202);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(49, 105);
            this.lblPrevious.TabIndex = 25;
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.Location = new System.Drawing.Point(68, 202);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(380, 105);
            this.container.TabIndex = 24;
            // 
            // FrmAllRemark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(515, 448);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPrevious);
            this.Controls.Add(this.container);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmAllRemark";
            this.Text = "整单备注";
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel btnConfirm;
        private Utility.XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label btnClean;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel container;
    }
}

namespace UI
{
    partial class FrmSettingKitchenConfig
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.head = new System.Windows.Forms.Panel();
            this.rb_fk = new System.Windows.Forms.RadioButton();
            this.rb_bfk = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Label();
            this.btnIsPrint = new System.Windows.Forms.CheckBox();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_fk_print_tc_name = new System.Windows.Forms.RadioButton();
            this.lblTitle.SuspendLayout();
            this.head.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "厨打设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // head
            // 
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Controls.Add(this.groupBox1);
            this.head.Controls.Add(this.label4);
            this.head.Controls.Add(this.btnNew);
            this.head.Controls.Add(this.btnIsPrint);
            this.head.Dock = System.Windows.Forms.DockStyle.Top;
            this.head.Location = new System.Drawing.Point(0, 50);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(954, 105);
            this.head.TabIndex = 0;
            // 
            // rb_fk
            // 
            this.rb_fk.AutoSize = true;
            this.rb_fk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rb_fk.Location = new System.Drawing.Point(190, 17);
            this.rb_fk.Name = "rb_fk";
            this.rb_fk.Size = new System.Drawing.Size(149, 24);
            this.rb_fk.TabIndex = 19;
            this.rb_fk.Text = "分开(不打印套餐名)";
            this.rb_fk.UseVisualStyleBackColor = true;
            this.rb_fk.CheckedChanged += new System.EventHandler(this.rb_fk_CheckedChanged);
            // 
            // rb_bfk
            // 
            this.rb_bfk.AutoSize = true;
            this.rb_bfk.Checked = true;
            this.rb_bfk.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rb_bfk.Location = new System.Drawing.Point(368, 17);
            this.rb_bfk.Name = "rb_bfk";
            this.rb_bfk.Size = new System.Drawing.Size(69, 24);
            this.rb_bfk.TabIndex = 20;
            this.rb_bfk.TabStop = true;
            this.rb_bfk.Text = "不分开";
            this.rb_bfk.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(18, 62);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 40);
            this.label4.TabIndex = 18;
            this.label4.Text = "一菜一单时,套餐是否分开打印";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Image = global::UI.Properties.Resources.print_add;
            this.btnNew.Location = new System.Drawing.Point(823, 20);
            this.btnNew.Margin = new System.Windows.Forms.Padding(0, 10, 0, 100);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(111, 40);
            this.btnNew.TabIndex = 17;
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnIsPrint
            // 
            this.btnIsPrint.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnIsPrint.BackColor = System.Drawing.Color.White;
            this.btnIsPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnIsPrint.Checked = true;
            this.btnIsPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnIsPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.BorderSize = 0;
            this.btnIsPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnIsPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIsPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnIsPrint.Image = global::UI.Properties.Resources.btn_check_on;
            this.btnIsPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIsPrint.Location = new System.Drawing.Point(22, 26);
            this.btnIsPrint.Name = "btnIsPrint";
            this.btnIsPrint.Size = new System.Drawing.Size(310, 29);
            this.btnIsPrint.TabIndex = 16;
            this.btnIsPrint.Text = "厨房打印";
            this.btnIsPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnIsPrint.UseVisualStyleBackColor = false;
            this.btnIsPrint.CheckedChanged += new System.EventHandler(this.btnIsPrint_CheckedChanged);
            // 
            // container
            // 
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 155);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(954, 568);
            this.container.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_fk_print_tc_name);
            this.groupBox1.Controls.Add(this.rb_fk);
            this.groupBox1.Controls.Add(this.rb_bfk);
            this.groupBox1.Location = new System.Drawing.Point(235, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(449, 51);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // rb_fk_print_tc_name
            // 
            this.rb_fk_print_tc_name.AutoSize = true;
            this.rb_fk_print_tc_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rb_fk_print_tc_name.Location = new System.Drawing.Point(12, 17);
            this.rb_fk_print_tc_name.Name = "rb_fk_print_tc_name";
            this.rb_fk_print_tc_name.Size = new System.Drawing.Size(135, 24);
            this.rb_fk_print_tc_name.TabIndex = 20;
            this.rb_fk_print_tc_name.Text = "分开(打印套餐名)";
            this.rb_fk_print_tc_name.UseVisualStyleBackColor = true;
            this.rb_fk_print_tc_name.CheckedChanged += new System.EventHandler(this.rb_fk_CheckedChanged);
            // 
            // FrmSettingKitchenConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.container);
            this.Controls.Add(this.head);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmSettingKitchenConfig";
            this.Text = "厨打设置";
            this.Load += new System.EventHandler(this.FrmPrintConfig_Load);
            this.lblTitle.ResumeLayout(false);
            this.head.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel head;
        private System.Windows.Forms.CheckBox btnIsPrint;
        private System.Windows.Forms.FlowLayoutPanel container;
        private System.Windows.Forms.Label btnNew;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_fk;
        private System.Windows.Forms.RadioButton rb_bfk;
        private System.Windows.Forms.RadioButton rb_fk_print_tc_name;
    }
}

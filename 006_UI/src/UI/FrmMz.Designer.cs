namespace UI {
    partial class FrmMz {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.containerBack = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.bodyBack = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.searchBox = new Utility.XPanel();
            this.txbFoodName = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.btn_xf = new Utility.XLabel();
            this.bodys = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHead = new System.Windows.Forms.Label();
            this.containerBack.SuspendLayout();
            this.bodyBack.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.bodys.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerBack
            // 
            this.containerBack.BackColor = System.Drawing.Color.White;
            this.containerBack.Controls.Add(this.btnExit);
            this.containerBack.Controls.Add(this.bodyBack);
            this.containerBack.Controls.Add(this.lblHead);
            this.containerBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBack.Location = new System.Drawing.Point(0, 0);
            this.containerBack.Name = "containerBack";
            this.containerBack.Size = new System.Drawing.Size(779, 660);
            this.containerBack.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top |   System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(725, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(51, 51);
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bodyBack
            // 
            this.bodyBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyBack.BackColor = System.Drawing.Color.White;
            this.bodyBack.Controls.Add(this.label1);
            this.bodyBack.Controls.Add(this.searchBox);
            this.bodyBack.Controls.Add(this.btn_xf);
            this.bodyBack.Controls.Add(this.bodys);
            this.bodyBack.Location = new System.Drawing.Point(0, 54);
            this.bodyBack.Name = "bodyBack";
            this.bodyBack.Size = new System.Drawing.Size(776, 603);
            this.bodyBack.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 557);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 27);
            this.label1.TabIndex = 25;
            this.label1.Text = "输入商品选择F5";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(180)))), ((int)(((byte)(152)))));
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.txbFoodName);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(170, 551);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(267, 42);
            this.searchBox.TabIndex = 24;
            // 
            // txbFoodName
            // 
            this.txbFoodName.BackColor = System.Drawing.Color.White;
            this.txbFoodName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbFoodName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txbFoodName.ForeColor = System.Drawing.Color.Black;
            this.txbFoodName.Location = new System.Drawing.Point(11, 11);
            this.txbFoodName.Name = "txbFoodName";
            this.txbFoodName.Size = new System.Drawing.Size(214, 22);
            this.txbFoodName.TabIndex = 1;
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(230, 8);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.searchClean1_Click);
            // 
            // btn_xf
            // 
            this.btn_xf._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._Border = 1;
            this.btn_xf._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(164)))), ((int)(((byte)(51)))));
            this.btn_xf._ForeColor = System.Drawing.Color.White;
            this.btn_xf._Radius = 8;
            this.btn_xf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_xf.BackColor = System.Drawing.Color.Transparent;
            this.btn_xf.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_xf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(117)))), ((int)(((byte)(106)))));
            this.btn_xf.Location = new System.Drawing.Point(520, 544);
            this.btn_xf.Name = "btn_xf";
            this.btn_xf.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btn_xf.Size = new System.Drawing.Size(236, 55);
            this.btn_xf.TabIndex = 23;
            this.btn_xf.Text = "确认";
            this.btn_xf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_xf.Click += new System.EventHandler(this.btn_xf_Click);
            // 
            // bodys
            // 
            this.bodys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bodys.AutoScroll = true;
            this.bodys.Controls.Add(this.body);
            this.bodys.Location = new System.Drawing.Point(4, 3);
            this.bodys.Name = "bodys";
            this.bodys.Size = new System.Drawing.Size(769, 536);
            this.bodys.TabIndex = 0;
            // 
            // body
            // 
            this.body.AccessibleName = "nolang";
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.body.AutoScroll = true;
            this.body.Location = new System.Drawing.Point(3, 3);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(764, 531);
            this.body.TabIndex = 11;
            // 
            // lblHead
            // 
            this.lblHead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHead.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblHead.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHead.ForeColor = System.Drawing.Color.Black;
            this.lblHead.Location = new System.Drawing.Point(0, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(779, 51);
            this.lblHead.TabIndex = 1;
            this.lblHead.Text = "选择赠品";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(779, 660);
            this.Controls.Add(this.containerBack);
            this.Name = "FrmMz";
            this.Text = "选择赠品";
            this.Load += new System.EventHandler(this.FrmMz_Load);
            this.containerBack.ResumeLayout(false);
            this.bodyBack.ResumeLayout(false);
            this.bodyBack.PerformLayout();
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.bodys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel containerBack;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel bodyBack;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Panel bodys;
        private System.Windows.Forms.Label btnExit;
        private Utility.XLabel btn_xf;
        private Utility.XPanel searchBox;
        private System.Windows.Forms.TextBox txbFoodName;
        private System.Windows.Forms.PictureBox searchClean1;
        private System.Windows.Forms.Label label1;
    }
}

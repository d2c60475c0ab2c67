namespace UI
{
    partial class FrmTasteMeal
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

        private void InitializeComponent()
        {
            this.head = new System.Windows.Forms.Panel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.Panel();
            this.lblNext2 = new System.Windows.Forms.Label();
            this.lblPrevious2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirm = new Utility.XLabel();
            this.btnClean = new Utility.XLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.line1 = new System.Windows.Forms.Label();
            this.kwzPrevious = new System.Windows.Forms.Label();
            this.kwzNext = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.container.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // head
            // 
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Controls.Add(this.lblPrice);
            this.head.Controls.Add(this.lblName);
            this.head.Controls.Add(this.pictureBox1);
            this.head.Controls.Add(this.btnExit);
            this.head.Dock = System.Windows.Forms.DockStyle.Top;
            this.head.Location = new System.Drawing.Point(0, 0);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(530, 105);
            this.head.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(164, 62);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(50, 21);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "¥0.00";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblName.Location = new System.Drawing.Point(164, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 24);
            this.lblName.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.image_default;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(20, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 73);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(470, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Controls.Add(this.lblNext2);
            this.container.Controls.Add(this.lblPrevious2);
            this.container.Controls.Add(this.flowLayoutPanel2);
            this.container.Controls.Add(this.btnConfirm);
            this.container.Controls.Add(this.btnClean);
            this.container.Controls.Add(this.panel2);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 105);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(530, 598);
            this.container.TabIndex = 1;
            // 
            // lblNext2
            // 
            this.lblNext2.BackColor = System.Drawing.Color.Transparent;
            this.lblNext2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext2.Image = global::UI.Properties.Resources.page_right;
            this.lblNext2.Location = new System.Drawing.Point(500, 58);
            this.lblNext2.Name = "lblNext2";
            this.lblNext2.Size = new System.Drawing.Size(30, 95);
            this.lblNext2.TabIndex = 4;
            this.lblNext2.Visible = false;
            // 
            // lblPrevious2
            // 
            this.lblPrevious2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious2.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious2.Location = new System.Drawing.Point(0, 58);
            this.lblPrevious2.Name = "lblPrevious2";
            this.lblPrevious2.Size = new System.Drawing.Size(30, 95);
            this.lblPrevious2.TabIndex = 4;
            this.lblPrevious2.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Location = new System.Drawing.Point(30, 58);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(470, 95);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(278, 515);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(168, 48);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnClean
            // 
            this.btnClean._BackColor = System.Drawing.Color.FromArgb(176, 170, 153);
            this.btnClean._Border = 0;
            this.btnClean._BorderColor = System.Drawing.Color.White;
            this.btnClean._ForeColor = System.Drawing.Color.White;
            this.btnClean._Radius = 15;
            this.btnClean.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClean.Location = new System.Drawing.Point(78, 515);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(168, 48);
            this.btnClean.TabIndex = 0;
            this.btnClean.Text = "清除选择";
            this.btnClean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.panel2.Controls.Add(this.flowLayoutPanel4);
            this.panel2.Controls.Add(this.line1);
            this.panel2.Controls.Add(this.kwzPrevious);
            this.panel2.Controls.Add(this.kwzNext);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(0, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(530, 42);
            this.panel2.TabIndex = 2;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Location = new System.Drawing.Point(76, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(380, 42);
            this.flowLayoutPanel4.TabIndex = 5;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.line1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.line1.Location = new System.Drawing.Point(493, 8);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1, 26);
            this.line1.TabIndex = 4;
            this.line1.Visible = false;
            // 
            // kwzPrevious
            // 
            this.kwzPrevious.BackColor = System.Drawing.Color.Transparent;
            this.kwzPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kwzPrevious.Image = global::UI.Properties.Resources.previous;
            this.kwzPrevious.Location = new System.Drawing.Point(459, 0);
            this.kwzPrevious.Name = "kwzPrevious";
            this.kwzPrevious.Size = new System.Drawing.Size(30, 42);
            this.kwzPrevious.TabIndex = 4;
            this.kwzPrevious.Visible = false;
            // 
            // kwzNext
            // 
            this.kwzNext.BackColor = System.Drawing.Color.Transparent;
            this.kwzNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kwzNext.Image = global::UI.Properties.Resources.next;
            this.kwzNext.Location = new System.Drawing.Point(498, 0);
            this.kwzNext.Name = "kwzNext";
            this.kwzNext.Size = new System.Drawing.Size(30, 42);
            this.kwzNext.TabIndex = 4;
            this.kwzNext.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 42);
            this.label2.TabIndex = 0;
            this.label2.Text = "口味";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmTasteMeal
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 703);
            this.Controls.Add(this.container);
            this.Controls.Add(this.head);
            this.Name = "FrmTasteMeal";
            this.Text = "口味";
            this.head.ResumeLayout(false);
            this.head.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.container.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel head;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Panel container;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private Utility.XLabel btnClean;
        private Utility.XLabel btnConfirm;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblNext2;
        private System.Windows.Forms.Label lblPrevious2;
        private System.Windows.Forms.Label kwzPrevious;
        private System.Windows.Forms.Label kwzNext;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
    }
}

namespace UI
{
    partial class FrmTaste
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
            this.lblMin = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.Panel();
            this.lblNext3 = new System.Windows.Forms.Label();
            this.lblNext1 = new System.Windows.Forms.Label();
            this.lblNext2 = new System.Windows.Forms.Label();
            this.lblPrevious3 = new System.Windows.Forms.Label();
            this.lblPrevious1 = new System.Windows.Forms.Label();
            this.lblPrevious2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirm = new Utility.XLabel();
            this.btnClean = new Utility.XLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.line2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.jlzPrevious = new System.Windows.Forms.Label();
            this.jlzNext = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.line1 = new System.Windows.Forms.Label();
            this.kwzPrevious = new System.Windows.Forms.Label();
            this.kwzNext = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.container.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // head
            // 
            this.head.BackColor = System.Drawing.Color.White;
            this.head.Controls.Add(this.lblMin);
            this.head.Controls.Add(this.lblPrice);
            this.head.Controls.Add(this.lblName);
            this.head.Controls.Add(this.pictureBox1);
            this.head.Controls.Add(this.btnExit);
            this.head.Dock = System.Windows.Forms.DockStyle.Top;
            this.head.Location = new System.Drawing.Point(0, 0);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(767, 90);
            this.head.TabIndex = 0;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMin.ForeColor = System.Drawing.Color.Red;
            this.lblMin.Location = new System.Drawing.Point(237, 57);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(0, 21);
            this.lblMin.TabIndex = 6;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.Red;
            this.lblPrice.Location = new System.Drawing.Point(164, 57);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(50, 21);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "¥0.00";
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "nolang";
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblName.Location = new System.Drawing.Point(164, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 24);
            this.lblName.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::UI.Properties.Resources.image_default;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(20, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 73);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(705, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Controls.Add(this.lblNext3);
            this.container.Controls.Add(this.lblNext1);
            this.container.Controls.Add(this.lblNext2);
            this.container.Controls.Add(this.lblPrevious3);
            this.container.Controls.Add(this.lblPrevious1);
            this.container.Controls.Add(this.lblPrevious2);
            this.container.Controls.Add(this.flowLayoutPanel3);
            this.container.Controls.Add(this.flowLayoutPanel2);
            this.container.Controls.Add(this.flowLayoutPanel1);
            this.container.Controls.Add(this.btnConfirm);
            this.container.Controls.Add(this.btnClean);
            this.container.Controls.Add(this.panel3);
            this.container.Controls.Add(this.panel1);
            this.container.Controls.Add(this.panel2);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 90);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(767, 613);
            this.container.TabIndex = 1;
            // 
            // lblNext3
            // 
            this.lblNext3.BackColor = System.Drawing.Color.Transparent;
            this.lblNext3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext3.Image = global::UI.Properties.Resources.page_right;
            this.lblNext3.Location = new System.Drawing.Point(738, 369);
            this.lblNext3.Name = "lblNext3";
            this.lblNext3.Size = new System.Drawing.Size(30, 179);
            this.lblNext3.TabIndex = 4;
            this.lblNext3.Visible = false;
            // 
            // lblNext1
            // 
            this.lblNext1.BackColor = System.Drawing.Color.Transparent;
            this.lblNext1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext1.Image = global::UI.Properties.Resources.page_right;
            this.lblNext1.Location = new System.Drawing.Point(739, 41);
            this.lblNext1.Name = "lblNext1";
            this.lblNext1.Size = new System.Drawing.Size(30, 95);
            this.lblNext1.TabIndex = 4;
            this.lblNext1.Visible = false;
            // 
            // lblNext2
            // 
            this.lblNext2.BackColor = System.Drawing.Color.Transparent;
            this.lblNext2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext2.Image = global::UI.Properties.Resources.page_right;
            this.lblNext2.Location = new System.Drawing.Point(738, 177);
            this.lblNext2.Name = "lblNext2";
            this.lblNext2.Size = new System.Drawing.Size(30, 147);
            this.lblNext2.TabIndex = 4;
            this.lblNext2.Visible = false;
            // 
            // lblPrevious3
            // 
            this.lblPrevious3.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious3.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious3.Location = new System.Drawing.Point(0, 368);
            this.lblPrevious3.Name = "lblPrevious3";
            this.lblPrevious3.Size = new System.Drawing.Size(30, 180);
            this.lblPrevious3.TabIndex = 4;
            this.lblPrevious3.Visible = false;
            // 
            // lblPrevious1
            // 
            this.lblPrevious1.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious1.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious1.Location = new System.Drawing.Point(0, 41);
            this.lblPrevious1.Name = "lblPrevious1";
            this.lblPrevious1.Size = new System.Drawing.Size(30, 95);
            this.lblPrevious1.TabIndex = 4;
            this.lblPrevious1.Visible = false;
            // 
            // lblPrevious2
            // 
            this.lblPrevious2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious2.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious2.Location = new System.Drawing.Point(0, 176);
            this.lblPrevious2.Name = "lblPrevious2";
            this.lblPrevious2.Size = new System.Drawing.Size(30, 148);
            this.lblPrevious2.TabIndex = 4;
            this.lblPrevious2.Visible = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AccessibleName = "nolang";
            this.flowLayoutPanel3.Location = new System.Drawing.Point(30, 368);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(705, 180);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AccessibleName = "nolang";
            this.flowLayoutPanel2.Location = new System.Drawing.Point(30, 176);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(705, 150);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleName = "nolang";
            this.flowLayoutPanel1.Location = new System.Drawing.Point(32, 41);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(705, 95);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 15;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(399, 554);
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
            this.btnClean.Location = new System.Drawing.Point(199, 554);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(168, 48);
            this.btnClean.TabIndex = 0;
            this.btnClean.Text = "清除选择";
            this.btnClean.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClean.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.panel3.Controls.Add(this.flowLayoutPanel5);
            this.panel3.Controls.Add(this.line2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.jlzPrevious);
            this.panel3.Controls.Add(this.jlzNext);
            this.panel3.Location = new System.Drawing.Point(0, 327);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(768, 42);
            this.panel3.TabIndex = 2;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AccessibleName = "nolang";
            this.flowLayoutPanel5.Location = new System.Drawing.Point(76, 0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(615, 42);
            this.flowLayoutPanel5.TabIndex = 7;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.line2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.line2.Location = new System.Drawing.Point(731, 8);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(1, 26);
            this.line2.TabIndex = 4;
            this.line2.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 42);
            this.label3.TabIndex = 0;
            this.label3.Text = "加料";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jlzPrevious
            // 
            this.jlzPrevious.BackColor = System.Drawing.Color.Transparent;
            this.jlzPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jlzPrevious.Image = global::UI.Properties.Resources.previous;
            this.jlzPrevious.Location = new System.Drawing.Point(697, 0);
            this.jlzPrevious.Name = "jlzPrevious";
            this.jlzPrevious.Size = new System.Drawing.Size(30, 42);
            this.jlzPrevious.TabIndex = 4;
            this.jlzPrevious.Visible = false;
            // 
            // jlzNext
            // 
            this.jlzNext.BackColor = System.Drawing.Color.Transparent;
            this.jlzNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jlzNext.Image = global::UI.Properties.Resources.next;
            this.jlzNext.Location = new System.Drawing.Point(736, 0);
            this.jlzNext.Name = "jlzNext";
            this.jlzNext.Size = new System.Drawing.Size(30, 42);
            this.jlzNext.TabIndex = 4;
            this.jlzNext.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleName = "nolang";
            this.panel1.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 42);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 42);
            this.label1.TabIndex = 0;
            this.label1.Text = "规格";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(237, 244, 252);
            this.panel2.Controls.Add(this.flowLayoutPanel4);
            this.panel2.Controls.Add(this.line1);
            this.panel2.Controls.Add(this.kwzPrevious);
            this.panel2.Controls.Add(this.kwzNext);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(0, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(768, 42);
            this.panel2.TabIndex = 2;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AccessibleName = "nolang";
            this.flowLayoutPanel4.Location = new System.Drawing.Point(76, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(615, 42);
            this.flowLayoutPanel4.TabIndex = 5;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.line1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.line1.Location = new System.Drawing.Point(731, 8);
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
            this.kwzPrevious.Location = new System.Drawing.Point(697, 0);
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
            this.kwzNext.Location = new System.Drawing.Point(736, 0);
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
            // FrmTaste
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 703);
            this.Controls.Add(this.container);
            this.Controls.Add(this.head);
            this.Name = "FrmTaste";
            this.Text = "口味";
            this.head.ResumeLayout(false);
            this.head.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.container.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private Utility.XLabel btnClean;
        private Utility.XLabel btnConfirm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblNext2;
        private System.Windows.Forms.Label lblPrevious2;
        private System.Windows.Forms.Label kwzPrevious;
        private System.Windows.Forms.Label kwzNext;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label lblNext3;
        private System.Windows.Forms.Label lblNext1;
        private System.Windows.Forms.Label lblPrevious3;
        private System.Windows.Forms.Label lblPrevious1;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label jlzPrevious;
        private System.Windows.Forms.Label jlzNext;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label lblMin;
    }
}

namespace UI
{
    partial class FrmViceScreen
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
            this.lvLines = new System.Windows.Forms.ListView();
            this.lblPaihao = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSl = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvLines
            // 
            this.lvLines.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lvLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLines.Location = new System.Drawing.Point(0, 115);
            this.lvLines.Name = "lvLines";
            this.lvLines.Size = new System.Drawing.Size(800, 405);
            this.lvLines.TabIndex = 0;
            this.lvLines.FullRowSelect = true;
            this.lvLines.GridLines = true;
            this.lvLines.HideSelection = false;
            this.lvLines.MultiSelect = false;
            this.lvLines.UseCompatibleStateImageBehavior = false;
            this.lvLines.View = System.Windows.Forms.View.Details;
            this.lvLines.Columns.Add("菜品", 460);
            this.lvLines.Columns.Add("数量", 140);
            this.lvLines.Columns.Add("金额", 180);
            // 
            // lblPaihao
            // 
            this.lblPaihao.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPaihao.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPaihao.Location = new System.Drawing.Point(0, 70);
            this.lblPaihao.Name = "lblPaihao";
            this.lblPaihao.Size = new System.Drawing.Size(800, 45);
            this.lblPaihao.TabIndex = 1;
            this.lblPaihao.Text = "";
            this.lblPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 70);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "欢迎光临";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSl
            // 
            this.lblSl.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSl.Location = new System.Drawing.Point(0, 520);
            this.lblSl.Name = "lblSl";
            this.lblSl.Size = new System.Drawing.Size(800, 40);
            this.lblSl.TabIndex = 3;
            this.lblSl.Text = "";
            this.lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 32F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Location = new System.Drawing.Point(0, 560);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(800, 40);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.Text = "";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmViceScreen
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lvLines);
            this.Controls.Add(this.lblPaihao);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSl);
            this.Controls.Add(this.lblTotal);
            this.Name = "FrmViceScreen";
            this.Text = "副屏";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvLines;
        private System.Windows.Forms.Label lblPaihao;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.Label lblTotal;
    }
}

using Utility;

namespace UI
{
    partial class FrmSellout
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
            this.PnlBody = new System.Windows.Forms.Panel();
            this.notDatatips = new System.Windows.Forms.Label();
            this.categoryNext = new System.Windows.Forms.Label();
            this.categoryPrevious = new System.Windows.Forms.Label();
            this.flpGoods = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlBottom = new System.Windows.Forms.Panel();
            this.Next = new Utility.XLabel();
            this.Previous = new Utility.XLabel();
            this.searchBack = new Utility.XPanel();
            this.searchTips = new System.Windows.Forms.Label();
            this.searchClean = new System.Windows.Forms.PictureBox();
            this.searchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Label();
            this.flpCategory = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlHead = new System.Windows.Forms.Panel();
            this.lineNext = new System.Windows.Forms.Label();
            this.linePrevious = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.xLabel1 = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.PictureBox();
            this.TotalCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flpCart = new System.Windows.Forms.FlowLayoutPanel();
            this.PnlBody.SuspendLayout();
            this.PnlBottom.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).BeginInit();
            this.PnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBody
            // 
            this.PnlBody.BackColor = System.Drawing.Color.White;
            this.PnlBody.Controls.Add(this.notDatatips);
            this.PnlBody.Controls.Add(this.categoryNext);
            this.PnlBody.Controls.Add(this.categoryPrevious);
            this.PnlBody.Controls.Add(this.flpGoods);
            this.PnlBody.Controls.Add(this.PnlBottom);
            this.PnlBody.Controls.Add(this.flpCategory);
            this.PnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlBody.Location = new System.Drawing.Point(310, 0);
            this.PnlBody.Name = "PnlBody";
            this.PnlBody.Size = new System.Drawing.Size(644, 723);
            this.PnlBody.TabIndex = 0;
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.notDatatips.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.notDatatips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = System.Drawing.Color.FromArgb(174, 174, 174);
            this.notDatatips.Image = global::UI.Properties.Resources.not_data;
            this.notDatatips.Location = new System.Drawing.Point(87, 246);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new System.Drawing.Size(470, 210);
            this.notDatatips.TabIndex = 0;
            this.notDatatips.Text = "该类别还没有菜品";
            this.notDatatips.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // categoryNext
            // 
            this.categoryNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryNext.BackColor = System.Drawing.Color.Transparent;
            this.categoryNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryNext.Image = global::UI.Properties.Resources.next;
            this.categoryNext.Location = new System.Drawing.Point(604, 0);
            this.categoryNext.Name = "categoryNext";
            this.categoryNext.Size = new System.Drawing.Size(40, 50);
            this.categoryNext.TabIndex = 0;
            // 
            // categoryPrevious
            // 
            this.categoryPrevious.BackColor = System.Drawing.Color.Transparent;
            this.categoryPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryPrevious.Image = global::UI.Properties.Resources.previous;
            this.categoryPrevious.Location = new System.Drawing.Point(0, 0);
            this.categoryPrevious.Name = "categoryPrevious";
            this.categoryPrevious.Size = new System.Drawing.Size(40, 50);
            this.categoryPrevious.TabIndex = 0;
            // 
            // flpGoods
            // 
            this.flpGoods.AccessibleName = "nolang";
            this.flpGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpGoods.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.flpGoods.Location = new System.Drawing.Point(0, 70);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new System.Drawing.Size(644, 583);
            this.flpGoods.TabIndex = 0;
            // 
            // PnlBottom
            // 
            this.PnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.PnlBottom.Controls.Add(this.Next);
            this.PnlBottom.Controls.Add(this.Previous);
            this.PnlBottom.Controls.Add(this.searchBack);
            this.PnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlBottom.Location = new System.Drawing.Point(0, 653);
            this.PnlBottom.Name = "PnlBottom";
            this.PnlBottom.Size = new System.Drawing.Size(644, 70);
            this.PnlBottom.TabIndex = 0;
            // 
            // Next
            // 
            this.Next._BackColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.Next._Border = 0;
            this.Next._BorderColor = System.Drawing.Color.FromArgb(44, 143, 255);
            this.Next._ForeColor = System.Drawing.Color.White;
            this.Next._Radius = 15;
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Next.Location = new System.Drawing.Point(519, 11);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(110, 45);
            this.Next.TabIndex = 7;
            this.Next.Text = "下一页";
            this.Next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Previous
            // 
            this.Previous._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.Previous._Border = 0;
            this.Previous._BorderColor = System.Drawing.Color.White;
            this.Previous._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Previous._Radius = 15;
            this.Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Previous.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Previous.Location = new System.Drawing.Point(399, 11);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(110, 45);
            this.Previous.TabIndex = 6;
            this.Previous.Text = "上一页";
            this.Previous.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // searchBack
            // 
            this.searchBack._BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchBack._Border = 0;
            this.searchBack._BorderColor = System.Drawing.Color.White;
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.searchTips);
            this.searchBack.Controls.Add(this.searchClean);
            this.searchBack.Controls.Add(this.searchText);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new System.Drawing.Point(15, 15);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new System.Drawing.Size(263, 42);
            this.searchBack.TabIndex = 0;
            // 
            // searchTips
            // 
            this.searchTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips.Location = new System.Drawing.Point(16, 6);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new System.Drawing.Size(194, 31);
            this.searchTips.TabIndex = 0;
            this.searchTips.Text = "请输入首字母/编码搜索";
            this.searchTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchClean
            // 
            this.searchClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.searchClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.searchClean.Location = new System.Drawing.Point(185, 9);
            this.searchClean.Name = "searchClean";
            this.searchClean.Size = new System.Drawing.Size(25, 25);
            this.searchClean.TabIndex = 0;
            this.searchClean.TabStop = false;
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.FromArgb(232, 239, 249);
            this.searchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchText.Location = new System.Drawing.Point(15, 10);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(170, 22);
            this.searchText.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Image = global::UI.Properties.Resources.search_m;
            this.btnSearch.Location = new System.Drawing.Point(220, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 40);
            this.btnSearch.TabIndex = 0;
            // 
            // flpCategory
            // 
            this.flpCategory.AccessibleName = "nolang";
            this.flpCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpCategory.BackColor = System.Drawing.Color.Transparent;
            this.flpCategory.Location = new System.Drawing.Point(40, 0);
            this.flpCategory.Name = "flpCategory";
            this.flpCategory.Size = new System.Drawing.Size(564, 50);
            this.flpCategory.TabIndex = 0;
            // 
            // PnlHead
            // 
            this.PnlHead.BackColor = System.Drawing.Color.White;
            this.PnlHead.Controls.Add(this.lineNext);
            this.PnlHead.Controls.Add(this.linePrevious);
            this.PnlHead.Controls.Add(this.label7);
            this.PnlHead.Controls.Add(this.label3);
            this.PnlHead.Controls.Add(this.xLabel1);
            this.PnlHead.Controls.Add(this.label4);
            this.PnlHead.Controls.Add(this.label6);
            this.PnlHead.Controls.Add(this.label5);
            this.PnlHead.Controls.Add(this.btnRefresh);
            this.PnlHead.Controls.Add(this.TotalCount);
            this.PnlHead.Controls.Add(this.label1);
            this.PnlHead.Controls.Add(this.flpCart);
            this.PnlHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlHead.Location = new System.Drawing.Point(0, 0);
            this.PnlHead.Name = "PnlHead";
            this.PnlHead.Size = new System.Drawing.Size(310, 723);
            this.PnlHead.TabIndex = 1;
            // 
            // lineNext
            // 
            this.lineNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lineNext.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lineNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lineNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lineNext.ForeColor = System.Drawing.Color.White;
            this.lineNext.Location = new System.Drawing.Point(156, 668);
            this.lineNext.Name = "lineNext";
            this.lineNext.Size = new System.Drawing.Size(144, 42);
            this.lineNext.TabIndex = 9;
            this.lineNext.Text = "下一页";
            this.lineNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linePrevious
            // 
            this.linePrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linePrevious.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.linePrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linePrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linePrevious.ForeColor = System.Drawing.Color.White;
            this.linePrevious.Location = new System.Drawing.Point(10, 668);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Size = new System.Drawing.Size(145, 42);
            this.linePrevious.TabIndex = 10;
            this.linePrevious.Text = "上一页";
            this.linePrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label7.Location = new System.Drawing.Point(10, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(300, 1);
            this.label7.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.label3.Location = new System.Drawing.Point(10, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 1);
            this.label3.TabIndex = 5;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(56, 133, 215);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.White;
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 8;
            this.xLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(228, 17);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(82, 34);
            this.xLabel1.TabIndex = 1;
            this.xLabel1.Text = "全部取消";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Click += new System.EventHandler(this.btnCleanAll_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label4.Location = new System.Drawing.Point(255, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "操作";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label6.Location = new System.Drawing.Point(170, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 20);
            this.label6.TabIndex = 1;
            this.label6.Text = "数量";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.label5.Location = new System.Drawing.Point(13, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "菜品";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::UI.Properties.Resources.refresh;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.btnRefresh.Location = new System.Drawing.Point(175, 23);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // TotalCount
            // 
            this.TotalCount.AutoSize = true;
            this.TotalCount.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.TotalCount.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.TotalCount.Location = new System.Drawing.Point(103, 22);
            this.TotalCount.Name = "TotalCount";
            this.TotalCount.Size = new System.Drawing.Size(23, 25);
            this.TotalCount.TabIndex = 1;
            this.TotalCount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "估清菜品";
            // 
            // flpCart
            // 
            this.flpCart.AccessibleName = "nolang";
            this.flpCart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flpCart.Location = new System.Drawing.Point(0, 115);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new System.Drawing.Size(310, 538);
            this.flpCart.TabIndex = 2;
            // 
            // FrmSellout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.PnlBody);
            this.Controls.Add(this.PnlHead);
            this.Name = "FrmSellout";
            this.Text = "估清";
            this.Load += new System.EventHandler(this.FrmSellout_Load);
            this.PnlBody.ResumeLayout(false);
            this.PnlBottom.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean)).EndInit();
            this.PnlHead.ResumeLayout(false);
            this.PnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PnlHead;
        private System.Windows.Forms.Panel PnlBody;
        private System.Windows.Forms.Label notDatatips;
        private System.Windows.Forms.Label categoryNext;
        private System.Windows.Forms.Label categoryPrevious;
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel PnlBottom;
        private Utility.XPanel searchBack;
        private System.Windows.Forms.Label searchTips;
        private System.Windows.Forms.PictureBox searchClean;
        private System.Windows.Forms.TextBox searchText;
        private System.Windows.Forms.Label btnSearch;
        private System.Windows.Forms.FlowLayoutPanel flpCategory;
        private System.Windows.Forms.FlowLayoutPanel flpCart;
        private System.Windows.Forms.Label TotalCount;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel xLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lineNext;
        private System.Windows.Forms.Label linePrevious;
        private System.Windows.Forms.PictureBox btnRefresh;
        private Utility.XLabel Next;
        private Utility.XLabel Previous;
    }
}

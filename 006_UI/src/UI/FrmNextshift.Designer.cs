namespace UI
{
    partial class FrmNextshift
    {
        private System.ComponentModel.IContainer components;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_bd = new Utility.XLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel2 = new Utility.XPanel();
            this.je_cz = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.xPanel_yj = new Utility.XPanel();
            this.yj_ss = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.je_cl = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.canvaspanel = new System.Windows.Forms.Panel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel6 = new Utility.XPanel();
            this.sl_ys = new System.Windows.Forms.Label();
            this.lbl_yj_bs = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.sl_cz = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.sl_total = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.je_xj_total = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.je_ys = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.je_th = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.je_ss = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.btnSumbit = new Utility.XLabel();
            this.btnSumbitPrint = new Utility.XLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Label();
            this.mc_user = new System.Windows.Forms.Label();
            this.rq = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel_yj.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.canvaspanel.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btn_bd);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.canvaspanel);
            this.panel1.Controls.Add(this.xPanel6);
            this.panel1.Controls.Add(this.xPanel5);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Controls.Add(this.btnSumbit);
            this.panel1.Controls.Add(this.btnSumbitPrint);
            this.panel1.Location = new System.Drawing.Point(12, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(880, 615);
            this.panel1.TabIndex = 0;
            // 
            // btn_bd
            // 
            this.btn_bd._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btn_bd._Border = 0;
            this.btn_bd._BorderColor = System.Drawing.Color.White;
            this.btn_bd._ForeColor = System.Drawing.Color.White;
            this.btn_bd._Radius = 15;
            this.btn_bd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_bd.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_bd.Location = new System.Drawing.Point(17, 563);
            this.btn_bd.Name = "btn_bd";
            this.btn_bd.Size = new System.Drawing.Size(181, 42);
            this.btn_bd.TabIndex = 12;
            this.btn_bd.Text = "补打";
            this.btn_bd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_bd.Click += new System.EventHandler(this.btn_bd_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.xPanel2);
            this.flowLayoutPanel1.Controls.Add(this.xPanel_yj);
            this.flowLayoutPanel1.Controls.Add(this.xPanel4);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(358, 181);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(242, 291);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel2._Radius = 15;
            this.xPanel2.Controls.Add(this.je_cz);
            this.xPanel2.Controls.Add(this.label15);
            this.xPanel2.Controls.Add(this.label21);
            this.xPanel2.Location = new System.Drawing.Point(3, 3);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(226, 50);
            this.xPanel2.TabIndex = 6;
            // 
            // je_cz
            // 
            this.je_cz.BackColor = System.Drawing.Color.White;
            this.je_cz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_cz.ForeColor = System.Drawing.Color.Black;
            this.je_cz.Location = new System.Drawing.Point(138, 15);
            this.je_cz.Name = "je_cz";
            this.je_cz.Size = new System.Drawing.Size(83, 20);
            this.je_cz.TabIndex = 1;
            this.je_cz.Text = "¥";
            this.je_cz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label15.Location = new System.Drawing.Point(10, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(6, 17);
            this.label15.TabIndex = 0;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(20, 14);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(74, 21);
            this.label21.TabIndex = 0;
            this.label21.Text = "充值金额";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel_yj
            // 
            this.xPanel_yj._BackColor = System.Drawing.Color.White;
            this.xPanel_yj._Border = 1;
            this.xPanel_yj._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel_yj._Radius = 15;
            this.xPanel_yj.Controls.Add(this.yj_ss);
            this.xPanel_yj.Controls.Add(this.label6);
            this.xPanel_yj.Controls.Add(this.label7);
            this.xPanel_yj.Location = new System.Drawing.Point(3, 59);
            this.xPanel_yj.Name = "xPanel_yj";
            this.xPanel_yj.Size = new System.Drawing.Size(226, 50);
            this.xPanel_yj.TabIndex = 7;
            // 
            // yj_ss
            // 
            this.yj_ss.BackColor = System.Drawing.Color.White;
            this.yj_ss.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.yj_ss.ForeColor = System.Drawing.Color.Black;
            this.yj_ss.Location = new System.Drawing.Point(138, 15);
            this.yj_ss.Name = "yj_ss";
            this.yj_ss.Size = new System.Drawing.Size(83, 20);
            this.yj_ss.TabIndex = 1;
            this.yj_ss.Text = "¥";
            this.yj_ss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label6.Location = new System.Drawing.Point(10, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(6, 17);
            this.label6.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(20, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 21);
            this.label7.TabIndex = 0;
            this.label7.Text = "押金实收";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel4._Radius = 15;
            this.xPanel4.Controls.Add(this.je_cl);
            this.xPanel4.Controls.Add(this.label22);
            this.xPanel4.Controls.Add(this.label23);
            this.xPanel4.Location = new System.Drawing.Point(3, 115);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(226, 50);
            this.xPanel4.TabIndex = 8;
            this.xPanel4.Visible = false;
            // 
            // je_cl
            // 
            this.je_cl.BackColor = System.Drawing.Color.White;
            this.je_cl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_cl.ForeColor = System.Drawing.Color.Black;
            this.je_cl.Location = new System.Drawing.Point(139, 15);
            this.je_cl.Name = "je_cl";
            this.je_cl.Size = new System.Drawing.Size(83, 20);
            this.je_cl.TabIndex = 1;
            this.je_cl.Text = "¥";
            this.je_cl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label22.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label22.Location = new System.Drawing.Point(10, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(6, 17);
            this.label22.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.White;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(20, 14);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 21);
            this.label23.TabIndex = 0;
            this.label23.Text = "存零金额";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // canvaspanel
            // 
            this.canvaspanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvaspanel.AutoScroll = true;
            this.canvaspanel.Controls.Add(this.canvas);
            this.canvaspanel.Location = new System.Drawing.Point(5, 3);
            this.canvaspanel.Name = "canvaspanel";
            this.canvaspanel.Size = new System.Drawing.Size(272, 532);
            this.canvaspanel.TabIndex = 10;
            // 
            // canvas
            // 
            this.canvas.AccessibleName = "nolang";
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.canvas.AutoScroll = true;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(0, 0);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(272, 529);
            this.canvas.TabIndex = 0;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel6._Radius = 15;
            this.xPanel6.Controls.Add(this.sl_ys);
            this.xPanel6.Controls.Add(this.lbl_yj_bs);
            this.xPanel6.Controls.Add(this.label45);
            this.xPanel6.Controls.Add(this.sl_cz);
            this.xPanel6.Controls.Add(this.label47);
            this.xPanel6.Controls.Add(this.label49);
            this.xPanel6.Controls.Add(this.sl_total);
            this.xPanel6.Controls.Add(this.label51);
            this.xPanel6.Controls.Add(this.label52);
            this.xPanel6.Location = new System.Drawing.Point(609, 258);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(226, 214);
            this.xPanel6.TabIndex = 9;
            // 
            // sl_ys
            // 
            this.sl_ys.BackColor = System.Drawing.Color.White;
            this.sl_ys.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_ys.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.sl_ys.Location = new System.Drawing.Point(138, 49);
            this.sl_ys.Name = "sl_ys";
            this.sl_ys.Size = new System.Drawing.Size(83, 20);
            this.sl_ys.TabIndex = 8;
            this.sl_ys.Text = "0";
            this.sl_ys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_yj_bs
            // 
            this.lbl_yj_bs.BackColor = System.Drawing.Color.White;
            this.lbl_yj_bs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_yj_bs.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_yj_bs.Location = new System.Drawing.Point(138, 108);
            this.lbl_yj_bs.Name = "lbl_yj_bs";
            this.lbl_yj_bs.Size = new System.Drawing.Size(83, 20);
            this.lbl_yj_bs.TabIndex = 7;
            this.lbl_yj_bs.Text = "0";
            this.lbl_yj_bs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label45.Location = new System.Drawing.Point(19, 108);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(65, 20);
            this.label45.TabIndex = 6;
            this.label45.Text = "押金笔数";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_cz
            // 
            this.sl_cz.BackColor = System.Drawing.Color.White;
            this.sl_cz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_cz.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.sl_cz.Location = new System.Drawing.Point(138, 80);
            this.sl_cz.Name = "sl_cz";
            this.sl_cz.Size = new System.Drawing.Size(83, 20);
            this.sl_cz.TabIndex = 5;
            this.sl_cz.Text = "0";
            this.sl_cz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.White;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label47.Location = new System.Drawing.Point(19, 80);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 20);
            this.label47.TabIndex = 4;
            this.label47.Text = "充值笔数";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.White;
            this.label49.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label49.Location = new System.Drawing.Point(19, 51);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(65, 20);
            this.label49.TabIndex = 2;
            this.label49.Text = "销售笔数";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_total
            // 
            this.sl_total.BackColor = System.Drawing.Color.White;
            this.sl_total.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sl_total.ForeColor = System.Drawing.Color.Black;
            this.sl_total.Location = new System.Drawing.Point(138, 9);
            this.sl_total.Name = "sl_total";
            this.sl_total.Size = new System.Drawing.Size(83, 20);
            this.sl_total.TabIndex = 1;
            this.sl_total.Text = "¥";
            this.sl_total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label51.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label51.Location = new System.Drawing.Point(10, 12);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(6, 17);
            this.label51.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.White;
            this.label52.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(20, 8);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(74, 21);
            this.label52.TabIndex = 0;
            this.label52.Text = "总单据数";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel5._Radius = 15;
            this.xPanel5.Controls.Add(this.je_xj_total);
            this.xPanel5.Controls.Add(this.flowLayoutPanel2);
            this.xPanel5.Controls.Add(this.label29);
            this.xPanel5.Controls.Add(this.label30);
            this.xPanel5.Location = new System.Drawing.Point(609, 13);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(226, 239);
            this.xPanel5.TabIndex = 6;
            // 
            // je_xj_total
            // 
            this.je_xj_total.BackColor = System.Drawing.Color.White;
            this.je_xj_total.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_xj_total.ForeColor = System.Drawing.Color.Black;
            this.je_xj_total.Location = new System.Drawing.Point(140, 11);
            this.je_xj_total.Name = "je_xj_total";
            this.je_xj_total.Size = new System.Drawing.Size(83, 20);
            this.je_xj_total.TabIndex = 1;
            this.je_xj_total.Text = "¥";
            this.je_xj_total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 41);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(220, 195);
            this.flowLayoutPanel2.TabIndex = 12;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label29.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label29.Location = new System.Drawing.Point(10, 12);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(6, 17);
            this.label29.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(20, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(74, 21);
            this.label30.TabIndex = 0;
            this.label30.Text = "现金合计";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xPanel1._Radius = 15;
            this.xPanel1.Controls.Add(this.je_ys);
            this.xPanel1.Controls.Add(this.label11);
            this.xPanel1.Controls.Add(this.je_th);
            this.xPanel1.Controls.Add(this.label2);
            this.xPanel1.Controls.Add(this.je_ss);
            this.xPanel1.Controls.Add(this.label57);
            this.xPanel1.Controls.Add(this.label41);
            this.xPanel1.Location = new System.Drawing.Point(361, 13);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(226, 158);
            this.xPanel1.TabIndex = 4;
            // 
            // je_ys
            // 
            this.je_ys.BackColor = System.Drawing.Color.White;
            this.je_ys.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_ys.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.je_ys.Location = new System.Drawing.Point(137, 63);
            this.je_ys.Name = "je_ys";
            this.je_ys.Size = new System.Drawing.Size(83, 20);
            this.je_ys.TabIndex = 5;
            this.je_ys.Text = "¥";
            this.je_ys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label11.Location = new System.Drawing.Point(19, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 4;
            this.label11.Text = "退单金额";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // je_th
            // 
            this.je_th.BackColor = System.Drawing.Color.White;
            this.je_th.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_th.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.je_th.Location = new System.Drawing.Point(137, 92);
            this.je_th.Name = "je_th";
            this.je_th.Size = new System.Drawing.Size(83, 20);
            this.je_th.TabIndex = 3;
            this.je_th.Text = "¥";
            this.je_th.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label2.Location = new System.Drawing.Point(19, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "销售金额";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // je_ss
            // 
            this.je_ss.BackColor = System.Drawing.Color.White;
            this.je_ss.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.je_ss.ForeColor = System.Drawing.Color.Black;
            this.je_ss.Location = new System.Drawing.Point(137, 9);
            this.je_ss.Name = "je_ss";
            this.je_ss.Size = new System.Drawing.Size(83, 20);
            this.je_ss.TabIndex = 1;
            this.je_ss.Text = "¥";
            this.je_ss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label57
            // 
            this.label57.BackColor = System.Drawing.Color.FromArgb(237, 118, 103);
            this.label57.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label57.Location = new System.Drawing.Point(10, 12);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(6, 17);
            this.label57.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.White;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(20, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 21);
            this.label41.TabIndex = 0;
            this.label41.Text = "销售实收";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSumbit
            // 
            this.btnSumbit._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnSumbit._Border = 0;
            this.btnSumbit._BorderColor = System.Drawing.Color.White;
            this.btnSumbit._ForeColor = System.Drawing.Color.White;
            this.btnSumbit._Radius = 15;
            this.btnSumbit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumbit.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbit.Location = new System.Drawing.Point(436, 563);
            this.btnSumbit.Name = "btnSumbit";
            this.btnSumbit.Size = new System.Drawing.Size(181, 42);
            this.btnSumbit.TabIndex = 0;
            this.btnSumbit.Text = "交班";
            this.btnSumbit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbit.Click += new System.EventHandler(this.btnSumbit_Click);
            // 
            // btnSumbitPrint
            // 
            this.btnSumbitPrint._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSumbitPrint._Border = 0;
            this.btnSumbitPrint._BorderColor = System.Drawing.Color.White;
            this.btnSumbitPrint._ForeColor = System.Drawing.Color.White;
            this.btnSumbitPrint._Radius = 15;
            this.btnSumbitPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumbitPrint.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbitPrint.Location = new System.Drawing.Point(644, 563);
            this.btnSumbitPrint.Name = "btnSumbitPrint";
            this.btnSumbitPrint.Size = new System.Drawing.Size(211, 42);
            this.btnSumbitPrint.TabIndex = 0;
            this.btnSumbitPrint.Text = "交班并打印";
            this.btnSumbitPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbitPrint.Click += new System.EventHandler(this.btnSumbitPrint_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(12, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(52, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "交班";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = global::UI.Properties.Resources.btn_close;
            this.btnClose.Location = new System.Drawing.Point(832, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // mc_user
            // 
            this.mc_user.AccessibleName = "nolang";
            this.mc_user.AutoSize = true;
            this.mc_user.BackColor = System.Drawing.Color.White;
            this.mc_user.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mc_user.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.mc_user.Location = new System.Drawing.Point(491, 20);
            this.mc_user.Name = "mc_user";
            this.mc_user.Size = new System.Drawing.Size(65, 20);
            this.mc_user.TabIndex = 0;
            this.mc_user.Text = "收银员：";
            this.mc_user.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rq
            // 
            this.rq.AccessibleName = "nolang";
            this.rq.AutoSize = true;
            this.rq.BackColor = System.Drawing.Color.White;
            this.rq.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rq.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.rq.Location = new System.Drawing.Point(95, 20);
            this.rq.Name = "rq";
            this.rq.Size = new System.Drawing.Size(79, 20);
            this.rq.TabIndex = 0;
            this.rq.Text = "当班时段：";
            this.rq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNextshift
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(892, 701);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.mc_user);
            this.Controls.Add(this.rq);
            this.Name = "FrmNextshift";
            this.Text = "交班";
            this.Load += new System.EventHandler(this.FrmNextShift_Load);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.xPanel_yj.ResumeLayout(false);
            this.xPanel_yj.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.canvaspanel.ResumeLayout(false);
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label rq;
        private System.Windows.Forms.Label mc_user;
        private Utility.XLabel btnSumbitPrint;
        private Utility.XLabel btnSumbit;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label je_ys;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label je_th;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label je_ss;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label41;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label je_cz;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label21;
        private Utility.XPanel xPanel_yj;
        private System.Windows.Forms.Label yj_ss;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Utility.XPanel xPanel4;
        private System.Windows.Forms.Label je_cl;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Utility.XPanel xPanel5;
        private System.Windows.Forms.Label je_xj_total;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Utility.XPanel xPanel6;
        private System.Windows.Forms.Label sl_ys;
        private System.Windows.Forms.Label lbl_yj_bs;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label sl_cz;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label sl_total;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel canvaspanel;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Utility.XLabel btn_bd;
    }
}

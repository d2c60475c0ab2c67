namespace UI
{
    partial class FrmSettingLayout
    {
        /// <summary>
        /// 设计器支持所需的方法（控件字段在 FrmSettingLayout.cs，Dispose 在 FrmSettingLayout.GoodsArea.cs）。
        /// 四个页面 panel1 桌台界面、panel2 点餐界面、panel6 常用菜品、panel_line 点单行叠放在 panel5 里，
        /// TabSwitch_Click 用 BringToFront 切换
        /// </summary>
        private void InitializeComponent()
        {
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblzt_xcount = new Utility.TextBoxPro();
            this.label4 = new System.Windows.Forms.Label();
            this.lblzt_ycount = new Utility.TextBoxPro();
            this.label5 = new System.Windows.Forms.Label();
            this.lblzt_margin = new Utility.TextBoxPro();
            this.label6 = new System.Windows.Forms.Label();
            this.lblztfont_mc = new Utility.TextBoxPro();
            this.label9 = new System.Windows.Forms.Label();
            this.lblztfont_rs = new Utility.TextBoxPro();
            this.label10 = new System.Windows.Forms.Label();
            this.lblztfont_dj = new Utility.TextBoxPro();
            this.label11 = new System.Windows.Forms.Label();
            this.lblztfont_sj = new Utility.TextBoxPro();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.lbldc_xcount = new Utility.TextBoxNew();
            this.label13 = new System.Windows.Forms.Label();
            this.lbldc_ycount = new Utility.TextBoxNew();
            this.label14 = new System.Windows.Forms.Label();
            this.lbldc_margin = new Utility.TextBoxNew();
            this.lbldc_pic = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.xLabel4 = new Utility.XLabel();
            this.cb_sp_item = new System.Windows.Forms.ComboBox();
            this.xLabel7 = new Utility.XLabel();
            this.txt_goods_x = new Utility.TextBoxNew();
            this.xLabel10 = new Utility.XLabel();
            this.txt_goods_y = new Utility.TextBoxNew();
            this.xLabel8 = new Utility.XLabel();
            this.txt_goods_width = new Utility.TextBoxNew();
            this.xLabel9 = new Utility.XLabel();
            this.txt_goods_height = new Utility.TextBoxNew();
            this.xLabel12 = new Utility.XLabel();
            this.txt_goods_fontsize = new Utility.TextBoxNew();
            this.panel_sp_item = new System.Windows.Forms.Panel();
            this.goods_pic = new Utility.XLabel();
            this.goods_mc = new Utility.XLabel();
            this.goods_dj = new Utility.XLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnStartUsing = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.searchText1 = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.btnSelectSp = new Utility.XLabel();
            this.btnRemoveSp = new Utility.XPanel();
            this.xLabel2 = new Utility.XLabel();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.panel_line = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel_ticket_item = new System.Windows.Forms.Panel();
            this.goods_name = new Utility.XLabel();
            this.gg = new Utility.XLabel();
            this.quantity = new Utility.XLabel();
            this.dj = new Utility.XLabel();
            this.bz = new Utility.XLabel();
            this.old_sum = new Utility.XLabel();
            this.xLabel14 = new Utility.XLabel();
            this.btn_ColorSelect = new Utility.XLabel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.ck_show_goods_name = new System.Windows.Forms.CheckBox();
            this.ck_show_gg = new System.Windows.Forms.CheckBox();
            this.ck_show_quantity = new System.Windows.Forms.CheckBox();
            this.ck_show_zf = new System.Windows.Forms.CheckBox();
            this.ck_show_old_sum = new System.Windows.Forms.CheckBox();
            this.ck_show_bz = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_btn_height = new System.Windows.Forms.TextBox();
            this.btn_height_down = new System.Windows.Forms.Label();
            this.btn_height_up = new System.Windows.Forms.Label();
            this.xLabel17 = new Utility.XLabel();
            this.cb_ticket_item = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_fontsize_Val = new System.Windows.Forms.TextBox();
            this.btn_fontsize_down = new System.Windows.Forms.Label();
            this.btn_fontsize_up = new System.Windows.Forms.Label();
            this.xLabel3 = new Utility.XLabel();
            this.btn_fontcolor = new Utility.XLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.btnReset = new Utility.XLabel();
            this.btnSave_HotSp = new Utility.XLabel();
            this.btn_line_save = new Utility.XLabel();
            this.btn_sp_save = new Utility.XLabel();
            this.line1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnTab1 = new System.Windows.Forms.Label();
            this.btnTab2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tab_line = new System.Windows.Forms.Label();
            this.line0 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_sp_item.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.btnRemoveSp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.panel_line.SuspendLayout();
            this.panel_ticket_item.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panel_line);
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 107);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1024, 534);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblzt_xcount);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblzt_ycount);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblzt_margin);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblztfont_mc);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblztfont_rs);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.lblztfont_dj);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblztfont_sj);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 535);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(20, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 30);
            this.label3.Text = "横向桌台数";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblzt_xcount
            // 
            this.lblzt_xcount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzt_xcount.Location = new System.Drawing.Point(135, 22);
            this.lblzt_xcount.Name = "lblzt_xcount";
            this.lblzt_xcount.Size = new System.Drawing.Size(80, 26);
            this.lblzt_xcount.Text = "6";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(20, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 30);
            this.label4.Text = "纵向桌台数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblzt_ycount
            // 
            this.lblzt_ycount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzt_ycount.Location = new System.Drawing.Point(135, 62);
            this.lblzt_ycount.Name = "lblzt_ycount";
            this.lblzt_ycount.Size = new System.Drawing.Size(80, 26);
            this.lblzt_ycount.Text = "4";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(20, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 30);
            this.label5.Text = "桌台间距";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblzt_margin
            // 
            this.lblzt_margin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblzt_margin.Location = new System.Drawing.Point(135, 102);
            this.lblzt_margin.Name = "lblzt_margin";
            this.lblzt_margin.Size = new System.Drawing.Size(80, 26);
            this.lblzt_margin.Text = "15";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(20, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 30);
            this.label6.Text = "桌台名称字号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblztfont_mc
            // 
            this.lblztfont_mc.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblztfont_mc.Location = new System.Drawing.Point(135, 142);
            this.lblztfont_mc.Name = "lblztfont_mc";
            this.lblztfont_mc.Size = new System.Drawing.Size(80, 26);
            this.lblztfont_mc.Text = "16";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(20, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 30);
            this.label9.Text = "人数字号";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblztfont_rs
            // 
            this.lblztfont_rs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblztfont_rs.Location = new System.Drawing.Point(135, 182);
            this.lblztfont_rs.Name = "lblztfont_rs";
            this.lblztfont_rs.Size = new System.Drawing.Size(80, 26);
            this.lblztfont_rs.Text = "14";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(20, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 30);
            this.label10.Text = "金额字号";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblztfont_dj
            // 
            this.lblztfont_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblztfont_dj.Location = new System.Drawing.Point(135, 222);
            this.lblztfont_dj.Name = "lblztfont_dj";
            this.lblztfont_dj.Size = new System.Drawing.Size(80, 26);
            this.lblztfont_dj.Text = "16";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(20, 260);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 30);
            this.label11.Text = "时间字号";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblztfont_sj
            // 
            this.lblztfont_sj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblztfont_sj.Location = new System.Drawing.Point(135, 262);
            this.lblztfont_sj.Name = "lblztfont_sj";
            this.lblztfont_sj.Size = new System.Drawing.Size(80, 26);
            this.lblztfont_sj.Text = "13";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(240, 20);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(764, 495);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.lbldc_xcount);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lbldc_ycount);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lbldc_margin);
            this.panel2.Controls.Add(this.lbldc_pic);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.xLabel4);
            this.panel2.Controls.Add(this.cb_sp_item);
            this.panel2.Controls.Add(this.xLabel7);
            this.panel2.Controls.Add(this.txt_goods_x);
            this.panel2.Controls.Add(this.xLabel10);
            this.panel2.Controls.Add(this.txt_goods_y);
            this.panel2.Controls.Add(this.xLabel8);
            this.panel2.Controls.Add(this.txt_goods_width);
            this.panel2.Controls.Add(this.xLabel9);
            this.panel2.Controls.Add(this.txt_goods_height);
            this.panel2.Controls.Add(this.xLabel12);
            this.panel2.Controls.Add(this.txt_goods_fontsize);
            this.panel2.Controls.Add(this.panel_sp_item);
            this.panel2.Controls.Add(this.flowLayoutPanel2);
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 535);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(20, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 30);
            this.label12.Text = "横向菜品数";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbldc_xcount
            // 
            this.lbldc_xcount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbldc_xcount.Location = new System.Drawing.Point(135, 22);
            this.lbldc_xcount.Name = "lbldc_xcount";
            this.lbldc_xcount.Size = new System.Drawing.Size(80, 26);
            this.lbldc_xcount.Text = "5";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(20, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 30);
            this.label13.Text = "纵向菜品数";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbldc_ycount
            // 
            this.lbldc_ycount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbldc_ycount.Location = new System.Drawing.Point(135, 62);
            this.lbldc_ycount.Name = "lbldc_ycount";
            this.lbldc_ycount.Size = new System.Drawing.Size(80, 26);
            this.lbldc_ycount.Text = "4";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(20, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 30);
            this.label14.Text = "菜品间距";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbldc_margin
            // 
            this.lbldc_margin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbldc_margin.Location = new System.Drawing.Point(135, 102);
            this.lbldc_margin.Name = "lbldc_margin";
            this.lbldc_margin.Size = new System.Drawing.Size(80, 26);
            this.lbldc_margin.Text = "15";
            // 
            // lbldc_pic
            // 
            this.lbldc_pic.Checked = true;
            this.lbldc_pic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lbldc_pic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbldc_pic.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbldc_pic.Image = global::UI.Properties.Resources.check_on;
            this.lbldc_pic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbldc_pic.Location = new System.Drawing.Point(40, 140);
            this.lbldc_pic.Name = "lbldc_pic";
            this.lbldc_pic.Size = new System.Drawing.Size(180, 30);
            this.lbldc_pic.Text = "显示菜品图片";
            this.lbldc_pic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbldc_pic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbldc_pic.UseVisualStyleBackColor = true;
            this.lbldc_pic.CheckedChanged += new System.EventHandler(this.Lbldc_pic_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.checkBox1.Image = global::UI.Properties.Resources.check_off;
            this.checkBox1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox1.Location = new System.Drawing.Point(40, 175);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(180, 30);
            this.checkBox1.Text = "菜品分类分列显示";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // xLabel4
            // 
            this.xLabel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel4.Location = new System.Drawing.Point(20, 215);
            this.xLabel4.Name = "xLabel4";
            this.xLabel4.Size = new System.Drawing.Size(110, 30);
            this.xLabel4.Text = "编辑项目";
            this.xLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_sp_item
            // 
            this.cb_sp_item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sp_item.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sp_item.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_sp_item.FormattingEnabled = true;
            this.cb_sp_item.Location = new System.Drawing.Point(135, 217);
            this.cb_sp_item.Name = "cb_sp_item";
            this.cb_sp_item.Size = new System.Drawing.Size(100, 28);
            this.cb_sp_item.SelectedIndexChanged += new System.EventHandler(this.cb_sp_item_SelectedIndexChanged);
            // 
            // xLabel7
            // 
            this.xLabel7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel7.Location = new System.Drawing.Point(20, 255);
            this.xLabel7.Name = "xLabel7";
            this.xLabel7.Size = new System.Drawing.Size(110, 30);
            this.xLabel7.Text = "X坐标";
            this.xLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_goods_x
            // 
            this.txt_goods_x.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_goods_x.Location = new System.Drawing.Point(135, 257);
            this.txt_goods_x.Name = "txt_goods_x";
            this.txt_goods_x.Size = new System.Drawing.Size(80, 26);
            this.txt_goods_x.Text = "0";
            this.txt_goods_x.Tvalue_Changed += new System.EventHandler(this.txt_goods_x_Tvalue_Changed);
            // 
            // xLabel10
            // 
            this.xLabel10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel10.Location = new System.Drawing.Point(20, 295);
            this.xLabel10.Name = "xLabel10";
            this.xLabel10.Size = new System.Drawing.Size(110, 30);
            this.xLabel10.Text = "Y坐标";
            this.xLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_goods_y
            // 
            this.txt_goods_y.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_goods_y.Location = new System.Drawing.Point(135, 297);
            this.txt_goods_y.Name = "txt_goods_y";
            this.txt_goods_y.Size = new System.Drawing.Size(80, 26);
            this.txt_goods_y.Text = "0";
            this.txt_goods_y.Tvalue_Changed += new System.EventHandler(this.txt_goods_y_Tvalue_Changed);
            // 
            // xLabel8
            // 
            this.xLabel8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel8.Location = new System.Drawing.Point(20, 335);
            this.xLabel8.Name = "xLabel8";
            this.xLabel8.Size = new System.Drawing.Size(110, 30);
            this.xLabel8.Text = "宽度";
            this.xLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_goods_width
            // 
            this.txt_goods_width.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_goods_width.Location = new System.Drawing.Point(135, 337);
            this.txt_goods_width.Name = "txt_goods_width";
            this.txt_goods_width.Size = new System.Drawing.Size(80, 26);
            this.txt_goods_width.Text = "0";
            this.txt_goods_width.Tvalue_Changed += new System.EventHandler(this.txt_goods_width_Tvalue_Changed);
            // 
            // xLabel9
            // 
            this.xLabel9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel9.Location = new System.Drawing.Point(20, 375);
            this.xLabel9.Name = "xLabel9";
            this.xLabel9.Size = new System.Drawing.Size(110, 30);
            this.xLabel9.Text = "高度";
            this.xLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_goods_height
            // 
            this.txt_goods_height.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_goods_height.Location = new System.Drawing.Point(135, 377);
            this.txt_goods_height.Name = "txt_goods_height";
            this.txt_goods_height.Size = new System.Drawing.Size(80, 26);
            this.txt_goods_height.Text = "0";
            this.txt_goods_height.Tvalue_Changed += new System.EventHandler(this.txt_goods_height_Tvalue_Changed);
            // 
            // xLabel12
            // 
            this.xLabel12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel12.Location = new System.Drawing.Point(20, 415);
            this.xLabel12.Name = "xLabel12";
            this.xLabel12.Size = new System.Drawing.Size(110, 30);
            this.xLabel12.Text = "字号";
            this.xLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_goods_fontsize
            // 
            this.txt_goods_fontsize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_goods_fontsize.Location = new System.Drawing.Point(135, 417);
            this.txt_goods_fontsize.Name = "txt_goods_fontsize";
            this.txt_goods_fontsize.Size = new System.Drawing.Size(80, 26);
            this.txt_goods_fontsize.Text = "0";
            this.txt_goods_fontsize.Tvalue_Changed += new System.EventHandler(this.txt_goods_fontsize_Tvalue_Changed);
            // 
            // panel_sp_item
            // 
            this.panel_sp_item.Controls.Add(this.goods_pic);
            this.panel_sp_item.Controls.Add(this.goods_mc);
            this.panel_sp_item.Controls.Add(this.goods_dj);
            this.panel_sp_item.BackColor = System.Drawing.Color.White;
            this.panel_sp_item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_sp_item.Location = new System.Drawing.Point(260, 20);
            this.panel_sp_item.Name = "panel_sp_item";
            this.panel_sp_item.Size = new System.Drawing.Size(180, 170);
            // 
            // goods_pic
            // 
            this.goods_pic._BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.goods_pic._Border = 0;
            this.goods_pic._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.goods_pic._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.goods_pic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_pic.Location = new System.Drawing.Point(0, 0);
            this.goods_pic.Name = "goods_pic";
            this.goods_pic.Size = new System.Drawing.Size(178, 100);
            this.goods_pic.Text = "图片";
            this.goods_pic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.goods_pic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // goods_mc
            // 
            this.goods_mc._BackColor = System.Drawing.Color.White;
            this.goods_mc._Border = 0;
            this.goods_mc._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.goods_mc._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.goods_mc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_mc.Location = new System.Drawing.Point(0, 100);
            this.goods_mc.Name = "goods_mc";
            this.goods_mc.Size = new System.Drawing.Size(178, 34);
            this.goods_mc.Text = "菜品名称";
            this.goods_mc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // goods_dj
            // 
            this.goods_dj._BackColor = System.Drawing.Color.White;
            this.goods_dj._Border = 0;
            this.goods_dj._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.goods_dj._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.goods_dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_dj.Location = new System.Drawing.Point(0, 134);
            this.goods_dj.Name = "goods_dj";
            this.goods_dj.Size = new System.Drawing.Size(178, 34);
            this.goods_dj.Text = "¥0.00";
            this.goods_dj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(460, 20);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(544, 495);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnStartUsing);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.AutoScroll = true;
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1024, 535);
            // 
            // btnStartUsing
            // 
            this.btnStartUsing.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnStartUsing.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnStartUsing.Image = global::UI.Properties.Resources.btn_check_off;
            this.btnStartUsing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartUsing.Location = new System.Drawing.Point(20, 15);
            this.btnStartUsing.Name = "btnStartUsing";
            this.btnStartUsing.Size = new System.Drawing.Size(200, 30);
            this.btnStartUsing.Text = "启用常用菜品";
            this.btnStartUsing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartUsing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartUsing.UseVisualStyleBackColor = true;
            this.btnStartUsing.CheckedChanged += new System.EventHandler(this.btnStartUsing_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.searchTips1);
            this.panel7.Controls.Add(this.searchText1);
            this.panel7.Controls.Add(this.searchClean1);
            this.panel7.Controls.Add(this.btnSelectSp);
            this.panel7.Controls.Add(this.btnRemoveSp);
            this.panel7.Controls.Add(this.dgvProducts);
            this.panel7.Controls.Add(this.bodyPrevious);
            this.panel7.Controls.Add(this.lblPage);
            this.panel7.Controls.Add(this.bodyNext);
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel7.Location = new System.Drawing.Point(0, 55);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1024, 480);
            this.panel7.Visible = false;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(20, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 30);
            this.label15.Text = "标签名称";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // searchTips1
            // 
            this.searchTips1.BackColor = System.Drawing.Color.White;
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.searchTips1.Location = new System.Drawing.Point(126, 12);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(190, 26);
            this.searchTips1.Text = "请输入标签名称";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // searchText1
            // 
            this.searchText1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText1.Location = new System.Drawing.Point(125, 12);
            this.searchText1.Name = "searchText1";
            this.searchText1.Size = new System.Drawing.Size(200, 26);
            this.searchText1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean1
            // 
            this.searchClean1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchClean1.Image = global::UI.Properties.Resources.txtclean;
            this.searchClean1.Location = new System.Drawing.Point(330, 12);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(26, 26);
            this.searchClean1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // btnSelectSp
            // 
            this.btnSelectSp._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnSelectSp._Border = 0;
            this.btnSelectSp._BorderColor = System.Drawing.Color.White;
            this.btnSelectSp._ForeColor = System.Drawing.Color.White;
            this.btnSelectSp._Radius = 15;
            this.btnSelectSp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelectSp.Location = new System.Drawing.Point(380, 6);
            this.btnSelectSp.Name = "btnSelectSp";
            this.btnSelectSp.Size = new System.Drawing.Size(116, 36);
            this.btnSelectSp.Text = "添加菜品";
            this.btnSelectSp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectSp.Click += new System.EventHandler(this.btnSelectSp_Click);
            // 
            // btnRemoveSp
            // 
            this.btnRemoveSp.Controls.Add(this.xLabel2);
            this.btnRemoveSp._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnRemoveSp._Border = 0;
            this.btnRemoveSp._BorderColor = System.Drawing.Color.White;
            this.btnRemoveSp._Radius = 15;
            this.btnRemoveSp.Location = new System.Drawing.Point(510, 6);
            this.btnRemoveSp.Name = "btnRemoveSp";
            this.btnRemoveSp.Size = new System.Drawing.Size(116, 36);
            this.btnRemoveSp.Click += new System.EventHandler(this.btnRemoveSp_Click);
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.Location = new System.Drawing.Point(0, 0);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(116, 36);
            this.xLabel2.Text = "移出菜品";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel2.Click += new System.EventHandler(this.btnRemoveSp_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProducts.Location = new System.Drawing.Point(20, 55);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.RowTemplate.Height = 36;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(984, 410);
            this.dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProducts_CellClick);
            this.dgvProducts.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvProducts_CellPainting);
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyPrevious.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.bodyPrevious.Location = new System.Drawing.Point(20, 475);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(80, 30);
            this.bodyPrevious.Text = "上一页";
            this.bodyPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bodyPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bodyPrevious.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Click += new System.EventHandler(this.bodyPrevious_Click);
            // 
            // lblPage
            // 
            this.lblPage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPage.Location = new System.Drawing.Point(110, 475);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(80, 30);
            this.lblPage.Text = "1/1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // bodyNext
            // 
            this.bodyNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bodyNext.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.bodyNext.Location = new System.Drawing.Point(200, 475);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(80, 30);
            this.bodyNext.Text = "下一页";
            this.bodyNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bodyNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bodyNext.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Click += new System.EventHandler(this.bodyNext_Click);
            // 
            // panel_line
            // 
            this.panel_line.Controls.Add(this.label19);
            this.panel_line.Controls.Add(this.panel_ticket_item);
            this.panel_line.Controls.Add(this.xLabel14);
            this.panel_line.Controls.Add(this.btn_ColorSelect);
            this.panel_line.Controls.Add(this.flowLayoutPanel3);
            this.panel_line.Controls.Add(this.label20);
            this.panel_line.Controls.Add(this.txt_btn_height);
            this.panel_line.Controls.Add(this.btn_height_down);
            this.panel_line.Controls.Add(this.btn_height_up);
            this.panel_line.Controls.Add(this.xLabel17);
            this.panel_line.Controls.Add(this.cb_ticket_item);
            this.panel_line.Controls.Add(this.label21);
            this.panel_line.Controls.Add(this.txt_fontsize_Val);
            this.panel_line.Controls.Add(this.btn_fontsize_down);
            this.panel_line.Controls.Add(this.btn_fontsize_up);
            this.panel_line.Controls.Add(this.xLabel3);
            this.panel_line.Controls.Add(this.btn_fontcolor);
            this.panel_line.AutoScroll = true;
            this.panel_line.BackColor = System.Drawing.Color.White;
            this.panel_line.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_line.Location = new System.Drawing.Point(0, 0);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(1024, 535);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(20, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 30);
            this.label19.Text = "点单行预览";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_ticket_item
            // 
            this.panel_ticket_item.Controls.Add(this.goods_name);
            this.panel_ticket_item.Controls.Add(this.gg);
            this.panel_ticket_item.Controls.Add(this.quantity);
            this.panel_ticket_item.Controls.Add(this.dj);
            this.panel_ticket_item.Controls.Add(this.bz);
            this.panel_ticket_item.Controls.Add(this.old_sum);
            this.panel_ticket_item.BackColor = System.Drawing.Color.White;
            this.panel_ticket_item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ticket_item.Location = new System.Drawing.Point(20, 50);
            this.panel_ticket_item.Name = "panel_ticket_item";
            this.panel_ticket_item.Size = new System.Drawing.Size(296, 80);
            // 
            // goods_name
            // 
            this.goods_name._BackColor = System.Drawing.Color.White;
            this.goods_name._Border = 0;
            this.goods_name._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.goods_name._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.goods_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.goods_name.Location = new System.Drawing.Point(5, 5);
            this.goods_name.Name = "goods_name";
            this.goods_name.Size = new System.Drawing.Size(150, 24);
            this.goods_name.Text = "宫保鸡丁";
            this.goods_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gg
            // 
            this.gg._BackColor = System.Drawing.Color.White;
            this.gg._Border = 0;
            this.gg._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.gg._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.gg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gg.Location = new System.Drawing.Point(160, 5);
            this.gg.Name = "gg";
            this.gg.Size = new System.Drawing.Size(40, 24);
            this.gg.Text = "份";
            this.gg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // quantity
            // 
            this.quantity._BackColor = System.Drawing.Color.White;
            this.quantity._Border = 0;
            this.quantity._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.quantity._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.quantity.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.quantity.Location = new System.Drawing.Point(205, 5);
            this.quantity.Name = "quantity";
            this.quantity.Size = new System.Drawing.Size(40, 24);
            this.quantity.Text = "x1";
            this.quantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dj
            // 
            this.dj._BackColor = System.Drawing.Color.White;
            this.dj._Border = 0;
            this.dj._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.dj._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dj.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dj.Location = new System.Drawing.Point(245, 5);
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(48, 24);
            this.dj.Text = "28.00";
            this.dj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bz
            // 
            this.bz._BackColor = System.Drawing.Color.White;
            this.bz._Border = 0;
            this.bz._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.bz._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.bz.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bz.Location = new System.Drawing.Point(5, 32);
            this.bz.Name = "bz";
            this.bz.Size = new System.Drawing.Size(200, 20);
            this.bz.Text = "备注：少辣";
            this.bz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // old_sum
            // 
            this.old_sum._BackColor = System.Drawing.Color.White;
            this.old_sum._Border = 0;
            this.old_sum._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.old_sum._ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.old_sum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.old_sum.Location = new System.Drawing.Point(245, 32);
            this.old_sum.Name = "old_sum";
            this.old_sum.Size = new System.Drawing.Size(48, 20);
            this.old_sum.Text = "32.00";
            this.old_sum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xLabel14
            // 
            this.xLabel14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel14.Location = new System.Drawing.Point(330, 50);
            this.xLabel14.Name = "xLabel14";
            this.xLabel14.Size = new System.Drawing.Size(80, 30);
            this.xLabel14.Text = "背景颜色";
            this.xLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ColorSelect
            // 
            this.btn_ColorSelect._BackColor = System.Drawing.Color.White;
            this.btn_ColorSelect._Border = 1;
            this.btn_ColorSelect._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_ColorSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ColorSelect.Location = new System.Drawing.Point(410, 50);
            this.btn_ColorSelect.Name = "btn_ColorSelect";
            this.btn_ColorSelect.Size = new System.Drawing.Size(40, 30);
            this.btn_ColorSelect.Click += new System.EventHandler(this.btn_ColorSelect_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.ck_show_goods_name);
            this.flowLayoutPanel3.Controls.Add(this.ck_show_gg);
            this.flowLayoutPanel3.Controls.Add(this.ck_show_quantity);
            this.flowLayoutPanel3.Controls.Add(this.ck_show_zf);
            this.flowLayoutPanel3.Controls.Add(this.ck_show_old_sum);
            this.flowLayoutPanel3.Controls.Add(this.ck_show_bz);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(20, 145);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(700, 40);
            // 
            // ck_show_goods_name
            // 
            this.ck_show_goods_name.Checked = true;
            this.ck_show_goods_name.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_goods_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_goods_name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_goods_name.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_goods_name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_goods_name.Location = new System.Drawing.Point(0, 0);
            this.ck_show_goods_name.Name = "ck_show_goods_name";
            this.ck_show_goods_name.Size = new System.Drawing.Size(110, 30);
            this.ck_show_goods_name.Text = "商品名称";
            this.ck_show_goods_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_goods_name.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_goods_name.UseVisualStyleBackColor = true;
            // 
            // ck_show_gg
            // 
            this.ck_show_gg.Checked = true;
            this.ck_show_gg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_gg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_gg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_gg.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_gg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_gg.Location = new System.Drawing.Point(0, 0);
            this.ck_show_gg.Name = "ck_show_gg";
            this.ck_show_gg.Size = new System.Drawing.Size(80, 30);
            this.ck_show_gg.Text = "单位";
            this.ck_show_gg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_gg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_gg.UseVisualStyleBackColor = true;
            // 
            // ck_show_quantity
            // 
            this.ck_show_quantity.Checked = true;
            this.ck_show_quantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_quantity.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_quantity.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_quantity.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_quantity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_quantity.Location = new System.Drawing.Point(0, 0);
            this.ck_show_quantity.Name = "ck_show_quantity";
            this.ck_show_quantity.Size = new System.Drawing.Size(80, 30);
            this.ck_show_quantity.Text = "数量";
            this.ck_show_quantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_quantity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_quantity.UseVisualStyleBackColor = true;
            // 
            // ck_show_zf
            // 
            this.ck_show_zf.Checked = true;
            this.ck_show_zf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_zf.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_zf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_zf.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_zf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_zf.Location = new System.Drawing.Point(0, 0);
            this.ck_show_zf.Name = "ck_show_zf";
            this.ck_show_zf.Size = new System.Drawing.Size(80, 30);
            this.ck_show_zf.Text = "做法";
            this.ck_show_zf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_zf.UseVisualStyleBackColor = true;
            // 
            // ck_show_old_sum
            // 
            this.ck_show_old_sum.Checked = true;
            this.ck_show_old_sum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_old_sum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_old_sum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_old_sum.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_old_sum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_old_sum.Location = new System.Drawing.Point(0, 0);
            this.ck_show_old_sum.Name = "ck_show_old_sum";
            this.ck_show_old_sum.Size = new System.Drawing.Size(100, 30);
            this.ck_show_old_sum.Text = "划线价";
            this.ck_show_old_sum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_old_sum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_old_sum.UseVisualStyleBackColor = true;
            // 
            // ck_show_bz
            // 
            this.ck_show_bz.Checked = true;
            this.ck_show_bz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_show_bz.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_show_bz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_show_bz.Image = global::UI.Properties.Resources.check_on;
            this.ck_show_bz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_bz.Location = new System.Drawing.Point(0, 0);
            this.ck_show_bz.Name = "ck_show_bz";
            this.ck_show_bz.Size = new System.Drawing.Size(80, 30);
            this.ck_show_bz.Text = "备注";
            this.ck_show_bz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_show_bz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_show_bz.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(20, 200);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 30);
            this.label20.Text = "行高";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_btn_height
            // 
            this.txt_btn_height.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_btn_height.Location = new System.Drawing.Point(105, 202);
            this.txt_btn_height.Name = "txt_btn_height";
            this.txt_btn_height.Size = new System.Drawing.Size(60, 26);
            this.txt_btn_height.Text = "80";
            this.txt_btn_height.Leave += new System.EventHandler(this.txt_btn_height_Leave);
            // 
            // btn_height_down
            // 
            this.btn_height_down.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_height_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_height_down.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_height_down.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_height_down.Location = new System.Drawing.Point(170, 201);
            this.btn_height_down.Name = "btn_height_down";
            this.btn_height_down.Size = new System.Drawing.Size(30, 28);
            this.btn_height_down.Text = "－";
            this.btn_height_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_height_down.Click += new System.EventHandler(this.btn_height);
            // 
            // btn_height_up
            // 
            this.btn_height_up.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_height_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_height_up.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_height_up.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_height_up.Location = new System.Drawing.Point(205, 201);
            this.btn_height_up.Name = "btn_height_up";
            this.btn_height_up.Size = new System.Drawing.Size(30, 28);
            this.btn_height_up.Text = "＋";
            this.btn_height_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_height_up.Click += new System.EventHandler(this.btn_height);
            // 
            // xLabel17
            // 
            this.xLabel17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel17.Location = new System.Drawing.Point(20, 240);
            this.xLabel17.Name = "xLabel17";
            this.xLabel17.Size = new System.Drawing.Size(80, 30);
            this.xLabel17.Text = "编辑项目";
            this.xLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_ticket_item
            // 
            this.cb_ticket_item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ticket_item.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_ticket_item.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_ticket_item.FormattingEnabled = true;
            this.cb_ticket_item.Location = new System.Drawing.Point(105, 242);
            this.cb_ticket_item.Name = "cb_ticket_item";
            this.cb_ticket_item.Size = new System.Drawing.Size(130, 28);
            this.cb_ticket_item.SelectedIndexChanged += new System.EventHandler(this.cb_ticket_item_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(20, 280);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 30);
            this.label21.Text = "字号";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_fontsize_Val
            // 
            this.txt_fontsize_Val.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_fontsize_Val.Location = new System.Drawing.Point(105, 282);
            this.txt_fontsize_Val.Name = "txt_fontsize_Val";
            this.txt_fontsize_Val.Size = new System.Drawing.Size(60, 26);
            this.txt_fontsize_Val.Text = "14";
            this.txt_fontsize_Val.Leave += new System.EventHandler(this.txt_fontsize_Val_Leave);
            // 
            // btn_fontsize_down
            // 
            this.btn_fontsize_down.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_fontsize_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_down.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fontsize_down.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_fontsize_down.Location = new System.Drawing.Point(170, 281);
            this.btn_fontsize_down.Name = "btn_fontsize_down";
            this.btn_fontsize_down.Size = new System.Drawing.Size(30, 28);
            this.btn_fontsize_down.Text = "－";
            this.btn_fontsize_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fontsize_down.Click += new System.EventHandler(this.btn_FontSize);
            // 
            // btn_fontsize_up
            // 
            this.btn_fontsize_up.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_fontsize_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontsize_up.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_fontsize_up.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_fontsize_up.Location = new System.Drawing.Point(205, 281);
            this.btn_fontsize_up.Name = "btn_fontsize_up";
            this.btn_fontsize_up.Size = new System.Drawing.Size(30, 28);
            this.btn_fontsize_up.Text = "＋";
            this.btn_fontsize_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_fontsize_up.Click += new System.EventHandler(this.btn_FontSize);
            // 
            // xLabel3
            // 
            this.xLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.xLabel3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.xLabel3.Location = new System.Drawing.Point(20, 320);
            this.xLabel3.Name = "xLabel3";
            this.xLabel3.Size = new System.Drawing.Size(80, 30);
            this.xLabel3.Text = "字体颜色";
            this.xLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xLabel3.Click += new System.EventHandler(this.xLabel3_Click);
            // 
            // btn_fontcolor
            // 
            this.btn_fontcolor._BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_fontcolor._Border = 1;
            this.btn_fontcolor._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btn_fontcolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fontcolor.Location = new System.Drawing.Point(105, 320);
            this.btn_fontcolor.Name = "btn_fontcolor";
            this.btn_fontcolor.Size = new System.Drawing.Size(40, 30);
            this.btn_fontcolor.Click += new System.EventHandler(this.xLabel3_Click);
            // 
            // panel8
            // 
            //五个保存按钮同在一处：常用菜品页启用时 btnSave 也显示（btnStartUsing_CheckedChanged），btnSave_HotSp 在它上面，按到的是常用菜品的保存
            this.panel8.Controls.Add(this.btnSave_HotSp);
            this.panel8.Controls.Add(this.btnSave);
            this.panel8.Controls.Add(this.btnReset);
            this.panel8.Controls.Add(this.btn_line_save);
            this.panel8.Controls.Add(this.btn_sp_save);
            this.panel8.Controls.Add(this.line1);
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 641);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1024, 59);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(30, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnReset._Border = 0;
            this.btnReset._BorderColor = System.Drawing.Color.White;
            this.btnReset._ForeColor = System.Drawing.Color.White;
            this.btnReset._Radius = 15;
            this.btnReset.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReset.Location = new System.Drawing.Point(170, 10);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(140, 40);
            this.btnReset.Text = "恢复出厂设置";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSave_HotSp
            // 
            this.btnSave_HotSp._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSave_HotSp._Border = 0;
            this.btnSave_HotSp._BorderColor = System.Drawing.Color.White;
            this.btnSave_HotSp._ForeColor = System.Drawing.Color.White;
            this.btnSave_HotSp._Radius = 15;
            this.btnSave_HotSp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave_HotSp.Location = new System.Drawing.Point(30, 10);
            this.btnSave_HotSp.Name = "btnSave_HotSp";
            this.btnSave_HotSp.Size = new System.Drawing.Size(116, 40);
            this.btnSave_HotSp.Text = "保存";
            this.btnSave_HotSp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave_HotSp.Visible = false;
            this.btnSave_HotSp.Click += new System.EventHandler(this.btnSave_HotSp_Click);
            // 
            // btn_line_save
            // 
            this.btn_line_save._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btn_line_save._Border = 0;
            this.btn_line_save._BorderColor = System.Drawing.Color.White;
            this.btn_line_save._ForeColor = System.Drawing.Color.White;
            this.btn_line_save._Radius = 15;
            this.btn_line_save.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_line_save.Location = new System.Drawing.Point(30, 10);
            this.btn_line_save.Name = "btn_line_save";
            this.btn_line_save.Size = new System.Drawing.Size(116, 40);
            this.btn_line_save.Text = "保存";
            this.btn_line_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_line_save.Visible = false;
            this.btn_line_save.Click += new System.EventHandler(this.btn_line_save_Click);
            // 
            // btn_sp_save
            // 
            this.btn_sp_save._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btn_sp_save._Border = 0;
            this.btn_sp_save._BorderColor = System.Drawing.Color.White;
            this.btn_sp_save._ForeColor = System.Drawing.Color.White;
            this.btn_sp_save._Radius = 15;
            this.btn_sp_save.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_sp_save.Location = new System.Drawing.Point(30, 10);
            this.btn_sp_save.Name = "btn_sp_save";
            this.btn_sp_save.Size = new System.Drawing.Size(116, 40);
            this.btn_sp_save.Text = "保存";
            this.btn_sp_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_sp_save.Visible = false;
            this.btn_sp_save.Click += new System.EventHandler(this.btn_sp_save_Click);
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.Location = new System.Drawing.Point(0, 0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1024, 1);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnTab1);
            this.panel4.Controls.Add(this.btnTab2);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.tab_line);
            this.panel4.Controls.Add(this.line0);
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1024, 57);
            // 
            // btnTab1
            // 
            this.btnTab1.BackColor = System.Drawing.Color.White;
            this.btnTab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab1.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btnTab1.Location = new System.Drawing.Point(10, 16);
            this.btnTab1.Name = "btnTab1";
            this.btnTab1.Size = new System.Drawing.Size(120, 40);
            this.btnTab1.Text = "桌台界面";
            this.btnTab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab1.Click += new System.EventHandler(this.TabSwitch_Click);
            this.btnTab1.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
            // 
            // btnTab2
            // 
            this.btnTab2.BackColor = System.Drawing.Color.White;
            this.btnTab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTab2.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.btnTab2.Location = new System.Drawing.Point(130, 16);
            this.btnTab2.Name = "btnTab2";
            this.btnTab2.Size = new System.Drawing.Size(120, 40);
            this.btnTab2.Text = "点餐界面";
            this.btnTab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTab2.Click += new System.EventHandler(this.TabSwitch_Click);
            this.btnTab2.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.label2.Location = new System.Drawing.Point(250, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 40);
            this.label2.Text = "常用菜品";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.TabSwitch_Click);
            this.label2.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
            // 
            // tab_line
            // 
            this.tab_line.BackColor = System.Drawing.Color.White;
            this.tab_line.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tab_line.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tab_line.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.tab_line.Location = new System.Drawing.Point(370, 16);
            this.tab_line.Name = "tab_line";
            this.tab_line.Size = new System.Drawing.Size(120, 40);
            this.tab_line.Text = "点单行";
            this.tab_line.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tab_line.Click += new System.EventHandler(this.TabSwitch_Click);
            this.tab_line.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
            // 
            // line0
            // 
            this.line0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.line0.BackColor = System.Drawing.Color.FromArgb(90, 157, 224);
            this.line0.Location = new System.Drawing.Point(10, 56);
            this.line0.Name = "line0";
            this.line0.Size = new System.Drawing.Size(1004, 1);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1024, 50);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.btnExit.Image = global::UI.Properties.Resources.set_back;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(30, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(65, 34);
            this.btnExit.Text = " 返回";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(1024, 50);
            this.lblTitle.Text = "界面设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Text = "界面设置";
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Name = "FrmSettingLayout";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_sp_item.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.btnRemoveSp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.panel_line.ResumeLayout(false);
            this.panel_line.PerformLayout();
            this.panel_ticket_item.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

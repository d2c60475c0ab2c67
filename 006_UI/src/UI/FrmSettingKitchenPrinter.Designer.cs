namespace UI
{
    partial class FrmSettingKitchenPrinter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.main = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReflesh = new System.Windows.Forms.PictureBox();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel7 = new Utility.XPanel();
            this.btnType3 = new System.Windows.Forms.CheckBox();
            this.btnType1 = new System.Windows.Forms.CheckBox();
            this.btnType2 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.xPanel3 = new Utility.XPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.xPanel2 = new Utility.XPanel();
            this.rdoPaper80mm = new System.Windows.Forms.Label();
            this.rdoPaper58mm = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_spfl_sp = new Utility.XPanel();
            this.rb_sp = new System.Windows.Forms.CheckBox();
            this.rb_fl = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_select_sp = new Utility.XPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_sps = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel_spfl = new Utility.XPanel();
            this.lbl_title_sp_fl = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xPanel5 = new Utility.XPanel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDesigner = new Utility.XLabel();
            this.xPanel6 = new Utility.XPanel();
            this.txtPrintCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new Utility.XLabel();
            this.btnTest = new Utility.XLabel();
            this.btnSave = new Utility.XLabel();
            this.main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).BeginInit();
            this.body.SuspendLayout();
            this.xPanel7.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel_spfl_sp.SuspendLayout();
            this.panel_select_sp.SuspendLayout();
            this.panel_spfl.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.AccessibleName = "nolang";
            this.canvas.BackgroundImage = global::UI.Properties.Resources.set_smallticket;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(723, 109);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(319, 491);
            this.canvas.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(1041, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 61);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(139, 61);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "新增打印机";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // main
            // 
            this.main.Controls.Add(this.label2);
            this.main.Controls.Add(this.btnReflesh);
            this.main.Controls.Add(this.body);
            this.main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.main.Location = new System.Drawing.Point(0, 61);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(1109, 676);
            this.main.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(856, 566);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "打印预览";
            // 
            // btnReflesh
            // 
            this.btnReflesh.BackgroundImage = global::UI.Properties.Resources.fun_reflesh_template;
            this.btnReflesh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReflesh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReflesh.Location = new System.Drawing.Point(996, 3);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(75, 43);
            this.btnReflesh.TabIndex = 3;
            this.btnReflesh.TabStop = false;
            this.btnReflesh.Click += new System.EventHandler(this.btnReflesh_Click);
            // 
            // body
            // 
            this.body.Controls.Add(this.xPanel7);
            this.body.Controls.Add(this.xPanel1);
            this.body.Controls.Add(this.xPanel3);
            this.body.Controls.Add(this.xPanel2);
            this.body.Controls.Add(this.panel_spfl_sp);
            this.body.Controls.Add(this.panel_select_sp);
            this.body.Controls.Add(this.panel_spfl);
            this.body.Controls.Add(this.xPanel8);
            this.body.Controls.Add(this.panel1);
            this.body.Controls.Add(this.xPanel6);
            this.body.Controls.Add(this.panel2);
            this.body.Dock = System.Windows.Forms.DockStyle.Left;
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(685, 676);
            this.body.TabIndex = 1;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel7._Radius = 8;
            this.xPanel7.Controls.Add(this.btnType3);
            this.xPanel7.Controls.Add(this.btnType1);
            this.xPanel7.Controls.Add(this.btnType2);
            this.xPanel7.Controls.Add(this.label7);
            this.xPanel7.Location = new System.Drawing.Point(120, 20);
            this.xPanel7.Margin = new System.Windows.Forms.Padding(120, 20, 20, 7);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.Size = new System.Drawing.Size(478, 50);
            this.xPanel7.TabIndex = 3;
            // 
            // btnType3
            // 
            this.btnType3.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnType3.BackColor = System.Drawing.Color.White;
            this.btnType3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnType3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnType3.FlatAppearance.BorderSize = 0;
            this.btnType3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnType3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnType3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnType3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnType3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnType3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnType3.Image = global::UI.Properties.Resources.btn_radio;
            this.btnType3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnType3.Location = new System.Drawing.Point(343, 11);
            this.btnType3.Name = "btnType3";
            this.btnType3.Size = new System.Drawing.Size(98, 29);
            this.btnType3.TabIndex = 22;
            this.btnType3.Text = "一菜一单";
            this.btnType3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnType3.UseVisualStyleBackColor = false;
            this.btnType3.Click += new System.EventHandler(this.btnType_Click);
            // 
            // btnType1
            // 
            this.btnType1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnType1.BackColor = System.Drawing.Color.White;
            this.btnType1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnType1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnType1.FlatAppearance.BorderSize = 0;
            this.btnType1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnType1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnType1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnType1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnType1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnType1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnType1.Image = global::UI.Properties.Resources.btn_radio;
            this.btnType1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnType1.Location = new System.Drawing.Point(207, 11);
            this.btnType1.Name = "btnType1";
            this.btnType1.Size = new System.Drawing.Size(129, 29);
            this.btnType1.TabIndex = 23;
            this.btnType1.Text = "菜品分单打印";
            this.btnType1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnType1.UseVisualStyleBackColor = false;
            this.btnType1.Click += new System.EventHandler(this.btnType_Click);
            // 
            // btnType2
            // 
            this.btnType2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnType2.BackColor = System.Drawing.Color.White;
            this.btnType2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnType2.Checked = true;
            this.btnType2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnType2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnType2.FlatAppearance.BorderSize = 0;
            this.btnType2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnType2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnType2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnType2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnType2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnType2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnType2.Image = global::UI.Properties.Resources.btn_radio_on;
            this.btnType2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnType2.Location = new System.Drawing.Point(102, 11);
            this.btnType2.Name = "btnType2";
            this.btnType2.Size = new System.Drawing.Size(98, 29);
            this.btnType2.TabIndex = 24;
            this.btnType2.Text = "总单打印";
            this.btnType2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnType2.UseVisualStyleBackColor = false;
            this.btnType2.Click += new System.EventHandler(this.btnType_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label7.Location = new System.Drawing.Point(18, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "打印方式：";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.comboBox1);
            this.xPanel1.Controls.Add(this.label8);
            this.xPanel1.Location = new System.Drawing.Point(120, 84);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(478, 50);
            this.xPanel1.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(108, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(352, 28);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label8.Location = new System.Drawing.Point(18, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "*打印机：";
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.label6);
            this.xPanel3.Controls.Add(this.checkBox1);
            this.xPanel3.Location = new System.Drawing.Point(120, 148);
            this.xPanel3.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(478, 50);
            this.xPanel3.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label6.Location = new System.Drawing.Point(18, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 20);
            this.label6.TabIndex = 1;
            this.label6.Text = "*打印类型：";
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.BackColor = System.Drawing.Color.White;
            this.checkBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox1.FlatAppearance.BorderSize = 0;
            this.checkBox1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.checkBox1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.checkBox1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkBox1.Image = global::UI.Properties.Resources.btn_check_off;
            this.checkBox1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox1.Location = new System.Drawing.Point(108, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(129, 29);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "标签打印";
            this.checkBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.rdoPaper80mm);
            this.xPanel2.Controls.Add(this.rdoPaper58mm);
            this.xPanel2.Controls.Add(this.label1);
            this.xPanel2.Location = new System.Drawing.Point(120, 212);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(478, 50);
            this.xPanel2.TabIndex = 4;
            // 
            // rdoPaper80mm
            // 
            this.rdoPaper80mm.BackColor = System.Drawing.Color.White;
            this.rdoPaper80mm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPaper80mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdoPaper80mm.Image = global::UI.Properties.Resources.btn_radio;
            this.rdoPaper80mm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoPaper80mm.Location = new System.Drawing.Point(228, 5);
            this.rdoPaper80mm.Margin = new System.Windows.Forms.Padding(0);
            this.rdoPaper80mm.Name = "rdoPaper80mm";
            this.rdoPaper80mm.Size = new System.Drawing.Size(101, 40);
            this.rdoPaper80mm.TabIndex = 3;
            this.rdoPaper80mm.Text = "80mm宽度";
            this.rdoPaper80mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoPaper80mm.Click += new System.EventHandler(this.Radio_Click);
            // 
            // rdoPaper58mm
            // 
            this.rdoPaper58mm.BackColor = System.Drawing.Color.White;
            this.rdoPaper58mm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPaper58mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rdoPaper58mm.Image = global::UI.Properties.Resources.btn_radio_on;
            this.rdoPaper58mm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoPaper58mm.Location = new System.Drawing.Point(110, 5);
            this.rdoPaper58mm.Margin = new System.Windows.Forms.Padding(0);
            this.rdoPaper58mm.Name = "rdoPaper58mm";
            this.rdoPaper58mm.Size = new System.Drawing.Size(102, 40);
            this.rdoPaper58mm.TabIndex = 2;
            this.rdoPaper58mm.Text = "58mm宽度";
            this.rdoPaper58mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoPaper58mm.Click += new System.EventHandler(this.Radio_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "*纸张宽度：";
            // 
            // panel_spfl_sp
            // 
            this.panel_spfl_sp._BackColor = System.Drawing.Color.White;
            this.panel_spfl_sp._Border = 1;
            this.panel_spfl_sp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel_spfl_sp._Radius = 8;
            this.panel_spfl_sp.Controls.Add(this.rb_sp);
            this.panel_spfl_sp.Controls.Add(this.rb_fl);
            this.panel_spfl_sp.Controls.Add(this.label10);
            this.panel_spfl_sp.Location = new System.Drawing.Point(120, 276);
            this.panel_spfl_sp.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.panel_spfl_sp.Name = "panel_spfl_sp";
            this.panel_spfl_sp.Size = new System.Drawing.Size(478, 50);
            this.panel_spfl_sp.TabIndex = 5;
            this.panel_spfl_sp.VisibleChanged += new System.EventHandler(this.panel_spfl_sp_VisibleChanged);
            // 
            // rb_sp
            // 
            this.rb_sp.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_sp.BackColor = System.Drawing.Color.White;
            this.rb_sp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rb_sp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.rb_sp.FlatAppearance.BorderSize = 0;
            this.rb_sp.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rb_sp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rb_sp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.rb_sp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_sp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rb_sp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rb_sp.Image = global::UI.Properties.Resources.btn_radio;
            this.rb_sp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rb_sp.Location = new System.Drawing.Point(231, 11);
            this.rb_sp.Name = "rb_sp";
            this.rb_sp.Size = new System.Drawing.Size(98, 29);
            this.rb_sp.TabIndex = 26;
            this.rb_sp.Text = "按菜品";
            this.rb_sp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rb_sp.UseVisualStyleBackColor = false;
            this.rb_sp.Click += new System.EventHandler(this.rb_fl_Click);
            // 
            // rb_fl
            // 
            this.rb_fl.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_fl.BackColor = System.Drawing.Color.White;
            this.rb_fl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rb_fl.Checked = true;
            this.rb_fl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb_fl.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.rb_fl.FlatAppearance.BorderSize = 0;
            this.rb_fl.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rb_fl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rb_fl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.rb_fl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_fl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rb_fl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.rb_fl.Image = global::UI.Properties.Resources.btn_radio_on;
            this.rb_fl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rb_fl.Location = new System.Drawing.Point(108, 11);
            this.rb_fl.Name = "rb_fl";
            this.rb_fl.Size = new System.Drawing.Size(98, 29);
            this.rb_fl.TabIndex = 25;
            this.rb_fl.Text = "按分类";
            this.rb_fl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rb_fl.UseVisualStyleBackColor = false;
            this.rb_fl.Click += new System.EventHandler(this.rb_fl_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label10.Location = new System.Drawing.Point(18, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "出票设置：";
            // 
            // panel_select_sp
            // 
            this.panel_select_sp._BackColor = System.Drawing.Color.White;
            this.panel_select_sp._Border = 1;
            this.panel_select_sp._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel_select_sp._Radius = 8;
            this.panel_select_sp.Controls.Add(this.label11);
            this.panel_select_sp.Controls.Add(this.lbl_sps);
            this.panel_select_sp.Controls.Add(this.label12);
            this.panel_select_sp.Location = new System.Drawing.Point(120, 340);
            this.panel_select_sp.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.panel_select_sp.Name = "panel_select_sp";
            this.panel_select_sp.Size = new System.Drawing.Size(478, 50);
            this.panel_select_sp.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("新宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label11.Location = new System.Drawing.Point(437, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 35);
            this.label11.TabIndex = 3;
            this.label11.Text = ">";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // lbl_sps
            // 
            this.lbl_sps.AutoEllipsis = true;
            this.lbl_sps.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_sps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbl_sps.Location = new System.Drawing.Point(108, 9);
            this.lbl_sps.Name = "lbl_sps";
            this.lbl_sps.Size = new System.Drawing.Size(314, 33);
            this.lbl_sps.TabIndex = 2;
            this.lbl_sps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_sps.Click += new System.EventHandler(this.label11_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label12.Location = new System.Drawing.Point(18, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "*选择菜品：";
            // 
            // panel_spfl
            // 
            this.panel_spfl._BackColor = System.Drawing.Color.White;
            this.panel_spfl._Border = 1;
            this.panel_spfl._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.panel_spfl._Radius = 8;
            this.panel_spfl.Controls.Add(this.lbl_title_sp_fl);
            this.panel_spfl.Location = new System.Drawing.Point(120, 404);
            this.panel_spfl.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.panel_spfl.Name = "panel_spfl";
            this.panel_spfl.Size = new System.Drawing.Size(478, 50);
            this.panel_spfl.TabIndex = 0;
            // 
            // lbl_title_sp_fl
            // 
            this.lbl_title_sp_fl.AutoSize = true;
            this.lbl_title_sp_fl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title_sp_fl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbl_title_sp_fl.Location = new System.Drawing.Point(18, 15);
            this.lbl_title_sp_fl.Name = "lbl_title_sp_fl";
            this.lbl_title_sp_fl.Size = new System.Drawing.Size(85, 20);
            this.lbl_title_sp_fl.TabIndex = 1;
            this.lbl_title_sp_fl.Text = "*菜品分类：";
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel8._Radius = 8;
            this.xPanel8.Controls.Add(this.label9);
            this.xPanel8.Location = new System.Drawing.Point(120, 468);
            this.xPanel8.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.Size = new System.Drawing.Size(478, 50);
            this.xPanel8.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label9.Location = new System.Drawing.Point(18, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 20);
            this.label9.TabIndex = 2;
            this.label9.Text = "*桌台区域：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xPanel5);
            this.panel1.Controls.Add(this.btnDesigner);
            this.panel1.Location = new System.Drawing.Point(120, 532);
            this.panel1.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 50);
            this.panel1.TabIndex = 2;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel5._Radius = 8;
            this.xPanel5.Controls.Add(this.comboBox4);
            this.xPanel5.Controls.Add(this.label4);
            this.xPanel5.Location = new System.Drawing.Point(0, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(367, 50);
            this.xPanel5.TabIndex = 0;
            // 
            // comboBox4
            // 
            this.comboBox4.AccessibleName = "nolang";
            this.comboBox4.BackColor = System.Drawing.Color.White;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(108, 12);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(240, 28);
            this.comboBox4.TabIndex = 2;
            this.comboBox4.DropDown += new System.EventHandler(this.comboBox4_DropDown);
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label4.Location = new System.Drawing.Point(18, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "*打印模板：";
            // 
            // btnDesigner
            // 
            this.btnDesigner._BackColor = System.Drawing.Color.White;
            this.btnDesigner._Border = 1;
            this.btnDesigner._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnDesigner._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnDesigner._Radius = 8;
            this.btnDesigner.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDesigner.Location = new System.Drawing.Point(386, 7);
            this.btnDesigner.Name = "btnDesigner";
            this.btnDesigner.Size = new System.Drawing.Size(92, 36);
            this.btnDesigner.TabIndex = 1;
            this.btnDesigner.Text = "模板设计";
            this.btnDesigner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDesigner.Click += new System.EventHandler(this.btnDesigner_Click);
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.xPanel6._Radius = 8;
            this.xPanel6.Controls.Add(this.txtPrintCount);
            this.xPanel6.Controls.Add(this.label3);
            this.xPanel6.Controls.Add(this.btnAdd);
            this.xPanel6.Controls.Add(this.btnDel);
            this.xPanel6.Location = new System.Drawing.Point(120, 596);
            this.xPanel6.Margin = new System.Windows.Forms.Padding(120, 7, 20, 7);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(478, 50);
            this.xPanel6.TabIndex = 0;
            // 
            // txtPrintCount
            // 
            this.txtPrintCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrintCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.txtPrintCount.Location = new System.Drawing.Point(150, 15);
            this.txtPrintCount.Name = "txtPrintCount";
            this.txtPrintCount.Size = new System.Drawing.Size(50, 20);
            this.txtPrintCount.TabIndex = 1;
            this.txtPrintCount.Text = "1";
            this.txtPrintCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label3.Location = new System.Drawing.Point(18, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "*打印份数：";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::UI.Properties.Resources.number_add;
            this.btnAdd.Location = new System.Drawing.Point(209, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 32);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Image = global::UI.Properties.Resources.number_del;
            this.btnDel.Location = new System.Drawing.Point(108, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(32, 32);
            this.btnDel.TabIndex = 0;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnTest);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Location = new System.Drawing.Point(120, 663);
            this.panel2.Margin = new System.Windows.Forms.Padding(120, 10, 20, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(478, 50);
            this.panel2.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnCancel._Border = 0;
            this.btnCancel._BorderColor = System.Drawing.Color.White;
            this.btnCancel._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.btnCancel._Radius = 10;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Location = new System.Drawing.Point(0, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(144, 42);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnTest
            // 
            this.btnTest._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnTest._Border = 0;
            this.btnTest._BorderColor = System.Drawing.Color.White;
            this.btnTest._ForeColor = System.Drawing.Color.White;
            this.btnTest._Radius = 10;
            this.btnTest.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTest.Location = new System.Drawing.Point(167, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(144, 42);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "打印测试";
            this.btnTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 10;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(334, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(144, 42);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSettingKitchenPrinter
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1109, 737);
            this.Controls.Add(this.canvas);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.main);
            this.Name = "FrmSettingKitchenPrinter";
            this.Text = "FrmSettingKitchenPrinter";
            this.Load += new System.EventHandler(this.FrmSettingKitchenPrinter_Load);
            this.Shown += new System.EventHandler(this.FrmSettingKitchenPrinter_Shown);
            this.main.ResumeLayout(false);
            this.main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReflesh)).EndInit();
            this.body.ResumeLayout(false);
            this.xPanel7.ResumeLayout(false);
            this.xPanel7.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel_spfl_sp.ResumeLayout(false);
            this.panel_spfl_sp.PerformLayout();
            this.panel_select_sp.ResumeLayout(false);
            this.panel_select_sp.PerformLayout();
            this.panel_spfl.ResumeLayout(false);
            this.panel_spfl.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel body;
        private System.Windows.Forms.Label btnExit;
        private Utility.XPanel xPanel1;
        private Utility.XPanel xPanel6;
        private Utility.XPanel xPanel5;
        private Utility.XPanel panel_spfl;
        private Utility.XPanel xPanel3;
        private Utility.XLabel btnCancel;
        private Utility.XLabel btnSave;
        private Utility.XLabel btnTest;
        private Utility.XLabel btnDesigner;
        private System.Windows.Forms.Label btnAdd;
        private System.Windows.Forms.Label btnDel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_title_sp_fl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label txtPrintCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel main;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label rdoPaper58mm;
        private System.Windows.Forms.Label rdoPaper80mm;
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private System.Windows.Forms.PictureBox btnReflesh;
        private System.Windows.Forms.Label label2;
        private Utility.XPanel xPanel7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox btnType3;
        private System.Windows.Forms.CheckBox btnType1;
        private System.Windows.Forms.CheckBox btnType2;
        private Utility.XPanel xPanel8;
        private System.Windows.Forms.Label label9;
        private Utility.XPanel panel_spfl_sp;
        private System.Windows.Forms.Label label10;
        private Utility.XPanel panel_select_sp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_sps;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox rb_sp;
        private System.Windows.Forms.CheckBox rb_fl;
    }
}

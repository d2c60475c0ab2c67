namespace UI
{
    partial class FrmSettingScale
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
            this.PNL_02_01 = new System.Windows.Forms.FlowLayoutPanel();
            this.PNL_02_01_01 = new System.Windows.Forms.Label();
            this.PNL_02_01_02 = new System.Windows.Forms.CheckBox();
            this.PNL_02_01_03 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.PNL_02_01_04 = new System.Windows.Forms.CheckBox();
            this.PNL_02_01_05 = new System.Windows.Forms.Label();
            this.PNL_02_01_06 = new System.Windows.Forms.Label();
            this.PNL_02_01_07 = new Utility.XPanel();
            this.PNL_02_01_34 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_08 = new System.Windows.Forms.Label();
            this.PNL_02_01_09 = new Utility.XPanel();
            this.PNL_02_01_35 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_10 = new System.Windows.Forms.Label();
            this.PNL_02_01_11 = new Utility.XPanel();
            this.PNL_02_01_36 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_12 = new System.Windows.Forms.Label();
            this.PNL_02_01_13 = new Utility.XPanel();
            this.PNL_02_01_37 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_14 = new System.Windows.Forms.Label();
            this.PNL_02_01_15 = new Utility.XPanel();
            this.PNL_02_01_38 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_47 = new System.Windows.Forms.Label();
            this.PNL_02_01_16 = new System.Windows.Forms.CheckBox();
            this.PNL_02_01_17 = new System.Windows.Forms.Label();
            this.PNL_02_01_18 = new Utility.XPanel();
            this.PNL_02_01_39 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_19 = new System.Windows.Forms.Label();
            this.PNL_02_01_20 = new Utility.XPanel();
            this.PNL_02_01_40 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_21 = new System.Windows.Forms.Label();
            this.PNL_02_01_22 = new Utility.XPanel();
            this.PNL_02_01_41 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_23 = new System.Windows.Forms.Label();
            this.PNL_02_01_24 = new Utility.XPanel();
            this.PNL_02_01_42 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_25 = new System.Windows.Forms.Label();
            this.PNL_02_01_26 = new Utility.XPanel();
            this.PNL_02_01_43 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_27 = new System.Windows.Forms.Label();
            this.PNL_02_01_28 = new Utility.XPanel();
            this.PNL_02_01_44 = new System.Windows.Forms.TextBox();
            this.PNL_02_01_29 = new System.Windows.Forms.Label();
            this.PNL_02_01_30 = new Utility.XPanel();
            this.PNL_02_01_45 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_31 = new System.Windows.Forms.Label();
            this.PNL_02_01_32 = new Utility.XPanel();
            this.PNL_02_01_46 = new System.Windows.Forms.ComboBox();
            this.PNL_02_01_48 = new System.Windows.Forms.Label();
            this.PNL_02_01_33 = new System.Windows.Forms.Label();
            this.PNL_01_01 = new System.Windows.Forms.Label();
            this.PNL_TOP = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.PNL_BOTTOM = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.PNL_LINE = new System.Windows.Forms.Label();
            this.PNL_01 = new System.Windows.Forms.Panel();
            this.PNL_01_02 = new System.Windows.Forms.CheckBox();
            this.PNL_02 = new System.Windows.Forms.Panel();
            this.PNL_02_01.SuspendLayout();
            this.PNL_02_01_07.SuspendLayout();
            this.PNL_02_01_09.SuspendLayout();
            this.PNL_02_01_11.SuspendLayout();
            this.PNL_02_01_13.SuspendLayout();
            this.PNL_02_01_15.SuspendLayout();
            this.PNL_02_01_18.SuspendLayout();
            this.PNL_02_01_20.SuspendLayout();
            this.PNL_02_01_22.SuspendLayout();
            this.PNL_02_01_24.SuspendLayout();
            this.PNL_02_01_26.SuspendLayout();
            this.PNL_02_01_28.SuspendLayout();
            this.PNL_02_01_30.SuspendLayout();
            this.PNL_02_01_32.SuspendLayout();
            this.PNL_TOP.SuspendLayout();
            this.PNL_BOTTOM.SuspendLayout();
            this.PNL_01.SuspendLayout();
            this.PNL_02.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_02_01
            // 
            this.PNL_02_01.Controls.Add(this.PNL_02_01_01);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_02);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_03);
            this.PNL_02_01.Controls.Add(this.label19);
            this.PNL_02_01.Controls.Add(this.label15);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_04);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_05);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_06);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_07);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_08);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_09);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_10);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_11);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_12);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_13);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_14);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_15);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_47);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_16);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_17);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_18);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_19);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_20);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_21);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_22);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_23);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_24);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_25);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_26);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_27);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_28);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_29);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_30);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_31);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_32);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_48);
            this.PNL_02_01.Controls.Add(this.PNL_02_01_33);
            this.PNL_02_01.Location = new System.Drawing.Point(30, 10);
            this.PNL_02_01.Name = "PNL_02_01";
            this.PNL_02_01.Size = new System.Drawing.Size(811, 495);
            this.PNL_02_01.TabIndex = 6;
            // 
            // PNL_02_01_01
            // 
            this.PNL_02_01_01.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_01.Location = new System.Drawing.Point(3, 3);
            this.PNL_02_01_01.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_01.Name = "PNL_02_01_01";
            this.PNL_02_01_01.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_01.TabIndex = 0;
            this.PNL_02_01_01.Text = "称重模式";
            this.PNL_02_01_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_02
            // 
            this.PNL_02_01_02.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL_02_01_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PNL_02_01_02.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.PNL_02_01_02.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_02.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.PNL_02_01_02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.PNL_02_01_02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PNL_02_01_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_02.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_02.Image = global::UI.Properties.Resources.btn_radio;
            this.PNL_02_01_02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL_02_01_02.Location = new System.Drawing.Point(104, 3);
            this.PNL_02_01_02.Name = "PNL_02_01_02";
            this.PNL_02_01_02.Size = new System.Drawing.Size(128, 40);
            this.PNL_02_01_02.TabIndex = 7;
            this.PNL_02_01_02.Text = "弹窗显示重量";
            this.PNL_02_01_02.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL_02_01_02.UseVisualStyleBackColor = true;
            this.PNL_02_01_02.Click += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // PNL_02_01_03
            // 
            this.PNL_02_01_03.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL_02_01_03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PNL_02_01_03.Checked = true;
            this.PNL_02_01_03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PNL_02_01_03.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.PNL_02_01_03.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_03.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.PNL_02_01_03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.PNL_02_01_03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PNL_02_01_03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_03.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_03.Image = global::UI.Properties.Resources.btn_radio_on;
            this.PNL_02_01_03.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL_02_01_03.Location = new System.Drawing.Point(238, 3);
            this.PNL_02_01_03.Name = "PNL_02_01_03";
            this.PNL_02_01_03.Size = new System.Drawing.Size(128, 40);
            this.PNL_02_01_03.TabIndex = 7;
            this.PNL_02_01_03.Text = "实时显示重量";
            this.PNL_02_01_03.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL_02_01_03.UseVisualStyleBackColor = true;
            this.PNL_02_01_03.Click += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.label19.Location = new System.Drawing.Point(372, 3);
            this.label19.Margin = new System.Windows.Forms.Padding(3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(378, 40);
            this.label19.TabIndex = 0;
            this.label19.Text = "说明:该设置只适用于快餐模式";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(3, 49);
            this.label15.Margin = new System.Windows.Forms.Padding(3);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 40);
            this.label15.TabIndex = 0;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_04
            // 
            this.PNL_02_01_04.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL_02_01_04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PNL_02_01_04.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.PNL_02_01_04.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_04.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.PNL_02_01_04.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.PNL_02_01_04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PNL_02_01_04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_04.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_04.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_04.Image = global::UI.Properties.Resources.check_off;
            this.PNL_02_01_04.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL_02_01_04.Location = new System.Drawing.Point(104, 49);
            this.PNL_02_01_04.Name = "PNL_02_01_04";
            this.PNL_02_01_04.Padding = new System.Windows.Forms.Padding(2);
            this.PNL_02_01_04.Size = new System.Drawing.Size(128, 40);
            this.PNL_02_01_04.TabIndex = 7;
            this.PNL_02_01_04.Text = "是否连续称重";
            this.PNL_02_01_04.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL_02_01_04.UseVisualStyleBackColor = true;
            this.PNL_02_01_04.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // PNL_02_01_05
            // 
            this.PNL_02_01_05.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_05.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_05.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.PNL_02_01_05.Location = new System.Drawing.Point(238, 49);
            this.PNL_02_01_05.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_05.Name = "PNL_02_01_05";
            this.PNL_02_01_05.Size = new System.Drawing.Size(512, 40);
            this.PNL_02_01_05.TabIndex = 0;
            this.PNL_02_01_05.Text = "已称商品无需拿下秤，可连续添加多个商品称重";
            this.PNL_02_01_05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNL_02_01_06
            // 
            this.PNL_02_01_06.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_06.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_06.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_06.Location = new System.Drawing.Point(3, 95);
            this.PNL_02_01_06.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_06.Name = "PNL_02_01_06";
            this.PNL_02_01_06.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_06.TabIndex = 0;
            this.PNL_02_01_06.Text = "计价秤品牌";
            this.PNL_02_01_06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_07
            // 
            this.PNL_02_01_07._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_07._Border = 1;
            this.PNL_02_01_07._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_07._Radius = 1;
            this.PNL_02_01_07.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_07.Controls.Add(this.PNL_02_01_34);
            this.PNL_02_01_07.Location = new System.Drawing.Point(104, 95);
            this.PNL_02_01_07.Name = "PNL_02_01_07";
            this.PNL_02_01_07.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_07.TabIndex = 6;
            // 
            // PNL_02_01_34
            // 
            this.PNL_02_01_34.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_34.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_34.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_34.FormattingEnabled = true;
            this.PNL_02_01_34.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_34.Name = "PNL_02_01_34";
            this.PNL_02_01_34.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_34.TabIndex = 1;
            this.PNL_02_01_34.SelectionChangeCommitted += new System.EventHandler(this.PNL_02_01_34_SelectionChangeCommitted);
            // 
            // PNL_02_01_08
            // 
            this.PNL_02_01_08.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_08.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_08.Location = new System.Drawing.Point(381, 95);
            this.PNL_02_01_08.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_08.Name = "PNL_02_01_08";
            this.PNL_02_01_08.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_08.TabIndex = 4;
            this.PNL_02_01_08.Text = "端口";
            this.PNL_02_01_08.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_09
            // 
            this.PNL_02_01_09._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_09._Border = 1;
            this.PNL_02_01_09._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_09._Radius = 1;
            this.PNL_02_01_09.Controls.Add(this.PNL_02_01_35);
            this.PNL_02_01_09.Location = new System.Drawing.Point(482, 95);
            this.PNL_02_01_09.Name = "PNL_02_01_09";
            this.PNL_02_01_09.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_09.TabIndex = 5;
            // 
            // PNL_02_01_35
            // 
            this.PNL_02_01_35.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_35.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_35.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_35.FormattingEnabled = true;
            this.PNL_02_01_35.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_35.Name = "PNL_02_01_35";
            this.PNL_02_01_35.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_35.TabIndex = 1;
            // 
            // PNL_02_01_10
            // 
            this.PNL_02_01_10.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_10.Location = new System.Drawing.Point(3, 141);
            this.PNL_02_01_10.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_10.Name = "PNL_02_01_10";
            this.PNL_02_01_10.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_10.TabIndex = 0;
            this.PNL_02_01_10.Text = "连接参数";
            this.PNL_02_01_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_11
            // 
            this.PNL_02_01_11._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_11._Border = 1;
            this.PNL_02_01_11._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_11._Radius = 1;
            this.PNL_02_01_11.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_11.Controls.Add(this.PNL_02_01_36);
            this.PNL_02_01_11.Location = new System.Drawing.Point(104, 141);
            this.PNL_02_01_11.Name = "PNL_02_01_11";
            this.PNL_02_01_11.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_11.TabIndex = 6;
            // 
            // PNL_02_01_36
            // 
            this.PNL_02_01_36.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_36.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_36.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_36.FormattingEnabled = true;
            this.PNL_02_01_36.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_36.Name = "PNL_02_01_36";
            this.PNL_02_01_36.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_36.TabIndex = 1;
            // 
            // PNL_02_01_12
            // 
            this.PNL_02_01_12.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_12.Location = new System.Drawing.Point(381, 141);
            this.PNL_02_01_12.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_12.Name = "PNL_02_01_12";
            this.PNL_02_01_12.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_12.TabIndex = 4;
            this.PNL_02_01_12.Text = "发送模式";
            this.PNL_02_01_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_13
            // 
            this.PNL_02_01_13._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_13._Border = 1;
            this.PNL_02_01_13._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_13._Radius = 1;
            this.PNL_02_01_13.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_13.Controls.Add(this.PNL_02_01_37);
            this.PNL_02_01_13.Location = new System.Drawing.Point(482, 141);
            this.PNL_02_01_13.Name = "PNL_02_01_13";
            this.PNL_02_01_13.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_13.TabIndex = 6;
            // 
            // PNL_02_01_37
            // 
            this.PNL_02_01_37.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_37.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_37.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_37.FormattingEnabled = true;
            this.PNL_02_01_37.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_37.Name = "PNL_02_01_37";
            this.PNL_02_01_37.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_37.TabIndex = 1;
            // 
            // PNL_02_01_14
            // 
            this.PNL_02_01_14.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_14.Location = new System.Drawing.Point(3, 187);
            this.PNL_02_01_14.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_14.Name = "PNL_02_01_14";
            this.PNL_02_01_14.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_14.TabIndex = 0;
            this.PNL_02_01_14.Text = "发送字符";
            this.PNL_02_01_14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_15
            // 
            this.PNL_02_01_15._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_15._Border = 1;
            this.PNL_02_01_15._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_15._Radius = 1;
            this.PNL_02_01_15.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_15.Controls.Add(this.PNL_02_01_38);
            this.PNL_02_01_15.Location = new System.Drawing.Point(104, 187);
            this.PNL_02_01_15.Name = "PNL_02_01_15";
            this.PNL_02_01_15.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_15.TabIndex = 6;
            // 
            // PNL_02_01_38
            // 
            this.PNL_02_01_38.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_38.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_38.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_38.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_38.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_38.Name = "PNL_02_01_38";
            this.PNL_02_01_38.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_38.TabIndex = 0;
            this.PNL_02_01_38.Text = "P";
            // 
            // PNL_02_01_47
            // 
            this.PNL_02_01_47.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_47.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_47.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_47.Location = new System.Drawing.Point(381, 187);
            this.PNL_02_01_47.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_47.Name = "PNL_02_01_47";
            this.PNL_02_01_47.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_47.TabIndex = 0;
            this.PNL_02_01_47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_16
            // 
            this.PNL_02_01_16.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL_02_01_16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PNL_02_01_16.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.PNL_02_01_16.FlatAppearance.BorderSize = 0;
            this.PNL_02_01_16.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.PNL_02_01_16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.PNL_02_01_16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PNL_02_01_16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_16.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_16.Image = global::UI.Properties.Resources.check_off;
            this.PNL_02_01_16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL_02_01_16.Location = new System.Drawing.Point(482, 187);
            this.PNL_02_01_16.Name = "PNL_02_01_16";
            this.PNL_02_01_16.Padding = new System.Windows.Forms.Padding(2);
            this.PNL_02_01_16.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_16.TabIndex = 7;
            this.PNL_02_01_16.Text = "发送ASC码";
            this.PNL_02_01_16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL_02_01_16.UseVisualStyleBackColor = true;
            this.PNL_02_01_16.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // PNL_02_01_17
            // 
            this.PNL_02_01_17.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_17.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_17.Location = new System.Drawing.Point(3, 233);
            this.PNL_02_01_17.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_17.Name = "PNL_02_01_17";
            this.PNL_02_01_17.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_17.TabIndex = 0;
            this.PNL_02_01_17.Text = "延时(秒)";
            this.PNL_02_01_17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_18
            // 
            this.PNL_02_01_18._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_18._Border = 1;
            this.PNL_02_01_18._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.PNL_02_01_18._Radius = 1;
            this.PNL_02_01_18.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_18.Controls.Add(this.PNL_02_01_39);
            this.PNL_02_01_18.Location = new System.Drawing.Point(104, 233);
            this.PNL_02_01_18.Name = "PNL_02_01_18";
            this.PNL_02_01_18.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_18.TabIndex = 6;
            // 
            // PNL_02_01_39
            // 
            this.PNL_02_01_39.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_39.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_39.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_39.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_39.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_39.Name = "PNL_02_01_39";
            this.PNL_02_01_39.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_39.TabIndex = 0;
            this.PNL_02_01_39.Text = "0.5";
            // 
            // PNL_02_01_19
            // 
            this.PNL_02_01_19.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_19.Location = new System.Drawing.Point(381, 233);
            this.PNL_02_01_19.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_19.Name = "PNL_02_01_19";
            this.PNL_02_01_19.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_19.TabIndex = 4;
            this.PNL_02_01_19.Text = "最小长度";
            this.PNL_02_01_19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_20
            // 
            this.PNL_02_01_20._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_20._Border = 1;
            this.PNL_02_01_20._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_20._Radius = 1;
            this.PNL_02_01_20.Controls.Add(this.PNL_02_01_40);
            this.PNL_02_01_20.Location = new System.Drawing.Point(482, 233);
            this.PNL_02_01_20.Name = "PNL_02_01_20";
            this.PNL_02_01_20.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_20.TabIndex = 5;
            // 
            // PNL_02_01_40
            // 
            this.PNL_02_01_40.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_40.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_40.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_40.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_40.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_40.Name = "PNL_02_01_40";
            this.PNL_02_01_40.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_40.TabIndex = 0;
            this.PNL_02_01_40.Text = "1";
            // 
            // PNL_02_01_21
            // 
            this.PNL_02_01_21.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_21.Location = new System.Drawing.Point(3, 279);
            this.PNL_02_01_21.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_21.Name = "PNL_02_01_21";
            this.PNL_02_01_21.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_21.TabIndex = 0;
            this.PNL_02_01_21.Text = "数据格式";
            this.PNL_02_01_21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_22
            // 
            this.PNL_02_01_22._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_22._Border = 1;
            this.PNL_02_01_22._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_22._Radius = 1;
            this.PNL_02_01_22.Controls.Add(this.PNL_02_01_41);
            this.PNL_02_01_22.Location = new System.Drawing.Point(104, 279);
            this.PNL_02_01_22.Name = "PNL_02_01_22";
            this.PNL_02_01_22.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_22.TabIndex = 5;
            // 
            // PNL_02_01_41
            // 
            this.PNL_02_01_41.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_41.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_41.FormattingEnabled = true;
            this.PNL_02_01_41.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_41.Name = "PNL_02_01_41";
            this.PNL_02_01_41.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_41.TabIndex = 1;
            // 
            // PNL_02_01_23
            // 
            this.PNL_02_01_23.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_23.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_23.Location = new System.Drawing.Point(381, 279);
            this.PNL_02_01_23.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_23.Name = "PNL_02_01_23";
            this.PNL_02_01_23.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_23.TabIndex = 4;
            this.PNL_02_01_23.Text = "小数位数";
            this.PNL_02_01_23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_24
            // 
            this.PNL_02_01_24._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_24._Border = 1;
            this.PNL_02_01_24._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_24._Radius = 1;
            this.PNL_02_01_24.Controls.Add(this.PNL_02_01_42);
            this.PNL_02_01_24.Location = new System.Drawing.Point(482, 279);
            this.PNL_02_01_24.Name = "PNL_02_01_24";
            this.PNL_02_01_24.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_24.TabIndex = 5;
            // 
            // PNL_02_01_42
            // 
            this.PNL_02_01_42.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_42.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_42.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_42.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_42.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_42.Name = "PNL_02_01_42";
            this.PNL_02_01_42.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_42.TabIndex = 0;
            this.PNL_02_01_42.Text = "3";
            // 
            // PNL_02_01_25
            // 
            this.PNL_02_01_25.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_25.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_25.Location = new System.Drawing.Point(3, 325);
            this.PNL_02_01_25.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_25.Name = "PNL_02_01_25";
            this.PNL_02_01_25.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_25.TabIndex = 0;
            this.PNL_02_01_25.Text = "读取位置";
            this.PNL_02_01_25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_26
            // 
            this.PNL_02_01_26._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_26._Border = 1;
            this.PNL_02_01_26._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_26._Radius = 1;
            this.PNL_02_01_26.Controls.Add(this.PNL_02_01_43);
            this.PNL_02_01_26.Location = new System.Drawing.Point(104, 325);
            this.PNL_02_01_26.Name = "PNL_02_01_26";
            this.PNL_02_01_26.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_26.TabIndex = 5;
            // 
            // PNL_02_01_43
            // 
            this.PNL_02_01_43.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_43.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_43.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_43.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_43.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_43.Name = "PNL_02_01_43";
            this.PNL_02_01_43.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_43.TabIndex = 0;
            this.PNL_02_01_43.Text = "1";
            // 
            // PNL_02_01_27
            // 
            this.PNL_02_01_27.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_27.Location = new System.Drawing.Point(381, 325);
            this.PNL_02_01_27.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_27.Name = "PNL_02_01_27";
            this.PNL_02_01_27.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_27.TabIndex = 4;
            this.PNL_02_01_27.Text = "数据长度";
            this.PNL_02_01_27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_28
            // 
            this.PNL_02_01_28._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_28._Border = 1;
            this.PNL_02_01_28._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_28._Radius = 1;
            this.PNL_02_01_28.Controls.Add(this.PNL_02_01_44);
            this.PNL_02_01_28.Location = new System.Drawing.Point(482, 325);
            this.PNL_02_01_28.Name = "PNL_02_01_28";
            this.PNL_02_01_28.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_28.TabIndex = 5;
            // 
            // PNL_02_01_44
            // 
            this.PNL_02_01_44.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_44.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PNL_02_01_44.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_44.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_44.Location = new System.Drawing.Point(9, 9);
            this.PNL_02_01_44.Name = "PNL_02_01_44";
            this.PNL_02_01_44.Size = new System.Drawing.Size(252, 22);
            this.PNL_02_01_44.TabIndex = 0;
            this.PNL_02_01_44.Text = "8";
            // 
            // PNL_02_01_29
            // 
            this.PNL_02_01_29.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_29.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_29.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_29.Location = new System.Drawing.Point(3, 371);
            this.PNL_02_01_29.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_29.Name = "PNL_02_01_29";
            this.PNL_02_01_29.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_29.TabIndex = 0;
            this.PNL_02_01_29.Text = "公斤转换";
            this.PNL_02_01_29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_30
            // 
            this.PNL_02_01_30._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_30._Border = 1;
            this.PNL_02_01_30._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_30._Radius = 1;
            this.PNL_02_01_30.Controls.Add(this.PNL_02_01_45);
            this.PNL_02_01_30.Location = new System.Drawing.Point(104, 371);
            this.PNL_02_01_30.Name = "PNL_02_01_30";
            this.PNL_02_01_30.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_30.TabIndex = 5;
            // 
            // PNL_02_01_45
            // 
            this.PNL_02_01_45.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_45.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_45.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_45.FormattingEnabled = true;
            this.PNL_02_01_45.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_45.Name = "PNL_02_01_45";
            this.PNL_02_01_45.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_45.TabIndex = 1;
            // 
            // PNL_02_01_31
            // 
            this.PNL_02_01_31.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_31.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_31.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_31.Location = new System.Drawing.Point(381, 371);
            this.PNL_02_01_31.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_31.Name = "PNL_02_01_31";
            this.PNL_02_01_31.Size = new System.Drawing.Size(95, 40);
            this.PNL_02_01_31.TabIndex = 4;
            this.PNL_02_01_31.Text = "稳定重量";
            this.PNL_02_01_31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_32
            // 
            this.PNL_02_01_32._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_32._Border = 1;
            this.PNL_02_01_32._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_32._Radius = 1;
            this.PNL_02_01_32.Controls.Add(this.PNL_02_01_46);
            this.PNL_02_01_32.Location = new System.Drawing.Point(482, 371);
            this.PNL_02_01_32.Name = "PNL_02_01_32";
            this.PNL_02_01_32.Size = new System.Drawing.Size(271, 40);
            this.PNL_02_01_32.TabIndex = 5;
            // 
            // PNL_02_01_46
            // 
            this.PNL_02_01_46.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PNL_02_01_46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_02_01_46.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_46.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_46.FormattingEnabled = true;
            this.PNL_02_01_46.Location = new System.Drawing.Point(3, 6);
            this.PNL_02_01_46.Name = "PNL_02_01_46";
            this.PNL_02_01_46.Size = new System.Drawing.Size(265, 28);
            this.PNL_02_01_46.TabIndex = 1;
            // 
            // PNL_02_01_48
            // 
            this.PNL_02_01_48.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_48.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_48.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_02_01_48.Location = new System.Drawing.Point(3, 417);
            this.PNL_02_01_48.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_02_01_48.Name = "PNL_02_01_48";
            this.PNL_02_01_48.Size = new System.Drawing.Size(374, 40);
            this.PNL_02_01_48.TabIndex = 0;
            this.PNL_02_01_48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_02_01_33
            // 
            this.PNL_02_01_33.AutoSize = true;
            this.PNL_02_01_33.BackColor = System.Drawing.Color.White;
            this.PNL_02_01_33.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_02_01_33.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.PNL_02_01_33.Location = new System.Drawing.Point(380, 414);
            this.PNL_02_01_33.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_02_01_33.Name = "PNL_02_01_33";
            this.PNL_02_01_33.Size = new System.Drawing.Size(361, 20);
            this.PNL_02_01_33.TabIndex = 4;
            this.PNL_02_01_33.Text = "          说明：设置【稳定重量】后，读取商品重量会慢些 ";
            this.PNL_02_01_33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_01_01
            // 
            this.PNL_01_01.BackColor = System.Drawing.Color.White;
            this.PNL_01_01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_01_01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_01_01.Location = new System.Drawing.Point(33, 21);
            this.PNL_01_01.Margin = new System.Windows.Forms.Padding(3);
            this.PNL_01_01.Name = "PNL_01_01";
            this.PNL_01_01.Size = new System.Drawing.Size(95, 40);
            this.PNL_01_01.TabIndex = 0;
            this.PNL_01_01.Text = "直连计价秤";
            this.PNL_01_01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PNL_TOP
            // 
            this.PNL_TOP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNL_TOP.Controls.Add(this.btnExit);
            this.PNL_TOP.Controls.Add(this.lblTitle);
            this.PNL_TOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_TOP.Location = new System.Drawing.Point(0, 0);
            this.PNL_TOP.Name = "PNL_TOP";
            this.PNL_TOP.Size = new System.Drawing.Size(954, 50);
            this.PNL_TOP.TabIndex = 7;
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
            this.btnExit.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "计价秤";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_BOTTOM
            // 
            this.PNL_BOTTOM.BackColor = System.Drawing.Color.White;
            this.PNL_BOTTOM.Controls.Add(this.btnSave);
            this.PNL_BOTTOM.Controls.Add(this.PNL_LINE);
            this.PNL_BOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_BOTTOM.Location = new System.Drawing.Point(0, 664);
            this.PNL_BOTTOM.Name = "PNL_BOTTOM";
            this.PNL_BOTTOM.Size = new System.Drawing.Size(954, 59);
            this.PNL_BOTTOM.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 15;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(31, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // PNL_LINE
            // 
            this.PNL_LINE.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.PNL_LINE.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_LINE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_LINE.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_LINE.Location = new System.Drawing.Point(0, 0);
            this.PNL_LINE.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_LINE.Name = "PNL_LINE";
            this.PNL_LINE.Size = new System.Drawing.Size(954, 1);
            this.PNL_LINE.TabIndex = 0;
            // 
            // PNL_01
            // 
            this.PNL_01.Controls.Add(this.PNL_01_01);
            this.PNL_01.Controls.Add(this.PNL_01_02);
            this.PNL_01.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_01.Location = new System.Drawing.Point(0, 50);
            this.PNL_01.Name = "PNL_01";
            this.PNL_01.Size = new System.Drawing.Size(954, 63);
            this.PNL_01.TabIndex = 9;
            // 
            // PNL_01_02
            // 
            this.PNL_01_02.Appearance = System.Windows.Forms.Appearance.Button;
            this.PNL_01_02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PNL_01_02.Checked = true;
            this.PNL_01_02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PNL_01_02.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.PNL_01_02.FlatAppearance.BorderSize = 0;
            this.PNL_01_02.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.PNL_01_02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.PNL_01_02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PNL_01_02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PNL_01_02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PNL_01_02.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_01_02.Image = global::UI.Properties.Resources.btn_check_on;
            this.PNL_01_02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PNL_01_02.Location = new System.Drawing.Point(134, 21);
            this.PNL_01_02.Name = "PNL_01_02";
            this.PNL_01_02.Size = new System.Drawing.Size(95, 40);
            this.PNL_01_02.TabIndex = 7;
            this.PNL_01_02.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PNL_01_02.UseVisualStyleBackColor = true;
            this.PNL_01_02.CheckedChanged += new System.EventHandler(this.Tab_Click);
            // 
            // PNL_02
            // 
            this.PNL_02.Controls.Add(this.PNL_02_01);
            this.PNL_02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_02.Location = new System.Drawing.Point(0, 113);
            this.PNL_02.Name = "PNL_02";
            this.PNL_02.Size = new System.Drawing.Size(954, 551);
            this.PNL_02.TabIndex = 3;
            // 
            // FrmSettingScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.PNL_02);
            this.Controls.Add(this.PNL_01);
            this.Controls.Add(this.PNL_BOTTOM);
            this.Controls.Add(this.PNL_TOP);
            this.Name = "FrmSettingScale";
            this.Text = "计价秤";
            this.Load += new System.EventHandler(this.FrmElectronicScale_Load);
            this.PNL_02_01.ResumeLayout(false);
            this.PNL_02_01.PerformLayout();
            this.PNL_02_01_07.ResumeLayout(false);
            this.PNL_02_01_09.ResumeLayout(false);
            this.PNL_02_01_11.ResumeLayout(false);
            this.PNL_02_01_13.ResumeLayout(false);
            this.PNL_02_01_15.ResumeLayout(false);
            this.PNL_02_01_15.PerformLayout();
            this.PNL_02_01_18.ResumeLayout(false);
            this.PNL_02_01_18.PerformLayout();
            this.PNL_02_01_20.ResumeLayout(false);
            this.PNL_02_01_20.PerformLayout();
            this.PNL_02_01_22.ResumeLayout(false);
            this.PNL_02_01_24.ResumeLayout(false);
            this.PNL_02_01_24.PerformLayout();
            this.PNL_02_01_26.ResumeLayout(false);
            this.PNL_02_01_26.PerformLayout();
            this.PNL_02_01_28.ResumeLayout(false);
            this.PNL_02_01_28.PerformLayout();
            this.PNL_02_01_30.ResumeLayout(false);
            this.PNL_02_01_32.ResumeLayout(false);
            this.PNL_TOP.ResumeLayout(false);
            this.PNL_BOTTOM.ResumeLayout(false);
            this.PNL_01.ResumeLayout(false);
            this.PNL_02.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel PNL_02_01;
        private System.Windows.Forms.Panel PNL_TOP;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel PNL_BOTTOM;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label PNL_LINE;
        private System.Windows.Forms.Label PNL_01_01;
        private Utility.XPanel PNL_02_01_22;
        private Utility.XPanel PNL_02_01_07;
        private System.Windows.Forms.ComboBox PNL_02_01_34;
        private Utility.XPanel PNL_02_01_18;
        private Utility.XPanel PNL_02_01_15;
        private Utility.XPanel PNL_02_01_11;
        private Utility.XPanel PNL_02_01_30;
        private Utility.XPanel PNL_02_01_26;
        private System.Windows.Forms.TextBox PNL_02_01_43;
        private Utility.XPanel PNL_02_01_32;
        private Utility.XPanel PNL_02_01_20;
        private System.Windows.Forms.TextBox PNL_02_01_40;
        private System.Windows.Forms.Label PNL_02_01_19;
        private System.Windows.Forms.Label PNL_02_01_08;
        private System.Windows.Forms.CheckBox PNL_02_01_16;
        private System.Windows.Forms.Panel PNL_01;
        private System.Windows.Forms.CheckBox PNL_02_01_02;
        private System.Windows.Forms.CheckBox PNL_02_01_03;
        private System.Windows.Forms.CheckBox PNL_02_01_04;
        private System.Windows.Forms.Label PNL_02_01_29;
        private System.Windows.Forms.Label PNL_02_01_25;
        private System.Windows.Forms.Label PNL_02_01_21;
        private System.Windows.Forms.Label PNL_02_01_17;
        private System.Windows.Forms.Label PNL_02_01_14;
        private System.Windows.Forms.Label PNL_02_01_10;
        private System.Windows.Forms.Label PNL_02_01_06;
        private Utility.XPanel PNL_02_01_09;
        private System.Windows.Forms.ComboBox PNL_02_01_46;
        private Utility.XPanel PNL_02_01_28;
        private System.Windows.Forms.TextBox PNL_02_01_44;
        private Utility.XPanel PNL_02_01_24;
        private System.Windows.Forms.TextBox PNL_02_01_42;
        private System.Windows.Forms.Label PNL_02_01_31;
        private System.Windows.Forms.Label PNL_02_01_27;
        private System.Windows.Forms.Label PNL_02_01_23;
        private System.Windows.Forms.TextBox PNL_02_01_39;
        private System.Windows.Forms.TextBox PNL_02_01_38;
        private System.Windows.Forms.ComboBox PNL_02_01_41;
        private System.Windows.Forms.ComboBox PNL_02_01_45;
        private System.Windows.Forms.Label PNL_02_01_33;
        private System.Windows.Forms.Panel PNL_02;
        private System.Windows.Forms.Label PNL_02_01_01;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label PNL_02_01_47;
        private System.Windows.Forms.ComboBox PNL_02_01_35;
        private System.Windows.Forms.Label PNL_02_01_48;
        private System.Windows.Forms.CheckBox PNL_01_02;
        private System.Windows.Forms.Label PNL_02_01_05;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox PNL_02_01_36;
        private System.Windows.Forms.Label PNL_02_01_12;
        private Utility.XPanel PNL_02_01_13;
        private System.Windows.Forms.ComboBox PNL_02_01_37;
    }
}

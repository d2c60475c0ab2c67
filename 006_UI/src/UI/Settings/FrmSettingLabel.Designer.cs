using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utility;
using Model;
using BLL;

namespace UI
{
    partial class FrmSettingLabel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private Panel canvas;
        private System.ComponentModel.IContainer components = null;
        private Ts_Print_Template _template;
        private Ts_Print_Config_Query _model;
        float pxwidth;
        readonly double checkPaperWidth;
        readonly double checkPaperHeight;
        //绘画坐标
        Point _Point;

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

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int Index);

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.header = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Label();
            this.TITLE = new System.Windows.Forms.Label();
            this.HEAD = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelHeight = new System.Windows.Forms.TextBox();
            this.WIDTHUNIT = new System.Windows.Forms.Label();
            this.WIDTHNAME = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelWidth = new System.Windows.Forms.TextBox();
            this.HEIGHTUNIT = new System.Windows.Forms.Label();
            this.HEIGHTNAME = new System.Windows.Forms.Label();
            this.LABELSIZE = new System.Windows.Forms.Label();
            this.FOOT = new System.Windows.Forms.Panel();
            this.btnUse = new Utility.XLabel();
            this.FOOTLINE = new System.Windows.Forms.Label();
            this.LEFT = new System.Windows.Forms.Panel();
            this.tabback = new System.Windows.Forms.FlowLayoutPanel();
            this.MIDDLE = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.canvasbase = new System.Windows.Forms.Panel();
            this.RIGHT = new System.Windows.Forms.Panel();
            this.btnAddText = new Utility.XLabel();
            this.ATTRBG = new System.Windows.Forms.Panel();
            this.btnDOWN = new System.Windows.Forms.Label();
            this.btnRIGHT = new System.Windows.Forms.Label();
            this.btnLEFT = new System.Windows.Forms.Label();
            this.btnUP = new System.Windows.Forms.Label();
            this.btnBold = new System.Windows.Forms.CheckBox();
            this.lblFamily = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.TextBox();
            this.LINE = new System.Windows.Forms.Panel();
            this.content = new System.Windows.Forms.FlowLayoutPanel();
            this.CONTENTSET = new System.Windows.Forms.Label();
            this.header.SuspendLayout();
            this.HEAD.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.FOOT.SuspendLayout();
            this.LEFT.SuspendLayout();
            this.MIDDLE.SuspendLayout();
            this.RIGHT.SuspendLayout();
            this.ATTRBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.header.Controls.Add(this.btnReturn);
            this.header.Controls.Add(this.TITLE);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(957, 50);
            this.header.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Image = global::UI.Properties.Resources.set_back;
            this.btnReturn.Location = new System.Drawing.Point(30, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(65, 34);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = " 返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // TITLE
            // 
            this.TITLE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TITLE.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TITLE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.TITLE.Location = new System.Drawing.Point(0, 0);
            this.TITLE.Name = "TITLE";
            this.TITLE.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.TITLE.Size = new System.Drawing.Size(957, 50);
            this.TITLE.TabIndex = 0;
            this.TITLE.Text = "标签打印模板设计";
            this.TITLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HEAD
            // 
            this.HEAD.BackColor = System.Drawing.Color.White;
            this.HEAD.Controls.Add(this.panel3);
            this.HEAD.Controls.Add(this.panel2);
            this.HEAD.Controls.Add(this.LABELSIZE);
            this.HEAD.Dock = System.Windows.Forms.DockStyle.Top;
            this.HEAD.Location = new System.Drawing.Point(0, 50);
            this.HEAD.Name = "HEAD";
            this.HEAD.Size = new System.Drawing.Size(957, 65);
            this.HEAD.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::UI.Properties.Resources.lattice;
            this.panel3.Controls.Add(this.labelHeight);
            this.panel3.Controls.Add(this.WIDTHUNIT);
            this.panel3.Controls.Add(this.WIDTHNAME);
            this.panel3.Location = new System.Drawing.Point(270, 14);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(142, 36);
            this.panel3.TabIndex = 1;
            // 
            // labelHeight
            // 
            this.labelHeight.BackColor = System.Drawing.Color.White;
            this.labelHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelHeight.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelHeight.Location = new System.Drawing.Point(42, 9);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(58, 19);
            this.labelHeight.TabIndex = 0;
            this.labelHeight.Text = "30";
            this.labelHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.labelHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CanvasSize_KeyUp);
            // 
            // WIDTHUNIT
            // 
            this.WIDTHUNIT.BackColor = System.Drawing.Color.White;
            this.WIDTHUNIT.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.WIDTHUNIT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.WIDTHUNIT.Location = new System.Drawing.Point(103, 1);
            this.WIDTHUNIT.Margin = new System.Windows.Forms.Padding(0);
            this.WIDTHUNIT.Name = "WIDTHUNIT";
            this.WIDTHUNIT.Size = new System.Drawing.Size(38, 34);
            this.WIDTHUNIT.TabIndex = 0;
            this.WIDTHUNIT.Text = "mm";
            this.WIDTHUNIT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WIDTHNAME
            // 
            this.WIDTHNAME.BackColor = System.Drawing.Color.White;
            this.WIDTHNAME.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.WIDTHNAME.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.WIDTHNAME.Location = new System.Drawing.Point(1, 1);
            this.WIDTHNAME.Margin = new System.Windows.Forms.Padding(0);
            this.WIDTHNAME.Name = "WIDTHNAME";
            this.WIDTHNAME.Size = new System.Drawing.Size(38, 34);
            this.WIDTHNAME.TabIndex = 0;
            this.WIDTHNAME.Text = "高";
            this.WIDTHNAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::UI.Properties.Resources.lattice;
            this.panel2.Controls.Add(this.labelWidth);
            this.panel2.Controls.Add(this.HEIGHTUNIT);
            this.panel2.Controls.Add(this.HEIGHTNAME);
            this.panel2.Location = new System.Drawing.Point(109, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(142, 36);
            this.panel2.TabIndex = 1;
            // 
            // labelWidth
            // 
            this.labelWidth.BackColor = System.Drawing.Color.White;
            this.labelWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelWidth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelWidth.Location = new System.Drawing.Point(42, 9);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(58, 19);
            this.labelWidth.TabIndex = 0;
            this.labelWidth.Text = "50";
            this.labelWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.labelWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CanvasSize_KeyUp);
            // 
            // HEIGHTUNIT
            // 
            this.HEIGHTUNIT.BackColor = System.Drawing.Color.White;
            this.HEIGHTUNIT.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.HEIGHTUNIT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.HEIGHTUNIT.Location = new System.Drawing.Point(103, 1);
            this.HEIGHTUNIT.Margin = new System.Windows.Forms.Padding(0);
            this.HEIGHTUNIT.Name = "HEIGHTUNIT";
            this.HEIGHTUNIT.Size = new System.Drawing.Size(38, 34);
            this.HEIGHTUNIT.TabIndex = 0;
            this.HEIGHTUNIT.Text = "mm";
            this.HEIGHTUNIT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HEIGHTNAME
            // 
            this.HEIGHTNAME.BackColor = System.Drawing.Color.White;
            this.HEIGHTNAME.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.HEIGHTNAME.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.HEIGHTNAME.Location = new System.Drawing.Point(1, 1);
            this.HEIGHTNAME.Margin = new System.Windows.Forms.Padding(0);
            this.HEIGHTNAME.Name = "HEIGHTNAME";
            this.HEIGHTNAME.Size = new System.Drawing.Size(38, 34);
            this.HEIGHTNAME.TabIndex = 0;
            this.HEIGHTNAME.Text = "宽";
            this.HEIGHTNAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LABELSIZE
            // 
            this.LABELSIZE.BackColor = System.Drawing.Color.White;
            this.LABELSIZE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LABELSIZE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LABELSIZE.Location = new System.Drawing.Point(30, 13);
            this.LABELSIZE.Margin = new System.Windows.Forms.Padding(0);
            this.LABELSIZE.Name = "LABELSIZE";
            this.LABELSIZE.Size = new System.Drawing.Size(80, 40);
            this.LABELSIZE.TabIndex = 0;
            this.LABELSIZE.Text = "标签尺寸";
            this.LABELSIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FOOT
            // 
            this.FOOT.BackColor = System.Drawing.Color.White;
            this.FOOT.Controls.Add(this.btnUse);
            this.FOOT.Controls.Add(this.FOOTLINE);
            this.FOOT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FOOT.Location = new System.Drawing.Point(0, 663);
            this.FOOT.Name = "FOOT";
            this.FOOT.Size = new System.Drawing.Size(957, 60);
            this.FOOT.TabIndex = 0;
            // 
            // btnUse
            // 
            this.btnUse._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btnUse._Border = 0;
            this.btnUse._BorderColor = System.Drawing.Color.White;
            this.btnUse._ForeColor = System.Drawing.Color.White;
            this.btnUse._Radius = 15;
            this.btnUse.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUse.Location = new System.Drawing.Point(30, 10);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(116, 40);
            this.btnUse.TabIndex = 0;
            this.btnUse.Text = "使用模板";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // FOOTLINE
            // 
            this.FOOTLINE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.FOOTLINE.Dock = System.Windows.Forms.DockStyle.Top;
            this.FOOTLINE.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FOOTLINE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.FOOTLINE.Location = new System.Drawing.Point(0, 0);
            this.FOOTLINE.Margin = new System.Windows.Forms.Padding(0);
            this.FOOTLINE.Name = "FOOTLINE";
            this.FOOTLINE.Size = new System.Drawing.Size(957, 1);
            this.FOOTLINE.TabIndex = 0;
            // 
            // LEFT
            // 
            this.LEFT.BackColor = System.Drawing.Color.White;
            this.LEFT.Controls.Add(this.tabback);
            this.LEFT.Dock = System.Windows.Forms.DockStyle.Left;
            this.LEFT.Location = new System.Drawing.Point(0, 115);
            this.LEFT.Name = "LEFT";
            this.LEFT.Size = new System.Drawing.Size(193, 548);
            this.LEFT.TabIndex = 0;
            // 
            // tabback
            // 
            this.tabback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.tabback.Location = new System.Drawing.Point(30, 0);
            this.tabback.Name = "tabback";
            this.tabback.Size = new System.Drawing.Size(161, 1);
            this.tabback.TabIndex = 0;
            // 
            // MIDDLE
            // 
            this.MIDDLE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.MIDDLE.Controls.Add(this.btnSave);
            this.MIDDLE.Controls.Add(this.canvasbase);
            this.MIDDLE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MIDDLE.Location = new System.Drawing.Point(193, 115);
            this.MIDDLE.Name = "MIDDLE";
            this.MIDDLE.Size = new System.Drawing.Size(396, 548);
            this.MIDDLE.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(149, 493);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // canvasbase
            // 
            this.canvasbase.BackColor = System.Drawing.Color.Transparent;
            this.canvasbase.Location = new System.Drawing.Point(0, 0);
            this.canvasbase.Name = "canvasbase";
            this.canvasbase.Size = new System.Drawing.Size(393, 470);
            this.canvasbase.TabIndex = 1;
            // 
            // RIGHT
            // 
            this.RIGHT.BackColor = System.Drawing.Color.White;
            this.RIGHT.Controls.Add(this.btnAddText);
            this.RIGHT.Controls.Add(this.ATTRBG);
            this.RIGHT.Controls.Add(this.LINE);
            this.RIGHT.Controls.Add(this.content);
            this.RIGHT.Controls.Add(this.CONTENTSET);
            this.RIGHT.Dock = System.Windows.Forms.DockStyle.Right;
            this.RIGHT.Location = new System.Drawing.Point(589, 115);
            this.RIGHT.Name = "RIGHT";
            this.RIGHT.Size = new System.Drawing.Size(368, 548);
            this.RIGHT.TabIndex = 5;
            // 
            // btnAddText
            // 
            this.btnAddText._BackColor = System.Drawing.Color.White;
            this.btnAddText._Border = 1;
            this.btnAddText._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnAddText._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnAddText._Radius = 8;
            this.btnAddText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddText.Location = new System.Drawing.Point(187, 510);
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.Size = new System.Drawing.Size(138, 35);
            this.btnAddText.TabIndex = 6;
            this.btnAddText.Text = "添加文本";
            this.btnAddText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            // 
            // ATTRBG
            // 
            this.ATTRBG.BackgroundImage = global::UI.Properties.Resources.labelattr;
            this.ATTRBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ATTRBG.Controls.Add(this.btnDOWN);
            this.ATTRBG.Controls.Add(this.btnRIGHT);
            this.ATTRBG.Controls.Add(this.btnLEFT);
            this.ATTRBG.Controls.Add(this.btnUP);
            this.ATTRBG.Controls.Add(this.btnBold);
            this.ATTRBG.Controls.Add(this.lblFamily);
            this.ATTRBG.Controls.Add(this.lblSize);
            this.ATTRBG.Controls.Add(this.lblHeight);
            this.ATTRBG.Controls.Add(this.lblWidth);
            this.ATTRBG.Location = new System.Drawing.Point(0, 0);
            this.ATTRBG.Name = "ATTRBG";
            this.ATTRBG.Size = new System.Drawing.Size(168, 386);
            this.ATTRBG.TabIndex = 5;
            // 
            // btnDOWN
            // 
            this.btnDOWN.BackColor = System.Drawing.Color.Transparent;
            this.btnDOWN.Location = new System.Drawing.Point(87, 336);
            this.btnDOWN.Name = "btnDOWN";
            this.btnDOWN.Size = new System.Drawing.Size(35, 30);
            this.btnDOWN.TabIndex = 16;
            this.btnDOWN.Click += new System.EventHandler(this.btnMoveLocation_Click);
            // 
            // btnRIGHT
            // 
            this.btnRIGHT.BackColor = System.Drawing.Color.Transparent;
            this.btnRIGHT.Location = new System.Drawing.Point(124, 311);
            this.btnRIGHT.Name = "btnRIGHT";
            this.btnRIGHT.Size = new System.Drawing.Size(35, 30);
            this.btnRIGHT.TabIndex = 16;
            this.btnRIGHT.Click += new System.EventHandler(this.btnMoveLocation_Click);
            // 
            // btnLEFT
            // 
            this.btnLEFT.BackColor = System.Drawing.Color.Transparent;
            this.btnLEFT.Location = new System.Drawing.Point(49, 311);
            this.btnLEFT.Name = "btnLEFT";
            this.btnLEFT.Size = new System.Drawing.Size(35, 30);
            this.btnLEFT.TabIndex = 16;
            this.btnLEFT.Click += new System.EventHandler(this.btnMoveLocation_Click);
            // 
            // btnUP
            // 
            this.btnUP.BackColor = System.Drawing.Color.Transparent;
            this.btnUP.Location = new System.Drawing.Point(87, 282);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(35, 30);
            this.btnUP.TabIndex = 16;
            this.btnUP.Click += new System.EventHandler(this.btnMoveLocation_Click);
            // 
            // btnBold
            // 
            this.btnBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnBold.BackColor = System.Drawing.Color.White;
            this.btnBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBold.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.BorderSize = 0;
            this.btnBold.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnBold.Image = global::UI.Properties.Resources.btn_check_off;
            this.btnBold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBold.Location = new System.Drawing.Point(47, 240);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(44, 29);
            this.btnBold.TabIndex = 15;
            this.btnBold.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBold.UseVisualStyleBackColor = false;
            this.btnBold.CheckedChanged += new System.EventHandler(this.btnBold_CheckedChanged);
            // 
            // lblFamily
            // 
            this.lblFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblFamily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFamily.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFamily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblFamily.FormattingEnabled = true;
            this.lblFamily.Location = new System.Drawing.Point(54, 150);
            this.lblFamily.Name = "lblFamily";
            this.lblFamily.Size = new System.Drawing.Size(99, 28);
            this.lblFamily.TabIndex = 1;
            this.lblFamily.SelectionChangeCommitted += new System.EventHandler(this.lblFamily_SelectionChangeCommitted);
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.White;
            this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSize.Location = new System.Drawing.Point(57, 202);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(90, 19);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "14";
            this.lblSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lblSize_KeyUp);
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.White;
            this.lblHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeight.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblHeight.Location = new System.Drawing.Point(57, 107);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(90, 19);
            this.lblHeight.TabIndex = 0;
            this.lblHeight.Text = "10";
            this.lblHeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LabelSize_KeyUp);
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.White;
            this.lblWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWidth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblWidth.Location = new System.Drawing.Point(57, 62);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(90, 19);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "30";
            this.lblWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LabelSize_KeyUp);
            // 
            // LINE
            // 
            this.LINE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LINE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.LINE.Location = new System.Drawing.Point(169, 0);
            this.LINE.Name = "LINE";
            this.LINE.Size = new System.Drawing.Size(1, 548);
            this.LINE.TabIndex = 4;
            // 
            // content
            // 
            this.content.Location = new System.Drawing.Point(187, 40);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(180, 461);
            this.content.TabIndex = 3;
            // 
            // CONTENTSET
            // 
            this.CONTENTSET.BackColor = System.Drawing.Color.White;
            this.CONTENTSET.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CONTENTSET.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.CONTENTSET.Location = new System.Drawing.Point(187, 1);
            this.CONTENTSET.Margin = new System.Windows.Forms.Padding(0);
            this.CONTENTSET.Name = "CONTENTSET";
            this.CONTENTSET.Size = new System.Drawing.Size(80, 40);
            this.CONTENTSET.TabIndex = 0;
            this.CONTENTSET.Text = "内容设置";
            // 
            // FrmSettingLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(957, 723);
            this.Controls.Add(this.MIDDLE);
            this.Controls.Add(this.RIGHT);
            this.Controls.Add(this.LEFT);
            this.Controls.Add(this.HEAD);
            this.Controls.Add(this.header);
            this.Controls.Add(this.FOOT);
            this.KeyPreview = true;
            this.Name = "FrmSettingLabel";
            this.Text = "厨打小票模板设计";
            this.Load += new System.EventHandler(this.FrmPrintTemplateKitchen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPrintTemplateLabel_KeyDown);
            this.header.ResumeLayout(false);
            this.HEAD.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.FOOT.ResumeLayout(false);
            this.LEFT.ResumeLayout(false);
            this.MIDDLE.ResumeLayout(false);
            this.RIGHT.ResumeLayout(false);
            this.ATTRBG.ResumeLayout(false);
            this.ATTRBG.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label TITLE;
        private System.Windows.Forms.Label btnReturn;
        private System.Windows.Forms.Panel FOOT;
        private XLabel btnUse;
        private System.Windows.Forms.Panel HEAD;
        private System.Windows.Forms.Label FOOTLINE;
        private System.Windows.Forms.Panel LEFT;
        private System.Windows.Forms.Panel MIDDLE;
        private XLabel btnSave;
        private System.Windows.Forms.Panel RIGHT;
        private System.Windows.Forms.Label CONTENTSET;
        private System.Windows.Forms.Label LABELSIZE;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label WIDTHUNIT;
        private System.Windows.Forms.Label WIDTHNAME;
        private System.Windows.Forms.Label HEIGHTUNIT;
        private System.Windows.Forms.Label HEIGHTNAME;
        private System.Windows.Forms.TextBox labelHeight;
        private System.Windows.Forms.TextBox labelWidth;
        private System.Windows.Forms.FlowLayoutPanel tabback;
        private System.Windows.Forms.FlowLayoutPanel content;
        private System.Windows.Forms.Panel LINE;
        private System.Windows.Forms.Panel canvasbase;
        private System.Windows.Forms.Panel ATTRBG;
        private System.Windows.Forms.TextBox lblHeight;
        private System.Windows.Forms.TextBox lblWidth;
        private System.Windows.Forms.ComboBox lblFamily;
        private System.Windows.Forms.TextBox lblSize;
        private System.Windows.Forms.CheckBox btnBold;
        private System.Windows.Forms.Label btnDOWN;
        private System.Windows.Forms.Label btnRIGHT;
        private System.Windows.Forms.Label btnLEFT;
        private System.Windows.Forms.Label btnUP;
        private XLabel btnAddText;
    }
}

namespace UI
{
    partial class FrmSettingGeneral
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblWldd = new System.Windows.Forms.Label();
            this.chkAutoJd = new System.Windows.Forms.CheckBox();
            this.lblPaihao = new System.Windows.Forms.Label();
            this.chkAutoPaihao = new System.Windows.Forms.CheckBox();
            this.lblPaihaoKs = new System.Windows.Forms.Label();
            this.txtPaihaoKs = new System.Windows.Forms.TextBox();
            this.lblPaihaoJs = new System.Windows.Forms.Label();
            this.txtPaihaoJs = new System.Windows.Forms.TextBox();
            this.chkJbInitPaihao = new System.Windows.Forms.CheckBox();
            this.lblDc = new System.Windows.Forms.Label();
            this.chkAutoSearch = new System.Windows.Forms.CheckBox();
            this.chkMergextsp = new System.Windows.Forms.CheckBox();
            this.lblSporderby = new System.Windows.Forms.Label();
            this.cmbSporderby = new System.Windows.Forms.ComboBox();
            this.lblMl = new System.Windows.Forms.Label();
            this.lblOrderzdml = new System.Windows.Forms.Label();
            this.cmbOrderzdml = new System.Windows.Forms.ComboBox();
            this.chkNoxjzdml = new System.Windows.Forms.CheckBox();
            this.lblSpzdml = new System.Windows.Forms.Label();
            this.cmbSpzdml = new System.Windows.Forms.ComboBox();
            this.lblOther = new System.Windows.Forms.Label();
            this.chkPrintYjd = new System.Windows.Forms.CheckBox();
            this.lblMaxZhJe = new System.Windows.Forms.Label();
            this.txtMaxZhJe = new System.Windows.Forms.TextBox();
            this.footer = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.footLine = new System.Windows.Forms.Label();
            this.header = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.lblWldd);
            this.pnlBody.Controls.Add(this.chkAutoJd);
            this.pnlBody.Controls.Add(this.lblPaihao);
            this.pnlBody.Controls.Add(this.chkAutoPaihao);
            this.pnlBody.Controls.Add(this.lblPaihaoKs);
            this.pnlBody.Controls.Add(this.txtPaihaoKs);
            this.pnlBody.Controls.Add(this.lblPaihaoJs);
            this.pnlBody.Controls.Add(this.txtPaihaoJs);
            this.pnlBody.Controls.Add(this.chkJbInitPaihao);
            this.pnlBody.Controls.Add(this.lblDc);
            this.pnlBody.Controls.Add(this.chkAutoSearch);
            this.pnlBody.Controls.Add(this.chkMergextsp);
            this.pnlBody.Controls.Add(this.lblSporderby);
            this.pnlBody.Controls.Add(this.cmbSporderby);
            this.pnlBody.Controls.Add(this.lblMl);
            this.pnlBody.Controls.Add(this.lblOrderzdml);
            this.pnlBody.Controls.Add(this.cmbOrderzdml);
            this.pnlBody.Controls.Add(this.chkNoxjzdml);
            this.pnlBody.Controls.Add(this.lblSpzdml);
            this.pnlBody.Controls.Add(this.cmbSpzdml);
            this.pnlBody.Controls.Add(this.lblOther);
            this.pnlBody.Controls.Add(this.chkPrintYjd);
            this.pnlBody.Controls.Add(this.lblMaxZhJe);
            this.pnlBody.Controls.Add(this.txtMaxZhJe);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblWldd
            // 
            this.lblWldd.BackColor = System.Drawing.Color.White;
            this.lblWldd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWldd.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblWldd.Location = new System.Drawing.Point(20, 10);
            this.lblWldd.Name = "lblWldd";
            this.lblWldd.Size = new System.Drawing.Size(894, 34);
            this.lblWldd.Text = "网络订单";
            this.lblWldd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoJd
            // 
            this.chkAutoJd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkAutoJd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkAutoJd.Image = global::UI.Properties.Resources.check_off;
            this.chkAutoJd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoJd.Location = new System.Drawing.Point(40, 50);
            this.chkAutoJd.Name = "chkAutoJd";
            this.chkAutoJd.Size = new System.Drawing.Size(260, 30);
            this.chkAutoJd.Text = "网络订单自动接单";
            this.chkAutoJd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoJd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkAutoJd.UseVisualStyleBackColor = true;
            this.chkAutoJd.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblPaihao
            // 
            this.lblPaihao.BackColor = System.Drawing.Color.White;
            this.lblPaihao.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaihao.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblPaihao.Location = new System.Drawing.Point(20, 100);
            this.lblPaihao.Name = "lblPaihao";
            this.lblPaihao.Size = new System.Drawing.Size(894, 34);
            this.lblPaihao.Text = "牌号";
            this.lblPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoPaihao
            // 
            this.chkAutoPaihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkAutoPaihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkAutoPaihao.Image = global::UI.Properties.Resources.check_off;
            this.chkAutoPaihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoPaihao.Location = new System.Drawing.Point(40, 140);
            this.chkAutoPaihao.Name = "chkAutoPaihao";
            this.chkAutoPaihao.Size = new System.Drawing.Size(260, 30);
            this.chkAutoPaihao.Text = "启用自动牌号";
            this.chkAutoPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoPaihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkAutoPaihao.UseVisualStyleBackColor = true;
            this.chkAutoPaihao.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblPaihaoKs
            // 
            this.lblPaihaoKs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaihaoKs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPaihaoKs.Location = new System.Drawing.Point(20, 180);
            this.lblPaihaoKs.Name = "lblPaihaoKs";
            this.lblPaihaoKs.Size = new System.Drawing.Size(120, 30);
            this.lblPaihaoKs.Text = "开始牌号";
            this.lblPaihaoKs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPaihaoKs
            // 
            this.txtPaihaoKs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPaihaoKs.Location = new System.Drawing.Point(150, 182);
            this.txtPaihaoKs.Name = "txtPaihaoKs";
            this.txtPaihaoKs.Size = new System.Drawing.Size(150, 26);
            // 
            // lblPaihaoJs
            // 
            this.lblPaihaoJs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaihaoJs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPaihaoJs.Location = new System.Drawing.Point(320, 180);
            this.lblPaihaoJs.Name = "lblPaihaoJs";
            this.lblPaihaoJs.Size = new System.Drawing.Size(120, 30);
            this.lblPaihaoJs.Text = "结束牌号";
            this.lblPaihaoJs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPaihaoJs
            // 
            this.txtPaihaoJs.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPaihaoJs.Location = new System.Drawing.Point(450, 182);
            this.txtPaihaoJs.Name = "txtPaihaoJs";
            this.txtPaihaoJs.Size = new System.Drawing.Size(150, 26);
            // 
            // chkJbInitPaihao
            // 
            this.chkJbInitPaihao.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkJbInitPaihao.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkJbInitPaihao.Image = global::UI.Properties.Resources.check_off;
            this.chkJbInitPaihao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkJbInitPaihao.Location = new System.Drawing.Point(40, 220);
            this.chkJbInitPaihao.Name = "chkJbInitPaihao";
            this.chkJbInitPaihao.Size = new System.Drawing.Size(360, 30);
            this.chkJbInitPaihao.Text = "交班后牌号从开始牌号重新开始";
            this.chkJbInitPaihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkJbInitPaihao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkJbInitPaihao.UseVisualStyleBackColor = true;
            this.chkJbInitPaihao.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblDc
            // 
            this.lblDc.BackColor = System.Drawing.Color.White;
            this.lblDc.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDc.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblDc.Location = new System.Drawing.Point(20, 270);
            this.lblDc.Name = "lblDc";
            this.lblDc.Size = new System.Drawing.Size(894, 34);
            this.lblDc.Text = "点菜";
            this.lblDc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoSearch
            // 
            this.chkAutoSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkAutoSearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkAutoSearch.Image = global::UI.Properties.Resources.check_off;
            this.chkAutoSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoSearch.Location = new System.Drawing.Point(40, 310);
            this.chkAutoSearch.Name = "chkAutoSearch";
            this.chkAutoSearch.Size = new System.Drawing.Size(260, 30);
            this.chkAutoSearch.Text = "菜品自动搜索";
            this.chkAutoSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutoSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkAutoSearch.UseVisualStyleBackColor = true;
            this.chkAutoSearch.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // chkMergextsp
            // 
            this.chkMergextsp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkMergextsp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkMergextsp.Image = global::UI.Properties.Resources.check_off;
            this.chkMergextsp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkMergextsp.Location = new System.Drawing.Point(320, 310);
            this.chkMergextsp.Name = "chkMergextsp";
            this.chkMergextsp.Size = new System.Drawing.Size(260, 30);
            this.chkMergextsp.Text = "相同菜品数量合并";
            this.chkMergextsp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkMergextsp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkMergextsp.UseVisualStyleBackColor = true;
            this.chkMergextsp.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblSporderby
            // 
            this.lblSporderby.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSporderby.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSporderby.Location = new System.Drawing.Point(20, 350);
            this.lblSporderby.Name = "lblSporderby";
            this.lblSporderby.Size = new System.Drawing.Size(120, 30);
            this.lblSporderby.Text = "菜品排序";
            this.lblSporderby.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSporderby
            // 
            this.cmbSporderby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSporderby.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbSporderby.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbSporderby.FormattingEnabled = true;
            this.cmbSporderby.Location = new System.Drawing.Point(150, 351);
            this.cmbSporderby.Name = "cmbSporderby";
            this.cmbSporderby.Size = new System.Drawing.Size(200, 28);
            // 
            // lblMl
            // 
            this.lblMl.BackColor = System.Drawing.Color.White;
            this.lblMl.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMl.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblMl.Location = new System.Drawing.Point(20, 400);
            this.lblMl.Name = "lblMl";
            this.lblMl.Size = new System.Drawing.Size(894, 34);
            this.lblMl.Text = "抹零";
            this.lblMl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderzdml
            // 
            this.lblOrderzdml.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderzdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOrderzdml.Location = new System.Drawing.Point(20, 440);
            this.lblOrderzdml.Name = "lblOrderzdml";
            this.lblOrderzdml.Size = new System.Drawing.Size(120, 30);
            this.lblOrderzdml.Text = "整单抹零";
            this.lblOrderzdml.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOrderzdml
            // 
            this.cmbOrderzdml.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderzdml.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbOrderzdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbOrderzdml.FormattingEnabled = true;
            this.cmbOrderzdml.Location = new System.Drawing.Point(150, 441);
            this.cmbOrderzdml.Name = "cmbOrderzdml";
            this.cmbOrderzdml.Size = new System.Drawing.Size(200, 28);
            // 
            // chkNoxjzdml
            // 
            this.chkNoxjzdml.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkNoxjzdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkNoxjzdml.Image = global::UI.Properties.Resources.check_off;
            this.chkNoxjzdml.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkNoxjzdml.Location = new System.Drawing.Point(380, 440);
            this.chkNoxjzdml.Name = "chkNoxjzdml";
            this.chkNoxjzdml.Size = new System.Drawing.Size(300, 30);
            this.chkNoxjzdml.Text = "扫码支付或用券时也抹零";
            this.chkNoxjzdml.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkNoxjzdml.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkNoxjzdml.UseVisualStyleBackColor = true;
            this.chkNoxjzdml.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblSpzdml
            // 
            this.lblSpzdml.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpzdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSpzdml.Location = new System.Drawing.Point(20, 480);
            this.lblSpzdml.Name = "lblSpzdml";
            this.lblSpzdml.Size = new System.Drawing.Size(120, 30);
            this.lblSpzdml.Text = "菜品抹零";
            this.lblSpzdml.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSpzdml
            // 
            this.cmbSpzdml.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpzdml.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbSpzdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbSpzdml.FormattingEnabled = true;
            this.cmbSpzdml.Location = new System.Drawing.Point(150, 481);
            this.cmbSpzdml.Name = "cmbSpzdml";
            this.cmbSpzdml.Size = new System.Drawing.Size(200, 28);
            // 
            // lblOther
            // 
            this.lblOther.BackColor = System.Drawing.Color.White;
            this.lblOther.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOther.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblOther.Location = new System.Drawing.Point(20, 530);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(894, 34);
            this.lblOther.Text = "收银";
            this.lblOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPrintYjd
            // 
            this.chkPrintYjd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkPrintYjd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkPrintYjd.Image = global::UI.Properties.Resources.check_off;
            this.chkPrintYjd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkPrintYjd.Location = new System.Drawing.Point(40, 570);
            this.chkPrintYjd.Name = "chkPrintYjd";
            this.chkPrintYjd.Size = new System.Drawing.Size(300, 30);
            this.chkPrintYjd.Text = "下单后自动打印预结单";
            this.chkPrintYjd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkPrintYjd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkPrintYjd.UseVisualStyleBackColor = true;
            this.chkPrintYjd.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblMaxZhJe
            // 
            this.lblMaxZhJe.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMaxZhJe.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMaxZhJe.Location = new System.Drawing.Point(20, 610);
            this.lblMaxZhJe.Name = "lblMaxZhJe";
            this.lblMaxZhJe.Size = new System.Drawing.Size(120, 30);
            this.lblMaxZhJe.Text = "最大找零金额";
            this.lblMaxZhJe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxZhJe
            // 
            this.txtMaxZhJe.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMaxZhJe.Location = new System.Drawing.Point(150, 612);
            this.txtMaxZhJe.Name = "txtMaxZhJe";
            this.txtMaxZhJe.Size = new System.Drawing.Size(150, 26);
            this.txtMaxZhJe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // footer
            // 
            this.footer.Controls.Add(this.btnSave);
            this.footer.Controls.Add(this.footLine);
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 664);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 59);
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
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // footLine
            // 
            this.footLine.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.footLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.footLine.Location = new System.Drawing.Point(0, 0);
            this.footLine.Name = "footLine";
            this.footLine.Size = new System.Drawing.Size(954, 1);
            // 
            // header
            // 
            this.header.Controls.Add(this.btnExit);
            this.header.Controls.Add(this.lblTitle);
            this.header.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(954, 50);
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
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
            this.lblTitle.Text = "通用设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "通用设置";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingGeneral";
            this.Load += new System.EventHandler(this.FrmSettingGeneral_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblWldd;
        private System.Windows.Forms.CheckBox chkAutoJd;
        private System.Windows.Forms.Label lblPaihao;
        private System.Windows.Forms.CheckBox chkAutoPaihao;
        private System.Windows.Forms.Label lblPaihaoKs;
        private System.Windows.Forms.TextBox txtPaihaoKs;
        private System.Windows.Forms.Label lblPaihaoJs;
        private System.Windows.Forms.TextBox txtPaihaoJs;
        private System.Windows.Forms.CheckBox chkJbInitPaihao;
        private System.Windows.Forms.Label lblDc;
        private System.Windows.Forms.CheckBox chkAutoSearch;
        private System.Windows.Forms.CheckBox chkMergextsp;
        private System.Windows.Forms.Label lblSporderby;
        private System.Windows.Forms.ComboBox cmbSporderby;
        private System.Windows.Forms.Label lblMl;
        private System.Windows.Forms.Label lblOrderzdml;
        private System.Windows.Forms.ComboBox cmbOrderzdml;
        private System.Windows.Forms.CheckBox chkNoxjzdml;
        private System.Windows.Forms.Label lblSpzdml;
        private System.Windows.Forms.ComboBox cmbSpzdml;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.CheckBox chkPrintYjd;
        private System.Windows.Forms.Label lblMaxZhJe;
        private System.Windows.Forms.TextBox txtMaxZhJe;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}

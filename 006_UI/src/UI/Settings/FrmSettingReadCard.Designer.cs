namespace UI
{
    partial class FrmSettingReadCard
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
            this.lblCard = new System.Windows.Forms.Label();
            this.chkCardLink = new System.Windows.Forms.CheckBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblCardCardtype = new System.Windows.Forms.Label();
            this.cmbCardCardtype = new System.Windows.Forms.ComboBox();
            this.lblCardPort = new System.Windows.Forms.Label();
            this.cmbCardPort = new System.Windows.Forms.ComboBox();
            this.lblCardBaud = new System.Windows.Forms.Label();
            this.cmbCardBaud = new System.Windows.Forms.ComboBox();
            this.lblCardCardmodel = new System.Windows.Forms.Label();
            this.cmbCardCardmodel = new System.Windows.Forms.ComboBox();
            this.lblCardSqaddress = new System.Windows.Forms.Label();
            this.txtCardSqaddress = new System.Windows.Forms.TextBox();
            this.lblCardKuaiaddress = new System.Windows.Forms.Label();
            this.txtCardKuaiaddress = new System.Windows.Forms.TextBox();
            this.lblCardPwd = new System.Windows.Forms.Label();
            this.txtCardPwd = new System.Windows.Forms.TextBox();
            this.lblCardSave = new System.Windows.Forms.Label();
            this.txtCardSave = new System.Windows.Forms.TextBox();
            this.lblCardEndmustnum = new System.Windows.Forms.Label();
            this.txtCardEndmustnum = new System.Windows.Forms.TextBox();
            this.btnReadTest = new Utility.XLabel();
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
            this.pnlBody.Controls.Add(this.lblCard);
            this.pnlBody.Controls.Add(this.chkCardLink);
            this.pnlBody.Controls.Add(this.lblCardType);
            this.pnlBody.Controls.Add(this.cmbCardType);
            this.pnlBody.Controls.Add(this.lblCardCardtype);
            this.pnlBody.Controls.Add(this.cmbCardCardtype);
            this.pnlBody.Controls.Add(this.lblCardPort);
            this.pnlBody.Controls.Add(this.cmbCardPort);
            this.pnlBody.Controls.Add(this.lblCardBaud);
            this.pnlBody.Controls.Add(this.cmbCardBaud);
            this.pnlBody.Controls.Add(this.lblCardCardmodel);
            this.pnlBody.Controls.Add(this.cmbCardCardmodel);
            this.pnlBody.Controls.Add(this.lblCardSqaddress);
            this.pnlBody.Controls.Add(this.txtCardSqaddress);
            this.pnlBody.Controls.Add(this.lblCardKuaiaddress);
            this.pnlBody.Controls.Add(this.txtCardKuaiaddress);
            this.pnlBody.Controls.Add(this.lblCardPwd);
            this.pnlBody.Controls.Add(this.txtCardPwd);
            this.pnlBody.Controls.Add(this.lblCardSave);
            this.pnlBody.Controls.Add(this.txtCardSave);
            this.pnlBody.Controls.Add(this.lblCardEndmustnum);
            this.pnlBody.Controls.Add(this.txtCardEndmustnum);
            this.pnlBody.Controls.Add(this.btnReadTest);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblCard
            // 
            this.lblCard.BackColor = System.Drawing.Color.White;
            this.lblCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCard.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblCard.Location = new System.Drawing.Point(20, 10);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(894, 34);
            this.lblCard.Text = "会员卡读写器";
            this.lblCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkCardLink
            // 
            this.chkCardLink.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkCardLink.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkCardLink.Image = global::UI.Properties.Resources.check_off;
            this.chkCardLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkCardLink.Location = new System.Drawing.Point(40, 50);
            this.chkCardLink.Name = "chkCardLink";
            this.chkCardLink.Size = new System.Drawing.Size(260, 30);
            this.chkCardLink.Text = "启用读卡器";
            this.chkCardLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkCardLink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkCardLink.UseVisualStyleBackColor = true;
            this.chkCardLink.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // lblCardType
            // 
            this.lblCardType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardType.Location = new System.Drawing.Point(20, 95);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(120, 30);
            this.lblCardType.Text = "读卡器型号";
            this.lblCardType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCardType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(150, 96);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(220, 28);
            // 
            // lblCardCardtype
            // 
            this.lblCardCardtype.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardCardtype.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardCardtype.Location = new System.Drawing.Point(20, 135);
            this.lblCardCardtype.Name = "lblCardCardtype";
            this.lblCardCardtype.Size = new System.Drawing.Size(120, 30);
            this.lblCardCardtype.Text = "卡类型";
            this.lblCardCardtype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCardCardtype
            // 
            this.cmbCardCardtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardCardtype.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCardCardtype.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbCardCardtype.FormattingEnabled = true;
            this.cmbCardCardtype.Location = new System.Drawing.Point(150, 136);
            this.cmbCardCardtype.Name = "cmbCardCardtype";
            this.cmbCardCardtype.Size = new System.Drawing.Size(220, 28);
            // 
            // lblCardPort
            // 
            this.lblCardPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardPort.Location = new System.Drawing.Point(20, 175);
            this.lblCardPort.Name = "lblCardPort";
            this.lblCardPort.Size = new System.Drawing.Size(120, 30);
            this.lblCardPort.Text = "端口";
            this.lblCardPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCardPort
            // 
            this.cmbCardPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCardPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbCardPort.FormattingEnabled = true;
            this.cmbCardPort.Location = new System.Drawing.Point(150, 176);
            this.cmbCardPort.Name = "cmbCardPort";
            this.cmbCardPort.Size = new System.Drawing.Size(220, 28);
            // 
            // lblCardBaud
            // 
            this.lblCardBaud.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardBaud.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardBaud.Location = new System.Drawing.Point(20, 215);
            this.lblCardBaud.Name = "lblCardBaud";
            this.lblCardBaud.Size = new System.Drawing.Size(120, 30);
            this.lblCardBaud.Text = "波特率";
            this.lblCardBaud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCardBaud
            // 
            this.cmbCardBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardBaud.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCardBaud.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbCardBaud.FormattingEnabled = true;
            this.cmbCardBaud.Location = new System.Drawing.Point(150, 216);
            this.cmbCardBaud.Name = "cmbCardBaud";
            this.cmbCardBaud.Size = new System.Drawing.Size(220, 28);
            // 
            // lblCardCardmodel
            // 
            this.lblCardCardmodel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardCardmodel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardCardmodel.Location = new System.Drawing.Point(20, 255);
            this.lblCardCardmodel.Name = "lblCardCardmodel";
            this.lblCardCardmodel.Size = new System.Drawing.Size(120, 30);
            this.lblCardCardmodel.Text = "读卡方式";
            this.lblCardCardmodel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCardCardmodel
            // 
            this.cmbCardCardmodel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardCardmodel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbCardCardmodel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbCardCardmodel.FormattingEnabled = true;
            this.cmbCardCardmodel.Location = new System.Drawing.Point(150, 256);
            this.cmbCardCardmodel.Name = "cmbCardCardmodel";
            this.cmbCardCardmodel.Size = new System.Drawing.Size(220, 28);
            // 
            // lblCardSqaddress
            // 
            this.lblCardSqaddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardSqaddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardSqaddress.Location = new System.Drawing.Point(20, 295);
            this.lblCardSqaddress.Name = "lblCardSqaddress";
            this.lblCardSqaddress.Size = new System.Drawing.Size(120, 30);
            this.lblCardSqaddress.Text = "扇区地址";
            this.lblCardSqaddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardSqaddress
            // 
            this.txtCardSqaddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCardSqaddress.Location = new System.Drawing.Point(150, 297);
            this.txtCardSqaddress.Name = "txtCardSqaddress";
            this.txtCardSqaddress.Size = new System.Drawing.Size(220, 26);
            this.txtCardSqaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // lblCardKuaiaddress
            // 
            this.lblCardKuaiaddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardKuaiaddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardKuaiaddress.Location = new System.Drawing.Point(20, 335);
            this.lblCardKuaiaddress.Name = "lblCardKuaiaddress";
            this.lblCardKuaiaddress.Size = new System.Drawing.Size(120, 30);
            this.lblCardKuaiaddress.Text = "块地址";
            this.lblCardKuaiaddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardKuaiaddress
            // 
            this.txtCardKuaiaddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCardKuaiaddress.Location = new System.Drawing.Point(150, 337);
            this.txtCardKuaiaddress.Name = "txtCardKuaiaddress";
            this.txtCardKuaiaddress.Size = new System.Drawing.Size(220, 26);
            this.txtCardKuaiaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // lblCardPwd
            // 
            this.lblCardPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardPwd.Location = new System.Drawing.Point(20, 375);
            this.lblCardPwd.Name = "lblCardPwd";
            this.lblCardPwd.Size = new System.Drawing.Size(120, 30);
            this.lblCardPwd.Text = "卡密码";
            this.lblCardPwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardPwd
            // 
            this.txtCardPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCardPwd.Location = new System.Drawing.Point(150, 377);
            this.txtCardPwd.Name = "txtCardPwd";
            this.txtCardPwd.Size = new System.Drawing.Size(220, 26);
            // 
            // lblCardSave
            // 
            this.lblCardSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardSave.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardSave.Location = new System.Drawing.Point(20, 415);
            this.lblCardSave.Name = "lblCardSave";
            this.lblCardSave.Size = new System.Drawing.Size(120, 30);
            this.lblCardSave.Text = "存储内容";
            this.lblCardSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardSave
            // 
            this.txtCardSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCardSave.Location = new System.Drawing.Point(150, 417);
            this.txtCardSave.Name = "txtCardSave";
            this.txtCardSave.Size = new System.Drawing.Size(220, 26);
            // 
            // lblCardEndmustnum
            // 
            this.lblCardEndmustnum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCardEndmustnum.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCardEndmustnum.Location = new System.Drawing.Point(20, 455);
            this.lblCardEndmustnum.Name = "lblCardEndmustnum";
            this.lblCardEndmustnum.Size = new System.Drawing.Size(120, 30);
            this.lblCardEndmustnum.Text = "结束符";
            this.lblCardEndmustnum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCardEndmustnum
            // 
            this.txtCardEndmustnum.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCardEndmustnum.Location = new System.Drawing.Point(150, 457);
            this.txtCardEndmustnum.Name = "txtCardEndmustnum";
            this.txtCardEndmustnum.Size = new System.Drawing.Size(220, 26);
            // 
            // btnReadTest
            // 
            this.btnReadTest._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnReadTest._Border = 0;
            this.btnReadTest._BorderColor = System.Drawing.Color.White;
            this.btnReadTest._ForeColor = System.Drawing.Color.White;
            this.btnReadTest._Radius = 15;
            this.btnReadTest.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReadTest.Location = new System.Drawing.Point(150, 505);
            this.btnReadTest.Name = "btnReadTest";
            this.btnReadTest.Size = new System.Drawing.Size(116, 40);
            this.btnReadTest.Text = "读卡测试";
            this.btnReadTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReadTest.Click += new System.EventHandler(this.btnReadTest_Click);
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
            this.lblTitle.Text = "卡读写器";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingReadCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "卡读写器";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingReadCard";
            this.Load += new System.EventHandler(this.FrmSettingReadCard_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.CheckBox chkCardLink;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label lblCardCardtype;
        private System.Windows.Forms.ComboBox cmbCardCardtype;
        private System.Windows.Forms.Label lblCardPort;
        private System.Windows.Forms.ComboBox cmbCardPort;
        private System.Windows.Forms.Label lblCardBaud;
        private System.Windows.Forms.ComboBox cmbCardBaud;
        private System.Windows.Forms.Label lblCardCardmodel;
        private System.Windows.Forms.ComboBox cmbCardCardmodel;
        private System.Windows.Forms.Label lblCardSqaddress;
        private System.Windows.Forms.TextBox txtCardSqaddress;
        private System.Windows.Forms.Label lblCardKuaiaddress;
        private System.Windows.Forms.TextBox txtCardKuaiaddress;
        private System.Windows.Forms.Label lblCardPwd;
        private System.Windows.Forms.TextBox txtCardPwd;
        private System.Windows.Forms.Label lblCardSave;
        private System.Windows.Forms.TextBox txtCardSave;
        private System.Windows.Forms.Label lblCardEndmustnum;
        private System.Windows.Forms.TextBox txtCardEndmustnum;
        private Utility.XLabel btnReadTest;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}

namespace UI
{
    partial class FrmSettingHardware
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
            this.lblQx = new System.Windows.Forms.Label();
            this.lblQxType = new System.Windows.Forms.Label();
            this.cmbQxType = new System.Windows.Forms.ComboBox();
            this.lblQxCommand = new System.Windows.Forms.Label();
            this.txtQxCommand = new System.Windows.Forms.TextBox();
            this.lblQxTip = new System.Windows.Forms.Label();
            this.btnTestQx = new Utility.XLabel();
            this.lblKx = new System.Windows.Forms.Label();
            this.lblKxType = new System.Windows.Forms.Label();
            this.cmbKxType = new System.Windows.Forms.ComboBox();
            this.lblKxPort = new System.Windows.Forms.Label();
            this.cmbKxPort = new System.Windows.Forms.ComboBox();
            this.lblKxParam = new System.Windows.Forms.Label();
            this.cmbKxParam = new System.Windows.Forms.ComboBox();
            this.lblKxTip = new System.Windows.Forms.Label();
            this.btnTestKx = new Utility.XLabel();
            this.lblYy = new System.Windows.Forms.Label();
            this.lblSpeech = new System.Windows.Forms.Label();
            this.cmbSpeech = new System.Windows.Forms.ComboBox();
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
            this.pnlBody.Controls.Add(this.lblQx);
            this.pnlBody.Controls.Add(this.lblQxType);
            this.pnlBody.Controls.Add(this.cmbQxType);
            this.pnlBody.Controls.Add(this.lblQxCommand);
            this.pnlBody.Controls.Add(this.txtQxCommand);
            this.pnlBody.Controls.Add(this.lblQxTip);
            this.pnlBody.Controls.Add(this.btnTestQx);
            this.pnlBody.Controls.Add(this.lblKx);
            this.pnlBody.Controls.Add(this.lblKxType);
            this.pnlBody.Controls.Add(this.cmbKxType);
            this.pnlBody.Controls.Add(this.lblKxPort);
            this.pnlBody.Controls.Add(this.cmbKxPort);
            this.pnlBody.Controls.Add(this.lblKxParam);
            this.pnlBody.Controls.Add(this.cmbKxParam);
            this.pnlBody.Controls.Add(this.lblKxTip);
            this.pnlBody.Controls.Add(this.btnTestKx);
            this.pnlBody.Controls.Add(this.lblYy);
            this.pnlBody.Controls.Add(this.lblSpeech);
            this.pnlBody.Controls.Add(this.cmbSpeech);
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 50);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(954, 614);
            // 
            // lblQx
            // 
            this.lblQx.BackColor = System.Drawing.Color.White;
            this.lblQx.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQx.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblQx.Location = new System.Drawing.Point(20, 10);
            this.lblQx.Name = "lblQx";
            this.lblQx.Size = new System.Drawing.Size(894, 34);
            this.lblQx.Text = "钱箱";
            this.lblQx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQxType
            // 
            this.lblQxType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQxType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQxType.Location = new System.Drawing.Point(20, 50);
            this.lblQxType.Name = "lblQxType";
            this.lblQxType.Size = new System.Drawing.Size(120, 30);
            this.lblQxType.Text = "钱箱类型";
            this.lblQxType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbQxType
            // 
            this.cmbQxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQxType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbQxType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbQxType.FormattingEnabled = true;
            this.cmbQxType.Location = new System.Drawing.Point(150, 51);
            this.cmbQxType.Name = "cmbQxType";
            this.cmbQxType.Size = new System.Drawing.Size(200, 28);
            // 
            // lblQxCommand
            // 
            this.lblQxCommand.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQxCommand.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQxCommand.Location = new System.Drawing.Point(20, 90);
            this.lblQxCommand.Name = "lblQxCommand";
            this.lblQxCommand.Size = new System.Drawing.Size(120, 30);
            this.lblQxCommand.Text = "开钱箱指令";
            this.lblQxCommand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQxCommand
            // 
            this.txtQxCommand.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQxCommand.Location = new System.Drawing.Point(150, 92);
            this.txtQxCommand.Name = "txtQxCommand";
            this.txtQxCommand.Size = new System.Drawing.Size(200, 26);
            // 
            // lblQxTip
            // 
            this.lblQxTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblQxTip.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQxTip.Location = new System.Drawing.Point(360, 90);
            this.lblQxTip.Name = "lblQxTip";
            this.lblQxTip.Size = new System.Drawing.Size(300, 30);
            this.lblQxTip.Text = "5个数字，用逗号隔开";
            this.lblQxTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTestQx
            // 
            this.btnTestQx._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnTestQx._Border = 0;
            this.btnTestQx._BorderColor = System.Drawing.Color.White;
            this.btnTestQx._ForeColor = System.Drawing.Color.White;
            this.btnTestQx._Radius = 15;
            this.btnTestQx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTestQx.Location = new System.Drawing.Point(150, 130);
            this.btnTestQx.Name = "btnTestQx";
            this.btnTestQx.Size = new System.Drawing.Size(116, 40);
            this.btnTestQx.Text = "打开钱箱";
            this.btnTestQx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestQx.Click += new System.EventHandler(this.btnTestQx_Click);
            // 
            // lblKx
            // 
            this.lblKx.BackColor = System.Drawing.Color.White;
            this.lblKx.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKx.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblKx.Location = new System.Drawing.Point(20, 190);
            this.lblKx.Name = "lblKx";
            this.lblKx.Size = new System.Drawing.Size(894, 34);
            this.lblKx.Text = "客显";
            this.lblKx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKxType
            // 
            this.lblKxType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKxType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblKxType.Location = new System.Drawing.Point(20, 230);
            this.lblKxType.Name = "lblKxType";
            this.lblKxType.Size = new System.Drawing.Size(120, 30);
            this.lblKxType.Text = "客显类型";
            this.lblKxType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKxType
            // 
            this.cmbKxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKxType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbKxType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbKxType.FormattingEnabled = true;
            this.cmbKxType.Location = new System.Drawing.Point(150, 231);
            this.cmbKxType.Name = "cmbKxType";
            this.cmbKxType.Size = new System.Drawing.Size(200, 28);
            // 
            // lblKxPort
            // 
            this.lblKxPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKxPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblKxPort.Location = new System.Drawing.Point(20, 270);
            this.lblKxPort.Name = "lblKxPort";
            this.lblKxPort.Size = new System.Drawing.Size(120, 30);
            this.lblKxPort.Text = "端口";
            this.lblKxPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKxPort
            // 
            this.cmbKxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKxPort.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbKxPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbKxPort.FormattingEnabled = true;
            this.cmbKxPort.Location = new System.Drawing.Point(150, 271);
            this.cmbKxPort.Name = "cmbKxPort";
            this.cmbKxPort.Size = new System.Drawing.Size(200, 28);
            // 
            // lblKxParam
            // 
            this.lblKxParam.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKxParam.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblKxParam.Location = new System.Drawing.Point(20, 310);
            this.lblKxParam.Name = "lblKxParam";
            this.lblKxParam.Size = new System.Drawing.Size(120, 30);
            this.lblKxParam.Text = "连接参数";
            this.lblKxParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbKxParam
            // 
            this.cmbKxParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKxParam.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbKxParam.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbKxParam.FormattingEnabled = true;
            this.cmbKxParam.Location = new System.Drawing.Point(150, 311);
            this.cmbKxParam.Name = "cmbKxParam";
            this.cmbKxParam.Size = new System.Drawing.Size(200, 28);
            // 
            // lblKxTip
            // 
            this.lblKxTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblKxTip.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblKxTip.Location = new System.Drawing.Point(360, 310);
            this.lblKxTip.Name = "lblKxTip";
            this.lblKxTip.Size = new System.Drawing.Size(300, 30);
            this.lblKxTip.Text = "波特率,校验位,数据位,停止位";
            this.lblKxTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTestKx
            // 
            this.btnTestKx._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnTestKx._Border = 0;
            this.btnTestKx._BorderColor = System.Drawing.Color.White;
            this.btnTestKx._ForeColor = System.Drawing.Color.White;
            this.btnTestKx._Radius = 15;
            this.btnTestKx.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTestKx.Location = new System.Drawing.Point(150, 350);
            this.btnTestKx.Name = "btnTestKx";
            this.btnTestKx.Size = new System.Drawing.Size(116, 40);
            this.btnTestKx.Text = "客显测试";
            this.btnTestKx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTestKx.Click += new System.EventHandler(this.btnTestKx_Click);
            // 
            // lblYy
            // 
            this.lblYy.BackColor = System.Drawing.Color.White;
            this.lblYy.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblYy.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.lblYy.Location = new System.Drawing.Point(20, 410);
            this.lblYy.Name = "lblYy";
            this.lblYy.Size = new System.Drawing.Size(894, 34);
            this.lblYy.Text = "语音";
            this.lblYy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpeech
            // 
            this.lblSpeech.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeech.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSpeech.Location = new System.Drawing.Point(20, 450);
            this.lblSpeech.Name = "lblSpeech";
            this.lblSpeech.Size = new System.Drawing.Size(120, 30);
            this.lblSpeech.Text = "语音播报";
            this.lblSpeech.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSpeech
            // 
            this.cmbSpeech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeech.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbSpeech.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbSpeech.FormattingEnabled = true;
            this.cmbSpeech.Location = new System.Drawing.Point(150, 451);
            this.cmbSpeech.Name = "cmbSpeech";
            this.cmbSpeech.Size = new System.Drawing.Size(260, 28);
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
            this.lblTitle.Text = "硬件设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSettingHardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Text = "硬件设置";
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingHardware";
            this.Load += new System.EventHandler(this.FrmSettingHardware_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblQx;
        private System.Windows.Forms.Label lblQxType;
        private System.Windows.Forms.ComboBox cmbQxType;
        private System.Windows.Forms.Label lblQxCommand;
        private System.Windows.Forms.TextBox txtQxCommand;
        private System.Windows.Forms.Label lblQxTip;
        private Utility.XLabel btnTestQx;
        private System.Windows.Forms.Label lblKx;
        private System.Windows.Forms.Label lblKxType;
        private System.Windows.Forms.ComboBox cmbKxType;
        private System.Windows.Forms.Label lblKxPort;
        private System.Windows.Forms.ComboBox cmbKxPort;
        private System.Windows.Forms.Label lblKxParam;
        private System.Windows.Forms.ComboBox cmbKxParam;
        private System.Windows.Forms.Label lblKxTip;
        private Utility.XLabel btnTestKx;
        private System.Windows.Forms.Label lblYy;
        private System.Windows.Forms.Label lblSpeech;
        private System.Windows.Forms.ComboBox cmbSpeech;
        private System.Windows.Forms.Panel footer;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label footLine;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
    }
}

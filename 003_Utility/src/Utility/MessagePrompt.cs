/*
 * Modal prompt windows built on FrmBase whose constructors lay out label-based controls by hand
 * for several cases: confirm/cancel, auto-closing warning, busy indicator, custom prompt with
 * extra info, and payment failure. Clicks and keys close the form with DialogResult OK for
 * confirm, Cancel for cancel and No for close. Constructors that set a countdown start a
 * one-second WinForms timer that decrements _interval and closes the form when it reaches zero;
 * the countdown shows on the button only where both the btnConfirm field and _showtime are set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public class MessagePrompt : FrmBase
    {      

        /// <summary>
        /// Countdown timer, created only by constructors that auto-close.
        /// </summary>
        System.Windows.Forms.Timer timers;
        /// <summary>
        /// Seconds left before auto-close; Timers_Elapsed decrements it once per tick.
        /// </summary>
        int _interval;
        /// <summary>
        /// Button whose text shows the countdown; only the payment-failure constructor assigns this
        /// field, the others use local variables of the same name.
        /// </summary>
        Label btnConfirm;
        /// <summary>
        /// Base button text for the countdown display; set only in the payment-failure constructor.
        /// </summary>
        string _showtime;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 选择框 
        /// auto_off 倒计时自动关闭
        /// </summary>
        /// <param name="single_button">是否单按钮</param>
        public MessagePrompt(string message, bool single_button = false, bool auto_off = false, string confirm = "确认", string cancel = "取消", int stay_seconds = 5)
        {
            // Two-button layout: a 760x310 message area with 260-wide buttons at x 100 (cancel)
            // and x 400 (confirm) below it at y 310; single_button hides confirm and stretches
            // cancel across the full width. With auto_off the form closes after stay_seconds, but
            // the countdown text is not shown because the confirm button here is a local variable.
            InitializeComponent();
            _Radius = 50;
            this.Width = 760;
            this.Height = 450;
            var LableMsg = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Location = new Point(0, 0),
                Size = new System.Drawing.Size(760, 310),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = message
            };
            this.Controls.Add(LableMsg);
            var Labelcao = this.Width;
            if (!single_button)
            {
                Labelcao = 260;
            }
            var btnCancel = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                FlatStyle = FlatStyle.Flat,
                ForeColor = ColorTranslator.FromHtml("#797979"),
                Location = new Point(100, LableMsg.Height),
                Margin = new System.Windows.Forms.Padding(0),
                Size = new System.Drawing.Size(Labelcao, 90),
                Text = cancel,
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Properties.Resources.cancel
            };
            btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Controls.Add(btnCancel);

            var btnConfirm = new Label()
            {
                BackColor = Color.White,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                ForeColor = System.Drawing.Color.White,
                Location = new System.Drawing.Point(400, LableMsg.Height),
                Margin = new System.Windows.Forms.Padding(0),
                Size = new System.Drawing.Size(Labelcao, 90),
                Text = confirm,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Image = Properties.Resources.confirm,
            };
            btnConfirm.Click += new System.EventHandler(this.Confirm_Click);
            this.Controls.Add(btnConfirm);

            var btnClose = new Label()
            {
                Image = Properties.Resources.exit_l,
                Location = new System.Drawing.Point(700, 20),
                Size = new System.Drawing.Size(40, 40),
            };
            btnClose.Click += new System.EventHandler(this.Close_Click);
            // The close icon is a child of the message label, so it sits over the label's
            // top-right corner.
            LableMsg.Controls.Add(btnClose);
            if (single_button)
            {
                btnConfirm.Visible = false;
                btnCancel.Location = new Point(0, LableMsg.Height);
                btnCancel.Width = this.Width;
                btnCancel.Image = Properties.Resources.button;
                btnCancel.ForeColor = Color.White;
                // In single-button mode the cancel label keeps Cancel_Click, so closing it still
                // yields DialogResult.Cancel.
                btnCancel.Text = "关闭";
            }
            if (auto_off)
            {
                _interval = stay_seconds;
                timers = new System.Windows.Forms.Timer() { Interval = 1000, Enabled = true };
                timers.Tick += new System.EventHandler(this.Timers_Elapsed);
                timers.Start();
            }
        }
        /// <summary>
        /// 倒计时自动关闭的警告提示
        /// </summary>
        public MessagePrompt(string message, int stay_seconds)
        {
            // Warning layout that always auto-closes after stay_seconds; the message label fills
            // the form and carries the close icon.
            InitializeComponent();
            _Radius = 50;
            this.Width = 600;
            this.Height = 260;
            var LableMsg = new Label()
            {
                BackColor = Color.Transparent,
                Image = Properties.Resources.warning,
                ImageAlign = ContentAlignment.TopCenter,
                Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Location = new Point(0, 0),
                Padding = new Padding(0, 40, 0, 0),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = message,
                AutoEllipsis = true
            };
            this.Controls.Add(LableMsg);
            var btnClose = new Label()
            {
                BackColor = Color.Transparent,
                Image = Properties.Resources.exit_r,
                Location = new Point(520, 20),
                ImageAlign = ContentAlignment.MiddleCenter,
                Size = new System.Drawing.Size(60, 60),
            };
            btnClose.Click += new System.EventHandler(this.Close_Click);
            LableMsg.Controls.Add(btnClose);
            _interval = stay_seconds;
            timers = new System.Windows.Forms.Timer() { Interval = 1000, Enabled = true };
            timers.Tick += new System.EventHandler(this.Timers_Elapsed);
            timers.Start();
        }

        /// <summary>
        /// Busy-message layout: with a non-null worker the form is 600x260 with an icon and text;
        /// with null it stays at the designer size with no content. The worker is not used
        /// otherwise, and with no buttons or timer this form closes only through the keys in
        /// ProcessCmdKey or a call to Close.
        /// </summary>
        public MessagePrompt(string message, BackgroundWorker bw)
        {
            InitializeComponent();
            _Radius = 50;
            if (bw != null)
            {
                this.Width = 600;
                this.Height = 260;
                Label lbl = new Label()
                {
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(88, 102, 110),
                    Dock = DockStyle.Fill,
                    Padding = new Padding(100, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Image = Properties.Resources.init,
                    ImageAlign= ContentAlignment.MiddleLeft,
                    Text = "     "+message
                };
                this.Controls.Add(lbl);
            }
        }

        /// <summary>
        /// 自定义提示框
        /// </summary>
        public MessagePrompt(string message, string custom_str, string confirm, string cancel)
        {
            // Custom prompt with no explicit resize, so this.Width comes from the designer size.
            // Controls stack top to bottom: title bar 60 high, message at y 60 height 160, info
            // text at y 220 height 100, buttons at y 320 height 90, ending at y 410.
            InitializeComponent();
            _Radius = 50;
            #region 标题栏
            var pnlTopInfo = new Panel()
            {
                Width = this.Width,
                Height = 60
            };
            var btnClose = new Label()
            {
                Image = Properties.Resources.exit_l,
                Location = new System.Drawing.Point(pnlTopInfo.Width - 60, 20),
                Size = new System.Drawing.Size(40, 40),
            };
            btnClose.Click += new System.EventHandler(this.Close_Click);
            pnlTopInfo.Controls.Add(btnClose);
            this.Controls.Add(pnlTopInfo);
            #endregion
            var LableMsg = new Label()
            {
                BackColor = Color.White,              
                Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Location = new Point(0, pnlTopInfo.Height),
                Size = new System.Drawing.Size(this.Width, 160),
                TextAlign = ContentAlignment.MiddleCenter,               
                Text = message,
            };
            this.Controls.Add(LableMsg);
            var lblInfo = new Label()
            {
                Text = custom_str,
                ForeColor = System.Drawing.ColorTranslator.FromHtml("#999999"),
                Font = new Font(PublicUtil.DefaultFontName, 28F, FontStyle.Regular, GraphicsUnit.Pixel),
                Width = this.Width,
                TextAlign = ContentAlignment.TopCenter,
                Location = new Point(0, LableMsg.Location.Y + LableMsg.Height),
                Height=100
            };
            this.Controls.Add(lblInfo);
            var btnCancel = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 36F, FontStyle.Regular, GraphicsUnit.Pixel),
                FlatStyle = FlatStyle.Flat,
                ForeColor = ColorTranslator.FromHtml("#797979"),
                Location = new Point(100, lblInfo.Height+lblInfo.Location.Y),
                Margin = new System.Windows.Forms.Padding(0),
                Size = new System.Drawing.Size(260, 90),
                Text = cancel,
                TextAlign = ContentAlignment.MiddleCenter,
                Image = Properties.Resources.cancel
            };
            btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Controls.Add(btnCancel);

            var btnConfirm = new Label()
            {
                BackColor = Color.White,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                ForeColor = System.Drawing.Color.White,
                Location = new System.Drawing.Point(400, lblInfo.Height + lblInfo.Location.Y),
                Margin = new System.Windows.Forms.Padding(0),
                Size = new System.Drawing.Size(260, 90),
                Text = confirm,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Image = Properties.Resources.confirm,
            };
            btnConfirm.Click += new System.EventHandler(this.Confirm_Click);
            this.Controls.Add(btnConfirm);
        }
        /// <summary>
        /// 支付失败
        /// </summary>
        public MessagePrompt(string message, string msg, string confirm = "重新支付", int stay_seconds = 5)
        {
            // Payment-failure layout with a full-width retry button that counts down and closes
            // the form after stay_seconds. Docked controls added later are docked first, so the
            // image lands at the very top, the title below it, the button at the bottom, and the
            // detail text fills what remains.
            InitializeComponent();
            _Radius = 50;
            this.Width = 800;
            this.Height = 500;
            Label lblCtr = new Label()
            {
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 30F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),
                Height = 100,             
                TextAlign = ContentAlignment.MiddleCenter,
                Text = msg,
                Dock=DockStyle.Fill,
            };
            this.Controls.Add(lblCtr);
          
            Label lblTop = new Label()
            {
                Height = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 48F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(88, 102, 110),               
                Dock = DockStyle.Top,
                Text = message,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            Controls.Add(lblTop);
            Label lblImage = new Label()
            {
                Image = Properties.Resources.pay_fail,
                Height = 145,
                Dock = DockStyle.Top,
                ImageAlign = ContentAlignment.BottomCenter,
            };
            Controls.Add(lblImage);
            var Labelcao = this.Width;           
            btnConfirm = new Label()
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),                
                ForeColor = System.Drawing.Color.White,
                Location = new System.Drawing.Point(0, 10),
                Margin = new Padding(0),
                Size = new System.Drawing.Size(Labelcao, 155),
                Text = confirm,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Image = Properties.Resources.button,
                Dock = DockStyle.Bottom,
            };
            btnConfirm.Click += new System.EventHandler(this.Confirm_Click);
            this.Controls.Add(btnConfirm);
            // Setting _showtime together with the btnConfirm field turns on the countdown text,
            // e.g. with 5 seconds the button reads "重新支付(4)" after the first tick, down to "(0)"
            // just before closing.
            _showtime = confirm;
            _interval = stay_seconds;
            timers = new System.Windows.Forms.Timer() { Interval = 1000, Enabled = true };
            timers.Tick += new System.EventHandler(this.Timers_Elapsed);
            timers.Start();
        }      
        /// <summary>
        /// Runs once per second: decrements the count, refreshes the button text when enabled, and
        /// at zero stops and disposes the timer before closing, without assigning DialogResult.
        /// </summary>
        private void Timers_Elapsed(object sender, System.EventArgs e)
        {
            _interval--;
            if (btnConfirm != null && !string.IsNullOrEmpty(_showtime))
            {
                btnConfirm.Text = string.Format("{0}({1})", _showtime, _interval);
            }
            if (_interval <= 0)
            {
                timers.Stop();
                timers.Dispose();
                Close();
            }
        }
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void Confirm_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }


        /// <summary>
        /// KeyPreview lets these keys reach the form first: Escape acts as close (No), Space as
        /// cancel, Return as confirm. The base handler still runs afterwards for every key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                Close_Click(null, null);
            }
            else if (keyData == System.Windows.Forms.Keys.Space)
            {
                Cancel_Click(null, null);
            }
            else if (keyData == System.Windows.Forms.Keys.Return)
            {
                Confirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Close_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MessagePrompt
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.KeyPreview = true;
            this.Name = "MessagePrompt";
            this._Radius = 10;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}

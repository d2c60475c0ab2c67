/*
 * A modal prompt built on FrmBase in place of the standard message box, with a header holding a
 * title and close button, a centered message, and a bottom bar of two or three flat Label buttons.
 * Each button sets DialogResult and closes the form: OK for confirm, Cancel for cancel or close,
 * and Yes for the optional function button. The constructor must run InitializeComponent before
 * touching lblContent or ButtonBack. Optional auto-close counts down on a one-second timer, Enter,
 * Y, Escape and N map to the buttons, and double-clicking the message copies it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public class MessageBox : FrmBase
    {
        #region 系统按钮

        private Label btnConfirm, btnCancel, btnFunction;

        private Timer timers;
        /// <summary>
        /// Remaining auto-close time in milliseconds, reduced by the timer interval on each tick.
        /// </summary>
        private int _interval;//间隔时间

        #endregion

        #region 窗体控件

        private System.ComponentModel.IContainer components;
        private Label title;
        private Panel HeadPanel;
        private PictureBox Logo;
        private Label lblTitle;
        private Label lblContent;
        private Label btnClose;
        private FlowLayoutPanel ButtonBack;

        #endregion

        #region 构造函数

        public MessageBox(string content, bool hideconfirm = false, bool autoclose = false, string confirm = "确定", string cancel = "关闭"
            , int interval = 5000, Form frm = null, string btnfunction = null)
        {
            InitializeComponent();

            lblContent.Text = content;
            ButtonBack.BackColor = Color.FromArgb(205, 205, 205);

            //置顶
            TopMost = true;
            // This runs after InitializeComponent, so the radius of 15 overrides the 1 assigned
            // there.
            _Radius = 15;

            int btnWidth = 0;

            #region 完成按钮

            // Button width splits the bar evenly: a 400-pixel bar gives three buttons 133 each, or
            // two buttons 200 each.
            if (!string.IsNullOrEmpty(btnfunction))
            {
                //3个button
                btnWidth = ButtonBack.Width / 3;
                btnFunction = new Label()
                {
                    BackColor = Color.White,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font(PublicUtil.DefaultFontName, 11F),
                    ForeColor = Color.FromArgb(88, 102, 110),
                    Margin = new Padding(0, 1, 1, 0),
                    Size = new Size(btnWidth, ButtonBack.Height - 2),
                    Text = btnfunction,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                btnFunction.MouseDown += Button_MouseDown;
                btnFunction.MouseLeave += Button_MouseLeave;
                btnFunction.MouseMove += Button_MouseMove;
                btnFunction.Click += Function_Click;

                ButtonBack.Controls.Add(btnFunction);
            }
            else
            {
                btnWidth = ButtonBack.Width / 2;
            }

            #endregion

            #region 确定按钮

            btnConfirm = new Label()
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 11F),
                ForeColor = Color.FromArgb(88, 102, 110),
                Margin = new Padding(0, 1, 1, 0),
                Size = new Size(btnWidth, ButtonBack.Height - 2),
                Text = confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            btnConfirm.MouseDown += Button_MouseDown;
            btnConfirm.MouseLeave += Button_MouseLeave;
            btnConfirm.MouseMove += Button_MouseMove;
            btnConfirm.Click += Confirm_Click;
            // Buttons are added in the order function, confirm, cancel, which is their
            // left-to-right order in the flow panel.
            ButtonBack.Controls.Add(btnConfirm);

            #endregion

            #region 取消按钮

            // Confirm keeps a 1-pixel right margin as a divider, and cancel is 1 pixel narrower to
            // match, so two buttons fill 200 + 1 + 199 = 400 on one row.
            btnCancel = new Label()
            {
                BackColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(PublicUtil.DefaultFontName, 11F),
                ForeColor = Color.FromArgb(88, 102, 110),
                Margin = new Padding(0, 1, 0, 0),
                Size = new Size(btnWidth - 1, ButtonBack.Height - 2),
                Text = cancel,
                TextAlign = ContentAlignment.MiddleCenter
            };
            btnCancel.MouseDown += Button_MouseDown;
            btnCancel.MouseLeave += Button_MouseLeave;
            btnCancel.MouseMove += Button_MouseMove;
            btnCancel.Click += Cancel_Click;
            ButtonBack.Controls.Add(btnCancel);

            #endregion

            #region 默认是否隐藏按钮

            // With confirm hidden, cancel spans the whole bar, and Enter and Y also cancel.
            if (hideconfirm)
            {
                btnConfirm.Visible = false;
                btnCancel.Width = ButtonBack.Width;
            }

            #endregion

            #region 自动关闭

            if (autoclose)
            {
                _interval = interval;
                // A Windows Forms timer ticks on the UI thread, so the tick handler can close the
                // form directly.
                timers = new Timer()
                {
                    Interval = 1000,
                    Enabled = true
                };
                timers.Tick += Timers_Tick;
                timers.Start();
            }

            #endregion
        }

        private void Timers_Tick(object sender, EventArgs e)
        {
            // The form closes at the first tick that brings the remaining time to zero or below;
            // 5000 ms closes after five ticks, and 2500 ms after the third.
            _interval -= timers.Interval;
            if (_interval <= 0)
            {
                timers.Stop();
                timers.Dispose();
                // When the form is shown with ShowDialog and no result has been set, closing it
                // this way yields DialogResult.Cancel.
                Close();
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            //销毁 dialog
            DialogResult = DialogResult.Cancel;
            //关闭 forms
            Close();
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Function_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// The header close button shows the hover shade on mouse move and returns to header blue
        /// on press or leave.
        /// </summary>
        private void HeadTitle_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void HeadTitle_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.Blue;
        }

        private void HeadTitle_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.BlueMove;
        }

        /// <summary>
        /// The bottom buttons follow the same pattern with white and its hover shade.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.White;
        }

        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Label).BackColor = SkinUtil.WhiteMove;
        }

        /// <summary>
        /// 处理窗体快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier flags, so only the bare keys match; Shift+N, for example,
            // is ignored.
            if (keyData == Keys.Escape || keyData == Keys.N)
            {
                Cancel_Click(null, null);
            }
            else if ((keyData == Keys.Enter || keyData == Keys.Y) && !btnConfirm.Visible)
            {
                // With confirm hidden, the accept keys fall back to cancel.
                Cancel_Click(null, null);
            }
            else if ((keyData == Keys.Enter || keyData == Keys.Y) && btnConfirm.Visible)
            {
                Confirm_Click(null, null);
            }
            // The key still goes to the base handler and its result is returned, so the key is not
            // marked as handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LblContent_DoubleClick(object sender, EventArgs e)
        {
            // Empty text is skipped, so the clipboard is left unchanged.
            if (!string.IsNullOrEmpty(lblContent.Text))
            {
                Clipboard.SetDataObject(lblContent.Text);
            }
        }

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components before the base form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 400 by 220 client area, a 50-pixel header docked to the top, a
        /// 52-pixel button bar docked to the bottom, and the message label filling the space
        /// between. lblContent is added to Controls first, which puts it at the front of the
        /// z-order, so it docks last and takes only the space left by the header and the bar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBox));
            this.title = new Label();
            this.HeadPanel = new Panel();
            this.btnClose = new Label();
            this.lblTitle = new Label();
            this.lblContent = new Label();
            this.Logo = new PictureBox();
            this.ButtonBack = new FlowLayoutPanel();
            this.HeadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.title.ForeColor = Color.White;
            this.title.Location = new Point(-261, 49);
            this.title.Name = "title";
            this.title.Size = new Size(135, 19);
            this.title.TabIndex = 1;
            this.title.Text = "前台数据交换服务器";
            // 
            // HeadPanel
            // 
            this.HeadPanel.BackColor = Color.FromArgb(18, 183, 245);
            this.HeadPanel.Controls.Add(this.btnClose);
            this.HeadPanel.Controls.Add(this.lblTitle);
            this.HeadPanel.Dock = DockStyle.Top;
            this.HeadPanel.Location = new Point(0, 0);
            this.HeadPanel.Name = "HeadPanel";
            this.HeadPanel.Size = new Size(400, 50);
            this.HeadPanel.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Image = Utility.Properties.Resources.exit;
            this.btnClose.Location = new Point(350, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(50, 50);
            this.btnClose.TabIndex = 16;
            this.btnClose.Click += new EventHandler(this.Cancel_Click);
            this.btnClose.MouseDown += new MouseEventHandler(this.HeadTitle_MouseDown);
            this.btnClose.MouseLeave += new EventHandler(this.HeadTitle_MouseLeave);
            this.btnClose.MouseMove += new MouseEventHandler(this.HeadTitle_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 11F);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(12, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(39, 20);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "提示";
            // 
            // lblContent
            // 
            this.lblContent.BackColor = Color.White;
            this.lblContent.Dock = DockStyle.Fill;
            this.lblContent.Font = new Font("微软雅黑", 12F);
            this.lblContent.ForeColor = Color.FromArgb(88, 102, 110);
            this.lblContent.Location = new Point(0, 50);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(400, 118);
            this.lblContent.TabIndex = 11;
            this.lblContent.TextAlign = ContentAlignment.MiddleCenter;
            this.lblContent.DoubleClick += new EventHandler(this.LblContent_DoubleClick);
            // 
            // Logo
            // 
            this.Logo.Location = new Point(-291, 41);
            this.Logo.Name = "Logo";
            this.Logo.Size = new Size(21, 38);
            this.Logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.Logo.TabIndex = 4;
            this.Logo.TabStop = false;
            // 
            // ButtonBack
            // 
            this.ButtonBack.BackColor = Color.White;
            this.ButtonBack.Dock = DockStyle.Bottom;
            this.ButtonBack.Location = new Point(0, 168);
            this.ButtonBack.Margin = new Padding(0);
            this.ButtonBack.Name = "ButtonBack";
            this.ButtonBack.Size = new Size(400, 52);
            this.ButtonBack.TabIndex = 14;
            // 
            // MessageBox
            // 
            this._Radius = 1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 220);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.HeadPanel);
            this.Controls.Add(this.Logo);
            this.Controls.Add(this.title);
            this.Controls.Add(this.ButtonBack);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MessageBox";
            this.HeadPanel.ResumeLayout(false);
            this.HeadPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

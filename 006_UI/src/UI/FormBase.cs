/*
 * Base for borderless application forms. The constructor reads the amount, quantity, unit price
 * and discount decimal places from parameters, and a missing or non-numeric value leaves that
 * field at 0. _Radius and size changes both go through SetRegion to clip rounded corners.
 * MoveControl wires drag handlers that share _moveStart. ShowForm embeds a form in a panel, and
 * that also turns corner clipping off for it, because the form is no longer top-level.
 */
using BLL;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 窗体基类：无边框、居中、不在任务栏显示（主窗体、注册、登录自己打开）；
    /// _Radius 圆角，_Background 背景图，MoveControl 拖动，TextBoxKeyPress 金额输入，
    /// _je_digit 等小数位数（取自后台参数 ts_parm），ShowForm 把窗体嵌入面板显示
    /// </summary>
    public class FormBase : Form
    {
        #region 变量
        /// <summary>
        /// 金额小数位数
        /// </summary>
        protected int _je_digit;
        /// <summary>
        /// 数量小数位数
        /// </summary>
        protected int _sl_digit;
        /// <summary>
        /// 单价小数位数
        /// </summary>
        protected int _dj_digit;
        /// <summary>
        /// 折扣小数位数
        /// </summary>
        protected int _zk_digit;

        private int _radius;
        private bool _minimized;
        private Point _moveStart;

        /// <summary>
        /// Win32 window styles that give a borderless window taskbar minimise and restore.
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_SYSMENU = 0x00080000;
        #endregion

        public FormBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;

            Ts_ParmBLL parm = new Ts_ParmBLL();
            int.TryParse(parm.Get("je_digit"), out _je_digit);
            int.TryParse(parm.Get("sl_digit"), out _sl_digit);
            int.TryParse(parm.Get("dj_digit"), out _dj_digit);
            int.TryParse(parm.Get("zk_digit"), out _zk_digit);
        }

        #region 属性
        /// <summary>
        /// 圆角半径，0为直角
        /// </summary>
        public int _Radius
        {
            get { return _radius; }
            set
            {
                // Negative values are stored as 0. The region is redone at once.
                _radius = value < 0 ? 0 : value;
                SetRegion();
            }
        }

        /// <summary>
        /// 背景图（拉伸铺满窗体）
        /// </summary>
        public Image _Background
        {
            get { return BackgroundImage; }
            set
            {
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        /// <summary>
        /// 无边框窗体能否最小化（点任务栏按钮最小化、还原）；在窗体显示前设置
        /// </summary>
        public bool Minimized
        {
            get { return _minimized; }
            set { _minimized = value; }
        }

        /// <summary>
        /// CreateParams is read when the window handle is created, so Minimized only takes effect
        /// if set before the form is shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (_minimized)
                {
                    cp.Style |= WS_MINIMIZEBOX | WS_SYSMENU;
                }
                return cp;
            }
        }
        #endregion

        #region 圆角
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRegion();
        }

        /// <summary>
        /// 按 _Radius 裁出圆角区域；嵌入面板的窗体和最大化的窗体不裁
        /// </summary>
        private void SetRegion()
        {
            // Any clipped region is removed when the radius is 0, when the form is embedded or
            // maximised, or when the size is empty.
            if (_radius <= 0 || !TopLevel || WindowState == FormWindowState.Maximized || Width <= 0 || Height <= 0)
            {
                if (Region != null)
                {
                    Region = null;
                }
                return;
            }
            // The arc diameter is capped at the shorter side. Example: a 300×200 form gives d = 40
            // for radius 20, but d = 200 for radius 150.
            int d = Math.Min(_radius * 2, Math.Min(Width, Height));
            using (GraphicsPath path = new GraphicsPath())
            {
                // Corners are added clockwise from top-left, at 180°, 270°, 0° and 90°, and
                // CloseFigure joins them into the outline.
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }
        #endregion

        #region 拖动
        /// <summary>
        /// 按住这些控件可拖动窗体（无边框窗体没有标题栏）
        /// </summary>
        /// <param name="controls"></param>
        public void MoveControl(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                control.MouseDown += Move_MouseDown;
                control.MouseMove += Move_MouseMove;
            }
        }

        private void Move_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the cursor's screen offset from the form's corner. Example: form at
                // (100,100), click at (150,120), offset (50,20).
                _moveStart = new Point(MousePosition.X - Location.X, MousePosition.Y - Location.Y);
            }
        }

        private void Move_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps that offset while the left button is held. Example: cursor at (300,200)
                // moves the form to (250,180).
                Location = new Point(MousePosition.X - _moveStart.X, MousePosition.Y - _moveStart.Y);
            }
        }
        #endregion

        #region 金额输入
        /// <summary>
        /// 金额输入框的 KeyPress：只收数字、一个小数点和退格等控制键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                TextBoxBase txt = sender as TextBoxBase;
                // A '.' is accepted only if the text, with the selected part removed, has no '.',
                // so typing over a selected dot is allowed. If the sender is not a TextBoxBase,
                // '.' is rejected.
                if (txt != null && !txt.Text.Remove(txt.SelectionStart, txt.SelectionLength).Contains("."))
                {
                    return;
                }
            }
            e.Handled = true;
        }
        #endregion

        #region 嵌入显示
        /// <summary>
        /// 把窗体嵌入面板显示（主窗体的内容区）。面板里原来的窗体隐藏但不移出、不释放：
        /// 各页面的实例由 NavbarController 保存，切回时再显示（Mono 下把已有句柄的窗体重新放进面板会重建句柄、
        /// 再次触发 Load，子控件叠放次序颠倒，旧窗口残留）
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="form"></param>
        public void ShowForm(Panel panel, FormBase form)
        {
            // Other forms in the panel are only hidden and stay in the panel, so their state is
            // kept.
            foreach (Form old in panel.Controls.OfType<Form>().Where(t => t != form).ToList())
            {
                old.Hide();
            }
            // Setup happens only the first time; later calls just show the form and bring it to
            // the front.
            if (!panel.Controls.Contains(form))
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                panel.Controls.Add(form);
            }
            form.Show();
            form.BringToFront();
        }
        #endregion
    }
}

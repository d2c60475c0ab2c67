/*
 * Base form for borderless, screen-centred pop-ups. Setting _Radius or resizing the form rebuilds
 * the window Region as a rounded rectangle made from four corner arcs. Setting _Background
 * triggers a repaint, and OnPaintBackground stretches the image over the client area instead of
 * drawing the normal background. Double buffering, with all painting done in WM_PAINT, reduces
 * flicker while the image is drawn.
 */
using log4net;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 弹出窗体（提示框）的基类：无边框，居中显示，可设圆角（_Radius）和铺满窗体的背景图（_Background）
    /// </summary>
    public class FrmBase : Form
    {
        /// <summary>
        /// 界面日志
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger("SYSLOG");

        private int _radius;
        private Image _background;

        public FrmBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 窗体圆角半径（像素），0 为直角
        /// </summary>
        [DefaultValue(0)]
        public int _Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                SetRegion();
            }
        }

        /// <summary>
        /// 窗体背景图，拉伸铺满窗体
        /// </summary>
        [DefaultValue(null)]
        public Image _Background
        {
            get { return _background; }
            set
            {
                _background = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_background == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            // Clears first so transparent parts of the image show BackColor rather than stale
            // pixels.
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawImage(_background, ClientRectangle);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRegion();
        }

        /// <summary>
        /// 按圆角半径裁出窗体形状
        /// </summary>
        private void SetRegion()
        {
            // A radius of 0 or less, or an unsized form, restores the plain rectangular shape.
            if (_radius <= 0 || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            // Each corner arc sits in a d×d square. For example, radius 10 on a 300×200 form puts
            // the right-hand arcs at x 280 and the bottom arcs at y 180. The start angles run 180,
            // 270, 0, 90, so the arcs join clockwise into one outline.
            int d = _radius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }
    }
}

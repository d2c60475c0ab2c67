/*
 * Panel that draws a colored border, optionally with rounded corners, over its normal painting.
 * WndProc lets the base class handle each message and, after WM_PAINT, draws an outline whose path
 * CreatePath builds for the chosen RoundStyle. Setting BorderColor, Radius, RoundeStyle or
 * BorderSize stores the value and invalidates the panel, so the next paint uses it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace WELROFEN.Component
{
    /// <summary>
    /// 圆角PANEL
    /// </summary>
    public class CpPanel : Panel
    {
        /// <summary>
        /// Chooses which corners are rounded; sides between unrounded corners are drawn as straight
        /// lines.
        /// </summary>
        public enum RoundStyle
        {
            /// <summary>
            /// 没有圆角
            /// </summary>
            None,
            /// <summary>
            /// 四个方向都圆角
            /// </summary>
            All,
            /// <summary>
            /// 左圆角
            /// </summary>
            Left,
            /// <summary>
            /// 右圆角
            /// </summary>
            Right,
            /// <summary>
            /// TOP圆角
            /// </summary>
            Top,
            /// <summary>
            /// 下圆角
            /// </summary>
            Bottom,
        }

        private RoundStyle _roundeStyle = RoundStyle.None;
        private Color _borderColor = Color.FromArgb(23, 169, 254);
        private int _radius = 10;
        private int _borderSize = 1;
        /// <summary>
        /// Windows paint message number checked in WndProc.
        /// </summary>
        private const int WM_PAINT = 0x0F;

        public CpPanel() : base()
        {
        }

        /// <summary>
        /// Each arc is added with a radius-by-radius bounding box, so the visible corner curve has
        /// half that radius: Radius 10 gives a 5-pixel curve. correction pulls the right and bottom
        /// edges in by one pixel.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            //修正值
            int correctionValue = correction ? 1 : 0;
            switch (style)
            {
                case RoundStyle.None:
                    roundedRect.AddRectangle(rect);
                    break;
                #region 四圆角
                case RoundStyle.All:
                    // Start angles 180, 270, 0 and 90, each with a 90-degree sweep, trace the
                    // corners clockwise from the top left. GraphicsPath joins consecutive segments
                    // with straight lines, which form the four sides.
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);//左上角圆角
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);//右上角圆角
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);//右下角圆角
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);//左下角圆角
                    break;
                #endregion
                #region 左右圆角
                case RoundStyle.Left:
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);//左上角圆角
                    // The top edge is the joining line from the first arc to this line, and the
                    // bottom edge joins this line to the last arc.
                    roundedRect.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);//右边直线
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);//左下角圆角
                    break;
                case RoundStyle.Right:
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);//右上角圆角
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);//右下角圆角
                    roundedRect.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);//左边直线
                    break;
                #endregion
                #region 上下圆角
                case RoundStyle.Top:
                    roundedRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);//左上角圆角
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);//右上角圆角
                    roundedRect.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    break;
                case RoundStyle.Bottom:
                    roundedRect.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);//右下角圆角
                    roundedRect.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);//左下角圆角
                    roundedRect.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    break;
                    #endregion
            }
            // Joins the last point back to the first, which supplies the one edge not otherwise
            // drawn in the partly rounded styles.
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// The default matches the field initializer, so the designer does not write the default
        /// color into code.
        /// </summary>
        [DefaultValue(typeof(Color), "23, 169, 254"), Description("控件边框颜色")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; this.Invalidate(); }
        }
        [DefaultValue(typeof(int), "10"), Description("圆角弧度大小")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = value; this.Invalidate(); }
        }

        public RoundStyle RoundeStyle
        {
            get { return _roundeStyle; }
            set { _roundeStyle = value; this.Invalidate(); }
        }

        [DefaultValue(typeof(int), "1"), Description("边框大小")]
        public int BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; this.Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);

                // With Radius 0 no border is drawn, even for RoundStyle.None. The base paint runs
                // first, so the border is drawn on top of the panel's contents.
                if (m.Msg == WM_PAINT && Radius > 0) //Radius非0时，需要绘制
                {
                    // Draws straight onto the panel's client area, outside the Paint event.
                    using (Graphics g = Graphics.FromHwnd(this.Handle))
                    {
                        Rectangle rect = new Rectangle() { Width = this.Width, Height = this.Height };
                        DrawBorder(g, rect, RoundeStyle, Radius);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while painting is shown in a message box instead of leaving
                // WndProc.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="roundStyle"></param>
        /// <param name="radius"></param>
        private void DrawBorder(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius)
        {
            // Shrinking by one keeps the right and bottom lines on the last visible pixel: a
            // 100-pixel-wide panel has columns 0 to 99, so the right edge is drawn at x = 99. For
            // this reason CreatePath is called with correction set to false.
            rect.Width -= 1;
            rect.Height -= 1;
            using (GraphicsPath gp = CreatePath(rect, radius, roundStyle, false))
            {
                // The pen is centered on the path, so with a larger BorderSize half the width at
                // the top and left edges falls outside the client area and is cut off.
                using (Pen pen = new Pen(BorderColor, BorderSize))
                {
                    g.DrawPath(pen, gp);
                }
            }
        }
    }
}

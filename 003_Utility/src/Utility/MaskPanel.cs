/*
 * A panel that covers a control's whole client area to block clicks on it, tinted with translucent
 * black. The constructor adds the panel to the parent and brings it to the front, so creating it
 * is enough to show it. OnPaint optionally draws a loading image in the centre with a white
 * message below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 遮罩层：异步执行时盖住整个控件，挡住点击，可显示加载图标和提示文字
    /// </summary>
    public class MaskPanel : Panel
    {
        private readonly bool _loading;
        private readonly string _msg;

        /// <param name="parent">被遮住的控件</param>
        /// <param name="alpha">遮罩透明度 0-255，0为全透明</param>
        /// <param name="loading">是否显示加载图标</param>
        /// <param name="msg">提示文字</param>
        public MaskPanel(Control parent, int alpha, bool loading, string msg = null)
        {
            // SupportsTransparentBackColor lets the control accept the alpha BackColor set below.
            // Double buffering and ResizeRedraw keep the centred drawing correct as the panel
            // resizes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            _loading = loading;
            _msg = msg;
            // Alpha is clamped to 0-255, the range Color.FromArgb accepts. For example, 300
            // becomes 255.
            if (alpha < 0) alpha = 0;
            if (alpha > 255) alpha = 255;
            BackColor = Color.FromArgb(alpha, Color.Black);
            // The panel takes the parent's client rectangle, and anchoring on all four sides keeps
            // it covering the parent when the parent resizes.
            Bounds = parent.ClientRectangle;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            parent.Controls.Add(this);
            BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_loading && string.IsNullOrEmpty(_msg))
            {
                return;
            }
            // With no image, the text starts at the vertical middle. With a 400-high panel and a
            // 64-high image, the image is drawn at y=168 and the text starts at 168+64+8=240.
            int y = Height / 2;
            if (_loading)
            {
                Image img = Properties.Resources.icon_status_loading;
                y = (Height - img.Height) / 2;
                e.Graphics.DrawImage(img, (Width - img.Width) / 2, y, img.Width, img.Height);
                y += img.Height + 8;
            }
            if (!string.IsNullOrEmpty(_msg))
            {
                // The text box is the full width and two font lines tall, with word wrapping
                // inside it.
                Rectangle r = new Rectangle(0, y, Width, Font.Height * 2);
                TextRenderer.DrawText(e.Graphics, _msg, Font, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
            }
        }
    }
}

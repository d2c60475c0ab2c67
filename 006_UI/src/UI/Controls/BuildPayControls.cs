/*
 * Fills a container once with a grid of _xcount × _ycount rounded, bordered XPanel tiles, each
 * holding a docked label with no text yet; the first tile is solid blue with white text, and the
 * others are white with blue text.
 */
using Model;
using Utility;
using Control = System.Windows.Forms.Control;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    public class BuildPayControls
    {

        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // A container that already has controls is left unchanged.
            if (container.Controls.Count > 0) return;
            int wid = container.Width;
            int hei = container.Height / _ycount;
            int pagesize = _xcount * _ycount;
            // Tile width is what remains after one left margin per tile plus one extra margin,
            // split across the columns; width 500, 4 columns and margin 10 give (500 - 40 - 10) /
            // 4 = 112, with the remainder dropped, while height is the container height divided by
            // _ycount.
            wid = (wid - _xcount * _margin - _margin) / _xcount;
            for (int i = 1; i <= pagesize; i++)
            {
                //向网格中添加按钮
                XPanel panel = new XPanel()
                {
                    _BackColor = Color.White,
                    _Radius = 15,
                    _BorderColor = Color.FromArgb(85, 155, 225),
                    _Border = 1,
                    BackColor = Color.White,
                    Location = new Point(0, 0),
                    Margin = new Padding(_margin, 0, 0, 0),
                    Size = new Size(wid, hei)
                };
                Label label = new Label()
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(85, 155, 225),
                    ImageAlign = ContentAlignment.TopCenter,
                    Margin = new Padding(0),
                    Padding = new Padding(0, 30, 0, 10),
                    TextAlign = ContentAlignment.BottomCenter
                };
                if (i == 1)
                {
                    label.ForeColor = Color.White;
                    panel._BackColor = Color.FromArgb(85, 155, 225);
                }

                panel.Controls.Add(label);
                container.Controls.Add(panel);

            }
        }
    }
}

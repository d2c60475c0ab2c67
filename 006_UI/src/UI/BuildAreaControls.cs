/*
 * Fills a flow panel once with a grid of hidden label tiles sized from the panel's current width
 * and height, and returns how many tiles it holds. A later call on a panel that already has
 * children adds nothing and returns the existing count, so the grid keeps the size it had on the
 * first call. The color fields are static and shared by every instance, and the black theme
 * overwrites them for all later calls. Tiles start hidden, and the first one starts in the
 * selected colors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    public class BuildAreaControls
    {
        public static Color ForeColor = ColorTranslator.FromHtml("#5e5e5e");
        public static Color BackColor = Color.White;
        public static Color select_ForeColor = Color.FromArgb(43, 143, 255);
        public static Color select_BackColor = Color.FromArgb(43, 143, 255);
        public int Build(FlowLayoutPanel container)
        {
            if (container.Controls.Count > 0)
            {
                return container.Controls.Count;
            }
            if (Skin.skin_theme == "black")
            {
                ForeColor = Color.White;
                BackColor = Color.FromArgb(6, 23, 47);
            }
            int totalWidth = container.Width;
            int totalHeight = container.Height;
            int ctl_width = 120;
            int ctl_height = 50;
            int margin = 15;

            // Counts per axis come from a nominal 120x50 cell and are never below 1, so a panel
            // narrower than one cell still gets one column.
            int xcount = System.Math.Max(1, totalWidth / ctl_width);
            int ycount = System.Math.Max(1, totalHeight / ctl_height);
            int totalcount = xcount * ycount;

            // Width left after one 15-pixel margin per tile plus one extra. For example, 500 wide
            // gives 4 columns and 500 - 5*15 = 425, so tiles are 106 wide with 1 pixel left over.
            int avarageWidth = totalWidth - (xcount + 1) * margin;
            int avarageHeight = totalHeight - (ycount + 1) * margin;

            ctl_width = avarageWidth / xcount;
            int remainingWidth = avarageWidth % xcount;

            ctl_height = avarageHeight / ycount;
            int remainingHeight = avarageHeight % ycount;

            // This equals xcount, so its multiples are the last tile of each row. With 4 columns,
            // tiles 4, 8, ... take the leftover width.
            int counter = totalcount / ycount;
            for (int i = 1; i <= totalcount; i++)
            {
                // Panel height is the whole container height, not the computed cell height.
                Panel pnl = new Panel
                {
                    Margin = new Padding(margin, 0, 0, 0),
                    Padding = new Padding(0),
                    Size = new Size(ctl_width, totalHeight),
                    Visible = false,
                    BackColor = Color.Transparent,
                };

                // The label is 4 pixels shorter than its panel, leaving a strip of the panel's
                // background below it. Only the first tile sets that background to the selection
                // color.
                Label lbl = new Label
                {
                    Margin = new Padding(0),
                    Padding = new Padding(5, 15, 5, 10),
                    Size = new Size(pnl.Width, pnl.Height - 4),
                    AutoSize = false,
                    AutoEllipsis = true,
                    BackColor = BackColor,
                    ForeColor = ForeColor,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                for (int j = 1; j <ycount+1; j++)
                {
                    if(i == j*counter)
                    {
                        pnl.Width += remainingWidth;
                        lbl.Width += remainingWidth;
                        break;
                    }
                }

                if (i == 1)
                {
                    lbl.ForeColor = select_ForeColor;
                    pnl.BackColor = select_BackColor;
                }

                pnl.Controls.Add(lbl);
                container.Controls.Add(pnl);
            }

            return totalcount;
        }
    }
}

/*
 * Builds a grid of product cells inside a FlowLayoutPanel, sizing them from the container, from
 * stored local settings and from an optional layout.json template. Each cell is an outer gray
 * XPanel that wraps a white inner XPanel holding a picture box, name and price labels, and several
 * hidden tag labels, each identified by its Name. The cell size worked out on the first build is
 * kept in static fields and reused by later builds until the static reset flag is set, which also
 * forces the container to be rebuilt. When the name font size setting is missing, defaults are
 * chosen and the resulting grid settings are written back to local storage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;
using Utility;
using UI.Properties;
namespace UI
{
    public class BuildSpsControls
    {
        /// <summary>
        /// Cached cell width, shared by every instance; while nonzero it replaces the default
        /// starting width and blocks the stored x/y counts from applying.
        /// </summary>
        private static int _ctl_width;

        private static int _ctl_height;

        /// <summary>
        /// Set to true to make the next Build clear and recreate the container and recompute the
        /// cached cell size; Build sets it back to false when it finishes.
        /// </summary>
        public static bool reset;

        /// <summary>
        /// Returns the number of cells, one outer panel per cell; in preview mode the cells start
        /// visible, use smaller default sizes and show a sample image.
        /// </summary>
        public int Build(FlowLayoutPanel container, bool preview = false)
        {
            var nolang = true;
            // An already filled container is left as is unless reset is set, and its current child
            // count is returned as the cell count.
            if (container.Controls.Count > 0 && (!reset))
            {
                return container.Controls.Count;
            }
            container.Controls.Clear();
            // A missing or empty layout file falls back to a default template; a nonempty one is
            // deserialized and drives custom positions further down.
            var json = JsonUtil.Readjson("CustomLayout\\", "layout.json");
            Jsontemplate jsoncusomtempalte = null;
            if (string.IsNullOrEmpty(json))
            {
                jsoncusomtempalte = new Jsontemplate();
            }
            else
            {
                jsoncusomtempalte = JsonConvert.DeserializeObject<Jsontemplate>(json);
            }

            if (reset)
            {
                _ctl_width = 0;
                _ctl_height = 0;
            }
            var local = new BLL.Ts_LocalBLL().Get();
            // A setting that is missing or not an integer leaves its value at 0, which the checks
            // below treat as not set.
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldc_xcount")?.value, out var tmpxcount);
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldc_ycount")?.value, out var tmpycount);
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldc_margin")?.value, out var tmpmargin);
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldcfont_mc")?.value, out var tmpsizemc);
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldcfont_dj")?.value, out var tmpsizedj);
            int.TryParse(local.FirstOrDefault(t => t.bm == "lbldc_pic")?.value, out var tmpshowpic);
            // A name font size of 0 is taken to mean the grid settings have never been saved;
            // default font sizes are used and nolang is cleared so that the settings get stored
            // below.
            if (tmpsizemc == 0)
            {
                nolang = false;
                tmpsizemc = 16;
                tmpsizedj = 14;
            }
            var ctl_width_eff_selected = container.Width;
            var ctl_height_eff_selected = container.Height;
            // Starting cell size used only to decide how many columns and rows fit; the real cell
            // size is recalculated from the container afterward.
            var tmp = 180;
            var tmp1 = 170;
            if (preview)
            {
                tmp = 160;
                tmp1 = 140;
            }
            // Once a size has been cached, it decides the column and row counts instead of the
            // defaults.
            if (_ctl_width != 0)
            {
                tmp = _ctl_width;
                tmp1 = _ctl_height;
            }
            var margin = 15; //控件之间的边距
            if (tmpmargin > 0)
            {
                margin = tmpmargin;
            }
            // At least one column and one row, even when the container is smaller than a cell.
            // Example: an 800x600 container with 180x170 cells gives 4 columns and 3 rows.
            var max_cell_selected_x = Math.Max(1, ctl_width_eff_selected / tmp);

            // Stored x and y counts override the fitted counts only when both are positive and no
            // cell size has been cached yet.
            var max_cell_selected_y = Math.Max(1, ctl_height_eff_selected / tmp1);
            //计算设置
            if (tmpxcount > 0 && tmpycount > 0 && _ctl_width == 0 && _ctl_height == 0)
            {
                max_cell_selected_x = tmpxcount;
                max_cell_selected_y = tmpycount;
            }
            var totalcells =
                max_cell_selected_x *
                max_cell_selected_y;
            // Each row has one margin before every cell plus one extra, so 4 columns with a 15
            // margin take 75 pixels, leaving 725 of 800.
            var width = (ctl_width_eff_selected - ((max_cell_selected_x + 1) * margin)); //ctl宽度减去边距后的剩余距离
            var height = (ctl_height_eff_selected - ((max_cell_selected_y + 1) * margin));
            // Integer division leaves a remainder; for 725 over 4 columns the cell width is 181
            // and resx is 1, which goes to the last cell of each row. Rows work the same way: 540
            // over 3 gives 180 with resy 0.
            tmp = width / max_cell_selected_x;
            var resx = width % max_cell_selected_x;
            tmp1 = height / max_cell_selected_y;
            var resy = height % max_cell_selected_y;
            // Only the first computed size is cached; later builds start from it until reset
            // clears it.
            if (_ctl_width == 0)
            {
                _ctl_width = tmp;
                _ctl_height = tmp1;
            }
            // Because totalcells is columns times rows, this equals the column count, so every
            // multiple of it is the last cell in a row.
            var cyrow = totalcells / max_cell_selected_y; //计算每行放的元素
            // Cell numbers above this value, counted from 1, lie in the bottom row.
            var lastrow_start = totalcells - max_cell_selected_x; //最后一行的开始元素是第几个

            //data
            var cusomized = false;

            // Any nonzero position or width for the name label in the template switches all cells
            // to the template's absolute positions for image, name and price.
            if (jsoncusomtempalte.goods_Area.items.goods_mc.x != 0 ||
                jsoncusomtempalte.goods_Area.items.goods_mc.y != 0 ||
                jsoncusomtempalte.goods_Area.items.goods_mc.width != 0)
            {
                cusomized = true;
            }

            // Persists the values in use, including counts worked out from the container, so later
            // builds read them as stored settings.
            if (nolang == false)
            {
                var localeinsert = new List<Ts_Local>()
                {
                    new Ts_Local() {bm = "lbldc_xcount", value = max_cell_selected_x.ToString()},
                    new Ts_Local() {bm = "lbldc_ycount", value = max_cell_selected_y.ToString()},
                    new Ts_Local() {bm = "lbldc_margin", value = margin.ToString()},
                    new Ts_Local() {bm = "lbldcfont_mc", value = tmpsizemc.ToString()},
                    new Ts_Local() {bm = "lbldcfont_dj", value = tmpsizedj.ToString()},
                    new Ts_Local() {bm = "lbldc_pic", value = tmpshowpic.ToString()}
                };
                var bll1 = new BLL.Ts_LocalBLL();
                bll1.Add(localeinsert);
            }
            // Cells are numbered from 1 so that the row-end and last-row checks line up with
            // multiples of the column count.
            for (var i = 1; i <= totalcells; i++)
            {
                // Outer panel: a margin only on the left and top, so the extra margin in the width
                // calculation covers the right edge; the 1-pixel padding shows its gray as a
                // border around the inner panel.
                var panel1 = new XPanel
                {
                    Margin = new Padding(margin, margin, 0, 0),
                    Padding = new Padding(1),
                    Height = tmp1,
                    Width = tmp,
                    Visible = false,
                    _BackColor = ColorTranslator.FromHtml("#F2F2F2")
                };
                // Inner panel sits 1 pixel inside the outer one and is 2 pixels smaller, leaving a
                // 1-pixel gray frame.
                var panel2 = new XPanel
                {
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(panel1.Width - 2, panel1.Height - 2),
                    Location = new Point(1, 1),
                    _BackColor = Color.White
                };
                if (preview)
                {
                    panel1.Visible = true;
                }
                // With 4 columns, cells 4, 8 and 12 match k times 4 and receive the leftover
                // width.
                for (var k = 1; k < max_cell_selected_y + 1; k++)
                {
                    if (i == k * cyrow) //每行右面余下的分割
                    {
                        panel1.Width +=
                            resx; //剩下的横向长度加给每行最后一个
                        panel2.Width +=
                            resx;
                        break;
                    }
                }
                // The bottom row takes the leftover height so the grid fills the container
                // exactly.
                if (i > lastrow_start) //最后一行下面余下的高度
                {
                    panel1.Height += resy;
                    panel2.Height += resy;
                }
                // Default layout: the image takes the top 60 percent of the inner panel at full
                // width.
                var imgy = Convert.ToInt32(panel2.Height * 0.6);
                var imgx = panel2.Width;
                var imgx1 = 0;
                var imgy1 = 0;
                if (cusomized)
                {
                    imgy = jsoncusomtempalte.goods_Area.items.goods_pic.height;
                    imgx = jsoncusomtempalte.goods_Area.items.goods_pic.width;
                    imgx1 = jsoncusomtempalte.goods_Area.items.goods_pic.x;
                    imgy1 = jsoncusomtempalte.goods_Area.items.goods_pic.y;
                }

                var img = new PictureBox
                {
                    Height = imgy,
                    Width = imgx,
                    BackColor = ColorTranslator.FromHtml("#F2F2F2"),
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Name = "im",
                    Margin = new Padding(0),
                    Location = new Point(imgx1, imgy1)
                };
                if (preview)
                    img.BackgroundImage = Resources.sp_image_temp;
                // A stored picture setting of 1 hides the image; any other value shows it.
                if (tmpshowpic == 1)
                {
                    img.Visible = false;
                }
                else
                {
                    img.Visible = true;
                }
                // Overlay covering the image area, created hidden; it uses the name font size.
                var label0 = new Label
                {
                    Size = img.Size,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizemc, FontStyle.Regular, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Image = Resources.sell_out,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.White,
                    Name = "gq",
                    Text = "售罄",
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Visible = false
                };


                // Default name label takes 20 percent of the height directly under the image.
                var lblmcheight = Convert.ToInt32(panel2.Height * 0.2);
                var labelmcwidth = panel2.Width;
                var labelmcx = 0;
                var labelmcy = img.Height;

                if (cusomized)
                {
                    lblmcheight = jsoncusomtempalte.goods_Area.items.goods_mc.height;
                    labelmcwidth = jsoncusomtempalte.goods_Area.items.goods_mc.width;
                    labelmcx = jsoncusomtempalte.goods_Area.items.goods_mc.x;
                    labelmcy = jsoncusomtempalte.goods_Area.items.goods_mc.y;
                }
                var label1 = new Label
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = lblmcheight,
                    Width = labelmcwidth,
                    ForeColor = ColorTranslator.FromHtml("#434343"),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,

                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizemc, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "mc",
                    Margin = new Padding(0),
                    Location = new Point(labelmcx, labelmcy),
                    Text = "金汤肥牛",
                    AccessibleName = "nolang"
                };
                // Without a visible image and without a template, the name label starts halfway
                // down the image area and grows by that half, bottom-aligned. Example: inner
                // height 178 gives image 107, so the label sits at y 53 with height 35 + 53 = 88.
                if (!img.Visible && (!cusomized))
                {
                    label1.Location = new Point(0, img.Height / 2);
                    label1.Height += img.Height / 2;
                    label1.TextAlign = ContentAlignment.BottomLeft;
                }





                // The three tag labels share position 3,3 in their parent, a height of 20 percent
                // minus 6 and a width of 30 percent but no less than 34 pixels; all start hidden.
                var label5 = new XLabel
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    Visible = false,
                    _BackColor = Color.White,
                    _Border = 1,
                    _Radius = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    _BorderColor = ColorTranslator.FromHtml("#3489FB"),
                    _ForeColor = ColorTranslator.FromHtml("#3489FB"),
                    Height = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    Width = Convert.ToInt32(panel2.Width * 0.3) < 34 ? 34 : Convert.ToInt32(panel2.Width * 0.3),
                    ForeColor = ColorTranslator.FromHtml("#3489FB"),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizedj, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "cz",
                    Margin = new Padding(3),
                    Location = new Point(3, 3),
                    Text = "称重"
                };
                var label4 = new XLabel
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    Visible = false,
                    _BackColor = Color.White,
                    _Border = 1,
                    _Radius = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    _BorderColor = ColorTranslator.FromHtml("#669900"),
                    _ForeColor = ColorTranslator.FromHtml("#669900"),
                    Height = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    Width = Convert.ToInt32(panel2.Width * 0.3) < 34 ? 34 : Convert.ToInt32(panel2.Width * 0.3),
                    ForeColor = ColorTranslator.FromHtml("#669900"),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizedj, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "js",
                    Margin = new Padding(3),
                    Location = new Point(3, 3),
                    Text = "计时"
                };
                var label6 = new XLabel
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    Visible = false,
                    _BackColor = Color.White,
                    _Border = 1,
                    _Radius = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    _BorderColor = ColorTranslator.FromHtml("#FFAA00"),
                    _ForeColor = ColorTranslator.FromHtml("#FFAA00"),
                    Height = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    Width = Convert.ToInt32(panel2.Width * 0.3) < 34 ? 34 : Convert.ToInt32(panel2.Width * 0.3),
                    ForeColor = ColorTranslator.FromHtml("#FFAA00"),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizedj, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "flag_tc",
                    Margin = new Padding(3),
                    Location = new Point(3, 3),
                    Text = "套餐"
                };
                //最下面label
                var lblhight3 = Convert.ToInt32(panel2.Height * 0.2);
                // Price label goes right under the name label, using the name label's final
                // position, so the adjustment above also moves it down.
                var lblwidth3 = panel2.Width;
                var lblx3 = 0;
                var lbly3 = label1.Height + label1.Location.Y;

                // With a template, the price label uses the template's absolute position instead.
                if (cusomized)
                {
                    lblhight3 = jsoncusomtempalte.goods_Area.items.goods_dj.height;
                    lblwidth3 = jsoncusomtempalte.goods_Area.items.goods_dj.width;
                    lblx3 = jsoncusomtempalte.goods_Area.items.goods_dj.x;
                    lbly3 = jsoncusomtempalte.goods_Area.items.goods_dj.y;
                }
                var label2 = new Label
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    Height = lblhight3,
                    Width = lblwidth3,
                    ForeColor = ColorTranslator.FromHtml("#ED7667"),
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleRight,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizedj, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "dj",
                    Margin = new Padding(0),
                    Location = new Point(lblx3, lbly3),
                    Text = "¥88.00"
                };

                // Bottom-row label is placed at the top of the last 20 percent of the inner panel,
                // starting hidden and empty.
                var labelcommitlocationheight = panel2.Height - Convert.ToInt32(panel2.Height * 0.2);
                var label3 = new XLabel
                {
                    AutoSize = false,
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Name = "minsl",
                    Location = new Point(3, labelcommitlocationheight),
                    Text = "",
                    Visible = false,
                    _BackColor = Color.White,
                    _Border = 1,
                    _Radius = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    _BorderColor = ColorTranslator.FromHtml("#FFAA00"),
                    _ForeColor = ColorTranslator.FromHtml("#FFAA00"),
                    Height = Convert.ToInt32(panel2.Height * 0.2) - 6,
                    Width = Convert.ToInt32(panel2.Width * 0.35),
                    ForeColor = ColorTranslator.FromHtml("#FFAA00"),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, (float)tmpsizedj, FontStyle.Regular, GraphicsUnit.Pixel),
                    Margin = new Padding(3)
                };
                // When the image is shown, the overlay and tag labels become children of the
                // picture box so they draw over the picture; otherwise they go straight onto the
                // inner panel.
                if (img.Visible == true)
                {
                    img.Controls.Add(label0);
                    img.Controls.Add(label5);
                    img.Controls.Add(label6);
                    img.Controls.Add(label4);
                }
                else
                {
                    panel2.Controls.Add(label5);
                    panel2.Controls.Add(label6);
                    panel2.Controls.Add(label0);
                    panel2.Controls.Add(label4);
                }
                // Within a parent, controls added earlier sit higher in the z-order, so this order
                // decides which child is drawn on top where they overlap.
                panel2.Controls.Add(img);
                panel2.Controls.Add(label1);
                panel2.Controls.Add(label3);
                panel2.Controls.Add(label2);
                panel1.Controls.Add(panel2);
                // Outer panels flow into the container in order, and the FlowLayoutPanel wraps
                // them into rows.
                container.Controls.Add(panel1);
            }
            // Clearing reset means later calls reuse the built cells until it is set again.
            reset = false;
            return totalcells;
        }
    }
}

/*
 * Builds the grid of table tiles for a flow panel. Each tile is a picture box holding labels for
 * name, seats, amount and elapsed time, plus hidden selection, merge and refresh markers, all
 * filled with sample text. Column and row counts, margin and four font sizes are read from the
 * local settings through Ts_LocalBLL. When no column count is stored, the layout computed from the
 * panel size is written back so later builds reuse it. The computed tile size is cached in static
 * fields across calls. Setting the static reset flag before calling clears the panel, drops that
 * cache and redoes the layout, and the method clears the flag again. Tiles stay hidden unless
 * preview is true.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class BuildTableControls
    {
        /// <summary>
        /// Tile size from the first layout, reused by later builds so tiles keep their size when
        /// the panel is rebuilt. Zero means not yet computed.
        /// </summary>
        private static int _ctl_width = 0;
        private static int _ctl_height = 0;

        /// <summary>
        /// Set true by callers to force a rebuild even when the panel already has tiles. Build sets
        /// it back to false after adding the tiles.
        /// </summary>
        public static bool reset = false;

        /// <summary>
        /// These are static and shared. The black theme overwrites both with white, and nothing
        /// here sets them back.
        /// </summary>
        public static Color table_amount_ForeColor = ColorTranslator.FromHtml("#333333");
        public static Color table_time_ForeColor = ColorTranslator.FromHtml("#666666");

        public int Build(FlowLayoutPanel container,bool preview=false)
        {
            bool bl = true;
            // Without reset, a populated panel is returned as it is, so repeated calls keep the
            // current tiles.
            if (container.Controls.Count > 0 && reset == false)
            {
                return container.Controls.Count;
            }
            if (Skin.skin_theme == "black")
            {
                table_amount_ForeColor = Color.White;
                table_time_ForeColor = Color.White;
            }
            // This runs for an empty panel and for a reset, so old tiles are removed before new
            // ones are added.
            container.Controls.Clear();

            if (reset)
            {
                // Dropping the cached size lets the saved column and row counts apply again below,
                // instead of counts fitted to the old tile size.
                _ctl_width = 0;
                _ctl_height = 0;
            }

            #region 获取桌台信息

            List<Ts_Local> ts_Locals = new BLL.Ts_LocalBLL().Get();

            // A missing key yields null, which TryParse turns into 0, the same result as an
            // unparseable value.
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblzt_xcount")?.value, out int xcount);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblzt_ycount")?.value, out int ycount);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblzt_margin")?.value, out int margin);

            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblztfont_mc")?.value, out int fsize_mc);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblztfont_rs")?.value, out int fsize_rs);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblztfont_dj")?.value, out int fsize_dj);
            int.TryParse(ts_Locals.FirstOrDefault(t => t.bm == "lblztfont_sj")?.value, out int fsize_sj);

            #region 都为0，代表首次初始化。先查表缓存

            // With no stored column count, bl becomes false, and the layout computed below is
            // saved.
            if (xcount == 0)
            {
                bl = false;
            }           

            #endregion

            #region 都为0，代表第一次使用此机器，需要设置默认值
            // Only fsize_mc is checked. When it is zero, all four sizes take the defaults of 16,
            // 14, 16 and 13 pixels.
            if (fsize_mc == 0)
            {
                fsize_mc = 16;
                fsize_rs = 14;
                fsize_dj = 16;
                fsize_sj = 13;
            }
            #endregion

            #endregion


            #region 计算shipControl控件的宽度，高度 要把剩余宽度和高度平均分配到每个控件内，

            int totalWidth = container.Width;
            int totalHeight = container.Height;

            int ctl_width = 180;
            int ctl_height = 170;

            if (preview)
            {
                ctl_width = 140;
                ctl_height = 125;
            }

            // A cached size wins over both the normal and the preview defaults, so the fit counts
            // come from the size of the first layout.
            if (_ctl_width != 0)
            {
                ctl_width = _ctl_width;
                ctl_height = _ctl_height;
            }
            int _margin = 15;

            //margin默认15
            if (margin > 0)
            {
                // A stored margin of zero or less, or none at all, keeps the 15-pixel default.
                _margin = margin;
            }


            //这个界面可以放下多少个控件.
            int xfitCount = Math.Max(1, totalWidth / ctl_width);
            int yfitCount = Math.Max(1, totalHeight / ctl_height);

            //界面内可能放不下那么多元素，所以重新配置。算出这个界面适合放下多少个控件。
            if (xcount > 0 && ycount > 0 && _ctl_width == 0 && _ctl_height == 0)
            {
                // Saved counts apply only while no size is cached, that is on the first build or
                // after a reset. If they ask for more tiles than fit, the tiles shrink to match.
                xfitCount = xcount;
                yfitCount = ycount;
            }
            int totalcount = xfitCount * yfitCount;

            //总宽度 - 总共几个控件 * 单个控件默认宽度 = 剩余宽度。 
            //宽度：控件数多(宽度为10),margin相加，设多余宽度为15.将多余宽度平均分配给每个控件内，使得宽度为11
            //上面二行的意思为不要缩小控件的高度和宽度，尽量保持不变，通过把最后的控件宽度增多来填补窗体的大小，更加美观
            //avarageWidth / preCount 平均分配给每一个控件的宽度。 公式：平均宽度 = （总宽度 - (控件数 + 1) * margin） / N 

            int avarageWidth = totalWidth - (xfitCount + 1) * _margin; //第一个元素保持margin
            int avarageHeight = totalHeight - (yfitCount + 1) * _margin;


            //算出来的平均宽度可能有余数，，所以下面重新配置宽度和高度
            #region 余数

            //余数：余数部分是无法平分的小数部分，将这部分元素，均匀摊派在第一排的每个元素上
            //余数 = 上面的平均宽度 % preCount;
            ctl_width = avarageWidth / xfitCount;
            // Example: an 800x600 panel with the default size, margin 15 and nothing saved gives
            // 800/180 = 4 columns, 600/170 = 3 rows and 12 tiles. Width 800 - 5*15 = 725 makes
            // tiles 181 wide with 1 pixel left over. Height 600 - 4*15 = 540 makes them 180 high
            // with 0 left over.
            int remainingWidth = avarageWidth % xfitCount;

            ctl_height = avarageHeight / yfitCount;
            int remainingHeight = avarageHeight % yfitCount;

            #endregion

            // Only the first computed size is cached. Later builds without reset keep it even if
            // the panel has been resized.
            if (_ctl_width == 0)
            {
                _ctl_width = ctl_width;
                _ctl_height = ctl_height;
            }


            #endregion

            #region 布局

            //一排几个        Good:因为我计算的时候把margin算上一次了,,所以算列个数的时候，要多去一次
            int onceCount = totalcount / yfitCount;
            // 总数-一排个数 = 几排     Good:多去一个count好计算总排数
            int oneRow = totalcount - xfitCount;


            // Stores the layout actually used (fitted counts, margin and font sizes), so the next
            // build reads a non-zero xcount and keeps this grid shape.
            if (bl == false)
            {
                List<Ts_Local> ts_Locals1 = new List<Ts_Local>()
                {
                    new Ts_Local() {bm = "lblzt_xcount",value = xfitCount.ToString() },
                    new Ts_Local() {bm = "lblzt_ycount",value = yfitCount.ToString() },
                    new Ts_Local() {bm = "lblzt_margin",value = _margin.ToString() },
                    new Ts_Local() {bm = "lblztfont_mc",value = fsize_mc.ToString() },
                    new Ts_Local() {bm = "lblztfont_rs",value = fsize_rs.ToString() },
                    new Ts_Local() {bm = "lblztfont_dj",value = fsize_dj.ToString() },
                new Ts_Local() {bm = "lblztfont_sj",value = fsize_sj.ToString() },
                };
                BLL.Ts_LocalBLL ts_LocalBLL = new BLL.Ts_LocalBLL();
                ts_LocalBLL.Add(ts_Locals1);
            }




            //循环添加ctl
            for (int i = 1; i <= totalcount; i++)
            {
                //shiptable_box ctl集合对象
                PictureBox tableBox = new PictureBox
                {
                    Name = "content",
                    Margin = new Padding(_margin, _margin, 0, 0),
                    Padding = new Padding(1),
                    Height = ctl_height,
                    Width = ctl_width,
                    Visible = false,
                    BackColor = Color.Transparent,
                    BackgroundImage = Properties.Resources.table_used,
                    BackgroundImageLayout = ImageLayout.Stretch,
                };
                // Outside preview, tiles are added hidden and showing them is left to the caller.
                if (preview)
                {
                    tableBox.Visible = true;
                }

                //最后一列
                for (int j = 1; j < yfitCount + 1; j++)
                {
                    // onceCount equals the column count, so tiles at its multiples end a row and
                    // absorb the leftover width. With 4 columns and 1 pixel left over, tiles 4, 8
                    // and 12 become 182 wide.
                    if (i == j * onceCount)
                    {
                        tableBox.Width += remainingWidth;
                        break;
                    }
                }

                // oneRow is the number of tiles before the last row. With 12 tiles in 4 columns it
                // is 8, so tiles 9 to 12 take the leftover height.
                if (i > oneRow)//最后一行
                {
                    tableBox.Height += remainingHeight;
                }


                // The name strip takes a quarter of the tile height. Its placeholder text is
                // numbered from 1 and zero-padded to four digits, so tile 7 reads A0007.
                Label lbl_tb_name = new Label
                {
                    Name = "table_name",
                    ForeColor = Color.White,
                    Dock = DockStyle.Top,
                    Height = (int)(tableBox.Height * 0.25),
                    AutoEllipsis = true,
                    Padding = new Padding(5, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(PublicUtil.DefaultFontName, fsize_mc, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Text = "A" + $"{i}".PadLeft(4, '0'),
                };
                Label lbl_person = new Label
                {
                    Name = "table_seat",
                    ForeColor = Color.White,
                    Dock = DockStyle.Right,
                    Width = 60,
                    AutoEllipsis = true,
                    Padding = new Padding(0, 0, 5, 0),
                    TextAlign = ContentAlignment.MiddleRight,
                    Font = new Font(PublicUtil.DefaultFontName, fsize_rs, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Text = "2/6"
                };

                // Tiles wider than 120 pixels get 10 pixels of inner padding instead of 5 on the
                // name and seat labels.
                if (ctl_width > 120)
                {
                    lbl_tb_name.Padding = new Padding(10, 0, 0, 0);
                    lbl_person.Padding = new Padding(0, 0, 10, 0);
                }

                PictureBox pnl_state = new PictureBox
                {
                    Name = "table_state",
                    Dock = DockStyle.Fill,
                    BackgroundImageLayout = ImageLayout.Center,
                    BackColor = Color.Transparent,
                };



                Label lbl_tb_amount = new Label
                {
                    Name = "table_amount",
                    Dock = DockStyle.Fill,
                    AutoEllipsis = true,
                    Padding = new Padding(0),
                    ForeColor = table_amount_ForeColor,
                    TextAlign = ContentAlignment.BottomCenter,
                    Font = new Font(PublicUtil.DefaultFontName,fsize_dj, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Text = "¥88.00"
                };

                // Takes half of the height left under the name strip. With a 180-high tile the
                // name strip is 45 and this label is (180 - 45) / 2 = 67.
                Label lbl_tb_diningTime = new Label
                {
                    Name = "table_time",
                    Dock = DockStyle.Bottom,
                    AutoEllipsis = true,
                    Padding = new Padding(0, 0, 0, 0),
                    Height = (tableBox.Height - lbl_tb_name.Height) / 2,
                    ForeColor = table_time_ForeColor,
                    TextAlign = ContentAlignment.TopCenter,
                    Font = new Font(PublicUtil.DefaultFontName, fsize_sj, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                };
                DateTime dt = DateTime.Now;
                dt = dt.AddHours(-2);
                // Sample elapsed time: the start is set two hours and eight seconds before now,
                // and the result of DateTimeUtil.DateDiff is shown as text.
                lbl_tb_diningTime.Text = DateTimeUtil.DateDiff(dt.AddSeconds(-8)).ToString();

                // Placed 32 pixels in from ctl_width and from the bottom of the time label it is
                // added to, so it sits in that label's lower-right corner.
                Label lbl_tb_selected = new Label
                {
                    Name = "table_selected",
                    BackColor = Color.Transparent,
                    Location = new Point(ctl_width - 32, lbl_tb_diningTime.Height - 32),
                    Size = new Size(32, 32),
                    Image = Properties.Resources.table_selected,
                    Visible = false,
                };
                Label lbl_tb_Merge = new Label
                {
                    Name = "table_Merge",
                    ForeColor = Color.White,
                    Dock = DockStyle.Top,
                    Height = (int)((tableBox.Height) * 0.2),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(PublicUtil.DefaultFontName, fsize_sj, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = ColorTranslator.FromHtml("#0099ff"),
                    Text = "",
                    AutoSize = true,
                    Visible = false,

                };


                // Top-right anchoring keeps its distance from the right edge once pnl_state is
                // docked and resized inside the tile.
                XLabel lbl_tb_refresh = new XLabel
                {
                    Anchor = ((AnchorStyles.Top | AnchorStyles.Right)),
                    Name = "table_refresh",
                    Location = new Point(pnl_state.Width - 40, pnl_state.Height / 2),
                    AutoEllipsis = true,
                    Padding = new Padding(0, 0, 0, 0),
                    AutoSize = true,
                    Height = (int)(tableBox.Height * 0.2),
                    _ForeColor = Color.White,
                    TextAlign = ContentAlignment.TopCenter,
                    Font = new Font(PublicUtil.DefaultFontName, fsize_sj, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    _BackColor = Color.FromArgb(255, 153, 0),
                    Text = LangUtil.GetLanguageText("刷新"),
                    Visible = false,
                };

                //添加子元素
                lbl_tb_diningTime.Controls.Add(lbl_tb_selected);
                // The seat count docks to the right inside the name strip, sharing its row.
                lbl_tb_name.Controls.Add(lbl_person);
                // Docking is applied from the last-added control back to the first. The Fill
                // control is added first, so the Top and Bottom controls claim their edges before
                // it takes what remains.
                pnl_state.Controls.Add(lbl_tb_amount);
                pnl_state.Controls.Add(lbl_tb_diningTime);
                pnl_state.Controls.Add(lbl_tb_refresh);
                pnl_state.Controls.Add(lbl_tb_Merge);

                // Same order here: the name strip docks to the top first, then the state area
                // fills the rest of the tile.
                tableBox.Controls.Add(pnl_state);
                tableBox.Controls.Add(lbl_tb_name);

                container.Controls.Add(tableBox);
            }
            // Cleared so that the next call without a new reset returns the existing tiles.
            reset = false;
            return totalcount;

            #endregion
        }

    }
}

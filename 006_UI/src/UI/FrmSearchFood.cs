/*
 * Shows a caller-supplied list of Tb_Shopsp items as pages of prebuilt tiles, and reports the item
 * the user presses through TransfEvent before closing. The constructor asks BuildSpsControls to
 * fill flpGoods with tiles and keeps their count as the page size. On load and on every page
 * change, BindFill copies one page of items into those tiles. PageControls builds the pager only
 * once. Clicking a pager label changes _goodsIndex and calls BindFill again. _goodsIndex, the
 * page-size fields and the white-text label that marks the selected page are state shared by the
 * pager handlers and BindFill.
 */
using BLL;
using Model;
using Model.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Utility;

namespace UI
{
    public class FrmSearchFood : FormBase
    {
        /// <summary>
        /// The full item set across all pages. It is set once in the constructor, and BindFill
        /// takes each page from it.
        /// </summary>
        private List<Tb_Shopsp> _list = null;

        private int _goodsCount = 0; // 商品总数
        /// <summary>
        /// Set from the number of tiles Build creates. It is both the slice length in BindFill and
        /// the divisor in PageControls' page count.
        /// </summary>
        private int _goodsSize = 0; // 每页数
        /// <summary>
        /// Zero-based page number. The pager handlers change it before calling BindFill.
        /// </summary>
        private int _goodsIndex = 0;

        private IContainer components = null;
        private FlowLayoutPanel flpGoods;
        private Label label1;
        private Label btnClose;
        private Panel panel1;
        private FlowLayoutPanel aspNetPager;

        /// <summary>
        /// Raised by Goods_MouseDown with the pressed item, just before the form closes.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public delegate void TransfDelegate(Tb_Shopsp list);

        public FrmSearchFood(List<Tb_Shopsp> list)
        {
            InitializeComponent();
            this._Radius = 15;
            this._list = list;
            // BindFill reuses the tiles created here on every page instead of creating new
            // controls, so the page size is fixed for the life of the form.
            this._goodsSize = new BuildSpsControls().Build(flpGoods, false);
        }

        private void FrmGoods_Load(object sender, EventArgs e)
        {
            this.BindFill();
        }

        private void BindFill()
        {
            this._goodsCount = _list.Count;

            // PageControls returns early after its first run, so the count and page labels it
            // builds come from the first bind.
            this.PageControls(this._goodsCount);

            // With 12 tiles and _goodsIndex 2, this skips 24 items and takes the next 12.
            var _pagelist = this._list.Skip(this._goodsIndex * this._goodsSize).Take(this._goodsSize).ToList();

            // 图片绑定

            var files = new FileInfo[] { };

            // The directory is listed once per bind, and each tile then searches this array. If
            // the directory is missing, the empty array makes every tile use the default image.
            var _dirpath = PublicUtil.PicPath;
            if (Directory.Exists(_dirpath))
            {
                files = new DirectoryInfo(_dirpath).GetFiles();
            }

            
            // Loops over tiles, not items, so unused tiles are hidden. For example, the last page
            // of 25 items with 12 tiles shows 1 tile and hides 11.
            for (int a = 0; a < flpGoods.Controls.Count; a++)
            {
                Tb_Shopsp temp = null;
                if (_pagelist.Count > a)
                {
                    temp = _pagelist[a];
                }

                Control all = flpGoods.Controls[a];

                if (temp == null)
                {
                    all.Visible = false;
                    continue;
                }

                all.Visible = true;
                all.Tag = temp;
                // Each tile's parts are found by Name, searching nested controls.
                var mc = all.Controls.Find("mc", true).FirstOrDefault();
                var dj = all.Controls.Find("dj", true).FirstOrDefault();
                var im = all.Controls.Find("im", true).FirstOrDefault();
                var gq = all.Controls.Find("gq", true).FirstOrDefault();
                var combo = all.Controls.Find("flag_tc", true).FirstOrDefault();
                var flag_czfs = all.Controls.Find("cz", true).FirstOrDefault();
                combo.Visible = 
                    temp.flag_type == 2;
                flag_czfs.Visible = 
                    temp.flag_czfs == 1;

                // Runs one BLL query per shown tile. The sold-out marker appears if the item
                // itself is flagged or if any product in any of its groups is flagged.
                bool exists_tc_gq = new Tb_Sp_Tc_GroupBLL().GetList(temp.id_sp).Any(s => s.products.Any(p => p.flag_gq == 1));
                if (temp.flag_gq == 1 || exists_tc_gq)
                {
                    gq.Visible = true;
                }
                else
                {
                    gq.Visible = false;
                }

                mc.Text = temp.mc ?? "";
                dj.Text = $"¥{temp.dj_ls.Digit(2)}";

                if (im.Visible)
                {
                    // Takes the first file whose name contains id_sp anywhere in it.
                    var imgFile = files == null ? null : files.FirstOrDefault(t => t.Name.Contains(temp.id_sp));
                    if (imgFile != null)
                    {
                        // If a matching file is found but cannot be read, the default image is
                        // shown, still stretched on a transparent background.
                        im.BackgroundImage = imgFile.FullName.ReadImageFile() ?? Properties.Resources.image_default;
                        im.BackgroundImageLayout = ImageLayout.Stretch;
                        im.BackColor = Color.Transparent;
                    }
                    else
                    {
                        // With no matching file, the default image is centred on light grey
                        // instead.
                        im.BackgroundImage = Properties.Resources.image_default;
                        im.BackgroundImageLayout = ImageLayout.Center;
                        im.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    }
                }

                // Each handler is removed before it is added, so repeated BindFill calls on page
                // changes do not stack handlers. Every part, down to grandchildren, gets the item
                // as its Tag, so whichever part is pressed carries the item to Goods_MouseDown.
                foreach (Control item in all.Controls)
                {
                    item.MouseDown -= Goods_MouseDown;
                    item.MouseDown += Goods_MouseDown;
                    item.Tag = temp;

                    foreach (Control t in item.Controls)
                    {
                        t.MouseDown -= Goods_MouseDown;
                        t.MouseDown += Goods_MouseDown;
                        t.Tag = temp;
                    }
                }
            }
        }

        private void PageControls(int count)
        {
            // The Previous label marks a pager that has already been built. Without this check,
            // each page change would add another full set of pager labels.
            if (this.aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
            {
                return;
            }

            var fontSize = 14;

            // 其他

            this.aspNetPager.Padding = new Padding(0);

            var text = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Font = new Font(PublicUtil.DefaultFontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new Size(200, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = $"共{count}条",
            };

            // 上一页

            var prev1 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new Size(60, 60),
            };

            // Moves one page back and moves the highlight. The selected label is found by its
            // white text, which only the current page label has.
            prev1.MouseDown += (o, e) =>
            {
                if (this._goodsIndex < 1)
                {
                    return;
                }

                this._goodsIndex = this._goodsIndex - 1;

                // 页数
                var _pageLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (this._goodsIndex + 1).ToString());
                // Pages hidden behind "..." have no label. The page still changes, but the
                // highlight stays on the old label.
                if (_pageLabel != null)
                {
                    var _selectedLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    _selectedLabel.Image = Properties.Resources.pagenum;
                    _selectedLabel.ForeColor = Color.FromArgb(90, 157, 224);
                    
                    _pageLabel.Image = Properties.Resources.pagenum_on;
                    _pageLabel.ForeColor = Color.White;
                }

                this.BindFill();
            };

            // 下一页
            var next1 = new Label()
            {
                Margin = new Padding(0),
                BackColor = Color.Transparent,
                Image = Properties.Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new Size(60, 60),
            };

            // Rounds up. For example, 25 items at 12 per page gives (25 + 11) / 12 = 3 pages.
            var _pagecount = (this._goodsCount + this._goodsSize - 1) / this._goodsSize;

            next1.MouseDown += (o, e) =>
            {
                // Stops at the last page, which has index _pagecount - 1.
                if (this._goodsIndex == _pagecount - 1)
                {
                    return;
                }

                this._goodsIndex = this._goodsIndex + 1;

                // 页数
                var _pageLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (this._goodsIndex + 1).ToString());
                if (_pageLabel != null)
                {
                    var _selectedLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    _selectedLabel.Image = Properties.Resources.pagenum;
                    _selectedLabel.ForeColor = Color.FromArgb(90, 157, 224);

                    _pageLabel.Image = Properties.Resources.pagenum_on;
                    _pageLabel.ForeColor = Color.White;
                }

                this.BindFill();
            };

            // The pager flows right to left, so the first control added sits rightmost. Adding
            // next, then the numbers from high to low, then previous and the count text gives,
            // from left to right: count, previous, 1..n, next.
            this.aspNetPager.Controls.Add(next1);

            // 页数

            var highCount = _pagecount;
            if (_pagecount > 10)
                highCount = 10;

            // When there are more than 10 pages, slot 10 shows the last page number and slot 9
            // shows "...". For example, 23 pages give 1 to 8, "...", 23.
            for (int i = highCount; i > 0; i--)
            {
                var itemNum = i;
                if (_pagecount > 10)
                {
                    if (_pagecount > highCount && itemNum == highCount) itemNum = _pagecount;
                    else if (itemNum + 1 == highCount) itemNum = 0;
                }

                Label pageNum = new Label
                {
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, fontSize + 2, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(90, 157, 224),
                    Image = Properties.Resources.pagenum,
                    Size = new Size(40, 60),
                    Text = itemNum == 0 ? "..." : itemNum.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                // Page 1 starts highlighted, matching the initial _goodsIndex of 0.
                if (i == 1)
                {
                    pageNum.Image = Properties.Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }

                pageNum.MouseDown += (o, e) =>
                {
                    // The ellipsis label holds no page number, so clicks on it are ignored.
                    if (pageNum.Text == "...")
                    {
                        return;
                    }

                    // Label text is the one-based page number, so subtract one for the index.
                    this._goodsIndex = Convert.ToInt32(pageNum.Text) - 1;

                    // 页数
                    var _pageLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (_pageLabel != null)
                    {
                        var _selectedLabel = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        _selectedLabel.Image = Properties.Resources.pagenum;
                        _selectedLabel.ForeColor = Color.FromArgb(90, 157, 224);

                        _pageLabel.Image = Properties.Resources.pagenum_on;
                        _pageLabel.ForeColor = Color.White;
                    }

                    this.BindFill();
                };

                this.aspNetPager.Controls.Add(pageNum);
            }

            this.aspNetPager.Controls.Add(prev1);
            this.aspNetPager.Controls.Add(text);
        }

        /// <summary>
        /// If the pressed part carries a sold-out item, a message is shown and the form stays open.
        /// Otherwise TransfEvent is raised with the item and the form closes. A sender without an
        /// item Tag just closes the form.
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            var obj = sender as Control;
            if (obj != null)
            {
                Tb_Shopsp list = obj.Tag as Tb_Shopsp;
                if (list != null)
                {
                    // Only the item's own flag_gq blocks selection here. The group check in
                    // BindFill affects only the marker.
                    if (list.flag_gq == 1)
                    {
                        using (Utility.Messages window = new Messages("该菜品已售罄", false))
                        {
                            window.ShowDialog();
                            return;
                        }
                    }

                    this.TransfEvent(list);
                }
            }

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// flpGoods is added first with Fill docking, so the header panel docked to the top and the
        /// pager docked to the bottom take their edges and the tiles fill the space between.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpGoods = new FlowLayoutPanel();
            this.label1 = new Label();
            this.btnClose = new Label();
            this.panel1 = new Panel();
            this.aspNetPager = new FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpGoods
            // 
            this.flpGoods.BackColor = Color.FromArgb(249, 249, 249);
            this.flpGoods.Dock = DockStyle.Fill;
            this.flpGoods.Location = new Point(0, 60);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new Size(810, 460);
            this.flpGoods.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(107, 107, 107);
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "选择菜品";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Image = Properties.Resources.btn_close;
            this.btnClose.Location = new Point(750, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(60, 60);
            this.btnClose.TabIndex = 2;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(810, 60);
            this.panel1.TabIndex = 1;
            // 
            // aspNetPager
            // 
            this.aspNetPager.BackColor = Color.Transparent;
            this.aspNetPager.Dock = DockStyle.Bottom;
            this.aspNetPager.FlowDirection = FlowDirection.RightToLeft;
            this.aspNetPager.Location = new Point(0, 520);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.Size = new Size(810, 60);
            this.aspNetPager.TabIndex = 2;
            // 
            // FrmSearchFood
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(810, 580);
            this.Controls.Add(this.flpGoods);
            this.Controls.Add(this.aspNetPager);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSearchFood";
            this.Text = "FrmGoods";
            this.Load += new EventHandler(this.FrmGoods_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Drives a screen that marks goods as sold out or gives them a remaining quantity. It has a
 * category strip and goods grid on the right, and a paged list of the currently marked items on
 * the left. Load fills the category strip, and the selected category feeds BindGoods; clicking a
 * good or searching by text leads through SearchValue and ViewLine to show, which opens
 * FrmSelloutEdit. The edited Line is merged into _lines, redrawn by Fill and written through
 * AsyncData, which updates the shop items sharing the line's id_xtsp and then posts the status.
 * Each of the three pagers keeps its own index and a page size measured from prebuilt slot
 * controls.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 估清
    /// </summary>
    public partial class FrmSellout : FormBase
    {
        #region 变量
        /// <summary>
        /// 商品类别数量
        /// </summary>
        private int _categoryCount = 0;

        /// <summary>
        /// 商品类别每页数量
        /// </summary>
        private int _categorySize = 0;

        /// <summary>
        /// 商品类别当前页
        /// </summary>
        private int _categoryIndex = 0;

        /// <summary>
        /// 商品数量
        /// </summary>
        private int _goodsCount = 0;

        /// <summary>
        /// 商品每页数量
        /// </summary>
        private int _goodsSize = 0;

        /// <summary>
        /// 商品当前页
        /// </summary>
        private int _goodsIndex = 0;

        /// <summary>
        /// 购物车--当前页
        /// </summary>
        private int _pageindex = 0;

        /// <summary>
        /// 每页展示多少行
        /// </summary>
        private int _pagesize = 0;

        /// <summary>
        /// 商品类型ID
        /// </summary>
        private string _categoryId = string.Empty;

        /// <summary>
        /// 购物车集合
        /// </summary>
        private List<Line> _lines = new List<Line>();

        /// <summary>
        /// 选中的Line
        /// </summary>
        private Line _line = new Line();

        /// <summary>
        /// Created once in the constructor and used both to load the marked list (GetListByGq) and
        /// to write item rows and status in AsyncData.
        /// </summary>
        private ITb_Shopsp_SelloutBLL _ISelloutBLL;
        #endregion

        #region 构造函数

        /// <summary>
        /// Wires only the search-box helpers here; the pager, search and list handlers are attached
        /// in FrmSellout_Load.
        /// </summary>
        public FrmSellout()
        {
            InitializeComponent();

            // The placeholder label sits over the text box, so clicks on it must be forwarded to
            // keep the box reachable.
            this.searchTips.Click += Label_Click;
            this.searchClean.Click += Clear_Click;
            this.searchText.TextChanged += Text_TextChanged;
            // The factory decides which implementation backs _ISelloutBLL, so all sell-out reads
            // and writes on this form go through whatever it returns.
            _ISelloutBLL = new SelloutFactory().Create();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Guards on the sender so the handler does nothing if it is ever attached to another
            // control.
            if (sender.Equals(this.searchTips))
            {
                this.searchText.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchText))
            {
                // The placeholder shows only while the box is empty, e.g. typing "a" hides it and
                // deleting back to "" shows it again.
                this.searchTips.Visible = this.searchText.Text.Length < 1;
            }
        }
        private void Clear_Click(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, so clearing the box also brings the placeholder
            // back through Text_TextChanged.
            this.searchText.Text = string.Empty;
        }
        #endregion

        private void FrmSellout_Load(object sender, EventArgs e)
        {
            // Binding categories first selects the first category on the page and, through it,
            // fills the goods grid before any paging handler exists.
            this.BindCategory();
            // Row count is the panel height divided by the 51-pixel row height Build uses; with
            // the designer height of 538 this gives 10 rows. It must be set before Build, which
            // creates exactly this many row panels.
            this._pagesize = this.flpCart.Height / 51;
            this.Build(this.flpCart);
            this.btnSearch.Click += btnSearch_Click;
            this.categoryPrevious.MouseDown += CategoryPage_MouseDown;
            this.categoryNext.MouseDown += CategoryPage_MouseDown;
            this.Previous.MouseDown += GoodsPage_MouseDown;
            this.Next.MouseDown += GoodsPage_MouseDown;
            // BindData reloads the list and its callback also fills the page at the current
            // _pageindex, so the page shown follows the index changed here.
            this.linePrevious.Click += (_o, _e) =>
            {
                this.BindData();
                // At page 0 the index is not moved, so the list stays on the first page.
                if (this._pageindex < 1) return;
                this._pageindex--;
                this.Fill(this.flpCart, this._lines, this._lines.Skip(this._pageindex * this._pagesize).Take(this._pagesize).ToList());
            };
            this.lineNext.Click += (_o, _e) =>
            {
                this.BindData();
                // Ceiling division: 23 lines at 10 per page gives (23 + 9) / 10 = 3 pages, so
                // index 2 is the last one and further clicks return.
                var pageCount = (this._lines.Count + this._pagesize - 1) / this._pagesize;
                if (this._pageindex == pageCount - 1) return;
                this._pageindex++;
                this.Fill(this.flpCart, this._lines, this._lines.Skip(this._pageindex * this._pagesize).Take(this._pagesize).ToList());
            };
            // Loads the marked items once the row panels exist, so Fill has slots to put them in.
            this.BindData();
        }

        #region 请求数据

        /// <summary>
        /// 加载数据
        /// </summary>
        public void BindData()
        {
            // The first delegate fetches the marked items, and the second one runs with its result
            // to map and display them.
            this.DoWorkAsync(br =>
            {
                return br = this._ISelloutBLL.GetListByGq("1");
            }, br =>
            {
                //  加载数据成功
                if (br.Success)
                {
                    // A non-list payload leaves _lines and the display as they were.
                    var _sales = br.Data as List<Tb_Shopsp>;
                    if (_sales != null)
                    {
                        // Replaces the whole cart list, so any local edits not yet reloaded are
                        // superseded by the fetched data.
                        this._lines = _sales.Mapper<Line, Tb_Shopsp>();
                        //  展示到界面
                        this.Fill(this.flpCart, this._lines, this._lines.Skip(this._pageindex * this._pagesize).Take(this._pagesize).ToList());
                    }
                }
            });
        }

        /// <summary>
        /// 加载菜品分类
        /// </summary>
        public void BindCategory()
        {
            // The number of category slots built in the strip is used as the category page size,
            // so paging always matches what fits on screen.
            this._categorySize = new BuildSpflControls().Build(this.flpCategory);
            // Categories are ordered by sort_id before slicing, so page k always holds the k-th
            // run of _categorySize entries in that order.
            var _cats = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            this._categoryCount = _cats.Count;
            // E.g. 13 categories, 6 per page, index 2 gives Skip(12).Take(6), which is one
            // category; the other five slots are hidden below.
            var _cat = _cats.Skip(this._categoryIndex * this._categorySize).Take(this._categorySize).ToList();

            for (int i = 0; i < this.flpCategory.Controls.Count; i++)
            {
                Tb_Spfl _data = null;
                // Slots beyond the page's data get null and are hidden rather than removed, so the
                // slot controls stay reusable.
                if (_cat.Count > i) _data = _cat[i];
                Control control = this.flpCategory.Controls[i];
                if (_data == null)
                {
                    control.Visible = false;
                    continue;
                }
                control.Visible = true;
                control.Tag = _data;
                var _control = control.Controls.Find<Label>(true).FirstOrDefault();
                _control.Text = _data?.mc;
                _control.Tag = _data;
                // Slots are reused on every rebind, so the handler is removed before it is added
                // to keep exactly one subscription per label.
                _control.MouseDown -= Category_MouseDown;
                _control.MouseDown += Category_MouseDown;
                // The first slot is chosen when nothing is selected yet; otherwise only the slot
                // whose id matches the saved _categoryId is chosen. If the selected category is
                // not on this page, the goods grid is left as it was.
                if ((i == 0 && string.IsNullOrEmpty(this._categoryId)) || this._categoryId == _data.id)
                {
                    this._categoryId = _data.id;
                    this.BindGoods();
                    // Selection state is kept only as colour: the previously selected panel is
                    // found by its highlight blue and reset to white with grey text before the new
                    // one is coloured.
                    var _parent = this.flpCategory.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
                    _parent.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                    _parent.BackColor = Color.White;
                    _control.ForeColor = Color.FromArgb(43, 143, 255);
                    _control.Parent.BackColor = Color.FromArgb(43, 143, 255);
                }
            }
        }

        /// <summary>
        /// Moves the highlight from whatever panel currently carries the blue background to the
        /// clicked label's panel, then loads that category's goods.
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            var _p = this.flpCategory.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
            _p.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
            _p.BackColor = Color.White;
            var _sender = (Label)sender;
            _sender.ForeColor = Color.FromArgb(43, 143, 255);
            _sender.Parent.BackColor = Color.FromArgb(43, 143, 255);
            // A new category always starts on its first goods page.
            this._goodsIndex = 0;
            if (_sender.Tag != null)
            {
                //  选择商品
                var _data = _sender.Tag as Tb_Spfl;
                this._categoryId = _data.id;
                this.BindGoods();
            }
        }

        /// <summary>
        /// Moves the category page within bounds and rebinds the strip; goods are reloaded only if
        /// the selected category appears on the new page.
        /// </summary>
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(this.categoryPrevious))
            {
                if (this._categoryIndex < 1) return;
                this._categoryIndex--;
            }
            else
            {
                // Same ceiling-division page count as the other pagers, e.g. 13 categories at 6
                // per page gives (13 + 5) / 6 = 3 pages.
                var pageCount = (this._categoryCount + this._categorySize - 1) / this._categorySize;
                if (this._categoryIndex == pageCount - 1) return;
                this._categoryIndex++;
            }
            // Reset so that a goods reload triggered by rebinding starts from page one.
            this._goodsIndex = 0;
            this.BindCategory();
        }

        /// <summary>
        /// 加载商品
        /// </summary>
        private void BindGoods()
        {
            //  加载商品
            var _build = new BuildSpsControls();
            // As with categories, the number of prebuilt goods cells is the goods page size.
            this._goodsSize = _build.Build(this.flpGoods);
            var _goods = new Tb_ShopspBLL().GetListByIdSpfl(this._categoryId);
            // Items with flag_czfs 3 are excluded before counting, so paging and the empty tip
            // consider only the remaining items.
            _goods = _goods.Where(a => a.flag_czfs != 3).ToList();
            this._goodsCount = _goods.Count;
            var _g = _goods.Skip(this._goodsIndex * this._goodsSize).Take(this._goodsSize).ToList();
            // An empty page shows the no-data tip over the grid; the cells themselves are hidden
            // in the loop below.
            if (_g == null || _g.Count <= 0)
            {
                notDatatips.Visible = true;
            }
            else
            {
                notDatatips.Visible = false;
            }
            // The picture folder is listed once per bind, and when it does not exist _files stays
            // null so every item falls back to the default image.
            FileInfo[] _files = null;
            var _path = PublicUtil.PicPath;
            if (Directory.Exists(_path))
            {
                _files = new DirectoryInfo(_path).GetFiles();
            }
            for (int i = 0; i < this.flpGoods.Controls.Count; i++)
            {
                Tb_Shopsp _data = null;
                if (_g.Count > i) _data = _g[i];
                var _parent = flpGoods.Controls[i];
                if (_data == null)
                {
                    _parent.Visible = false;
                    continue;
                }
                _parent.Visible = true;
                _parent.Tag = _data;
                // Cell parts are looked up by control name, so the cell layout built by
                // BuildSpsControls must keep these names.
                var flag_tc = _parent.Controls.Find("mc", true).FirstOrDefault();
                var dj_ls = _parent.Controls.Find("dj", true).FirstOrDefault();
                var img_sulogo = _parent.Controls.Find("im", true).FirstOrDefault();
                var lb_gq = _parent.Controls.Find("gq", true).FirstOrDefault();
                var lb_cz = _parent.Controls.Find("cz", true).FirstOrDefault();
                // The cz marker appears only for flag_czfs 1 and the flag_tc marker only for
                // flag_type 2.
                lb_cz.Visible = _data.flag_czfs == 1;
                var flag_type = _parent.Controls.Find("flag_tc", true).FirstOrDefault();
                flag_type.Visible = _data.flag_type == 2;

                var lb_js = _parent.Controls.Find("js", true).FirstOrDefault();
                lb_js.Visible = _data.flag_czfs == 3;
                // Items with flag_gq 1 show the gq marker, the same flag that Goods_MouseDown uses
                // to refuse selection.
                if (_data.flag_gq == 1)
                {
                    lb_gq.Visible = true;
                }
                else
                {
                    lb_gq.Visible = false;
                }
                flag_tc.Text = _data.mc ?? "";
                // The retail price is shown after Digit(2) with a yen sign prefix.
                dj_ls.Text = $"¥{_data.dj_ls.Digit(2)}";
                if (img_sulogo.Visible)
                {
                    // Takes the first file in the picture folder whose name contains the item's
                    // id_sp; when there is none, the grey default placeholder is shown centred.
                    var _file = _files?.FirstOrDefault(t => t.Name.Contains(_data.id_sp));
                    if (_file != null)
                    {
                        // A file that ReadImageFile cannot return as an image falls back to the
                        // default picture, still stretched.
                        img_sulogo.BackgroundImage = _file.FullName.ReadImageFile() ?? Properties.Resources.image_default;
                        img_sulogo.BackgroundImageLayout = ImageLayout.Stretch;
                        img_sulogo.BackColor = Color.Transparent;
                    }
                    else
                    {
                        img_sulogo.BackgroundImage = Properties.Resources.image_default;
                        img_sulogo.BackgroundImageLayout = ImageLayout.Center;
                        img_sulogo.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    }
                }
                // Handler and Tag go on each direct child and its children, so a press anywhere in
                // the cell resolves to the item; removing before adding keeps a single
                // subscription across rebinds.
                foreach (Control c in _parent.Controls)
                {
                    c.MouseDown -= this.Goods_MouseDown;
                    c.MouseDown += this.Goods_MouseDown;
                    c.Tag = _data;
                    foreach (Control v in c.Controls)
                    {
                        v.MouseDown -= this.Goods_MouseDown;
                        v.MouseDown += this.Goods_MouseDown;
                        v.Tag = _data;
                    }
                }
            }
        }

        /// <summary>
        /// Items already flagged sold out only produce a message. Any other item goes straight to
        /// ViewLine through SearchValue with a model and no text.
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control)
            {
                Tb_Shopsp s = null;
                if ((s = (sender as Control).Tag as Tb_Shopsp) != null)
                {
                    if (s.flag_gq == 1)
                    {
                        using (var msg = new Messages("该菜品已估清", false))
                        {
                            msg.ShowDialog();
                        }
                    }
                    else
                    {
                        this.SearchValue(s, null);
                    }
                }
            }
        }
        /// <summary>
        /// With a model the search is skipped. With text, results are narrowed to rows whose id_sp
        /// equals id_xtsp and whose flag_czfs is not 3. A single match is used directly unless it
        /// is flagged sold out, and zero or several matches open FrmSearchFood for a choice.
        /// </summary>
        private void SearchValue(Tb_Shopsp model, string str)
        {
            if (model == null)
            {
                var result = new SearchGoodsBLL().Search(str);
                if (result.Success)
                {
                    var _list = result.Data as List<Tb_Shopsp>;
                    _list = _list.Where(t => t.id_sp == t.id_xtsp).ToList();
                    _list = _list.Where(a => a.flag_czfs != 3).ToList();
                    if (_list.Count == 1)
                    {
                        model = _list.FirstOrDefault();
                        if (model.flag_gq == 1)
                        {
                            using (var msg = new Messages("菜品(" + model.mc + ")已估清", true, false, null, null, 5))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                    }
                    else
                    {
                        using (var frm = new FrmSearchFood(_list))
                        {
                            // The picker reports the chosen item through this callback; closing it
                            // without choosing leaves model null, and then nothing further
                            // happens.
                            frm.TransfEvent += delegate (Tb_Shopsp r)
                                {
                                    model = r;
                                };
                            frm.ShowDialog(this);
                        }
                    }
                    if (model != null)
                    {
                        this.ViewLine(model);
                    }
                }
                else
                {
                    using (var msg = new Messages("没找到相关菜品", false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            else
            {
                this.ViewLine(model);
            }
        }

        /// <summary>
        /// Downloads data through DataAsyncBLL in the background and reloads the marked list on
        /// success before showing the message.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            this.DoWorkAsync(delegate (BaseResult br)
            {
                //  更换数据
                return new DataAsyncBLL().Download();
            }, delegate (BaseResult br)
            {
                if (br.Success)
                {
                    this.BindData();
                }
                using (var msg = new Messages("刷新成功", false))
                {
                    msg.ShowDialog();
                }
            });
        }
        /// <summary>
        /// Blank or whitespace-only input is ignored, so no search and no message happen.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            var _str = this.searchText.Text.Trim();
            if (!string.IsNullOrEmpty(_str))
            {
                this.SearchValue(null, _str);
            }
        }
        /// <summary>
        /// Builds the Line to edit for the chosen item and then opens the edit dialog through show.
        /// </summary>
        private void ViewLine(Tb_Shopsp model)
        {
            // All shop items sharing this item's id_xtsp are loaded, together with its taste
            // groups, to decide whether a variant must be picked first.
            var modellist = new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });
            var tastelist = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp);
            // Only in this mode do items with more than one variant or any taste group go through
            // FrmTaste; otherwise the line is built straight from the item.
            if (SelloutFactory.is_shopsp_guqing == "1")
            {
                if ((modellist != null && modellist.Count > 1) || (tastelist != null && tastelist.Count > 0))
                {
                    var line = new Line();
                    line.id_shopsp = model.id;
                    line.id_xtsp = model.id_xtsp;
                    line.id_sp = model.id_sp;
                    using (var frm = new FrmTaste(line, modellist))
                    {
                        //  回调函数
                        frm.TransfEvent += delegate (Line res)
                            {
                                this._line = res;
                            };
                        // If the variant dialog is not confirmed, the method returns without
                        // opening the edit dialog, and _line keeps whatever the callback may have
                        // set.
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else
                {
                    this._line = model.Mapper<Line, Tb_Shopsp>();
                    this._line.xh = 1;
                    this._line.sl = 1;
                    this._line.dj_ls = model.dj_ls.Digit(2);
                    this._line.dj = model.dj_ls.Digit(2);
                    this._line.id_shopsp = model.id;
                    // With quantity 1 and discount 1 all amounts equal the price, e.g. dj 18.50
                    // gives je 18.50, je_ys 18.50 and je_zk 18.50 * 1 * 1 = 18.50.
                    this._line.je = (this._line.dj * this._line.sl).Digit(2);
                    this._line.je_ys = this._line.je;
                    this._line.zk = 1;
                    this._line.je_zk = (this._line.dj * this._line.sl * this._line.zk).Digit(2);
                    this._line.is_dj_hy = 0;
                }
            }
            else
            {
                // Same direct construction as the no-variant branch above, used when the mode flag
                // is not "1".
                this._line = model.Mapper<Line, Tb_Shopsp>();
                this._line.xh = 1;
                this._line.sl = 1;
                this._line.dj_ls = model.dj_ls.Digit(2);
                this._line.dj = model.dj_ls.Digit(2);
                this._line.id_shopsp = model.id;
                this._line.je = (this._line.dj * this._line.sl).Digit(2);
                this._line.je_ys = this._line.je;
                this._line.zk = 1;
                this._line.je_zk = (this._line.dj * this._line.sl * this._line.zk).Digit(2);
                this._line.is_dj_hy = 0;
            }
            show();
        }

        /// <summary>
        /// Moves the goods page within bounds and rebinds only the goods grid of the current
        /// category.
        /// </summary>
        private void GoodsPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(this.Previous))
            {
                if (this._goodsIndex < 1) return;
                this._goodsIndex--;
            }
            else
            {
                // E.g. 25 goods at 12 per cell page gives (25 + 11) / 12 = 3 pages, so the index
                // stops at 2.
                var pageCount = (this._goodsCount + this._goodsSize - 1) / this._goodsSize;
                if (this._goodsIndex == pageCount - 1) return;
                this._goodsIndex++;
            }
            this.BindGoods();
        }

        #endregion
        /// <summary>
        /// 编辑Line
        /// </summary>
        private void show()
        {
            // The dialog edits _line, and its callback merges the result into the cart and writes
            // it with flag 1.
            using (var frm = new FrmSelloutEdit(this._line))
            {
                //  回调函数
                frm.TransfEvent += delegate (Line line)
                {
                    this._line = line;
                    if (this._lines == null) this._lines = new List<Line>();
                    // Lines are matched by id. A known line only takes the new sl_sellout, and an
                    // unknown one is appended with xh one above the current maximum, e.g. existing
                    // xh 1 and 3 give 4.
                    var model = this._lines.FirstOrDefault(t => t.id == this._line.id);
                    if (model != null)
                    {
                        model.sl_sellout = this._line.sl_sellout;
                    }
                    else
                    {
                        if (this._lines != null && this._lines.Count > 0)
                        {
                            this._line.xh = this._lines.Max(t => t.xh) + 1;
                        }
                        this._lines.Add(this._line);
                    }
                    // Passing null as limits redraws from the start of the full list, not from the
                    // current page.
                    this.Fill(this.flpCart, this._lines, null);
                    List<Line> list = new List<Line>();
                    list.Add(this._line);
                    // Only the edited line is sent, so other cart lines are not rewritten.
                    this.AsyncData(list, 1);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Enter inside the search box runs the search, and the key is still passed to the base
        /// handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (this.searchText.Focused)
                {
                    this.btnSearch_Click(null, null);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCleanAll_Click(object sender, EventArgs e)
        {
            // A null or empty cart only shows a message, so nothing is sent.
            if (this._lines == null || this._lines.Count <= 0)
            {
                using (var msg = new Messages("无菜品需要取消估清", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            using (Messages messages = new Messages("确定要取消所有的估清吗？", false, false, null, null, 5))
            {
                if (messages.ShowDialog(this) == DialogResult.OK)
                {
                    // AsyncData receives the current list object before _lines is replaced, so the
                    // background update still covers every line that was shown.
                    this.AsyncData(this._lines, 0);
                    this._lines = new List<Line>();

                    this.Fill(this.flpCart, this._lines, null);
                }
            }
        }

        #region 购物车显示

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="container"></param>
        public void Build(FlowLayoutPanel container)
        {
            // Rows are created once; later calls keep the existing panels because they are reused
            // by Fill.
            if (container.Controls.Count > 0) return;
            container.Controls.Clear();
            // One 310x51 row per page slot, created hidden until Fill assigns a line; the 51-pixel
            // height must match the divisor used for _pagesize.
            for (int i = 1; i <= this._pagesize; i++)
            {
                Panel panel = new Panel()
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(310, 51),
                    BackColor = Color.White,
                    Visible = false
                };
                container.Controls.Add(panel);

                Label mc = new Label()
                {
                    Location = new System.Drawing.Point(10, 15),
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#282828"),
                    Name = "mc",
                    Size = new Size(150, 21),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                panel.Controls.Add(mc);

                Label sl = new Label()
                {
                    Location = new System.Drawing.Point(170, 15),
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#282828"),
                    Name = "sl",
                    Size = new Size(40, 21),
                    TextAlign = ContentAlignment.MiddleRight,
                    Visible = true
                };
                panel.Controls.Add(sl);

                XLabel cancel = new XLabel()
                {
                    _Radius = 8,
                    _BackColor = System.Drawing.Color.FromArgb(56, 133, 215),
                    Location = new System.Drawing.Point(246, 8),
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Size = new Size(54, 34),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = LangUtil.GetLanguageText("取消")
                };
                panel.Controls.Add(cancel);
                cancel.Click += Cancel_Click;

                Label line = new Label()
                {
                    Dock = DockStyle.Bottom,
                    BackColor = ColorTranslator.FromHtml("#e4e4e4"),
                    Size = new Size(310, 1)
                };
                panel.Controls.Add(line);
                // The row, its name and its quantity open the edit dialog, while the cancel button
                // has its own handler.
                panel.Click += Content_Click;
                mc.Click += Content_Click;
                sl.Click += Content_Click;
            }
        }

        /// <summary>
        /// The row panel carries the Line in Tag, so clicks on the row use its own Tag and clicks
        /// on a child label use the parent's Tag.
        /// </summary>
        private void Content_Click(object sender, EventArgs e)
        {
            var el = (Control)sender;
            if (el.Name == "content")
            {
                this._line = el.Tag as Line;
            }
            else
            {
                this._line = el.Parent.Tag as Line;
            }
            this.show();
        }
        /// <summary>
        /// 取消估清
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Only after confirmation is the row's Line removed locally and sent with flag 0; a
            // button whose parent carries no Line sends an empty list.
            using (Messages messages = new Messages("确定要取消估清吗？", false, false, null, null, 5))
            {
                if (messages.ShowDialog(this) == DialogResult.OK)
                {
                    var list = new List<Line>();
                    if (sender is XLabel)
                    {
                        if ((sender as XLabel).Parent is Panel)
                        {
                            if ((sender as XLabel).Parent.Tag is Line)
                            {
                                list.Add((sender as XLabel).Parent.Tag as Line);
                                this._lines.Remove((sender as XLabel).Parent.Tag as Line);
                            }
                        }
                    }
                    this.Fill(this.flpCart, this._lines, null);
                    this.AsyncData(list, 0);
                }
            }
        }
        /// <summary>
        /// 展示集合
        /// </summary>
        /// <param name="container"></param>
        /// <param name="lines"></param>
        /// <param name="limits"></param>
        public void Fill(FlowLayoutPanel container, List<Line> lines, List<Line> limits)
        {
            // A null list is treated as empty, so the count shows 0 and every row is hidden.
            var line = lines ?? new List<Line>();
            // The total and the pager visibility always describe the full list, while the rows may
            // show only the limits slice.
            this.TotalCount.Text = line.Count.ToString();

            // Pager buttons appear only when there is more than one page, e.g. 11 lines with 10
            // rows per page.
            if (line.Count <= this._pagesize)
            {
                this.lineNext.Visible = this.linePrevious.Visible = false;
            }
            else
            {
                this.lineNext.Visible = this.linePrevious.Visible = true;
            }

            if (limits != null) line = limits;
            // Rows are ordered by name within what is being drawn.
            line = line.OrderBy(t => t.mc).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Line _data = null;
                if (line.Count > i) _data = line[i];
                Control _parent = container.Controls[i];
                if (_data == null)
                {
                    _parent.Visible = false;
                    continue;
                }
                _parent.Visible = true;
                _parent.Tag = _data;
                // Only direct children are searched, matching the flat layout Build creates.
                var mc = _parent.Controls.Find("mc", false).FirstOrDefault();
                var sl = _parent.Controls.Find("sl", false).FirstOrDefault();
                if (mc != null)
                {
                    // A non-empty gg is appended in parentheses, e.g. mc "Rice" with gg "Large"
                    // shows "Rice(Large)".
                    var gg = string.IsNullOrEmpty(_data.gg) ? "" : $"({_data.gg})";
                    mc.Text = _data.mc + gg;
                    var qty = _data.sl_sellout;
                    sl.Text = qty.Digit(_sl_digit).ToString("0.###") ?? "";
                }
            }
        }

        /// <summary>
        /// flag_opt 1 marks the lines and 0 clears them. The local item rows are updated first,
        /// then the status is posted; the result of the last post decides the message.
        /// </summary>
        private void AsyncData(List<Line> lines, int flag_opt)
        {
            var sb = new StringBuilder();
            this.DoWorkAsync((BaseResult br) =>
            {
                // Starts as success, so a run that needs no remote post still counts as
                // successful.
                br.Success = true;
                var _BLL = new Tb_ShopspBLL();
                foreach (var line in lines)
                {
                    // Every shop item sharing the line's id_xtsp is updated, so all variants of an
                    // item get the same state.
                    var lineList = _BLL.GetList(new { id_xtsp = line.id_xtsp });
                    foreach (var a in lineList)
                    {
                        // 是否估清
                        if (line.sl_sellout == 0)
                        {
                            a.sl_sellout = 0;
                            a.flag_gq = flag_opt;
                        }
                        else if (line.sl_sellout > 0)
                        {
                            a.sl_sellout = line.sl_sellout;
                            a.flag_gq = 0;
                        }
                        // Clearing always zeroes the stored quantity, e.g. sl_sellout 5 with flag
                        // 0 gives flag_gq 0 and sl_sellout 0.
                        if (flag_opt == 0)
                        {
                            a.sl_sellout = 0;
                        }

                        _ISelloutBLL.UpdateOrAadd(a);
                        // One log entry is appended per updated row, so an item with three
                        // variants appears three times in the log text.
                        sb.Append($"{line.mc}:{line.sl_sellout},");
                    }
                }
                // In this mode lines are posted in two groups: zero-quantity lines with flag_opt
                // and positive-quantity lines with 0. If both groups are posted, br holds the
                // second result.
                if (SelloutFactory.is_shopsp_guqing != "1")
                {
                    var guquinglist = new List<Sellout>();
                    foreach (var line in lines.Where(a => a.sl_sellout == 0))
                    {
                        guquinglist.Add(new Sellout()
                        {
                            id_shopsp = line.id,
                            id_sp = line.id_sp,
                            id_xtsp = line.id_xtsp,
                            sl = line.sl_sellout
                        });
                    }
                    if (guquinglist.Count > 0)
                    {
                        var sellout = JsonConvert.SerializeObject(guquinglist);
                        br = _ISelloutBLL.SetSellStatus(sellout, flag_opt);
                    }

                    var unguquinglist = new List<Sellout>();
                    foreach (var line in lines.Where(a => a.sl_sellout > 0))
                    {
                        unguquinglist.Add(new Sellout()
                        {
                            id_shopsp = line.id,
                            id_sp = line.id_sp,
                            id_xtsp = line.id_xtsp,
                            sl = line.sl_sellout
                        });
                    }
                    if (unguquinglist.Count > 0)
                    {
                        var sellout = JsonConvert.SerializeObject(unguquinglist);
                        br = _ISelloutBLL.SetSellStatus(sellout, 0);
                    }
                }
                else
                {
                    // In the other mode all lines go in one post, and a clear is sent as status 2
                    // rather than 0.
                    var flag = flag_opt == 1 ? 1 : 2;
                    List<Sellout> ls = new List<Sellout>();
                    foreach (var line in lines)
                    {
                        ls.Add(new Sellout()
                        {
                            id_shopsp = line.id,
                            id_sp = line.id_sp,
                            id_xtsp = line.id_xtsp,
                            sl = line.sl_sellout
                        });
                    }
                    if (ls.Count > 0)
                    {
                        var sellout = JsonConvert.SerializeObject(ls);
                        br = _ISelloutBLL.SetSellStatus(sellout, flag);
                    }
                }
                return br;
            },
            (BaseResult br) =>
            {
                var txt = string.Empty;
                if (br.Success)
                {
                    var s = flag_opt == 0 ? "取消估清" : "估清";
                    Log.Info($"{s}菜品 " + sb.ToString());
                    txt = "操作成功";
                    // After a successful write the goods grid is rebound so the sold-out markers
                    // reflect the new flags.
                    this.BindGoods();
                }
                else
                {
                    txt = "操作失败";
                }
                using (var msg = new Messages(txt, false))
                {
                    msg.ShowDialog();
                }
            });
        }
        #endregion
    }
}

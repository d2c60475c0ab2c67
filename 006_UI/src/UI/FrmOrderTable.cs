/*
 * Drives the table-ordering screen. The user pages through dish categories (optionally with a
 * second row of child categories), pages through the dishes of the chosen category, and turns a
 * chosen dish into a Line in the shared _lines list; after every change the list is repriced by
 * PriceFactory and one page of it is redrawn into flpCart by BuildLineControls.Fill. Row actions
 * (taste, gift, delete, price, discount, remark, wait-call, clear) come from labels built in the
 * constructor, and each acts on the line whose xh equals flpCart.TabIndex. Placing the order
 * fetches the server bill, appends the new rows, saves them together with the table states, prints
 * kitchen and pre-bill slips, and returns to the table screen. Each pageable list keeps its own
 * index, size and count fields, and its size is the number of cells its builder created.
 */
using BLL;
using Model;
using Model.Enums;
using Model.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls.Order;
using static Utility.EntityUtil;

namespace UI
{
    /// <summary>
    /// 点餐界面
    /// </summary>
    public partial class FrmOrderTable : FormBase
    {
        #region 全局变量区
        /// <summary>
        /// Main-category paging state. _categorySize is the slot count returned by
        /// BuildSpflControls.Build, _categoryCount is the full list length (including the hot
        /// entry, if added), and _categoryIndex is the zero-based page. Pages are (count + size -
        /// 1) / size, so 13 categories in 6 slots gives 3 pages, numbered 0 to 2.
        /// </summary>
        private int _categoryCount;
        private int _categorySize;
        private int _categoryIndex;

        /// <summary>
        /// Child-category paging state, using the same page rule. Each time a top-level category is
        /// chosen in Category_MouseDown, the index goes back to 0 and the count is set to that
        /// parent's number of descendants.
        /// </summary>
        private int _categoryChildCount;
        private int _categoryChildSize;
        private int _categoryChildIndex;

        /// <summary>
        /// Dish-grid paging state. BindGoods sets _goodsSize from the cells BuildSpsControls builds
        /// and sets _goodsCount from the whole source list. Category and search changes reset
        /// _goodsIndex to 0.
        /// </summary>
        private int _goodsCount;
        private int _goodsSize;
        private int _goodsIndex;

        /// <summary>
        /// Id of the selected category. "0" is the hot-dish entry that BindCategory adds, and
        /// BindGoods loads the hot list for it. Category paging sets it to null until the first
        /// slot of the new page is selected again.
        /// </summary>
        private string _categoryId = string.Empty;

        /// <summary>
        /// Working line shared by the handlers. ViewLine builds it, the dialog callbacks replace
        /// it, and the menu and quantity handlers look it up again before acting, so no handler can
        /// assume it still holds an earlier value.
        /// </summary>
        private Line _line;
        /// <summary>
        /// Cart paging. _pageindex is zero-based. _pagesize is the number of rows that fit in
        /// flpCart and is only computed in FrmCashier_Load, so any cart paging before the form is
        /// shown would use 0.
        /// </summary>
        private int _pageindex;
        private int _pagesize;
        private Member _member;
        private Tb_User _user;

        /// <summary>
        /// Business-layer helpers, created once per form and used by the menu, print and order
        /// paths below.
        /// </summary>
        private NavbarController nav = new NavbarController();
        private GrantBLL grantBLL = new BLL.GrantBLL();
        private Td_Pos_1tBLL td_Pos_1TBLL = new BLL.Td_Pos_1tBLL();
        private PrinterBLL printBLL = new PrinterBLL();
        private Ts_LocalBLL localBLL = new Ts_LocalBLL();
        /// <summary>
        /// Scale settings from local parameters. _dzc_is_read_wdzl = 1 demands a stable reading.
        /// _dzc_lxcz = 1 charges only the weight added since the last dish. result_last_weight is
        /// the weight already charged in that mode, and it goes back to 0 when the scale shows zero
        /// or less.
        /// </summary>
        private int _dzc_is_read_wdzl;
        private int _dzc_lxcz;
        private decimal result_last_weight = 0;
        /// <summary>
        /// Scale form and its flags. _dzc_is_link "1" turns scale handling on, and _dzc_show_type
        /// "1" makes ViewLine open the scale form as a dialog for weighed dishes.
        /// </summary>
        private FrmScale _frmScale;
        private string _dzc_is_link;
        private string _dzc_show_type;

        /// <summary>
        /// 点餐格子管理
        /// </summary>
        private BuildLineControls buildLine;

        /// <summary>
        /// The order's lines. Sorting, clearing and repricing by ref may put a new list object into
        /// this field, so other code must read the field again instead of keeping an old reference.
        /// </summary>
        public List<Line> _lines = new List<Line>();
        /// <summary>
        /// 餐桌
        /// </summary>
        public Tb_Dinnertable_Query _table = null;


        /// <summary>
        /// Order type passed to every Fill call. At print time, a value of 2 is also the only case
        /// that adds a packaging fee.
        /// </summary>
        private int _flag_type;
        /// <summary>
        /// 菜品列表
        /// </summary>
        private List<Tb_Spfl> _list;

        /// <summary>
        /// Value of the local "mergextsp" parameter. "1" makes ViewLine merge a new dish into an
        /// existing line with the same id_sp, taste, zk and bz by adding to its quantity instead of
        /// adding a row.
        /// </summary>
        private string _xtsp = "0";

        /// <summary>
        /// Stock (sell-out) checker built by SelloutFactory. The checks in ViewLine and ModifyCount
        /// are skipped when SelloutFactory.is_shopsp_guqing is "1".
        /// </summary>
        private ITb_Shopsp_SelloutBLL tb_Shopsp_SelloutBLL;

        private string _is_showspflchild = "";//是否显示分类子类

        /// <summary>
        /// 是否输入自动查询
        /// </summary>
        private string base_cp_autosearch = "0";

        #endregion

        #region 构造函数 
        /// <summary>
        /// 点餐
        /// </summary>
        /// <param name="table">餐桌</param>
        /// <param name="member">会员</param>
        /// <param name="user">操作员</param>
        /// <param name="lines">单据明细</param>
        public FrmOrderTable(Tb_Dinnertable_Query table, Member member, Tb_User user, List<Line> lines = null, int flag_type = 1)
        {
            // InitializeComponent must run first, because every following line writes to controls
            // that it creates.
            InitializeComponent();
            // Sets the runtime Name to "FrmTable", replacing the designer name "FrmOrderTable".
            this.Name = "FrmTable";
            //在这里声明点单管理。利于管理被拆分到寄几个页面里的 点单listContrl的所有成员属性方法；
            buildLine = new BuildLineControls();
            // NotLine, the empty-cart tip panel, sits at the same position as flpCart and starts
            // on top of it.
            NotLine.BringToFront();

            _table = table;
            _member = member;
            _user = user;
            _flag_type = flag_type;
            // Fills the header from the table record: table name, elapsed dining time, area, and
            // the amount rounded by Digit with _je_digit.
            lblTable.Text = LangUtil.GetLanguageText("桌台") + _table.mc;
            lblTime.Text = DateTimeUtil.DateDiff(_table.rq_dinner.Value);
            lblArea.Text = _table.mc_area;
            // Shows diners over seats, e.g. dinnerrs 3 and rs 6 give "3/6".
            lblSeat.Text = string.Format("{0}/{1}", _table.dinnerrs, table.rs);
            headAmount.Text = string.Format("¥{0}", _table.je_dinner.Digit(_je_digit));
            // The member and waiter labels stay blank when no member or user was passed.
            lblMember.Text = _member == null ? "" : LangUtil.GetLanguageText("会员") + ":" + _member?.baseinfo?.name;
            headWaiter.Text = _user == null ? "" : LangUtil.GetLanguageText("服务员") + ":" + _user?.name;

            // Function menu entries. The key is the translated caption, and the value becomes the
            // label's Name, which MemuLabel_MouseClick compares to pick the action. The labels
            // follow the designer's countBack quantity box in flpFunctionMenu, in this order.
            var list = new[] {
                new { key = LangUtil.GetLanguageText("做法"), value = "ZF" },
                new { key = LangUtil.GetLanguageText("赠送"), value = "ZS" },
                new { key = LangUtil.GetLanguageText("删除"), value = "SC" },
                new { key = LangUtil.GetLanguageText("改价"), value = "GJ" },
                new { key = LangUtil.GetLanguageText("打折"), value = "DZ" },
                new { key = LangUtil.GetLanguageText("备注"), value = "BZ" },
                new { key = LangUtil.GetLanguageText("等叫"), value = "DJ" },
                new { key = LangUtil.GetLanguageText("整单备注"), value = "ZDBZ" },
                new { key = LangUtil.GetLanguageText("清空"), value = "QK" }
            }.ToList();

            // The extra coupon-verification entry "DY" is added only when the shop parameter
            // dyq_usetype is "1".
            string dyq_usetype = new Ts_ParmBLL().Get("dyq_usetype");
            if (dyq_usetype == "1")
            {
                list.Add(new { key = LangUtil.GetLanguageText("抖音券核销"), value = "DY" });
            }

            


            // Each entry becomes an 82x40 rounded XLabel coloured for the current skin. Every
            // entry shares MemuLabel_MouseClick, which tells them apart by Name.
            foreach (var item in list)
            {
                XLabel label = new XLabel
                {
                    _Radius = 8,
                    _BackColor = Skin.skin_theme == "black" ? Color.FromArgb(6, 23, 47) : Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Skin.skin_theme == "black" ? Color.White : Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = item.value.ToString(),
                    Size = new Size(82, 40),
                    Text = item.key.ToString(),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(228, 228, 228),
                };
                flpFunctionMenu.Controls.Add(label);
                label.MouseClick += new MouseEventHandler(MemuLabel_MouseClick);

            }
            // A passed list becomes the starting order as is; otherwise the order starts empty.
            if (lines != null)
            {
                _lines = lines;
            }
            #region read loaded parms
            // A parameter that is missing or not an integer makes TryParse fail and leaves 0,
            // which turns the feature off.
            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);
            // These strings are null when the parameter is absent. Later comparisons with "1" then
            // fail, so child categories and auto search default to off.
            _is_showspflchild = localBLL.Get().FirstOrDefault(a => a.bm == "lbldc_spfl")?.value;
            base_cp_autosearch = localBLL.Get().FirstOrDefault(a => a.bm == "base_cp_autosearch")?.value;



            #endregion



            // The stock checker is created last, after all parameters are read.
            tb_Shopsp_SelloutBLL = new BLL.SelloutFactory().Create();
        }
        #endregion

        #region 方法区
        #region Event Handler Generated By IDE
        /// <summary>
        /// Subscribed to the form's Shown event, not Load, so flpCart already has its final height
        /// when _pagesize is computed from it.
        /// </summary>
        private void FrmCashier_Load(object sender, EventArgs e)
        {
            // Without child categories, the main category row and its arrows take the whole header
            // height, and all three child-row controls are hidden.
            if (_is_showspflchild != "1")
            {
                flpCategory.Height = panel_top.Height;
                this.categoryPrevious.Height = panel_top.Height;
                categoryNext.Height = panel_top.Height;


                categoryNext_child.Visible = false;
                categoryPrevious_child.Visible = false;
                flpCategory_child.Visible = false;


            }


            // _pagesize = 点单明细框每页显示的行数
            _pagesize = flpCart.Height / BuildLineControls.item_height;
            // Cart paging buttons. Previous stops at page 0. Next stops when _pageindex reaches
            // the last page, (count + size - 1) / size - 1. For example, 12 lines with 5 rows per
            // page gives pages 0 to 2. Both redraw only the slice for the new page.
            this.linePrevious.Click += (_o, _e) =>
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0, null, true, _flag_type,false,false);
            };
            this.lineNext.Click += (_o, _e) =>
            {
                int pageCount = (_lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == pageCount - 1)
                {
                    return;
                }
                _pageindex++;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0, null, true, _flag_type, false, false);
            };

            // Builds the category slots, loads the categories and selects the first one, which
            // also fills the dish grid.
            BindCategory(flpCategory);
            //初始构建点单明细框
            buildLine.Build(flpCart, _pagesize);
            // After Build creates the cart row panels, every control inside each row gets
            // Label_MouseDown. Removing the handler before adding it keeps one subscription if
            // this runs again, because equal delegates match on target and method.
            foreach (var item in flpCart.Controls)
            {
                if (item is FlowLayoutPanel)
                {
                    var b = (FlowLayoutPanel)item;
                    if (b.Controls != null)
                    {
                        foreach (var c in b.Controls)
                        {
                            foreach (Control item1 in ((Control)c).Controls)
                            {
                                item1.MouseDown -= new MouseEventHandler(Label_MouseDown);
                                item1.MouseDown += new MouseEventHandler(Label_MouseDown);
                            }
                        }

                    }
                }

            }


            // The wheel handler is empty, so wheel events on the cart have no effect of their own
            // here.
            this.flpCart.MouseWheel += FlpCart_MouseWheel;


            // Turning AutoScroll off, zeroing and disabling both scroll bars, then turning
            // AutoScroll back on hides the bars while still letting Label_MouseDown move the
            // content through AutoScrollPosition.
            this.ActiveControl = flpCart;
            flpCart.AutoScroll = false;
            flpCart.HorizontalScroll.Enabled = false;
            flpCart.HorizontalScroll.Visible = false;
            flpCart.HorizontalScroll.Maximum = 0;
            flpCart.VerticalScroll.Enabled = false;
            flpCart.VerticalScroll.Visible = false;
            flpCart.VerticalScroll.Maximum = 0;
            flpCart.AutoScroll = true;

            if (_lines != null && _lines.Count > 0)
            {

                int pageCount = (_lines.Count + _pagesize - 1) / _pagesize;
                _pageindex = pageCount - 1;
                var list = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                PriceFactory priceFactory = new PriceFactory();
                priceFactory.Create().Execute(_member, ref _lines);
                priceFactory.Create().Execute(_member, ref _lines, true);
                buildLine.Fill(flpCart, _lines, list, _pagesize, _pageindex, _line, true, _flag_type,false,false);
            }



            // Sets up the scale after the cart is drawn. Nothing here depends on the order of
            // these two steps.
            ShowScale();


            // The merge setting is read here rather than in the constructor, so it takes effect
            // only once the form has been shown.
            _xtsp = localBLL.Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;

            // Dark theme: recolours the search box, counters, totals bar and dividers, and turns
            // every label in the header panel white.
            if (Skin.skin_theme == "black")
            {
                this.searchText.BackColor = Color.FromArgb(6, 23, 47);
                this.searchText.ForeColor = Color.White;
                this.searchTips.ForeColor = Color.White;
                this.searchBack._BackColor = Color.FromArgb(6, 23, 47);
                this.rightBottom.BackColor = Color.FromArgb(6, 23, 47);
                this.flpFunctionMenu.BackColor = Color.FromArgb(38, 60, 81);
                this.linenum.ForeColor = Color.White;
                linenum.BackColor = this.lineadd.BackColor = this.linedel.BackColor = Color.FromArgb(6, 23, 47);
                this.countBack._BackColor = Color.FromArgb(81, 81, 81);
                this.countBack._BorderColor = Color.FromArgb(81, 81, 81);
                this.BackColor = Color.FromArgb(6, 23, 47);
                lineTotal.BackColor = lblDabao.BackColor = lblYhTotal.BackColor = Color.FromArgb(54, 85, 116);
                lineTotal.ForeColor = lblDabao.ForeColor = lblYhTotal.ForeColor = Color.White;
                panel3.BackColor = line01.BackColor = line02.BackColor = Color.FromArgb(38, 60, 81);
                foreach (var item in panel4.Controls)
                {
                    if (item is Label)
                    {
                        ((Label)item).ForeColor = Color.White;
                    }
                }
            }

        }

        /// <summary>
        /// Does nothing. It exists only because FrmCashier_Load subscribes it to
        /// flpCart.MouseWheel.
        /// </summary>
        private void FlpCart_MouseWheel(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 滑动连接电子称设置
        /// </summary>
        public void ShowScale()
        {
            // Only "1" links the scale. Each call adds another TextChanged handler to the shared
            // scale label. When that label reads zero or less (unparsable text parses to 0), the
            // handler clears result_last_weight, so the next weighing in continuous mode starts
            // from nothing.
            _dzc_is_link = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            if (_dzc_is_link == "1")
            {
                _frmScale = nav.FrmScale;
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    decimal.TryParse(_frmScale.lblWeight.Text, out decimal weight);
                    if (weight <= 0)
                    {
                        result_last_weight = 0;
                    }
                };
                // In dialog mode, any "scalePanel" child is removed from this form, and the scale
                // form is sized and styled as a child so that ViewLine can open it with
                // ShowDialog.
                _dzc_show_type = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
                if (_dzc_show_type == "1")
                {
                    var temp = Controls.Find("scalePanel", false).FirstOrDefault();
                    if (temp != null)
                    {
                        this.Controls.Remove(temp);
                    }
                    _frmScale.Width = 464;
                    _frmScale.Height = 556;
                    _frmScale._Radius = 15;
                    _frmScale._MDIChild = true;
                    _frmScale.content.Dock = DockStyle.Fill;
                    _frmScale.content.BringToFront();
                }
            }
        }     

        /// <summary>
        /// 绑定菜品分类，未指定容器时绑定主分类
        /// </summary>
        public void BindCategory(FlowLayoutPanel flp = null,List<Tb_Spfl> list = null)
        {
            // Without a container, the main category row is bound.
            if (flp == null)
            {
                flp = flpCategory;
            }

            //绑定类别操作,构建分类控件，后续再进行页切换 ，并绑定第一个分类对应的商品
             _categorySize = new BuildSpflControls().Build(flpCategory);

            // Every call rebuilds the main row's slots (the line above), and also the child row's
            // slots when child rows are on, whichever container is being filled. The returned slot
            // counts become the page sizes.
            if (_is_showspflchild == "1")
            {
                _categoryChildSize = new BuildSpflControls().Build(flpCategory_child);
            }

            

            // A list that is passed in is shown as given, starting from the first slot, so the
            // caller must page it first. With no list, the full list is loaded and the page at
            // _categoryIndex is taken.
            List<Tb_Spfl> battendList = list;
            if (list == null)
            {
                // _list caches every category sorted by sort_id. getChildList, ifChilds and
                // getspfl_father all search it, so they only work after this first unfiltered bind
                // has run (done in FrmCashier_Load).
                _list = new BLL.Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();

                // With child rows on, the main row lists only top-level categories, those whose
                // id_father is "0".
                if (_is_showspflchild == "1")
                {
                      list = _list.Where(t => t.id_father == "0").ToList();
                }
                else
                {
                    list = _list;
                }
                


                // local表存在hotspstart ： h获取热销title hotsptitle的值，添加一个item。

                var str = HotSpTitle();
                // When hot dishes are on, a pseudo category with id "0" is put in front. BindGoods
                // answers id "0" with the hot-dish list.
                if (str != "")
                {
                    list.Insert(0, new Tb_Spfl
                    {
                        mc = str,
                        sort_id = 0,
                        id = "0"
                    });
                }


                // The count includes the hot entry. For example, 10 categories plus hot is 11;
                // with 6 slots, page 1 shows entries 7 to 11.
                _categoryCount = list.Count;

                battendList = list.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList();
            }

            
            // Every slot is reset to the unselected colours. A slot with no category on this page
            // is hidden; a visible slot holds its category in the Tag of both the panel and the
            // label.
            for (int i = 0; i < flp.Controls.Count; i++)
            {
                //商品分类
                Tb_Spfl fl = null;
                if (battendList.Count > i)
                {
                    fl = battendList[i];
                }
                Control control = flp.Controls[i];
                // Each slot is assumed to contain a Label, which takes the caption and the click
                // handler.
                Label l = control.Controls.Find<Label>(true).FirstOrDefault();
                l.ForeColor = BuildSpflControls.ForeColor;
                control.BackColor = Color.Transparent;
                if (fl == null)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    control.Tag = fl;



                    l.Text = fl?.mc;
                    l.Tag = fl;
                    // Removing the handler before adding it stops repeated rebinds from stacking
                    // click handlers on the same label.
                    l.MouseDown -= new MouseEventHandler(Category_MouseDown);

                    l.MouseDown += new MouseEventHandler(Category_MouseDown);
                    // Only the main row selects its first entry automatically, by calling
                    // Category_MouseDown with null event args. That binds the child row and the
                    // dishes. Child rows never select an entry themselves.
                    if (i == 0 && flp.Name == flpCategory.Name)
                    {
                        _categoryId = fl.id;
                        Category_MouseDown(l, null);
                    }
                }
            }

        }
        /// <summary>
        /// 分类_鼠标事件
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            // The row is told by the label's grandparent: label, then slot panel, then row
            // FlowLayoutPanel.
            Label name = (Label)sender;
            

            if (name.Parent.Parent.Name == "flpCategory")
            {
                //将上次选择的分类清除颜色设置
                Panel panel = flpCategory.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildSpflControls.select_BackColor);
                if (panel != null)
                {
                    panel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildSpflControls.ForeColor;
                    panel.BackColor = BuildSpflControls.BackColor;
                }
            }
            else
            {
                //将上次选择的分类清除颜色设置
                Panel panel = flpCategory_child.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildSpflControls.select_BackColor);
                if (panel != null)
                {
                    panel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildSpflControls.ForeColor;
                    panel.BackColor = BuildSpflControls.BackColor;
                }
            }

            // Marks the clicked slot: the label's text colour and the panel's background are both
            // set to select_BackColor.
            name.ForeColor = BuildSpflControls.select_BackColor;

            ((Panel)(name).Parent).BackColor = BuildSpflControls.select_BackColor;
            // Selecting a category sets _categoryId. For a top-level category, the child row is
            // rebuilt from page 0 with all its descendants, sorted by sort_id; if it has none, the
            // row is emptied. Choosing a child category leaves the child row as it is.
            if (name.Tag != null)
            {
                var model = name.Tag as Tb_Spfl;
                _categoryId = model.id;
                //判断父类有无子类，选中父类时 绑定对应的子类。


                List<Tb_Spfl> spfllist = new List<Tb_Spfl>();
                // getChildList fills spfllist with every descendant at any depth, not only the
                // direct children, and returns that same list.
                if (model.id_father == "0" && getChildList(model.id, spfllist).Count > 0)
                {
                    _categoryChildIndex = 0;
                    _categoryChildCount = spfllist.Count();
                    BindCategory(flpCategory_child, spfllist.OrderBy(a => a.sort_id).ToList());
                }
                else if (model.id_father == "0")
                {
                    _categoryChildIndex = 0;
                    _categoryChildSize = 0;
                    _categoryChildCount = 0;
                    BindCategory(flpCategory_child, new List<Tb_Spfl>());
                }


                // Any category change restarts the dish grid at its first page.
                _goodsIndex = 0;

                BindGoods();
            }
        }

        /// <summary>
        /// 分类_上一页下一页_鼠标事件
        /// </summary>
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Main-row arrows stop at the first and last page. After a page change, the selection
            // and dish page are cleared and the row is rebound, which selects the new page's first
            // category.
            if (sender.Equals(categoryPrevious) || sender.Equals(categoryNext))
            {
                if (sender.Equals(categoryPrevious))
                {
                    if (_categoryIndex < 1)
                    {
                        return;
                    }
                    _categoryIndex--;
                }
                if (sender.Equals(categoryNext))
                {
                    int pageCount = (_categoryCount + _categorySize - 1) / _categorySize;
                    if (_categoryIndex == pageCount - 1)
                    {
                        return;
                    }
                    _categoryIndex++;
                }
                _categoryId = null;
                _goodsIndex = 0;
                BindCategory(flpCategory);
            }

            // Child-row arrows rebuild the descendant list of the current category's top-level
            // ancestor, move one page within _categoryChildCount, and bind that page's slice.
            if (sender.Equals(categoryPrevious_child) || sender.Equals(categoryNext_child))
            {
                List<Tb_Spfl> spfllist = new List<Tb_Spfl>();
                var id = _categoryId;
                id = getspfl_father(id);
                spfllist = getChildList(id, spfllist);

                if (sender.Equals(categoryPrevious_child))
                {
                    if (_categoryChildIndex < 1)
                    {
                        return;
                    }
                    _categoryChildIndex--;
                }
                else
                {
                    int pageCount = (_categoryChildCount + _categoryChildSize - 1) / _categoryChildSize;
                    if (_categoryChildIndex == pageCount - 1)
                    {
                        return;
                    }
                    _categoryChildIndex++;
                }
                _goodsIndex = 0;
                // For example, 14 descendants in 6 slots at page 2 gives Skip(12).Take(6), so 2
                // entries are shown and 4 slots are hidden.
                spfllist = spfllist.Skip(_categoryChildIndex * _categoryChildSize).Take(_categoryChildSize).ToList();
                BindCategory(flpCategory_child, spfllist);
            }
        }

        /// <summary>
        /// 绑定菜品
        /// </summary>
        void BindGoods(List<Tb_Shopsp> _temp= null)
        {
            // Closes any open set-meal panel and rebuilds the dish cells. The source is chosen in
            // order: a passed list (search results), the selected category's dishes, or the hot
            // list when _categoryId is "0".
            panelMeal.Visible = false;
            _goodsSize = new BuildSpsControls().Build(flpGoods, false);
            #region 获取菜品，并绑定
            Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();

            List<Tb_Shopsp> list;
            if (_temp != null)
            {
                list = _temp??new List<Tb_Shopsp>();
            }
            else if (_categoryId != "0")
            {
                
               list= shopspBLL.GetListByIdSpfl(_categoryId);
                
            }
            else
            {

                // Hot-list query rows are mapped into Tb_Shopsp so that all three sources share
                // one type.
                list = Mapper<Tb_Shopsp, Tb_Shopsp_Query>(HotSpInfo());

                // 显示出 local中 hotspStart =1时的 hot菜品
            }
            // For example, 23 dishes in 8 cells at page 2 shows dishes 17 to 23; the eighth cell
            // is hidden and NotData stays hidden.
            _goodsCount = list.Count;
            List<Tb_Shopsp> battendList = list.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();
            if (battendList == null || battendList.Count <= 0)
            {
                NotData.Visible = true;
            }
            else
            {
                NotData.Visible = false;
            }
            // The picture folder is listed once per bind. A dish's image is the first file whose
            // name contains its id_sp. With no folder, or no matching file, the default image is
            // shown on a light grey background.
            FileInfo[] files = null;
            string path = PublicUtil.PicPath;
            if (Directory.Exists(path))
            {
                DirectoryInfo Dir = new DirectoryInfo(path);
                files = Dir.GetFiles();
            }
            // Cells are filled by looking up child controls by name. The set-meal badge is shown
            // for flag_type 2, the weighed badge for flag_czfs 1, and the timed badge for
            // flag_czfs 3.
            for (int i = 0; i < flpGoods.Controls.Count; i++)
            {
                Tb_Shopsp item = null;
                if (battendList.Count > i)
                {
                    item = battendList[i];
                }
                Control control = flpGoods.Controls[i];
                if (item == null)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    control.Tag = item;
                    Control mc = control.Controls.Find("mc", true).FirstOrDefault();
                    Control dj = control.Controls.Find("dj", true).FirstOrDefault();
                    Control im = control.Controls.Find("im", true).FirstOrDefault();
                    Control gq = control.Controls.Find("gq", true).FirstOrDefault();
                    Control minsl = control.Controls.Find("minsl", true).FirstOrDefault();
                    control.Controls.Find("flag_tc", true).FirstOrDefault().Visible = item.flag_type == 2;
                    control.Controls.Find("cz", true).FirstOrDefault().Visible = item.flag_czfs == 1;
                    control.Controls.Find("js", true).FirstOrDefault().Visible = item.flag_czfs == 3;

                    // The sold-out mark covers the dish's own flag, and also a set meal that has
                    // any product which is both sold out and required. This costs one group query
                    // per visible dish on every bind.
                    var mealGroups = new Tb_Sp_Tc_GroupBLL().GetList(item.id_sp);

                    var soldOut = mealGroups.Any(s =>
                        s.products.Any(p => p.flag_gq == 1 && p.flag_must == 1));
                    //套餐内有售罄菜品
                    if (item.flag_gq == 1 || soldOut)
                    {
                        gq.Visible = true;
                    }
                    else
                    {
                        gq.Visible = false;
                    }
                    if (item.sl_minxs > 0)
                    {
                        minsl.Visible = true;
                    }
                    else
                    {
                        minsl.Visible = false;
                    }

                    mc.Text = item.mc??"";
                    // Timed dishes (flag_czfs 3) call getjsspmindj on the item before dj_ls is
                    // formatted, and their price is shown with the "from" suffix. Other dishes
                    // show plain dj_ls rounded by _dj_digit.
                    if (item.flag_czfs == 3)
                    {
                        Tb_Spjs_RuleBLL js = new Tb_Spjs_RuleBLL();
                        js.getjsspmindj(item);
                        dj.Text = string.Format("¥{0}{1}", item.dj_ls.Digit(_dj_digit), LangUtil.GetLanguageText("起"));
                    }
                    else
                    {
                        dj.Text = string.Format("¥{0}", item.dj_ls.Digit(_dj_digit));
                    }
                    minsl.Text = string.Format("{0}{1}", item.sl_minxs, LangUtil.GetLanguageText("份起"));
                    // An image is only loaded when the cell's image control is visible.
                    if (im.Visible)
                    {
                        var file = files == null ? null : files.FirstOrDefault(t => t.Name.Contains(item.id_sp));
                        if (file != null)
                        {
                            im.BackgroundImage = file.FullName.ReadImageFile() ?? Resources.image_default;
                            im.BackgroundImageLayout = ImageLayout.Stretch;
                            im.BackColor = Color.Transparent;
                        }
                        else
                        {
                            im.BackgroundImage = Resources.image_default;
                            im.BackgroundImageLayout = ImageLayout.Center;
                            im.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                        }
                    }

                    // The dish goes into the Tag of every child and grandchild, and each gets
                    // Goods_MouseDown. A press anywhere in the cell therefore reaches the handler
                    // with the dish available.
                    foreach (Control itemControl in control.Controls)
                    {
                        itemControl.MouseDown -= new MouseEventHandler(Goods_MouseDown);
                        itemControl.MouseDown += new MouseEventHandler(Goods_MouseDown);
                        itemControl.Tag = item;
                        foreach (Control itemC in itemControl.Controls)
                        {
                            itemC.MouseDown -= new MouseEventHandler(Goods_MouseDown);
                            itemC.MouseDown += new MouseEventHandler(Goods_MouseDown);
                            itemC.Tag = item;
                        }
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// 菜品列表_上一页下一页_鼠标事件
        /// </summary>
        private void GoodsPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Dish paging follows the same first/last page limits as the category arrows, then
            // rebinds from the same source.
            if (sender.Equals(Previous))
            {
                if (_goodsIndex < 1)
                {
                    return;
                }
                _goodsIndex--;
            }
            if (sender.Equals(Next))
            {
                int pageCount = (_goodsCount + _goodsSize - 1) / _goodsSize;
                if (_goodsIndex == pageCount - 1)
                {
                    return;
                }
                _goodsIndex++;
            }
            BindGoods();
        }

        /// <summary>
        /// 菜品_鼠标事件
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the dish's own sold-out flag is checked here. A set meal with a required
            // sold-out product is stopped later, in ShowMealList.
            if (sender is Control control)
            {
                if (control.Tag is Tb_Shopsp model)
                {
                    if (model.flag_gq == 1)
                    {
                        using (Messages msg = new Messages("该菜品已售罄", false))
                        {
                            msg.ShowDialog();
                        }
                    }
                    else
                    {
                        SearchValue(model);
                    }
                         
                }
            }
        }
        /// <summary>
        /// 根据编码或名称搜索
        /// </summary>
        private void SearchValue(Tb_Shopsp model, string str = null, byte autosearch = 0)
        {
            // Without a model this is a text search. Only results whose id_sp equals id_xtsp are
            // kept.
            if (model == null)
            {
                var result = new SearchGoodsBLL().Search(str);
                if (result.Success)
                {
                    var list = result.Data as List<Tb_Shopsp>;
                    list = list.Where(t => t.id_sp == t.id_xtsp).ToList();

                    // Auto search (from the on-screen keyboard) only shows the results in the dish
                    // grid and adds nothing to the order.
                    if (autosearch == 1)
                    {
                        BindGoods(list);
                        return;
                    }

                    // A single match is taken directly unless it is sold out. Any other count
                    // opens FrmSearchFood, and model stays null if nothing is picked there.
                    if (list.Count == 1)
                    {
                        model = list.FirstOrDefault();
                        if (model.flag_gq == 1)
                        {
                            using (Messages msg = new Messages("菜品(" + model.mc + ")已售罄", true))
                            {
                                msg.ShowDialog(this);
                            }
                            return;
                        }
                    }
                    else
                    {
                        using (FrmSearchFood frm = new FrmSearchFood(list))
                        {
                            frm.TransfEvent += res =>
                            {
                                model = res;
                            };
                            frm.ShowDialog(this);
                        }
                    }
                    // Timed dishes found by search are not added. A set meal goes to the meal
                    // panel with a prepared line; any other dish goes through ViewLine.
                    if (model != null && model.flag_czfs != 3)
                    {
                        if (model.flag_type == 2)
                        {
                            //套餐菜品，查询符合条件的商品 进行展示数据
                            var line = Mapper<Line, Tb_Shopsp>(model);
                            // Initial line: the quantity is sl_minxs, or 1 when that is 0; the
                            // discount factor is 1, and amounts are price times quantity, rounded.
                            // For example, dj 12.5 with sl_minxs 2 gives je 25.00, and je_zk is
                            // also 25.00.
                            line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                            line.zk = 1;
                            line.dj_ls = model.dj_ls.Digit(_dj_digit);
                            line.dj = model.dj_ls.Digit(_dj_digit);
                            line.id_shopsp = model.id;
                            line.dw = model.dw;
                            line.je = (line.dj * line.sl).Digit(_je_digit);
                            line.je_ys = line.je;
                            line.je_zk = (line.dj * line.sl * line.zk).Digit(_zk_digit);
                            line.is_dj_hy = 0;
                            line.bz = string.Empty;
                            line.taste = string.Empty;
                            line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            ShowMealList(line);
                            Log.Info($"选中菜品 ID:{line.id} 编码:{line.bm}  名称:{line.mc} 数量:{line.sl} 单价:{line.dj} 金额:{line.je} 折扣:{line.zk} 原价:{line.dj_ls} 促销:{line.je_yh_cx} 特价:{line.dj_tj_cx} 会员价:{line.dj_hy}");
                            return;
                        }
                        else
                        {
                            ViewLine(model);
                        }
 
                    }
                    

                    

                }
                else
                {
                    // A failed search empties the dish grid in auto-search mode. Otherwise it
                    // shows a not-found message.
                    if (autosearch == 1)
                    {
                        BindGoods(new List<Tb_Shopsp>());
                        return;
                    }
                    using (Messages msg = new Messages("没找到相关菜品", false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            else if(model.flag_type == 2 && model.flag_czfs != 3)
            {
                //套餐菜品，查询符合条件的商品 进行展示数据
                var line = Mapper<Line, Tb_Shopsp>(model);
                // A clicked set meal that is not timed gets the same initial line as in the search
                // path, without rq_create, and opens the meal panel.
                line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                line.zk = 1;
                line.dj_ls = model.dj_ls.Digit(_dj_digit);
                line.dj = model.dj_ls.Digit(_dj_digit);
                line.id_shopsp = model.id;
                line.dw = model.dw;
                line.je = (line.dj * line.sl).Digit(_je_digit);
                line.je_ys = line.je;
                line.je_zk = (line.dj * line.sl * line.zk).Digit(_zk_digit);
                line.is_dj_hy = 0;
                line.bz = string.Empty;
                line.taste = string.Empty;

                ShowMealList(line);
            }
            else
            {
                // All other clicked dishes, timed ones included, go through ViewLine.
                ViewLine(model);
            }
            
            
        }

        /// <summary>
        /// 搜索框
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The box is cleared before searching, and blank input does nothing.
            string str = searchText.Text.Trim();
            
            if (!string.IsNullOrEmpty(str))
            {
                searchText.Text = string.Empty;
                SearchValue(null, str);
            }
        }

        /// <summary>
        /// 显示菜品，里面包含做法控制
        /// </summary>
        /// <param name="model"></param>
        private void ViewLine(Tb_Shopsp model)
        {
            // A timed dish needs a timing rule id; without one, nothing is added.
            if (model.flag_czfs == 3)
            {
                if (string.IsNullOrEmpty(model.id_spjs_rule))
                {
                    using (Messages msg = new Messages("该商品未绑定计时规则", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }

            // If the dish has more than one variant (same id_xtsp) or any taste group, FrmTaste
            // builds the line, and cancelling it adds nothing. Otherwise, as for timed dishes, the
            // line is built directly with the same initial values used for set meals.
            var list1 = new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });
            var list = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp, 0);

            if (model.flag_czfs != 3)
            {
                if ((list1 != null && list1.Count > 1) || (list != null && list.Count > 0))
                {
                    var res1 = new Line() { id_shopsp = model.id, id_xtsp = model.id_xtsp, id_sp = model.id_sp, sl_minxs = model.sl_minxs };
                    using (FrmTaste frm = new FrmTaste(res1, list1))
                    {
                        frm.TransfEvent += res =>
                        {
                            _line = res;
                        };
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    _line = Mapper<Line, Tb_Shopsp>(model);
                    _line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                    _line.zk = 1;
                    _line.dj_ls = model.dj_ls.Digit(_dj_digit);
                    _line.dj = model.dj_ls.Digit(_dj_digit);
                    _line.id_shopsp = model.id;
                    _line.dw = model.dw;
                    _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                    _line.je_ys = _line.je;
                    _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_zk_digit);
                    _line.is_dj_hy = 0;
                    _line.bz = string.Empty;
                    _line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            else
            {
                _line = Mapper<Line, Tb_Shopsp>(model);
                _line.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                _line.zk = 1;
                _line.dj_ls = model.dj_ls.Digit(_dj_digit);
                _line.dj = model.dj_ls.Digit(_dj_digit);
                _line.id_shopsp = model.id;
                _line.dw = model.dw;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_zk_digit);
                _line.is_dj_hy = 0;
                _line.bz = string.Empty;
                _line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // Weighing applies only when the scale is linked, dialog mode is on and the line is
            // weighed (flag_czfs 1). The reading must be positive, must be stable when that is
            // required (stability comes from the text of txtWeight.Tag), and must be at least
            // sl_minxs.
            decimal weight = 0;
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && _dzc_show_type == "1")
            {
                _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit).ToString();
                //单独显示称重菜品界面
                if (_dzc_show_type == "1")
                {
                    _frmScale.txtName.Text = _line.mc;
                    DialogResult result = _frmScale.ShowDialog(this);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                    decimal.TryParse(_frmScale.txtWeight.Text, out weight);
                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out bool isStable);
                    if (weight <= 0)
                    {
                        using (Messages msg = new Messages("重量不能为零", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    if (_dzc_is_read_wdzl == 1 && !isStable)//读取稳定重量
                    {
                        using (Messages msg = new Messages("重量不稳定", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    if (weight < model.sl_minxs)
                    {
                        using (Messages msg = new Messages($"该商品{model.sl_minxs}起购", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                }
                //当前菜品数量
                if (_dzc_lxcz == 1 )
                {
                    weight -= result_last_weight;
                }
                if (weight <= 0)
                {
                    using (Messages msg = new Messages("请放菜品后再操作", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }

            }
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && _dzc_show_type == "1")
            {
                // The net weight becomes the line quantity.
                _line.sl = weight;
                if (_dzc_lxcz == 1)
                {
                    result_last_weight += weight;
                }
            }

                // A zero price opens FrmPrice. If the price is still zero afterwards, a warning is
                // shown but the line is still added.
                if (_line.dj == 0 && _line.flag_czfs != 3)
                {
                    using (FrmPrice frm = new FrmPrice(_line))
                    {
                        frm.TransfEvent += line =>
                        {
                            _line = line;
                        };
                        frm.ShowDialog(this);
                    }
                    if (_line.dj == 0)
                    {
                        using (Messages msg = new Messages("单价为0,请检查是否正常", false))
                        {
                            msg.ShowDialog();
                        }
                    }
                }
                // The stock check sees the existing lines plus the new one. A failure adds
                // nothing.
                if (SelloutFactory.is_shopsp_guqing != "1" && !tb_Shopsp_SelloutBLL.Check_Sellout(_lines, _line).Success)
                {
                    using (Messages msg = new Messages("菜品数量不足", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                // Merging needs the mergextsp setting and a line with the same id_sp, taste, zk
                // and bz. The existing row's quantity grows, and _line copies the new quantity and
                // its amounts for the log and the redraw, but _line itself is not added.
                var whereItem = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.taste == _line.taste && _line.zk == t.zk && _line.bz == t.bz);
                if (whereItem != null && _xtsp == "1")
                {
                    whereItem.sl += _line.sl;
                    _line.sl = whereItem.sl;
                    _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                    _line.je_ys = _line.je;
                    _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_zk_digit);
                }
                else
                {
                    //取相应的值设置行号(根据列表最后一项行号 + 1，如果集合为空则行号为1)
                    if (_lines != null && _lines.Count > 0)
                    {
                        // A new row gets the highest xh plus 1, or 1 in an empty order. For
                        // example, rows 1, 2 and 4 give 5. It also gets a fresh GUID id and the
                        // table's name and id.
                        _line.xh = _lines.Max(t => t.xh) + 1;
                    }
                    else
                    {
                        _line.xh = 1;
                    }
                    _line.paihao = _table.mc;
                    _line.id_table = _table.id;
                    _line.id = Guid.NewGuid().ToString();
                    //菜品列表添加选中的行
                    _lines.Add(_line);
                    _lines = _lines.OrderBy(t => t.xh).ToList();
                }


                // Adding a timed dish refreshes the timing rules across every line.
                if (_line.flag_czfs == 3)
                {
                    new Tb_Spjs_RuleBLL().Refresh_Spjs(_lines);
                }

                // After repricing, the cart jumps to its last page and marks _line, so the new or
                // merged row is shown.
                PriceFactory priceFactory = new PriceFactory();
                priceFactory.Create().Execute(_member, ref _lines);
                priceFactory.Create().Execute(_member, ref _lines, true);
                //操作完成后默认将页数设为最后一页
                var pageCount = (_lines.Count + _pagesize - 1) / _pagesize;
                _pageindex = pageCount - 1;
                var lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, _line, true, _flag_type, false, false);


                Log.Info($"选中菜品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je} 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj_cx} 会员价:{_line.dj_hy}");
            
        }
        /// <summary>
        /// 菜品列表功能菜单_鼠标点击事件
        /// </summary>
        private void MemuLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // BmFunction.草稿单 serves as the "no permission needed" marker. Only gift (ZS), price
            // change (GJ) and discount (DZ) are checked.
            BmFunction bm = BmFunction.草稿单;

            switch (((Control)sender).Name.ToUpper())
            {
                case "ZS":
                    bm = BmFunction.点餐界面菜品赠送;
                    break;
                case "GJ":
                    bm = BmFunction.点餐界面菜品改价;
                    break;
                case "DZ":
                    bm = BmFunction.点餐界面菜品打折;
                    break;
            }
            if (bm != BmFunction.草稿单)
            {
                BaseResult result = grantBLL.IsGrant(bm);
                // A WarningConfirm result can be overridden through FrmGrant. Any other denial
                // shows its first message and stops.
                if (!result.Success && result.Level == ErrorLevel.WarningConfirm)
                {
                    //需要授权
                    using (FrmGrant frm = new FrmGrant(bm))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else if (!result.Success)
                {
                    using (Messages msg = new Messages(result.Message.FirstOrDefault(), false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
            }

            // Clearing asks for confirmation and restarts at page 0. With an empty cart, it falls
            // through to the "nothing ordered" message at the bottom.
            if (((Control)sender).Name.Equals("QK"))
            {
                if (_lines.Count > 0)
                {
                    using (Messages msg = new Messages("确定要清空菜品吗？", false, false, "确定", "取消"))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            _lines = new List<Line>();
                            buildLine.Fill(flpCart, _lines, null, _pagesize, 0, null, true, _flag_type, false, false);
                            _pageindex = 0;
                        }
                    }
                    return;
                }
            }

            // The coupon entry opens its own form for this table and member, then returns without
            // touching any lines.
            if (((Control)sender).Name.Equals("DY")) //抖音券核销
            {
                if (_table == null)
                {
                    new Messages("请先选择桌台", false).ShowDialog();
                }
                using (FrmDouyinCoupon frm = new FrmDouyinCoupon(null, null, _member, _user, _table, ""))
                {
                    frm.ShowDialog(this);
                }
                return;
            }

                // Wait-call (DJ) hands the current lines to FrmOrderTableDj and redirects the main
                // form there.
                if (((Control)sender).Name.Equals("DJ") && _lines.Count > 0)
                {
                
                    if (_lines == null)
                    {
                        using (Messages msg = new Messages("当前还没有点餐", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    var _navbarController = new NavbarController();
                    NavbarController._FrmTable = new FrmOrderTableDj(_table, _member, _user, _lines, _flag_type);
                    _navbarController.FrmMain.Redirect(_navbarController.FrmTable);
                    return;
                }
            

            // The selected row's number is read from flpCart.TabIndex, which this form never sets
            // itself. No matching line means no row is selected.
            if (_lines != null && _lines.Count > 0)
            {
                _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                if (_line == null)
                {
                    using (Messages msg = new Messages("请选择修改的行", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                var tastes = JsonConvert.DeserializeObject<Tastes>(_line?.taste);

                // Timed lines accept only gift and delete; every other action is refused.
                if (!((Control)sender).Name.Equals("ZS") && !((Control)sender).Name.Equals("SC"))
                {
                    //非赠菜，删除操作外，计时菜，不能修改
                    if (_line.flag_czfs == 3)
                    {
                        using (Messages msg = new Messages("计时菜品不允许进行操作", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                }





                // For a line that already has set-meal content (taocan), ZF reopens the meal
                // panel. Otherwise it needs at least two variants or one taste group, and a zero
                // price counts as a gifted line and is refused.
                if (((Control)sender).Name.Equals("ZF"))//做法
                {
                    //已经是套餐菜品，不用走下面的逻辑，不进行重新加购
                    if (!string.IsNullOrEmpty(_line.taocan))
                    {
                        ShowMealList(_line);
                        return;
                    }

                    panelMeal.Visible = false;
                    var list = new Tb_ShopspBLL().GetList(new { id_xtsp = _line.id_xtsp });
                    var groups = new Tb_Sp_Taste_GroupBLL().GetGroupList(_line.id_xtsp, 0);
                    if (list.Count < 2 && groups.Count < 1)
                    {
                        using (Messages msg = new Messages("该菜品无口味/加料数据", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    else if (_line.dj == 0)
                    {
                        using (Messages msg = new Messages("赠送菜品不允许修改", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    else
                    {
                        using (FrmTaste frm = new FrmTaste(_line, list))
                        {
                            frm.TransfEvent += res =>
                            {
                                UpdateLine(res);
                            };
                            frm.ShowDialog(this);
                        }
                    }
                }
                else if (((Control)sender).Name.Equals("ZS"))//赠送
                {
                    // Lines with a special price (dj_tj_cx > 0) cannot be gifted.
                    if (_line.dj_tj_cx > 0)
                    {
                        using (Messages msg = new Messages("特价菜品不允许赠送", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    using (FrmGive frm = new FrmGive(_line))
                    {
                        frm.TransfEvent += res =>
                        {
                            UpdateLine(res);
                        };
                        frm.ShowDialog(this);
                    }

                }
                else if (((Control)sender).Name.Equals("SC"))//删除
                {
                    // After the removal, the remaining rows are renumbered from 1 in xh order, and
                    // the selection goes to the row numbered xh + 1, or else xh - 1. For example,
                    // deleting row 3 of 5 leaves rows 1 to 4 and selects the row now numbered 4.
                    _line = _lines.FirstOrDefault(t => t.xh == _line.xh);

                    Log.Info($"单品删除操作, 删除第{_line.xh}行菜品{_line.barcode}-{_line.bm}-{_line.mc} 数量：{_line.sl}单价：{_line.dj})金额：{_line.je}");
                    _lines.Remove(_line);
                    int i = 1;

                    
                    foreach(Line line in _lines.OrderBy(t => t.xh))
                    {
                        line.xh=i++;
                    }

                    Line temp = _lines.FirstOrDefault(t => t.xh == _line.xh + 1);
                    if(temp== null)
                    {
                        temp= _lines.FirstOrDefault(t => t.xh == _line.xh - 1);
                    }

                    // If the current page becomes empty, the cart steps back one page. For
                    // example, at 5 rows per page, deleting the only line on page 1 shows page 0.
                    var list = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    if (list.Count == 0 && _pageindex > 0)
                    {
                        _pageindex--;
                        list = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    }
                    PriceFactory priceFactory = new PriceFactory();
                    priceFactory.Create().Execute(_member, ref _lines);
                    priceFactory.Create().Execute(_member, ref _lines, true);
                    buildLine.Fill(flpCart, _lines, list, _pagesize, _pageindex, temp, true, _flag_type, false, false);
                }
                else if (((Control)sender).Name.Equals("GJ"))//改价
                {
                    // Price change is refused for lines flagged no-discount, for gifted
                    // (zero-price) lines and for special-price lines. The discount action below
                    // applies the same three checks.
                    if (_line.flag_nozk == 1)
                    {
                        //查看是否设置了不参与折扣
                        using (Messages msg = new Messages("该菜品不允许改价", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    else if (_line.dj == 0)
                    {
                        using (Messages msg = new Messages("赠送菜品不允许修改", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    if (_line.dj_tj_cx > 0)
                    {
                        using (Messages msg = new Messages("特价菜品不允许改价", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    using (FrmPrice frm = new FrmPrice(_line))
                    {
                        frm.TransfEvent += res =>
                        {
                            UpdateLine(res);
                        };
                        frm.ShowDialog(this);
                    }
                }
                else if (((Control)sender).Name.Equals("DZ"))//打折
                {
                    if (_line.flag_nozk == 1)
                    {
                        using (Messages msg = new Messages("该菜品不允许打折", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    else if (_line.dj == 0)
                    {
                        using (Messages msg = new Messages("赠送菜品不允许修改", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    if (_line.dj_tj_cx > 0)
                    {
                        using (Messages msg = new Messages("特价菜品不允许打折", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                    using (FrmDiscount frm = new FrmDiscount(_line))
                    {
                        frm.TransfEvent += res =>
                        {
                            UpdateLine(res);
                        };
                        frm.ShowDialog(this);
                    }
                }
                else if (((Control)sender).Name.Equals("BZ"))//备注
                {
                    // The line remark edits only the selected line, through UpdateLine.
                    using (FrmRemark frm = new FrmRemark(_line))
                    {
                        frm.TransfEvent += res =>
                        {
                            UpdateLine(res);
                        };
                        frm.ShowDialog(this);
                    }
                }
                else if (((Control)sender).Name.Equals("ZDBZ"))//整单备注
                {
                    // The dialog starts with the current order remark, without its translated
                    // prefix. An empty result clears the label.
                    using (FrmAllRemark frm = new FrmAllRemark(lblRemark.Text.Replace(LangUtil.GetLanguageText("整单备注") + ":", "")))
                    {
                        frm.TransfEvent += str =>
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                lblRemark.Text = string.Empty;
                                return;
                            }
                            lblRemark.Text = LangUtil.GetLanguageText("整单备注") + ":" + str;
                        };
                        frm.ShowDialog(this);
                    }
                }
            }
            else
            {
                // Every row action needs at least one line.
                using (Messages msg = new Messages("当前还没有点餐", false))
                {
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 菜品列表界面加减按钮及数量_鼠标点击事件
        /// </summary>
        private void ModifyCount_Click(object sender, EventArgs e)
        {
            { if (_lines != null && _lines.Count > 0)
                {
                    // The quantity buttons also act on the row selected through flpCart.TabIndex.
                    _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                    if (_line == null)
                    {
                        using (Messages msg = new Messages("请选择修改的行", false))
                        {
                            msg.ShowDialog();
                        }
                        return;
                    }
                } 
                else {
                    using (Messages msg = new Messages("当前还没有点餐", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                } 
            }

            // Quantities of weighed lines (in scale dialog mode) and of timed lines cannot be
            // changed here.
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && _dzc_show_type == "1")
            {
                using (Messages msg = new Messages("称重菜品不能修改数量", false))
                {
                    msg.ShowDialog();
                }
                return;
            }

            if (_line.flag_czfs == 3)
            {
                using (Messages msg = new Messages("计时菜品不允许修改数量", false))
                {
                    msg.ShowDialog();
                }
                return;
            }


            // The starting value is the quantity box text. _oldcount keeps it for the rollback and
            // the log. Plus adds 1, minus at 0 is ignored, and a click on the number itself opens
            // FrmQuantity.
            decimal _oldCount, _count,_oldcount;
            decimal.TryParse(linenum.Text, out _oldCount);
            decimal.TryParse(linenum.Text, out _oldcount);

            decimal oldJe = _line.je;
            if (sender.Equals(lineadd))
            {
                _oldCount += 1;
            }
            else if (sender.Equals(linedel))
            {
                if (_oldCount == 0)
                {
                    return;
                }
                _oldCount -= 1;
            }
            else
            {
                using (FrmQuantity frm = new FrmQuantity(_oldCount))
                {
                    frm.TransfEvent += str =>
                    {
                        _oldCount = str;
                    };
                    frm.ShowDialog(this);
                }
            }

            // A quantity of 0 removes the line and selects the last remaining one.
            if (_oldCount == 0)
            {
                _lines.Remove(_line);
                _line = _lines.LastOrDefault();
            }
            else
            {
                _line.sl = _oldCount;
            }

            // This stock check looks only at the edited line. A failure puts its old quantity
            // back.
            if (SelloutFactory.is_shopsp_guqing != "1" && !tb_Shopsp_SelloutBLL.Check_Sellout(new List<Line>(), _line).Success)
            {
                using (Messages msg = new Messages("菜品数量不足", true))
                {
                    msg.ShowDialog(this);
                }
                _line.sl = _oldcount;
                return;
            }
            // Stepping below the minimum removes the line. For example, with sl_minxs 2, minus on
            // 2 leaves 1, the line is removed and the box shows 0.
            if (_line != null && sender.Equals(linedel) && _line.sl < _line.sl_minxs)
            {
                _lines.Remove(_line);
                _line = _lines.LastOrDefault();
                _oldCount = 0;
            }
            // The box shows the result, and then the current page is repriced and redrawn.
            linenum.Text = _oldCount.ToString();

            PriceFactory priceFactory = new PriceFactory();
            priceFactory.Create().Execute(_member, ref _lines);
            priceFactory.Create().Execute(_member, ref _lines,true);

            var list1 = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            buildLine.Fill(flpCart, _lines, list1, _pagesize, _pageindex, _line, true, _flag_type, false, false);

            if (_line != null)
            {
                Log.Info($"修改数量,ID:{_line.id} 名称:{_line.mc} 原数量:{_oldcount} 现数量:{linenum.Text},原金额:{oldJe},现金额:{_line.je}");
            }
        }

        /// <summary>
        /// 菜品列表备注相关_鼠标事件
        /// </summary>
        private void LineZDBZ_Click(object sender, EventArgs e)
        {

            // Same as the ZDBZ action, except that the prefix is written even when the remark
            // comes back empty.
            using (FrmAllRemark frm = new FrmAllRemark(lblRemark.Text.Replace(LangUtil.GetLanguageText("整单备注") + ":", "")))
            {
                frm.TransfEvent += str =>
                {
                    lblRemark.Text = LangUtil.GetLanguageText("整单备注") + ":" + str;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 限定快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter while the search box has focus runs the search. The key is still passed on to
            // the base handler.
            if ((keyData == Keys.Return) && searchText.Focused)
            {
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 更新菜品列表选中行
        /// </summary>
        /// <param name="res">对应菜品列表选中行对象</param>
        private void UpdateLine(Line res)
        {
            // The replacement keeps the old row's xh and quantity, so the dialogs cannot change
            // the quantity. It replaces the row with the same xh and re-sorts.
            res.xh = this._line.xh;
            res.sl = _line.sl;
            var before = _lines.FirstOrDefault(t => t.xh == res.xh);
            _lines.Remove(before);
            _lines.Add(res);
            _line = res;
            _lines = _lines.OrderBy(t => t.xh).ToList();



            // With a positive sz_max, an edit that pushes the sum of je above it is undone. For
            // example, max 10000 with a new sum of 10500 puts the previous line back.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal max);
            if (max > 0)
            {
                if (_lines.Sum(t => t.je) > max)
                {

                    _lines.Remove(res);
                    _lines.Add(before);
                    _line = before;
                    using (Messages msg = new Messages("超过系统最大值" + string.Format("{0:N}", max), true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }
            // Reprices and redraws the current page, with the edited line selected.
            PriceFactory priceFactory = new PriceFactory();
            priceFactory.Create().Execute(_member, ref _lines);
            priceFactory.Create().Execute(_member, ref _lines, true);
            var list = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            buildLine.Fill(flpCart, _lines, list, _pagesize, _pageindex, _line, true, _flag_type, false, false);
        }

        /// <summary>
        /// 返回按钮_鼠标点击事件
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Leaving is blocked while unsent lines exist.
            if (_lines != null && _lines.Count > 0)
            {
                using (Messages msg = new Messages("当前桌台" + _table?.mc + "未下单，不能返回", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            ReturnTable();


        }

        /// <summary>
        /// Switches the shared main form back to the table screen, refreshes it and opens this
        /// table there, then closes and disposes this form. Nothing in this form may run after this
        /// call.
        /// </summary>
        private void ReturnTable()
        {
            var _navbarController = new NavbarController();
            NavbarController._FrmTable = _navbarController.FrmTableorder;
            _navbarController.FrmMain.Redirect(_navbarController.FrmTable);


            //返回桌台界面时进行刷新
            if (_navbarController.FrmTableorder is FrmTableOrder frm)
            {
                frm.RefreshTable();
                frm.BindData(_table, true, true);
            }
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// 标签控件_鼠标点击事件
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            // A click on the placeholder focuses the box and opens at most one on-screen keyboard,
            // embedded in this form. It is centred horizontally and placed 70 px above the bottom
            // of the screen. For example, a 1920 px screen and an 800 px keyboard give x = 560 +
            // this form's X.
            if (sender.Equals(searchTips))
            {
                searchText.Focus();
                //FrmSimpleKeyboard 只能打开一个
                foreach (var item in Application.OpenForms)
                {
                    if (item is FrmSimpleKeyboard)
                    {
                        return;
                    } 
                }
                var width = Screen.PrimaryScreen.Bounds.Width;
                var height = Screen.PrimaryScreen.Bounds.Height;
                FrmSimpleKeyboard frmSimpleKeyboard = new FrmSimpleKeyboard
                {
                    StartPosition = FormStartPosition.Manual
                };

                frmSimpleKeyboard.isautosearch = base_cp_autosearch == "1";

                frmSimpleKeyboard.Location = new Point((width - frmSimpleKeyboard.Width) / 2 + this.Location.X, height - frmSimpleKeyboard.Height - 70);
                frmSimpleKeyboard.TopLevel = false;
                frmSimpleKeyboard.TopMost = true;
                this.Controls.Add(frmSimpleKeyboard);
                frmSimpleKeyboard.BringToFront();
                frmSimpleKeyboard.Show();

                // In auto-search mode, each keyboard event searches the current text with
                // autosearch 1, so results only refresh the dish grid.
                if (base_cp_autosearch == "1")
                {
                    frmSimpleKeyboard.TransfEvent += () =>
                    {
                        SearchValue(null, searchText.Text, 1);
                    };
                }

                searchText.Focus();
            }
        }

        /// <summary>
        /// 文本框_输入修改事件
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            // The placeholder is shown exactly while the box is empty.
            if (sender.Equals(searchText))
            {
                if (searchText.Text.Length < 1)
                {
                    searchTips.Visible = true;
                }
                else
                {
                    searchTips.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which shows the placeholder again.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            searchText.Text = string.Empty;
        }

        /// <summary>
        /// Enter with non-blank text runs the same search as the button.
        /// </summary>
        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!string.IsNullOrEmpty(searchText.Text.Trim()))
                {
                    btnSearch_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Preconditions: at least one line, a total within sz_max when it is positive, and every
        /// line at or above its minimum quantity.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if (_lines == null || _lines.Count == 0)
            {
                using (Messages msg = new Messages("未选菜品不允许下单", false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }


            decimal.TryParse(new ParamController().GetParam("sz_max"), out decimal max);
            if (max > 0)
            {
                if (_lines.Sum(t => t.je) > max)
                {
                    using (Messages msg = new Messages("超过系统最大值" + string.Format("{0:N}", max), true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }

            var str = MinLimit();
            if (!str)
            {
                return;
            }
            // The remark is stripped of the literal, untranslated prefix.
            string _bz = lblRemark.Text.Replace("整单备注:", "");

            //开启异步操作
            this.DoWorkAsync((br) =>
            {
                // saved becomes true once the server has stored the bill. After that, exceptions
                // from printing or stock recording are logged but do not turn the result into a
                // failure.
                bool saved = false;
                try
                {
                    List<Td_Pos_2_Query> td_Pos_2_Querys = new List<Td_Pos_2_Query>();
                    Log.Info($"下单前同步服务器单据");
                    // The current server copy of the bill is fetched first. Its existing rows are
                    // kept, and the new rows are appended to them.
                    br = td_Pos_1TBLL.Get(_table.id_bill, true, "-1");
                    Td_Pos_1_Query td_Pos_1_Query = null;
                    Td_Pos_1 _head = null;
                    if (br.Success && (td_Pos_1_Query = br.Data as Td_Pos_1_Query) != null)
                    {
                        _head = td_Pos_1_Query.head;

                        td_Pos_2_Querys = td_Pos_1_Query.body;
                    }
                    else
                    {
                        br.Message.Clear();
                        br.Message.Add("单据暂未同步，请返回桌台刷新后再试");
                        return br;
                    }
                    if (_table.id_bill == "" && _table.id_bill == null)
                    {
                        return br;
                    }
                    if (_head == null)
                    {
                        return br;
                    }
                    //先将菜品扩展信息解析到head里，及body里的bz _body 暂时不变主要是扩展信息在head里了。
                    foreach (var item in Mapper<Td_Pos_2_Query, Line>(_lines))
                    {
                        // Each line is mapped to a bill row with a new id, this bill and shop, its
                        // xh as sort order, and its cc/dj/zddj/zk/teaseat flags serialized into
                        // json_str. The line is found by its id before that id is replaced.
                        var temp = _lines.FirstOrDefault(t => t.id == item.id);
                        item.id = Guid.NewGuid().ToString();
                        item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        item.id_bill = _head.id;
                        item.id_shop = _head.id_shop;
                        item.sort_id = temp.xh;
                        item.json_str = JsonConvert.SerializeObject(new Td_Pos_2_Ext()
                        {
                            flag_cc = temp.flag_cc,
                            flag_dj = temp.flag_dj,
                            flag_zddj = temp.flag_zddj,
                            flag_zk = temp.flag_zk,
                            flag_teaseat = temp.flag_teaseat
                        });
                        td_Pos_2_Querys.Add(item);
                    }


                    // Head totals are recomputed over the existing and new rows together. je_ys
                    // includes the packaging fee. The remark replaces the stored one only when
                    // non-empty.
                    _head.bz = string.IsNullOrEmpty(_bz) ? _head.bz : _bz;
                    _head.je_ys = td_Pos_2_Querys.Sum(t => t.je_ys + t.je_dabao);
                    _head.je_mxtotal = td_Pos_2_Querys.Sum(t => t.je);
                    _head.je_dabao_total = td_Pos_2_Querys.Sum(t => t.je_dabao);
                    _head.je_ys_mxtotal = td_Pos_2_Querys.Sum(t => t.je_ys);
                    _head.je_yh_mxtotal = td_Pos_2_Querys.Sum(t => t.je_yh_total);
                    _head.je_yh_total = _head.je_yh_mxtotal;

                    // Points are computed on the lines with the member, and the extra points from
                    // that call are added to the detail points.
                    decimal temp_jf = 0;
                    new MemberBLL().CalculationIntegral(_member, ref _lines, ref temp_jf);
                    _head.jf_sp_mxtotal = _lines.Sum(t => t.jf_sp);
                    _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) + temp_jf;


                    // Every row, existing and new, is renumbered from 1, and sort_id is set to the
                    // same number.
                    var record_xh = 0;
                    foreach (var item in td_Pos_2_Querys)
                    {
                        record_xh++;
                        item.xh = record_xh;
                        item.sort_id = record_xh;
                    }

                    // The state list covers this table and its related tables: its own sub-tables
                    // when it is a main table, or the main table and its sub-tables when it
                    // belongs to one. All are set to Using with the same bill, amount and diner
                    // count.
                    _table.je_dinner = _head.je_ys;
                    List<Tb_Dinnertable_State> dinnerstylelist = new List<Tb_Dinnertable_State>()
                {
                    new Tb_Dinnertable_State{id_masteruser = _table.id_masteruser, id_shop=_table.id_shop,dinnertable = _table.id,
                    dinnerrs = _table.dinnerrs,rq_dinner = _table.rq_dinner,je_dinner = _head.je_ys,flag_state = (byte)TableState.Using,id_bill=_head.id,dh_ls=_head.dh,maindinnertable=_table.maindinnertable}
                };
                    _table.dh_ls = _head.dh;

                    Log.Info($"点餐下单,上传桌台");
                    List<Tb_Dinnertable_Query> tableList = new List<Tb_Dinnertable_Query>();
                    if (string.IsNullOrEmpty(_table.maindinnertable))
                    {
                        tableList = new Tb_DinnertableBLL().GetTableDetailIsMain(_table.id);
                        if (tableList == null)
                        {
                            tableList = new List<Tb_Dinnertable_Query>();
                        }
                    }
                    else
                    {
                        tableList = new Tb_DinnertableBLL().GetTableDetailIsMain(_table.maindinnertable);
                        var mainTable = new Tb_DinnertableBLL().GetTableDetail(_table.maindinnertable);
                        if (tableList == null)
                        {
                            tableList = new List<Tb_Dinnertable_Query>();
                        }
                        tableList.Add(mainTable);
                    }

                    foreach (Tb_Dinnertable_Query table in tableList)
                    {
                        dinnerstylelist.Add(new Tb_Dinnertable_State
                        {
                            id_masteruser = table.id_masteruser,
                            id_shop = table.id_shop,
                            dinnertable = table.id,
                            dinnerrs = _table.dinnerrs,
                            rq_dinner = _table.rq_dinner,
                            je_dinner = _head.je_ys,
                            id_bill = _head.id,
                            dh_ls = _head.dh,
                            maindinnertable = table.maindinnertable,
                            flag_state = (byte)TableState.Using
                        });
                    }

                    // One call saves the head, the rows and the table states. A failure result is
                    // returned as it is.
                    br = td_Pos_1TBLL.AddPosLsAndUpdateFoodTableState(dinnerstylelist, FlagTableType.Open, _head, td_Pos_2_Querys);
                    Log.Info($"下单 单号:" + _head?.dh+",桌台ID:"+ _table?.id+",桌台号:" + _table?.mc);
                    if (!br.Success)
                    {
                        return br;
                    }
                    saved = true;

                    // Before printing, each line is refreshed from the shop item (name, category,
                    // spec, flags), and its discount flags are taken from the saved row's
                    // json_str. Lines whose item is missing are logged and skipped.
                    Log.Info("开始自动打印厨打单");
                    Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();

                    List<Line> temp_lines = _lines;
                    foreach (var temp_line in temp_lines)
                    {
                        var line = temp_lines.FirstOrDefault(t => t.id == temp_line.id);
                        if (line != null)
                        {
                            var shopsp = shopspBLL.GetItem(new { id_sp = line.id_sp });
                            if (shopsp == null)
                            {
                                Log.Info("商品数据异常" + line.mc + "(" + line.id_sp + ")");
                                continue;
                            }
                            line.mc = shopsp.mc;
                            line.id_spfl = shopsp.id_spfl;
                            line.gg = shopsp.gg;
                            line.xh = temp_line.xh;//重置行序号
                            line.id_xtsp = shopsp.id_xtsp;
                            line.flag_nojf = shopsp.flag_nojf;
                            line.flag_nozk = shopsp.flag_nozk;
                            var qty = td_Pos_2_Querys.FirstOrDefault(s => s.id == line.id);
                            if (qty != null)
                            {
                                Td_Pos_2_Ext opstr = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(qty.json_str);
                                if (opstr != null)
                                {
                                    line.flag_zk = opstr.flag_zk;
                                    line.flag_dj = opstr.flag_dj;
                                }
                            }
                        }
                    }

                    //重置价格和打包费


                    PriceFactory priceFactory = new PriceFactory();
                    // The lines are repriced, this time with the extra false argument. A packaging
                    // fee is charged only for order type 2. For example, 2 portions at dj_dabao
                    // 1.5 give 3.00.
                    priceFactory.Create().Execute(_member, ref temp_lines);
                    priceFactory.Create().Execute(_member, ref temp_lines, true,false);

                    decimal je_dabao = _flag_type == 2 ? (temp_lines.Sum(s => s.sl * s.dj_dabao)).Digit(_je_digit) : 0;

                    // For the printouts, the head's je_ys is replaced with the total of only this
                    // screen's lines plus the fee, not the server rows.
                    decimal je_before = temp_lines.Sum(t => t.je_ys) + je_dabao;//优惠后金额，俗称门市价，无抹零情况下
                    decimal je = je_before;//实付金额

                    _head.je_ys = je;

                    // The kitchen slip always prints. The pre-bill prints unless print_yjd is
                    // exactly "0", so a missing parameter still prints.
                    Hashtable _params = new Hashtable { { "_head", _head }, { "_lines", temp_lines } };
                    printBLL.Print_Cf(_params);


                    //判断是否存在配置项print_yjd   
                    if (localBLL.Get().FirstOrDefault(t => t.bm == "print_yjd")?.value != "0")
                    {
                        Log.Info("开始自动打印预结单");
                        printBLL.Print_Yjd(_params);

                    }
                    // Stock is recorded against the saved bill id as the last step.
                    tb_Shopsp_SelloutBLL.Sellout(_lines, _head.id);
                    return br;
                }
                catch (Exception err)
                {
                    Log.Error("FrmOrderTable.btnOrder_Click.DoWorkAsync" + err.Message + err.StackTrace);
                    if (!saved)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("下单失败，请返回桌台刷新后再试");
                    }
                }
                return br;
            }, (br) =>
            {
                // Runs with the worker's result. A failure shows its first message. Success
                // confirms, then leaves through ReturnTable.
                try
                {
                    if (!br.Success)
                    {
                        using (Messages msg = new Messages(br.Message.FirstOrDefault(), true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        br.Message.Clear();
                        using (Messages msg = new Messages("下单成功", false))
                        {
                            msg.ShowDialog();
                            this.ReturnTable();
                        }

                    }
                }
                catch (Exception err)
                {
                    Log.Error("FrmOrderTable.btnOrder_Click.DoWorkComplate" + err.Message + err.StackTrace);
                }

            });
        }

        /// <summary>
        /// 显示套餐设置菜单
        /// </summary>
        /// <param name="line"></param>
        private void ShowMealList(Line line)
        {
            // A set meal with any required product sold out is refused before the panel opens.
            panelMeal.Controls.Clear();

            var list = new Tb_Sp_Tc_GroupBLL().GetList(line.id_sp);
            if (list.Any(s =>
                 s.products.Any(p => p.flag_gq == 1 && p.flag_must == 1)))
            {
                //套餐内有售罄菜品 弹窗提示
                using (Messages msg = new Messages("菜品(" + line.mc + ")已售罄", true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            panelMeal.Visible = true;
            // Panel events: back hides it, a product selection may ask for its tastes, and
            // completion hides it and adds the line.
            var ucMeals = new UcMeals(line, list);
            ucMeals.Dock = DockStyle.Fill;
            ucMeals.BackEvent += () =>
             {

                 //返回菜品列表操作
                 panelMeal.Visible = false;
             };
            ucMeals.SelectEvent += (s) =>
            {
                //选中菜品后，需要先重置做法，让其设置完整的商品的做法
                SelectMeals(s);
            };
            ucMeals.ComplateEvent += (s) =>
            {
                panelMeal.Visible = false;
                //完成套餐设置后需要做的操作
                ViewMeal(line, s);
            };
            panelMeal.Controls.Add(ucMeals);
            panelMeal.Visible = true;
        }

        /// <summary>
        /// 选择菜品
        /// </summary>
        /// <param name="model"></param>
        private void SelectMeals(MealProductInfoVM model)
        {
            // Only newly selected products with taste groups of type 1 open FrmTasteMeal. The
            // chosen taste is written back into the product's tastes.
            if (!model.isSelected)
            {
                return;
            }
            var list = new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });
            var groupList = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp, 1);
            if (groupList != null && groupList.Count > 0)
            {
                var res1 = new Line()
                {
                    id_shopsp = model.id,
                    id_xtsp = model.id_xtsp,
                    id_sp = model.id_sp,
                    taste = model.tastes
                };
                using (FrmTasteMeal frm = new FrmTasteMeal(res1))
                {
                    frm.TransfEvent += res =>
                    {
                        model.tastes = res.taste;
                    };
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 显示套餐列表，将套餐菜品录入
        /// </summary>
        private void ViewMeal(Line line, List<MealItem> items)
        {
            // The meal choices are stored as JSON in taocan. A zero price asks for one and warns
            // if it stays zero.
            line.taocan = JsonConvert.SerializeObject(items);


            if (line.dj == 0)
            {
                using (FrmPrice frm = new FrmPrice(line))
                {
                    frm.TransfEvent += line_tmp =>
                    {
                        line = line_tmp;
                    };
                    frm.ShowDialog(this);
                }
                if (line.dj == 0)
                {
                    using (Messages msg = new Messages("单价为0,请检查是否正常", false))
                    {
                        msg.ShowDialog();
                    }
                }
            }
            // A line whose id is already in the order (reopened through ZF) is updated in place. A
            // new one gets the next xh, the table and a GUID before it is added.
            var oldLine = _lines.FirstOrDefault(t => t.id == line.id);

            if (oldLine == null)
            {
                //取相应的值设置行号(根据列表最后一项行号 + 1，如果集合为空则行号为1)
                if (line != null && _lines.Count > 0)
                {
                    line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    line.xh = 1;
                }

                line.paihao = _table.mc;
                line.id_table = _table.id;
                line.id = Guid.NewGuid().ToString();
                //菜品列表添加选中的行
                _lines.Add(line);
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }


            // As with single dishes, the cart is repriced and jumps to its last page with this
            // line marked.
            PriceFactory priceFactory = new PriceFactory();
            priceFactory.Create().Execute(_member, ref _lines);
            priceFactory.Create().Execute(_member, ref _lines, true);
            //操作完成后默认将页数设为最后一页
            var pageCount = (_lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = pageCount - 1;
            var lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, line, true, _flag_type, false, false);
        }

        /// <summary>
        /// 起点菜品,控制单品的数量不能少于起点菜品
        /// </summary>
        private bool MinLimit()
        {
            // Stops at the first line below its minimum and names it. For example, sl 1 with
            // sl_minxs 2 blocks the order.
            foreach (var item in _lines)
            {
                if (item.sl < item.sl_minxs)
                {
                    using (Messages msg = new Messages($"{item.mc} 最低{item.sl_minxs}份起", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 热销是否开启，开启了则返回热销标题，否则 “”
        /// </summary>
        /// <returns></returns>
        private string HotSpTitle()
        {
            // Returns the hot title only when hotspstart is "1"; otherwise it returns an empty
            // string, and BindCategory then adds no hot entry.
            List<Model.Ts_Local> tsLocal = localBLL.Get();
            var hotStart = tsLocal.FirstOrDefault(t => t.bm == "hotspstart")?.value;
            if (hotStart == "1")
            {
                return tsLocal.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
            }
            return "";
        }

        /// <summary>
        /// 获取menu_hotSp的菜品
        /// </summary>
        /// <returns></returns>
        private List<Tb_Shopsp_Query> HotSpInfo()
        {
            // Sorts the hot list by sporderby: "bm" by code, "dj_ls_asc" and "dj_ls_desc" by
            // price, and anything else (including "0") by xh.
            List<Tb_Shopsp_Query> list = new Tb_HotshopspBLL().GetList();
            if (list.Count >= 0)
            {
                //菜品排序方式

                var sporderby = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "sporderby")?.value;
                switch (sporderby)
                {
                    case "0":
                        {
                            list = list.OrderBy(a => a.xh).ToList();
                            break;
                        };
                    case "bm":
                        {
                            list = list.OrderBy(a => a.bm).ToList();
                            break;
                        };
                    case "dj_ls_asc":
                        {
                            list = list.OrderBy(a => a.dj_ls).ToList();
                            break;
                        };
                    case "dj_ls_desc":
                        {
                            list = list.OrderByDescending(a => a.dj_ls).ToList();
                            break;
                        };
                    default:
                        {
                            list = list.OrderBy(a => a.xh).ToList();
                            break;
                        };

                }
                // Keeps one dish per id_xtsp, the first one in the chosen order, so the sort
                // decides which variant is shown.
                list = list.GroupBy(x => x.id_xtsp).Select(y => y.First()).ToList();



                return list;
            }
            return list;
        }

        /// <summary>
        /// 比较两个数组：长度相同且arr1的元素都能在arr2中找到时返回true，否则返回false
        /// </summary>
        /// <param name="arr1"></param>
        /// <param name="arr2"></param>
        /// <returns></returns>
        public static bool compareArr(string[] arr1,string[] arr2)
        {
            //Intersect()内部是用list<>.contains进行判断，时间复杂度  obj*obj，随着数据量增大将越来越慢
            var query = arr1.Join(arr2, a => a, b => b, (a, b) => a);

            // True when the lengths match and the join pairs up every element. For example, {a,b}
            // against {b,a} gives two pairs and equal lengths, so the result is true.
            return arr1.Length == arr2.Length && query.Count() == arr1.Length;
        }

        /// <summary>
        /// 菜品分类查询子类集合
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="reList"></param>
        /// <returns></returns>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            // Depth-first: each child is appended, then its own children. The same reList is
            // filled and returned.
            foreach (Tb_Spfl index in _list)
            {
                if (index.id_father == pId)
                {
                    reList.Add(index);
                    if (ifChilds(index.id))
                    {
                        getChildList(index.id, reList);
                    }
                } 
            }
            return reList;
        }

        /// <summary>
        /// 菜品分类判断是否有子类
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private bool ifChilds(string pId)
        {
            // Stops at the first category that has pId as its father.
            bool haschild = false;
            foreach (Tb_Spfl index in _list)
            {
                if (index.id_father == pId)
                {
                    haschild = true;
                    break;
                } 
            }
            return haschild;
        }


        /// <summary>
        /// 菜品分类 循环拿到子类的父类
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private string getspfl_father(string pId)
        {
            // Walks up to the top-level ancestor. An unknown id, or one that is already top-level,
            // is returned unchanged. For example, with C under B under A, C gives A.
            Tb_Spfl temp = _list.FirstOrDefault(a => a.id == pId);
            if (temp == null)
            {
                return pId;
            }

            var f_id = temp.id_father;
            if (f_id != "0")
            {
                Tb_Spfl modelf = _list.FirstOrDefault(a => a.id == f_id);
                if(modelf != null)
                {
                    if (modelf.id_father != "0")
                    {
                        return getspfl_father(modelf.id_father);
                    }
                    else
                    {
                        return modelf.id;
                    }
                }
            }
            return pId;
            
        }

        /// <summary>
        /// 菜品列表选中框_鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // The row is the label's grandparent. Every other row is collapsed to item_height with
            // its action area hidden.
            Label temp = sender as Label;
            if (temp!=null)
            {
                Control control = temp.Parent.Parent;


                //遍历同级 其他tablayoutpanel，如果标记设置有不为visible 设置他为隐藏
                foreach (var item in control.Parent.Controls)
                {
                    var otherOne = item as FlowLayoutPanel;
                    if (otherOne != null && !otherOne.Equals(control))
                    {
                        otherOne.Height = BuildLineControls.item_height;
                        otherOne.Controls.Find("action", true).FirstOrDefault().Visible = false;
                        control.Controls.Find("meal", true).FirstOrDefault().Visible = false;
                    }
                }
                // The clicked row toggles between collapsed and expanded, which adds 20 px for
                // each meal item. For example, 3 items give item_height + 60.
                Control line_meallist = control.Controls.Find("meal", true).FirstOrDefault();
                int line_mealnum = line_meallist == null ? 0 : line_meallist.Controls.Count;

                if (control.Height == BuildLineControls.item_height || control.Height== BuildLineControls.item_height+ 20*line_mealnum)
                    {
                    control.Height = BuildLineControls.item_height+ 20* line_mealnum;
                    line_meallist.Visible = line_mealnum > 0;
                }
                    else
                    {
                        control.Height = BuildLineControls.item_height;
                        line_meallist.Visible = false;
                    }
                    // When the order fills at least a page and the row's TabIndex is a multiple of
                    // _pagesize, the cart scrolls down by its own height. Otherwise it scrolls
                    // back to the top.
                    if (_lines.Count >= _pagesize && control.TabIndex % _pagesize == 0)
                    {
                        Point position = new Point(0, flpCart.Height - flpCart.AutoScrollPosition.Y);
                        flpCart.AutoScrollPosition = position;
                    }
                    else
                    {
                        Point position = new Point(0, 0);
                        flpCart.AutoScrollPosition = position;
                    }
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Point-of-sale ordering form that lays out the cart, the category strips, the goods area, the
 * function menu and an optional scale, and keeps paging state for each of them. The constructor
 * builds the function menu buttons, reads local settings and sets up the scale; on load the cart
 * page size is derived from the cart panel height, cart rows are built once and given click
 * handlers, and the first category page is bound. BindCategory fills a fixed set of category
 * panels with one page of categories and auto-selects the first top-level panel.
 * Category_MouseDown then moves the highlight, fills the child strip when the category has
 * children, and rebinds goods. The index, size and count fields drive Skip/Take paging for each
 * strip.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;
using System.Drawing.Printing;

namespace UI
{
    public partial class FrmOrder : FormBase
    {
        #region 变量
        // 类别
        private int _categoryCount = 0;
        /// <summary>
        /// Number of category panels that fit on one page, set by BuildSpflControls.Build inside
        /// BindCategory; the next-page handler divides by it.
        /// </summary>
        private int _categorySize = 0;
        /// <summary>
        /// Zero-based page of the top category strip; the slice shown is Skip(_categoryIndex *
        /// _categorySize).Take(_categorySize).
        /// </summary>
        private int _categoryIndex = 0;
        /// <summary>
        /// Id of the selected category: set from the first top panel in BindCategory and from each
        /// click, and cleared when the top strip is paged.
        /// </summary>
        private string _categoryId = string.Empty;
        /// <summary>
        /// Number of children of the current top-level category, set when that category is clicked
        /// and used to find the last child page.
        /// </summary>
        private int _categoryChildCount = 0;
        /// <summary>
        /// Child panels per page; set to 0 when a top-level category without children is selected.
        /// </summary>
        private int _categoryChildSize = 0;
        /// <summary>
        /// Zero-based page of the child strip, reset to 0 whenever a new top-level category is
        /// selected.
        /// </summary>
        private int _categoryChildIndex = 0;
        private int _goodsCount = 0;
        private int _goodsSize = 0;
        /// <summary>
        /// Goods page index, reset to 0 on every category change or category paging so goods start
        /// from their first page.
        /// </summary>
        private int _goodsIndex = 0;
        private Model.Line _line = new Model.Line();
        /// <summary>
        /// Zero-based cart page; the rows shown are _lines.Skip(_pageindex *
        /// _pagesize).Take(_pagesize).
        /// </summary>
        private int _pageindex = 0;
        private Model.Member _member = null;
        private Model.Tb_User _user = null;
        /// <summary>
        /// Cart rows per page; 8 until FrmOrder_Load recomputes it from the cart panel height.
        /// </summary>
        private int _pagesize = 8;
        private string _paihao = "A001";
        /// <summary>
        /// Order type passed to every cart Fill call; overwritten in the constructor from the local
        /// "ordertype" setting when it parses as an integer.
        /// </summary>
        private int _flag_type = 2;

        /// <summary>
        /// Full list of cart lines; the cart panel only ever shows one page of it.
        /// </summary>
        public List<Model.Line> _lines = new List<Model.Line>();

        private BuildLineControls buildLine = null;

        //台位
        private int _areaCount = 0;
        private int _areaSize = 0;
        private int _areaIndex = 0;
        private string _areaId = string.Empty;

        private int _tableCount = 0;
        private int _tableSize = 0;
        private int _tableIndex = 0;
        private string _bz = string.Empty;

        /// <summary>
        /// Supplies the shared FrmScale instance used by ShowScale.
        /// </summary>
        private NavbarController nav = new NavbarController();

        private Model.Tb_Dinnertable_Query _table = null;
        private FrmScale _frmScale = null;
        /// <summary>
        /// Scale settings read from local settings; each is compared to "1" or parsed with
        /// int.TryParse, so an absent setting counts as off or 0.
        /// </summary>
        private string _dzc_is_link;
        private string _dzc_show_type;
        private int _dzc_is_read_wdzl;
        private int _dzc_lxcz;
        GrantBLL grantBLL = new BLL.GrantBLL();
        private decimal result_last_weight;
        private List<Tb_Pay> _pays = new List<Tb_Pay>();
        List<Model.Tb_Spfl> _list;
        Tb_Shopsp tb_shopsp = new Tb_Shopsp();
        private bool _isupdatepaihao = true;
        private string _is_showspflchild = "";
        private Ts_LocalBLL _locals = new Ts_LocalBLL();
        private string base_cp_autosearch = "0";
        private BLL.ITb_Shopsp_SelloutBLL tb_Shopsp_SelloutBLL;
        private bool _isReCheckOut;

        /// <summary>
        /// 无码商品的最大单价（参数 nocodesale_maxdj，0 为不启用）：搜索框里输入不超过它的金额时按无码商品加入
        /// </summary>
        private decimal _nocodesale_maxdj
        {
            // The parameter is read again on each access; when it is missing or not a decimal,
            // TryParse leaves 0, which leaves the feature off.
            get
            {
                decimal maxdj;
                decimal.TryParse(new Ts_ParmBLL().Get("nocodesale_maxdj"), out maxdj);
                return maxdj;
            }
        }
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PanelLeft;
        private System.Windows.Forms.Panel PanelRight;
        private System.Windows.Forms.FlowLayoutPanel flpCategory;
        private System.Windows.Forms.Panel PanelBottom;
        private System.Windows.Forms.FlowLayoutPanel flpCart;
        private System.Windows.Forms.Label categoryNext;
        private System.Windows.Forms.Label categoryPrevious;
        private System.Windows.Forms.Label linePrevious;
        private System.Windows.Forms.Label lineNext;
        private System.Windows.Forms.Label NotData;
        private System.Windows.Forms.Label lineTotal;
        private System.Windows.Forms.FlowLayoutPanel flpFunctionMenu;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label searchButton;
        private System.Windows.Forms.Label searchTips;
        private Utility.XPanel lineNumberBack;
        private System.Windows.Forms.Label lineadd;
        private System.Windows.Forms.Label linedel;
        private System.Windows.Forms.TextBox searchText;
        private System.Windows.Forms.Label lblYhTotal;
        private System.Windows.Forms.Panel lineFunction;
        private System.Windows.Forms.Panel lineHead;
        private System.Windows.Forms.Label txtPaihao;
        private Utility.XLabel btnMember;
        private Utility.XLabel btnGuadan;
        private System.Windows.Forms.Label pendingOrderCount;
        private System.Windows.Forms.PictureBox searchClean;
        private System.Windows.Forms.Panel PanelMiddle;
        private System.Windows.Forms.Panel lblType;
        private System.Windows.Forms.Label linenum;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Panel PNLTABLE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label btnArea;
        private System.Windows.Forms.Label notDatatips;
        private System.Windows.Forms.FlowLayoutPanel flpTables;
        private System.Windows.Forms.Panel rightBottom;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Utility.XLabel btnCANCEL;
        private System.Windows.Forms.FlowLayoutPanel flpArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btnScanPay;
        private System.Windows.Forms.FlowLayoutPanel btnPayment;
        private System.Windows.Forms.Label lblAmountTotal;
        private System.Windows.Forms.Label btnPayment3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flpGoods;
        private System.Windows.Forms.Panel panelMeal;
        private System.Windows.Forms.Panel NotLine;
        private System.Windows.Forms.Label lblDabao;
        private System.Windows.Forms.Label NotLine2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label categoryPrevious_child;
        private System.Windows.Forms.FlowLayoutPanel flpCategory_child;
        private System.Windows.Forms.Label categoryNext_child;
        private Utility.XPanel searchBack;
        private Utility.XLabel Next;
        private Utility.XLabel Previous;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.Label label6;
        private Utility.XPanel xPanel1;
        #endregion

        public FrmOrder()
        {
            InitializeComponent();
            // Cart row builder; FrmOrder_Load uses it to create the rows once, and the paging
            // handlers use it to refill them.
            this.buildLine = new BuildLineControls();
            this.NotLine.BringToFront();
            // Function menu entries: the key is the localized caption and the value is a short
            // code that becomes the button's Name, so all buttons can share one click handler and
            // still be told apart.
            var list = new[] { new { key = LangUtil.GetLanguageText("做法"), value = "ZF" },
                                                                            new { key = LangUtil.GetLanguageText("赠送"), value = "ZS" },
                                                                            new { key = LangUtil.GetLanguageText("删除"), value = "SC" },
                                                                            new { key = LangUtil.GetLanguageText("改价"), value = "GJ" },
                                                                            new { key = LangUtil.GetLanguageText("打折"), value = "DZ" },
                                                                            new { key = LangUtil.GetLanguageText("备注"), value = "BZ" },
                                                                            new { key = LangUtil.GetLanguageText("整单备注"), value = "ZDBZ" },
                                                                            new { key = LangUtil.GetLanguageText("清空"), value = "QK" }, }.ToList();
            // The coupon redemption button is added only when the "dyq_usetype" parameter is
            // exactly "1".
            if (new Ts_ParmBLL().Get("dyq_usetype") == "1")
            {
                list.Add(new { key = LangUtil.GetLanguageText("抖音券核销"), value = "DY" });
            }
            foreach (var item in list)
            {
                // Colours follow the skin: a dark background with white text for the "black"
                // theme, otherwise white with grey text.
                var tb = new XLabel()
                {
                    _Radius = 8,
                    _BackColor = (Skin.skin_theme == "black" ? System.Drawing.Color.FromArgb(6, 23, 47) : Color.White),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = (Skin.skin_theme == "black" ? Color.White : Color.FromArgb(81, 81, 81)),
                    Margin = new Padding(5),
                    Name = item.value.ToString(),
                    Size = new Size(82, 40),
                    Text = item.key.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                flpFunctionMenu.Controls.Add(tb);
                tb.MouseClick += MemuLabel_MouseClick;
            }
            #region 显示电子秤
            //获取电子称参数
            Ts_LocalBLL tBLL = new Ts_LocalBLL();
            // Each setting is looked up by its code through a separate Get call; when a setting is
            // absent, ?.value gives null, TryParse fails and the field stays 0.
            int.TryParse(tBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out this._dzc_is_read_wdzl);
            int.TryParse(tBLL.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out this._dzc_lxcz);
            base_cp_autosearch = tBLL.Get().FirstOrDefault(a => a.bm == "base_cp_autosearch")?.value;
            _is_showspflchild = tBLL.Get().FirstOrDefault(t => t.bm == "lbldc_spfl")?.value;
            // ShowScale runs after the scale settings are read, but it reads the link and
            // display-type settings again itself.
            ShowScale();
            // When the child category strip is disabled, the top strip and its arrows are
            // stretched to the full top panel height and every child strip control is hidden.
            if (_is_showspflchild != "1")
            {
                flpCategory.Height = panel_top.Height;
                categoryPrevious.Height = panel_top.Height;
                categoryNext.Height = panel_top.Height;
                this.categoryNext_child.Visible = false;
                this.categoryPrevious_child.Visible = false;
                this.flpCategory_child.Visible = false;
            }
            #endregion
            // A stored order type that parses runs the same handler a click would: on label5 for
            // type 1 and on label4 for any other value, so the order type controls match the
            // stored value.
            var localFlagType = _locals.Get("ordertype");
            if (localFlagType != null && int.TryParse(localFlagType.value, out int flag))
            {
                _flag_type = flag;
                if (_flag_type == 1)
                {
                    label4_Click(label5, null);
                }
                else
                {
                    label4_Click(label4, null);
                }
            }
            // The sell-out BLL is obtained from a factory instead of being constructed directly.
            tb_Shopsp_SelloutBLL = new BLL.SelloutFactory().Create();
            
        }

        private void FrmOrder_Load(object sender, EventArgs e)
        {
            // Rows that fit in the cart panel: a panel height of 480 with an item height of 60
            // gives 8; if not even one row fits, the result is 0 and the default of 8 is used
            // instead.
            _pagesize = flpCart.Height / BuildLineControls.item_height;
            if (_pagesize <= 0) _pagesize = 8;
            // Previous page stops at page 0; otherwise it steps back and refills the same row
            // controls with that slice of _lines.
            this.linePrevious.Click += (_o, _e) => {
                if (_pageindex < 1) return;
                _pageindex--;
                this.buildLine.Fill(this.flpCart, this._lines, (from c in this._lines.Skip(this._pageindex * this._pagesize).Take(this._pagesize) select c).ToList(), this._pagesize, 0, null, true, this._flag_type, false, false);
            };
            this.lineNext.Click += (_o, _e) => {
                // Ceiling division for the page count: 17 lines at 8 per page gives (17 + 8 - 1) /
                // 8 = 3 pages, so the last index is 2 and Next stops there.
                int pageCount = ((_lines.Count + _pagesize) - 1) / _pagesize;
                if (_pageindex == (pageCount - 1)) return;
                _pageindex++;
                this.buildLine.Fill(this.flpCart, this._lines, (from c in this._lines.Skip(this._pageindex * this._pagesize).Take(this._pagesize) select c).ToList(), this._pagesize, 0, null, true, this._flag_type, false, false);
            };

            // Binding categories also auto-selects the first category, which loads its goods.
            BindCategory(flpCategory);
            //第一次构建商品明细表
            buildLine.Build(flpCart, _pagesize);
            //商品明细点击事件
            foreach (var ctl in flpCart.Controls)
            {
                // Cart rows are FlowLayoutPanels of panels of labels, and the handler goes on each
                // innermost label; removing it before adding it keeps a single subscription if
                // this runs more than once.
                FlowLayoutPanel pl = ctl as FlowLayoutPanel;
                if (pl != null)
                {
                    foreach (Control panel in pl.Controls)
                    {
                        foreach (Control label in panel.Controls)
                        {
                            label.MouseDown -= Label_MouseDown;
                            label.MouseDown += Label_MouseDown;
                        }
                    }
                }
            }

            // The pending-order badge shows how many held orders are stored and is hidden when
            // there are none.
            this.pendingOrderCount.Text = (new Td_Ls_Gd_1BLL().GetList().ToList<Td_Ls_Gd_1>()).Count().ToString();
            this.pendingOrderCount.Visible = this.pendingOrderCount.Text == "0" ? false : true;
            // Shows the current order number on the form.
            UpdatePaihao();
            // The dark theme overrides the designer colours of the search box, the cart, the
            // totals and every label and XLabel in the cart header.
            if (Skin.skin_theme == "black")
            {
                searchText.BackColor = Color.FromArgb(6, 23, 47);
                searchText.ForeColor = Color.White;
                searchTips.ForeColor = Color.White;
                searchBack._BackColor = Color.FromArgb(6, 23, 47);
                searchBack._BorderColor = Color.FromArgb(81, 81, 81);
                this.rightBottom.BackColor = Color.FromArgb(6, 23, 47);
                this.flpFunctionMenu.BackColor = Color.FromArgb(38, 60, 81);
                this.linenum.ForeColor = Color.White;
                this.lineadd.BackColor = this.linedel.BackColor = this.linenum.BackColor = Color.FromArgb(6, 23, 47);
                this.lineNumberBack._BackColor = Color.FromArgb(81, 81, 81);
                this.lineNumberBack._BorderColor = Color.FromArgb(81, 81, 81);
                this.PanelBottom.BackColor = BackColor = Color.FromArgb(6, 23, 47);
                this.label5.ForeColor = this.label4.ForeColor = Color.White;
                this.lineTotal.BackColor = this.lblDabao.BackColor = this.lblYhTotal.BackColor = Color.FromArgb(54, 85, 116);
                this.lineTotal.ForeColor = this.lblDabao.ForeColor = this.lblYhTotal.ForeColor = Color.White;
                this.line2.BackColor = this.pendingOrderCount.BackColor = Color.FromArgb(38, 60, 81);
                this.lineHead.BackColor = Color.FromArgb(12, 46, 92);
                foreach (var item in this.lineHead.Controls)
                {
                    if (item is Label)
                    {
                        (item as Label).ForeColor = Color.White;
                    }
                    if (item is XLabel)
                    {
                        (item as XLabel)._BorderColor = Color.FromArgb(81, 81, 81);
                        (item as XLabel)._BackColor = Color.FromArgb(6, 23, 47);
                        (item as XLabel)._ForeColor = Color.White;
                    }
                }
            }
            // The scan-pay button keeps its image only for language setting "1".
            if (LangUtil.Lang != "1")
            {
                btnScanPay.Image = null;
            }
        }


        /// <summary>
        /// Does nothing unless the local "dzc_is_link" setting is "1". Each call subscribes to the
        /// scale's weight label, so weight changes reach ScaleWeight_TextChanged. For any display
        /// type other than "1", the scale form is embedded once in an 83-pixel top panel named
        /// scalePanel, its TransfEvent is subscribed and it is shown. For type "1", any embedded
        /// panel is removed and the form is set up as a 464 by 556 rounded child window instead.
        /// </summary>
        public void ShowScale()
        {
            Ts_LocalBLL tBLL = new Ts_LocalBLL();
            _dzc_is_link = tBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            if (_dzc_is_link == "1")
            {
                _frmScale = this.nav.FrmScale;
                _frmScale.lblWeight.TextChanged += ScaleWeight_TextChanged;
                _dzc_show_type = tBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;
                if (_dzc_show_type != "1")
                {
                    // The panel lookup is by name, so repeated calls reuse the existing panel
                    // instead of stacking new ones.
                    if (Controls.Find("scalePanel", false).FirstOrDefault() == null)
                    {
                        Panel panel = new Panel()
                        {
                            Name = "scalePanel",
                            Dock = DockStyle.Top,
                            Height = 83,
                            BackColor = Color.FromArgb(65, 78, 103)
                        };
                        this.Controls.Add(panel);

                        // A form can only be parented inside a panel when it is not top-level, so
                        // TopLevel is cleared before the parent is set.
                        _frmScale.TopLevel = false;
                        _frmScale.Dock = DockStyle.Fill;
                        _frmScale.Parent = panel;
                        _frmScale.Height = 83;
                        _frmScale.container.Dock = DockStyle.Fill;
                        _frmScale.container.BringToFront();
                        panel.Controls.Add(_frmScale);

                    }
                    _frmScale.TransfEvent += Scale_TransfEvent;
                    _frmScale.Show();
                    return;
                }
                var pan = Controls.Find("scalePanel", false).FirstOrDefault();
                if (pan != null) { this.Controls.Remove(pan); }
                _frmScale.Width = 464;
                _frmScale.Height = 556;
                _frmScale._Radius = 15;
                _frmScale._MDIChild = true;
                _frmScale.content.Dock = DockStyle.Fill;
                _frmScale.content.BringToFront();
            }
        }


        /// <summary>
        /// With no list given, all categories are loaded sorted by sort_id, reduced to top-level
        /// ones (id_father "0") when the child strip is enabled, optionally prefixed with a
        /// hot-goods entry, counted, and cut to the current page. A list passed in is shown as
        /// given, so callers page it themselves. Then each existing panel is filled or hidden in
        /// order. For example, 23 categories at 10 per page on index 2 take Skip(20).Take(10),
        /// which is 3 categories, so panels 3 to 9 are hidden.
        /// </summary>
        public void BindCategory(FlowLayoutPanel flp = null, List<Tb_Spfl> list = null)
        {
            if (flp == null)
                flp = this.flpCategory;
            //根据控件宽度，重新计算每页最多能显示多少分类
            this._categorySize = new BuildSpflControls().Build(flpCategory, true);
            if (_is_showspflchild == "1")
                this._categoryChildSize = new BuildSpflControls().Build(flpCategory_child, true);

            var data = new BaseResult();
            var _lists = list;
            if (list == null)
            {
                _list = new BLL.Tb_SpflBLL().GetList().OrderBy(t=>t.sort_id).ToList();
                if(_is_showspflchild=="1")
                    list = _list.Where(t=>t.id_father=="0").ToList();
                else
                    list = _list;
                // A non-empty hot-goods title is inserted as a synthetic first category with id
                // "0" and sort_id 0 before the count is taken, so it counts toward the pages.
                var bb = HotSpTitle();
                if (bb != "")
                {
                    list.Insert(0, new Model.Tb_Spfl() { mc= bb, sort_id = 0,id ="0" });
                }
                _categoryCount = list.Count;
                _lists = list.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList();
            }
            for (int i = 0; i < flp.Controls.Count; i++)
            {
                Tb_Spfl a = null;
                if (_lists.Count > i)
                { a = _lists[i]; }
                var ctl = flp.Controls[i];
                var lblCategory = ctl.Controls.Find<Label>(true).FirstOrDefault();
                // Every panel is reset to the normal text colour and a transparent background
                // first, so no highlight from a previous page remains.
                lblCategory.ForeColor = BuildSpflControls.ForeColor;
                ctl.BackColor = Color.Transparent;
                if (a == null)
                {
                    ctl.Visible = false;
                }
                else
                {
                    ctl.Visible = true;
                    ctl.Tag = a;
                    lblCategory.Text = a?.mc;
                    lblCategory.Tag = a;
                    // Removing the handler before adding it keeps a single subscription, because
                    // the same panels are rebound on every page change.
                    lblCategory.MouseDown -= Category_MouseDown;
                    lblCategory.MouseDown += Category_MouseDown;
                    // Only the top strip auto-selects its first entry; the selection event is
                    // raised in code with a null MouseEventArgs, which the handler does not read.
                    if (i == 0 && flp.Name == "flpCategory")
                    {
                        _categoryId = a.id;
                        Category_MouseDown(lblCategory, null);
                    }
                }
            }
        }

        /// <summary>
        /// The highlighted panel is found by its background colour, within the strip the clicked
        /// label belongs to, and is reset before the new label and its panel are highlighted. A
        /// top-level category with children resets child paging and binds those children sorted by
        /// sort_id into the child strip. A top-level category with none binds an empty list, which
        /// hides every child panel. A child category leaves the child strip as it is. In every case
        /// with a Tag, goods return to their first page and are rebound.
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            var llb = (Label)sender;

            // The label sits inside a panel inside the strip, so the grandparent's name tells
            // which strip was clicked.
            if (llb.Parent.Parent.Name == "flpCategory")
            {
                var selected = this.flpCategory.Controls.Find<Panel>(true).Where(t => t.BackColor == BuildSpflControls.select_BackColor).FirstOrDefault();
                if (selected != null)
                {
                    selected.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildSpflControls.ForeColor;
                    selected.BackColor = BuildSpflControls.BackColor;
                }
            }
            else
            {
                var selected = this.flpCategory_child.Controls.Find<Panel>(true).Where(t => t.BackColor == BuildSpflControls.select_BackColor).FirstOrDefault();
                if (selected != null)
                {
                    selected.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildSpflControls.ForeColor;
                    selected.BackColor = BuildSpflControls.BackColor;
                }
            }
            llb.ForeColor = BuildSpflControls.select_BackColor;
            llb.Parent.BackColor = BuildSpflControls.select_BackColor;

            if (llb.Tag != null)
            {
                var cate = llb.Tag as Model.Tb_Spfl;
                this._categoryId = cate.id;
                List<Tb_Spfl> list = new List<Tb_Spfl>();
                // getChildList is given the empty list and its result is checked for entries; that
                // same list is then used as the child set.
                if (cate.id_father == "0" && getChildList(cate.id,list).Count > 0)
                {

                    this._categoryChildIndex = 0;
                    this._categoryChildCount = list.Count();
                    BindCategory(flpCategory_child, list.OrderBy(a => a.sort_id).ToList());
                }
                else
                {
                    if (cate.id_father == "0")
                    {
                        this._categoryChildIndex = 0;
                        this._categoryChildSize = 0;
                        this._categoryChildCount = 0;
                        this.BindCategory(flpCategory_child, new List<Tb_Spfl>());
                    }
                }
                this._goodsIndex = 0;
                BindGoods();
            }
        }

        /// <summary>
        /// Top-strip paging changes the page, clears the selected id and the goods page, then
        /// rebinds, which auto-selects the first category of the new page. Child-strip paging looks
        /// up the parent of the current category, fetches its children again, steps the child page,
        /// and passes only that page's slice to BindCategory.
        /// </summary>
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(categoryPrevious) || sender.Equals(categoryNext))
            {
                if (sender.Equals(categoryPrevious))
                {
                    if (_categoryIndex < 1) return;
                    _categoryIndex--;
                }
                else
                {
                    // Same ceiling division as the cart: 23 categories at 10 per page gives 3
                    // pages, so Next stops at index 2.
                    int pageCount = ((_categoryCount + _categorySize) - 1) / _categorySize;
                    if (_categoryIndex == (pageCount - 1)) return;
                    _categoryIndex++;
                }
                this._categoryId = null;
                this._goodsIndex = 0;
                BindCategory(flpCategory);
            }

            if (sender.Equals(categoryPrevious_child) || sender.Equals(categoryNext_child))
            {
                List<Model.Tb_Spfl> list = new List<Tb_Spfl>();
                string str = this._categoryId;
                // The selected id may be a child category, so its parent is resolved first to get
                // the full set of siblings to page through.
                str = this.getspfl_father(str);
                list = getChildList(str, list);

                if (sender.Equals(categoryPrevious_child))
                {
                    if (_categoryChildIndex < 1) return;
                    _categoryChildIndex--;
                }
                else
                {
                    // For example, 12 children at 5 per page gives (12 + 5 - 1) / 5 = 3 pages, so
                    // the last child page index is 2.
                    int pageCount = ((_categoryChildCount + _categoryChildSize) - 1) / _categoryChildSize;
                    if (_categoryChildIndex == (pageCount - 1)) return;
                    _categoryChildIndex++;
                }

                this._goodsIndex = 0;
                // The child list is sliced here because BindCategory shows a passed-in list
                // without paging it.
                list = list.Skip(_categoryChildIndex * _categoryChildSize).Take(_categoryChildSize).ToList();
                BindCategory(flpCategory_child, list);
            }


        }
    }
}

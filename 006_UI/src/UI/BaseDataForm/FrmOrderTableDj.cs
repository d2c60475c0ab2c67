/*
 * A point-of-sale screen that loads a table's current order lines into a paged, checkable cart. On
 * confirm it marks every checked line with flag_zddj = 1, and on cancel or return it clears the
 * mark; either way it hands the list to a new FrmOrderTable and redirects the main window there.
 * The right half pages through goods categories and the goods of the selected category, with an
 * optional hot-items category that uses id "0". Check state lives both in each visible row's
 * CheckBoxEx and in Line.ischeck, so paging and Save first copy the visible boxes back into
 * _lines. Page indices are zero-based, and the last page is found by ceiling-dividing the item
 * count by the page size.
 */
using BLL;
using log4net;
using Model;
using Model.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmOrderTableDj : FormBase
    {
        #region 定义

        /// <summary>
        /// Id of the selected category. The value "0" is the hot-items entry added by BindCategory,
        /// which BindGoods loads through HotSpInfo instead of the goods table.
        /// </summary>
        private string _categoryId = string.Empty;
        /// <summary>
        /// Number of category entries, counting the hot-items entry when present; the category
        /// arrows page over this count.
        /// </summary>
        private int _categoryCount = 0;
        /// <summary>
        /// Number of category slots in flpCategory, as returned by BuildSpflControls.Build; it is
        /// used as the category page size.
        /// </summary>
        private int _categorySize = 0;
        /// <summary>
        /// Zero-based category page. Paging it also changes the selected category to the first one
        /// on the new page.
        /// </summary>
        private int _categoryIndex = 0;
        /// <summary>
        /// Number of goods in the current category, used to find the last goods page.
        /// </summary>
        private int _goodsCount = 0;
        /// <summary>
        /// Number of goods tiles in flpGoods, as returned by BuildSpsControls.Build; it is used as
        /// the goods page size.
        /// </summary>
        private int _goodsSize = 0;
        /// <summary>
        /// Zero-based goods page, used in the Skip/Take slice inside BindGoods.
        /// </summary>
        private int _goodsIndex = 0;
        /// <summary>
        /// The line last built by ViewLine, either from the FrmTaste callback or mapped directly
        /// from the goods record; it is also passed to Fill.
        /// </summary>
        private Line _line = null;
        /// <summary>
        /// Zero-based cart page; it is set to the last page whenever ViewLine adds a line.
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// Rows per cart page, computed once on Shown from the flpCart height.
        /// </summary>
        private int _pagesize = 0;
        /// <summary>
        /// Passed unchanged to every Fill call and to the FrmOrderTable that this screen returns
        /// to.
        /// </summary>
        private int _flag_type;

        private Member _member = null;
        private Tb_User _user = null;

        private BuildLineControls buildLine = null;

        /// <summary>
        /// Table whose mc and id are stamped onto new lines as paihao and id_table; it is handed
        /// back to FrmOrderTable on exit.
        /// </summary>
        public Tb_Dinnertable_Query _table = null;

        /// <summary>
        /// Source of the shared FrmScale instance used by ShowScale and ViewLine.
        /// </summary>
        private NavbarController nav = new NavbarController();

        /// <summary>
        /// The whole order, across all cart pages. The constructor replaces null with an empty
        /// list, and ViewLine and the pricing calls may replace the list instance.
        /// </summary>
        public List<Line> _lines = new List<Line>();
        private GrantBLL grantBLL = new GrantBLL();
        private Td_Pos_1tBLL td_Pos_1TBLL = new Td_Pos_1tBLL();
        private PrinterBLL printBLL = new PrinterBLL();

        #endregion 定义

        #region 控件

        private IContainer components = null;
        private Panel leftPanel;
        private Panel containerRight;
        private FlowLayoutPanel flpGoods;
        private FlowLayoutPanel flpCategory;
        private Panel rightBottom;
        private FlowLayoutPanel flpCart;
        private Label categoryNext;
        private Label categoryPrevious;
        private Label Next;
        private Label Previous;
        private Label cartEmptytips;
        private Label linePrevious;
        private Label lineNext;
        private Label NotData;
        private Panel NotLine;
        private FlowLayoutPanel flpFunctionMenu;
        private XPanel page;
        private Label pageline;
        private XPanel searchBack;
        private Label btnSearch;
        private Label searchTips;
        private XPanel countBack;
        private Label lineadd;
        private Label linedel;
        private TextBox searchText;
        private Panel panel1;
        private PictureBox searchClean;
        private Panel panel3;
        private Label linenum;
        private Panel panelMeal;
        private XLabel btncancel;
        private XLabel btnconfirm;
        private Panel panel4;
        private Label label2;
        private Label lblchecknum;
        private Label lbl1;
        private CheckBoxEx checkBoxEx1;
        private Label lblTable;
        private Label btnReturn;
        private Label line01;
        private Label line02;

        #endregion 控件


        public FrmOrderTableDj(Tb_Dinnertable_Query table, Member member, Tb_User user, List<Line> lines = null,int flag_type=1)
        {
            

            // Must run first, because NotLine, flpFunctionMenu and the other controls used below
            // are created here.
            InitializeComponent();
            this.Name = "FrmOrderTableDj";
            buildLine = new BuildLineControls();
            // NotLine sits at the same position as flpCart, so bringing it to the front shows the
            // empty-cart tip over the rows at start.
            NotLine.BringToFront();
            _table = table;
            _member = member;
            _user = user;
            _flag_type = flag_type; 
            // Normalising null to an empty list lets the Count, Max and Skip calls elsewhere skip
            // null checks.
            _lines = lines ?? new List<Line>(); 
          

            //加载菜单按钮
            string[] btns = new string[]{"做法","赠送","删除","改价","打折",
                "备注", "等叫","整单备注", "清空" };
            // Parallel to btns: the entry at each index becomes the Name of the button whose Text
            // is the btns entry at that index.
            string[] btnId_Name =  new string[]{"ZF","ZS","SC","GJ","DZ",
                "BZ", "DJ","ZDBZ", "QK" };

            var map = new
            {
                arr = btns,
                names = btnId_Name
            };
            // The loop is bounded by arr.Length and indexes names with the same i, so a names
            // array shorter than btns would throw IndexOutOfRangeException.
            for (int i = 0; i< map.arr.Length; i++) {
                Label btn = new Label
                {
                    Image = UI.Properties.Resources.btn_func,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = map.names[i],
                    Size = new Size(82, 40),
                    Text = map.arr[i],
                    TextAlign = ContentAlignment.MiddleCenter
                };
                flpFunctionMenu.Controls.Add(btn);
                // All nine buttons share MemuLabel_MouseClick, which shows the same prompt
                // whichever button was pressed.
                btn.MouseClick += MemuLabel_MouseClick;
            }

            // A missing setting gives null, so TryParse fails and leaves the field at 0, which
            // turns off both the stable-weight check and cumulative weighing.
            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);
            int.TryParse(localBLL.Get().FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out _dzc_lxcz);

        }

        /// <summary>
        /// Wired to the form's Shown event in InitializeComponent, so it runs after the form first
        /// appears rather than on Load.
        /// </summary>
        private void FrmCashier_Load(object sender, EventArgs e)
        {
           
            // Integer division gives the whole rows that fit. For example, a 444-pixel panel with
            // 74-pixel rows gives 6 rows per page.
            _pagesize = this.flpCart.Height / BuildLineControls.item_height;
            linePrevious.Click += (_o, _e) =>
            {
                // Before the rows are refilled with another page, the state of each visible
                // checkbox is written into its Line, found by xh == TabIndex, so checks survive
                // paging.
                for (int i = 0; i < flpCart.Controls.Count; i++)
                {
                    var item = flpCart.Controls[i];
                    if (!item.Visible)
                        continue;

                    var ck = item.Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                    if (ck != null)
                    {
                        var data = _lines.FirstOrDefault(t => t.xh == item.TabIndex);
                        if (data != null)
                        {
                            data.ischeck = ck.Checked;
                        }
                    }
                }
                // On the first page nothing more happens, but the checkbox sync above has already
                // run.
                if (_pageindex < 1)
                    return;
                _pageindex--;

                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0,null, true, _flag_type, true);

            };

            //点击下一页行
            lineNext.Click += (_o, _e) =>
            {
                for (int i = 0; i < flpCart.Controls.Count; i++)
                {
                    var item = flpCart.Controls[i];
                    if (!item.Visible)
                        continue;

                    var ck = item.Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                    if (ck != null)
                    {
                        var data = _lines.FirstOrDefault(t => t.xh == item.TabIndex);
                        if (data != null)
                        {
                            data.ischeck = ck.Checked;
                        }
                    }
                }
                // Ceiling division: 13 lines at 6 per page gives (13 + 5) / 6 = 3 pages, so Next
                // stops at index 2.
                int page_count = (_lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == page_count - 1)
                    return;
                _pageindex++;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0,null, true, _flag_type, true);

            };

            // BindCategory also selects the first category and binds its goods, so the goods grid
            // is filled before the cart.
            BindCategory();
            // Prepares flpCart for _pagesize rows before any Fill call uses it.
            buildLine.Build(flpCart, _pagesize);
            flpCart.MouseWheel += FlpCart_MouseWheel;
            this.ActiveControl = flpCart;
            // Scrollbars are disabled, hidden and given a zero maximum while AutoScroll is off,
            // and AutoScroll is turned back on afterwards. Cart rows are navigated with
            // linePrevious and lineNext.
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

                int page_count = (_lines.Count + _pagesize - 1) / _pagesize;
                // Incoming lines always open on the first page.
                _pageindex = 0;
                var tks = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                buildLine.Fill(flpCart, _lines, tks, _pagesize, _pageindex, _line, true, _flag_type, true);
            }
            // Runs after the cart is built, because it may detach a panel and restyle the scale
            // form embedded in this screen.
            ShowScale();
        }

        private void FlpCart_MouseWheel(object sender, MouseEventArgs e)
        {
            var flag = e.Delta;
            var count = this.flpCart.Controls.Count;
        }

        #region 称
        /// <summary>
        /// When 1, ViewLine rejects a weight that the scale does not report as stable.
        /// </summary>
        private int _dzc_is_read_wdzl;
        /// <summary>
        /// When 1, weighing is cumulative: each item's weight is the scale reading minus
        /// result_last_weight.
        /// </summary>
        private int _dzc_lxcz;
        /// <summary>
        /// Running total of weight already taken in cumulative mode. It is reset to 0 whenever the
        /// scale label reads zero, negative or non-numeric.
        /// </summary>
        private decimal result_last_weight = 0;
        /// <summary>
        /// "1" when a scale is linked. ShowScale sets it, and ViewLine weighs only when it is "1".
        /// </summary>
        private string _dzc_is_link;
        /// <summary>
        /// "1" selects the scale dialog that ViewLine shows. Any other value skips weighing in
        /// ViewLine.
        /// </summary>
        private string _dzc_show_type;
        private Ts_LocalBLL localBLL = new Ts_LocalBLL();
        private FrmScale _frmScale;

        /// <summary>
        /// Reads the scale settings on each call. When a scale is linked, it subscribes to the
        /// shared FrmScale weight label and, for show type "1", restyles FrmScale for use as a
        /// dialog.
        /// </summary>
        public void ShowScale()
        {
            _dzc_is_link = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;
            if (_dzc_is_link == "1")
            {
                _frmScale = nav.FrmScale;
                // TryParse leaves 0 on bad text, so a cleared or non-numeric label also resets the
                // cumulative baseline. This lets the next item start from zero after the pan is
                // emptied.
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    decimal.TryParse(_frmScale.lblWeight.Text, out decimal result_weight);
                    if (result_weight <= 0)
                    {
                        result_last_weight = 0;
                    }
                };

                _dzc_show_type = localBLL.Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;// 非文衡电子秤（默认) 文衡电子秤
                // For show type "1", any "scalePanel" control on this form is removed and FrmScale
                // is sized to 464×556 with rounded corners and its content filling it. ViewLine
                // later opens it with ShowDialog.
                if (_dzc_show_type == "1")//文衡电子秤
                {
                    var c = this.Controls.Find("scalePanel", false).FirstOrDefault();
                    if (c != null)
                    {
                        this.Controls.Remove(c);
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
        #endregion
        #region 分类

        public void BindCategory()
        {
            BaseResult result = new BaseResult();
            // Build creates the category slot controls and returns how many there are, which
            // becomes the page size.
            _categorySize = new BuildSpflControls().Build(flpCategory, false);

            // Categories are ordered by sort_id. The hot entry, when added, goes in front at index
            // 0 whatever the sort.
            List<Tb_Spfl> models = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();

            //拼接最热 菜品
            string list = HotSpTitle();

            // HotSpTitle returns "" when the hot feature is off. When the feature is on but the
            // title setting is missing, it returns null, which also passes this test.
            if (list != "")
            {
                models.Insert(0, new Tb_Spfl { mc = list, sort_id = 0, id = "0"}); //添加最热菜品
            }

            // The count includes the hot entry, so that entry takes one slot on the first page.
            _categoryCount = models.Count;
            // For example, with 8 slots, page 1 takes entries 8 to 15. A short last page leaves
            // the remaining slots hidden by the loop below.
            var ps = models.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList();
            // The loop walks the slot controls rather than the models, so every slot is either
            // bound or hidden.
            for (int i = 0; i < flpCategory.Controls.Count; i++)
            {
                Tb_Spfl model = null;
                if (ps.Count > i)
                {
                    model = ps[i];
                }

                var control = flpCategory.Controls[i];
                if (model == null)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    control.Tag = model;
                    var label = control.Controls.Find<Label>(true).FirstOrDefault();
                    label.Text = model?.mc;
                    label.Tag = model;
                    // Removing before adding keeps one handler per label, since BindCategory runs
                    // again on every category page change and reuses the same labels.
                    label.MouseDown -= Category_MouseDown;
                    label.MouseDown += Category_MouseDown;
                    // The first slot of each page becomes the selected category. Its goods are
                    // bound, and the highlight moves from the old panel to this one.
                    if (i == 0)
                    {
                        _categoryId = model.id;
                        BindGoods();
                        // The selected panel is found only by its exact blue back colour. This
                        // expects one panel to already carry that colour; FirstOrDefault would
                        // otherwise give null here.
                        var panel_old = flpCategory.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
                        panel_old.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                        panel_old.BackColor = Color.White;
                        label.ForeColor = Color.FromArgb(43, 143, 255);
                        ((Panel)label.Parent).BackColor = Color.FromArgb(43, 143, 255);
                    }
                }
            }

        }

        /// <summary>
        /// Moves the blue highlight from the panel that currently has it to the clicked label's
        /// parent panel, then rebinds goods for the category stored in the label's Tag.
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            var panel = flpCategory.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
            panel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
            panel.BackColor = Color.White;

            var label = (Label)sender;
            label.ForeColor = Color.FromArgb(43, 143, 255);
            ((Panel)label.Parent).BackColor = Color.FromArgb(43, 143, 255);
            if (label.Tag != null)
            {
                var spfl = label.Tag as Tb_Spfl;
                _categoryId = spfl.id;
                BindGoods();

            }
            #region 重置商品
            _goodsIndex = 0;
            #endregion
        }

        /// <summary>
        /// Both category arrows share this handler, and the sender decides the direction. Each
        /// bound is checked before the index changes.
        /// </summary>
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(categoryPrevious))
            {
                if (_categoryIndex < 1)
                    return;
                _categoryIndex--;
            }
            else
            {
                // For example, 10 categories with 8 slots give (10 + 7) / 8 = 2 pages, so Next
                // stops at index 1.
                int page_count = (_categoryCount + _categorySize - 1) / _categorySize;
                if (_categoryIndex == page_count - 1)
                    return;
                _categoryIndex++;
            }
            // The goods page is reset before BindCategory, which rebinds goods for the new page's
            // first category from page 0.
            _goodsIndex = 0;

            BindCategory();
        }

        #endregion

        #region 商品


        /// <summary>
        /// Binds one page of goods into the reused tiles, setting sold-out, minimum-quantity,
        /// package and weighing badges and the image from the picture folder.
        /// </summary>
        private void BindGoods()
        {
            panelMeal.Visible = false;
            // Build recreates or reuses the goods tiles and returns how many fit, which becomes
            // the goods page size.
            _goodsSize = new BuildSpsControls().Build(flpGoods, false);
            Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();


            List<Tb_Shopsp> models = new List<Tb_Shopsp>();
            // The hot-items entry uses id "0"; its records come from HotSpInfo and are mapped to
            // Tb_Shopsp.
            if (_categoryId != "0")
            {
                models = shopspBLL.GetListByIdSpfl(_categoryId);
            }
            else
            {
                models = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Query>(HotSpInfo());

            }


            _goodsCount = models.Count;
            var ps = models.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();


            // The "no goods in this category" label shows whenever the current page slice is
            // empty.
            if (ps == null || ps.Count <= 0)
                NotData.Visible = true;
            else
                NotData.Visible = false;

            // 商品的图片
            FileInfo[] filesProduct = null;
            // The picture folder is listed once per bind, not once per tile. If the folder is
            // missing, filesProduct stays null and every tile falls back to the default image.
            string productPath = PublicUtil.PicPath;

            if (Directory.Exists(productPath))
            {
                DirectoryInfo dirInfoProduct = new DirectoryInfo(productPath);
                filesProduct = dirInfoProduct.GetFiles();
            }

            for (int i = 0; i < flpGoods.Controls.Count; i++)
            {
                Tb_Shopsp model = null;
                if (ps.Count() > i)
                {
                    model = ps[i];
                }
                var control = flpGoods.Controls[i];
                if (model == null)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    control.Tag = model;
                    var mc = control.Controls.Find("mc", true).FirstOrDefault();
                    var dj = control.Controls.Find("dj", true).FirstOrDefault();
                    var im = control.Controls.Find("im", true).FirstOrDefault();
                    var gq = control.Controls.Find("gq", true).FirstOrDefault();
                    var minsl = control.Controls.Find("minsl", true).FirstOrDefault();
                    var flag_tc = control.Controls.Find("flag_tc", true).FirstOrDefault();
                    var cz = control.Controls.Find("cz", true).FirstOrDefault();
                    var js = control.Controls.Find("js", true).FirstOrDefault();



                    // Badges: flag_tc for flag_type 2, cz for flag_czfs 1, and js for flag_czfs 3.
                    flag_tc.Visible = model.flag_type == 2;
                    cz.Visible = model.flag_czfs == 1;
                    js.Visible = model.flag_czfs == 3;
                    #region 套餐必选菜品售罄或可选菜品不足时视为售罄
                    // A package counts as sold out when any group has a sold-out required product,
                    // or when fewer products are still available than select_2. For example, 4
                    // products with 2 sold out against select_2 = 3 gives 2 < 3. This runs one
                    // group query per visible good.
                    bool isYN2Tc = new Tb_Sp_Tc_GroupBLL().GetList(model.id_sp).Any(s =>
                        s.products.Any(p => p.flag_gq == 1 && p.flag_must == 1) ||
                        s.products.Count(p => p.flag_gq == 0) < s.select_2);
                    #endregion
                    if (model.flag_gq == 1 || isYN2Tc)
                    {
                        gq.Visible = true;  //售罄
                    }
                    else
                    {
                        gq.Visible = false;
                    }
                    // The "minimum portions" badge shows only when sl_minxs is positive; its text
                    // is set a few lines below.
                    if (model.sl_minxs > 0)
                    {
                        minsl.Visible = true;
                    }
                    else
                    {
                        minsl.Visible = false;
                    }

                    mc.Text = model.mc ?? "";

                    // The price is shown through Digit with _dj_digit, the same precision used for
                    // dj when a line is built.
                    dj.Text = $"¥{model.dj_ls.Digit(_dj_digit)}";
                    minsl.Text = $"{model.sl_minxs}份起";



                    //商品图片
                    if (im.Visible)
                    {
                        // The image is the first file whose name contains id_sp. If no file
                        // matches, or ReadImageFile returns null, the default image is used.
                        var file = filesProduct?.FirstOrDefault(t => t.Name.Contains(model.id_sp));
                        if (file != null)
                        {
                            im.BackgroundImage = StreamUtil.ReadImageFile(file.FullName) ?? UI.Properties.Resources.image_default;
                            im.BackgroundImageLayout = ImageLayout.Stretch;
                            im.BackColor = Color.Transparent;
                        }
                        else
                        {

                            //商品图片
                            im.BackgroundImage = UI.Properties.Resources.image_default;
                            im.BackgroundImageLayout = ImageLayout.Center;
                            im.BackColor = ColorTranslator.FromHtml("#F2F2F2");

                        }
                    }
                }
            }

        }
        /// <summary>
        /// Both goods arrows share this handler, with the same bound checks and ceiling-division
        /// page count as category paging.
        /// </summary>
        private void GoodsPage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(Previous))
            {
                if (_goodsIndex < 1)
                    return;
                _goodsIndex--;
            }
            else
            {
                int page_count = (_goodsCount + _goodsSize - 1) / _goodsSize;
                if (_goodsIndex == page_count - 1)
                    return;
                _goodsIndex++;
            }
            BindGoods();
        }
        /// <summary>
        /// 搜索 或点击 最热
        /// </summary>
        /// <param name="model"></param>
        /// <param name="str"></param>
        private void SearchValue(Tb_Shopsp model, string str)
        {
            // A null model means a text search for str. A non-null model skips the search and goes
            // straight to line building.
            if (model == null)
            {
                BaseResult result = new SearchGoodsBLL().Search(str);
                if (result.Success)
                {

                    //销售商品
                    List<Tb_Shopsp> goodsInfos = result.Data as List<Tb_Shopsp>;
                    // Keeps only entries whose id_sp equals their own id_xtsp.
                    goodsInfos = goodsInfos.Where(t => t.id_sp == t.id_xtsp).ToList();

                    // A single hit is taken directly, but a sold-out single hit stops with a
                    // message. Zero or several hits open FrmSearchFood, whose TransfEvent sets
                    // model; closing it without a choice leaves model null, and nothing happens.
                    if (goodsInfos.Count == 1)
                    {
                        model = goodsInfos.FirstOrDefault();
                        if (model.flag_gq == 1)//售罄
                        {
                            using (Utility.Messages f = new Utility.Messages($"菜品({model.mc})已售罄", true))
                            {
                                f.ShowDialog(this);
                            };
                            return;
                        }

                    }
                    else
                        using (var frmSearchFood = new FrmSearchFood(goodsInfos))
                        {
                            frmSearchFood.TransfEvent += res =>
                            {
                                model = res;
                            };
                            frmSearchFood.ShowDialog(this);
                        };
                    if (model != null)
                    {
                        // For package goods (flag_type 2), a priced Line is built and logged here,
                        // and the method returns before ViewLine, so _lines is not changed on this
                        // path.
                        if (model.flag_type == 2)
                        {
                            var li = EntityUtil.Mapper<Line, Tb_Shopsp>(model);
                            // The quantity starts at the minimum portion count, or 1 when none is
                            // set. For example, dj 12.5 with sl 2 gives je 25.
                            li.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                            li.zk = 1;
                            li.dj_ls = model.dj_ls.Digit(_dj_digit);
                            li.dj = model.dj_ls.Digit(_dj_digit);
                            li.id_shopsp = model.id;
                            li.dw = model.dw;
                            li.je = (li.dj * li.sl).Digit(_je_digit);
                            li.je_ys = li.je;
                            li.je_zk = (li.dj * li.sl * li.zk).Digit(_zk_digit);
                            li.is_dj_hy = 0;
                            li.bz = string.Empty;
                            li.taste = string.Empty;
                            Utility.FrmBase.Log.Info($"选中菜品 ID:{li.id} 编码:{li.bm}  名称:{li.mc} 数量:{li.sl} 单价:{li.dj} 金额:{li.je}" +
                            $" 折扣:{li.zk} 原价:{li.dj_ls} 促销:{li.je_yh_cx} 特价:{li.dj_tj_cx} 会员价:{li.dj_hy}");
                            return;
                        }
                        ViewLine(model);
                    }
                }
                else
                {
                    using (Utility.Messages f = new Utility.Messages("没找到相关菜品", false))
                    {
                        f.ShowDialog();
                    };
                }
            }
            else
            {
                // Same package and non-package split as the search path, for a model supplied by
                // the caller.
                if (model.flag_type == 2)
                {
                    var li = EntityUtil.Mapper<Line, Tb_Shopsp>(model);
                    li.sl = model.sl_minxs == 0 ? 1 : model.sl_minxs;
                    li.zk = 1;
                    li.dj_ls = model.dj_ls.Digit(_dj_digit);
                    li.dj = model.dj_ls.Digit(_dj_digit);
                    li.id_shopsp = model.id;
                    li.dw = model.dw;
                    li.je = (li.dj * li.sl).Digit(_je_digit);
                    li.je_ys = li.je;
                    li.je_zk = (li.dj * li.sl * li.zk).Digit(_zk_digit);
                    li.is_dj_hy = 0;
                    li.bz = string.Empty;
                    li.taste = string.Empty;
                    return;
                }
                ViewLine(model);
            }


        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns one goods record into a cart line: optional taste or variant dialog, optional
        /// weighing, then merge or append. After that it reprices all of _lines and shows the last
        /// cart page.
        /// </summary>
        private void ViewLine(Tb_Shopsp model)
        {
            // Several goods sharing id_xtsp, or any taste group, send the choice through FrmTaste.
            // Its TransfEvent sets _line, and any result other than OK abandons the add.
            var shopsp_list = new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });
            var shopsp_taste_list = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp, 0);

            if ((shopsp_list != null && shopsp_list.Count > 1) || (shopsp_taste_list != null && shopsp_taste_list.Count > 0))
            {
                var result = new Line {  id_shopsp = model.id, id_xtsp = model.id_xtsp, id_sp = model.id_sp, sl_minxs = model.sl_minxs };
                using (var frmTaste = new FrmTaste(result, shopsp_list))
                {
                    frmTaste.TransfEvent += res =>
                    {
                        _line = res;
                    };
                    if (frmTaste.ShowDialog(this) != DialogResult.OK)
                        return;
                };
            }
            else
            {
                // Direct mapping: the quantity is sl_minxs or 1 and the discount is 1. For
                // example, dj 12 with sl 2 gives je = je_ys = je_zk = 24.
                _line = EntityUtil.Mapper<Line, Tb_Shopsp>(model);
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
            }

            // Weighing applies only when a scale is linked, the show type is "1" and the line has
            // flag_czfs 1. Any other line keeps its mapped quantity.
            decimal result_weight = 0;
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && _dzc_show_type == "1")
            {
                _frmScale.lblPrice.Text = _line.dj.Digit(_dj_digit).ToString();
                if (_dzc_show_type == "1") //文衡电子秤展示
                {
                    _frmScale.txtName.Text = _line.mc;
                    if (_frmScale.ShowDialog(this) != DialogResult.OK)
                        return;
                    decimal.TryParse(_frmScale.txtWeight.Text, out result_weight);
                    // The stability flag is carried as text in txtWeight.Tag, and bool.TryParse
                    // turns it into result_nan.
                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out bool result_nan); //是否稳定
                    if (result_weight <= 0)
                    {
                        using (Messages f = new Utility.Messages("重量不能为零", false))
                        {
                            f.ShowDialog();
                        };
                        return;
                    }
                    if (_dzc_is_read_wdzl == 1 && !result_nan)
                    {
                        using (Messages f = new Utility.Messages("重量不稳定", false))
                        {
                            f.ShowDialog();
                        };
                        return;
                    }

                    // A weight below sl_minxs is refused. For example, with sl_minxs 0.5, a 0.3
                    // reading is rejected.
                    if (result_weight < model.sl_minxs)
                    {
                        using (Messages f = new Utility.Messages($"该商品{ model.sl_minxs }起购", false))
                        {
                            f.ShowDialog();
                        };
                        return;
                    }
                }
                // In cumulative mode only the new weight counts. For example, with 0.5 already
                // taken and a reading of 0.8, this item gets 0.3.
                if (_dzc_lxcz == 1) //累计称重
                {
                    result_weight -= result_last_weight;
                }
                // A zero or negative difference means nothing new was put on the scale, so no line
                // is added.
                if (result_weight <= 0)
                {
                    using (Messages f = new Utility.Messages("请放菜品后再操作", false))
                    {
                        f.ShowDialog();
                    };

                    return;
                }
            }

            // When mergextsp is "1", a line with the same id_sp, taste, zk and bz gets its sl
            // raised by 1. _line then copies the new quantity and amounts but is not added to
            // _lines itself.
            var mergextsp = localBLL.Get().FirstOrDefault(t => t.bm == "mergextsp")?.value;
            //合并相同菜品
            var line = _lines.FirstOrDefault(t => t.id_sp == _line.id_sp && t.taste == _line.taste &&
            _line.zk == t.zk && _line.bz == t.bz);
            if (line != null && mergextsp == "1")
            {
                line.sl += 1;
                _line.sl = line.sl;
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_zk_digit);
            }
            else//不合并菜品时 要加一个序号
            {
                // A new line gets xh = max + 1, so existing xh values 1, 2 and 5 give 6. Cart rows
                // map back to lines through this xh.
                if (_lines != null && _lines.Count > 0)
                {
                    var id = _lines.Max(t => t.xh) + 1;
                    _line.xh = id;
                }
                else
                {
                    _line.xh = 1;
                }

                _line.paihao = _table.mc;
                _line.id_table = _table.id;
                _line.id = Guid.NewGuid().ToString();

                // The list is re-sorted by xh into a new list after the append.
                _lines.Add(_line);
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }
            //判断累计称重
            if (_dzc_is_link == "1" && _line.flag_czfs == 1 && _dzc_show_type == "1")
            {
                _line.sl = result_weight;
                if (_dzc_lxcz == 1) //累计称重
                {
                    result_last_weight += result_weight;
                }

            }
            //计算价格
            var priceFactory = new PriceFactory();
            // Pricing runs twice over the whole list, with the third argument false and then true.
            // Both calls take _lines by ref and may replace it.
            priceFactory.Create().Execute(_member, ref _lines, false, false);
            priceFactory.Create().Execute(_member, ref _lines, true, false);


            int page_count = (_lines.Count + _pagesize - 1) / _pagesize;
            #region//新增菜品后，跳至末页
            _pageindex = page_count - 1;
            #endregion


            var tks = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            buildLine.Fill(flpCart, _lines, tks, _pagesize, _pageindex, _line, true, _flag_type, true);
            Utility.FrmBase.Log.Info($"选中菜品 ID:{_line.id} 编码:{_line.bm}  名称:{_line.mc} 数量:{_line.sl} 单价:{_line.dj} 金额:{_line.je}" +
            $" 折扣:{_line.zk} 原价:{_line.dj_ls} 促销:{_line.je_yh_cx} 特价:{_line.dj_tj_cx} 会员价:{_line.dj_hy}");

        }

        /// <summary>
        /// Shared by all nine function-menu buttons. It only shows a prompt, so none of those
        /// functions runs on this screen.
        /// </summary>
        private void MemuLabel_MouseClick(object sender, MouseEventArgs e)
        {
            using (Messages f = new Utility.Messages("请先完成等叫操作!", true))
            {
                f.ShowDialog(this);
            };
        }

        #endregion

        #region 菜单

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Save(false);
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncancel_Click(object sender, EventArgs e)
        {

            Save(false);
        }
        /// <summary>
        /// 返回桌台
        /// </summary>
        private void ReturnTable()
        {
            // Returns to the table screen with null lines, unlike Save, which passes _lines. It
            // sets the static _FrmTable before redirecting, then closes and disposes this form.
            var navbar = new NavbarController();
            NavbarController._FrmTable = new FrmOrderTable(_table, _member, _user, null, _flag_type);
            navbar.FrmMain.Redirect(navbar.FrmTable);

            this.Close();
            this.Dispose();
        }


        #endregion

        #region 搜索

        /// <summary>
        /// Tapping the placeholder focuses the search box and opens an on-screen keyboard unless
        /// one is already open. The keyboard is centred horizontally, offset by this form's X, and
        /// placed 70 px above the screen bottom. For example, a 1920-wide screen with an 800-wide
        /// keyboard gives X = 560 plus Location.X.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips))
            {
                searchText.Focus();
                foreach (Form f in Application.OpenForms)
                {
                    if (f is FrmSimpleKeyboard)
                    {
                        return;
                    }
                }
                var pwidth = Screen.PrimaryScreen.Bounds.Width;
                var pheigth = Screen.PrimaryScreen.Bounds.Height;
                FrmSimpleKeyboard input = new FrmSimpleKeyboard();
                input.StartPosition = FormStartPosition.Manual;
                input.Location = new Point((pwidth - input.Width) / 2 + this.Location.X, pheigth - input.Height - 70);
                input.Show();
                searchText.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(searchText))
            {
                // The placeholder label shows only while the box is empty.
                searchTips.Visible = searchText.Text.Length < 1;
            }
        }
        /// <summary>
        /// 加减法
        /// </summary>
        private void ModifyCount_Click(object sender, EventArgs e)
        {
            using (Messages f = new Utility.Messages("请先完成等叫操作!", true))
            {
                f.ShowDialog(this);
            };
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            searchText.Text = string.Empty;
        }

        /// <summary>
        /// Enter triggers the search handler only when the trimmed text is not empty.
        /// </summary>
        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r') && !string.IsNullOrEmpty(searchText.Text.Trim()))
            {
                btnSearch_Click(null, null);
            }
        }

        //最热菜品标题
        private string HotSpTitle()
        {
            //获取最热配置
            var local_data = localBLL.Get();
            // The hot category is enabled only when hotspstart is "1". Its title comes from
            // hotsptitle, which is null when that setting is missing.
            string hotstart = local_data.FirstOrDefault(t => t.bm == "hotspstart")?.value;
            if (hotstart == "1")
            {
                var list = local_data.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
                return list;
            }
            return "";
        }
        //最热菜品数据
        private List<Tb_Shopsp_Query> HotSpInfo()
        {

            //最热菜品
            Tb_HotshopspBLL hbll = new Tb_HotshopspBLL();
            // Hot goods are sorted by the sporderby setting, falling back to xh for "0", missing
            // or unknown values.
            List<Tb_Shopsp_Query> models = hbll.GetList();
            if (models.Count >= 0)
            {
                switch (new Ts_LocalBLL().Get().Where(a => a.bm == "sporderby").FirstOrDefault()?.value)
                {
                    case "bm":
                        models = models.OrderBy(a => a.bm).ToList();
                        break;
                    case "dj_ls_asc":
                        models = models.OrderBy(a => a.dj_ls).ToList();
                        break;
                    case "dj_ls_desc":
                        models = models.OrderByDescending(a => a.dj_ls).ToList();
                        break;
                    case "0":
                        models = models.OrderBy(a => a.xh).ToList();
                        break;
                    default:
                        models = models.OrderBy(a => a.xh).ToList();
                        break;
                }

                // GroupBy keeps the order of first occurrence, so for each id_xtsp the record that
                // sorts first under the chosen order is kept.
                models = models.GroupBy(x => x.id_xtsp).Select(y => y.First()).ToList();

            }

            return models;
        }
        /// <summary>
        /// Sets every visible row checkbox to the "select all" state. It also sets ischeck on all
        /// lines, including other pages, except lines that already have flag_zddj 1.
        /// </summary>
        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            for (int i = 0; i < flpCart.Controls.Count; i++)
            {
                var ck = flpCart.Controls[i].Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                if (ck != null && ck.Visible)
                {
                    ck.Checked = checkBoxEx1.Checked;
                }
            }
            foreach (var line in _lines)
            {
                if (line.flag_zddj != 1)
                {
                    line.ischeck = checkBoxEx1.Checked;
                }

            }
        }
        #endregion

        private void btnconfirm_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        /// <summary>
        /// isSave true confirms: checked lines get flag_zddj 1. isSave false, from cancel or
        /// return, clears ischeck and flag_zddj on every line.
        /// </summary>
        private void Save(bool isSave = true)
        {
            // Visible rows are synced first, because their checkboxes may have changed since the
            // last paging sync.
            for (int i = 0; i < flpCart.Controls.Count; i++)
            {
                var item = flpCart.Controls[i];
                if (!item.Visible)
                    continue;

                var ck = item.Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                if (ck != null && ck.Visible)
                {
                    var data = _lines.FirstOrDefault(t => t.xh == item.TabIndex);
                    if (data != null)
                    {
                        data.ischeck = ck.Checked && isSave;
                        data.flag_zddj = (ck.Checked && isSave) ? 1 : 0;
                    }
                }
            }

            // This second pass covers lines on other pages, whose ischeck was stored when paging
            // away. It also sets flag_zddj to match ischeck. For example, a line checked on page 1
            // and then left stays checked here and gets flag_zddj 1.
            foreach (var t in _lines)
            {
                t.ischeck = t.ischeck && isSave;
                t.flag_zddj = t.ischeck ? 1 : 0;
            }
            var navbar = new NavbarController();
            // The updated list goes to a new FrmOrderTable, stored in the static _FrmTable, before
            // the main window redirects to it.
            NavbarController._FrmTable = new FrmOrderTable(_table, _member, _user, _lines, _flag_type);
            navbar.FrmMain.Redirect(navbar.FrmTable);


            // If the table-order screen exists, it is refreshed and rebound to this table before
            // this form closes.
            if ((navbar.FrmTableorder as FrmTableOrder) is FrmTableOrder frm)
            {
                frm.RefreshTable();
                frm.BindData(_table, true, true);
            }
            this.Close();
        }

        private void SetLine(Line res)
        {
            _line = res;
        }

        /// <summary>
        /// The same match that ViewLine uses when merging: equal id_sp, taste, zk and bz.
        /// </summary>
        private bool IsSameLine(Line t)
        {
            return t.id_sp == _line.id_sp && t.taste == _line.taste && _line.zk == t.zk && _line.bz == t.bz;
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
        /// Designer layout. Notable wiring: Shown runs FrmCashier_Load; the category arrows share
        /// CategoryPage_MouseDown; the goods arrows share GoodsPage_MouseDown; linenum, lineadd and
        /// linedel share ModifyCount_Click. flpCart and NotLine overlap at (0, 110).
        /// </summary>
        private void InitializeComponent()
        {
            this.containerRight = new Panel();
            this.panelMeal = new Panel();
            this.NotData = new Label();
            this.categoryNext = new Label();
            this.categoryPrevious = new Label();
            this.flpGoods = new FlowLayoutPanel();
            this.rightBottom = new Panel();
            this.page = new XPanel();
            this.pageline = new Label();
            this.Next = new Label();
            this.Previous = new Label();
            this.searchBack = new XPanel();
            this.searchTips = new Label();
            this.searchClean = new PictureBox();
            this.searchText = new TextBox();
            this.btnSearch = new Label();
            this.flpCategory = new FlowLayoutPanel();
            this.leftPanel = new Panel();
            this.btnconfirm = new XLabel();
            this.panel4 = new Panel();
            this.label2 = new Label();
            this.lblchecknum = new Label();
            this.lbl1 = new Label();
            this.checkBoxEx1 = new CheckBoxEx();
            this.lblTable = new Label();
            this.btnReturn = new Label();
            this.line01 = new Label();
            this.line02 = new Label();
            this.btncancel = new XLabel();
            this.panel3 = new Panel();
            this.flpFunctionMenu = new FlowLayoutPanel();
            this.countBack = new XPanel();
            this.linenum = new Label();
            this.lineadd = new Label();
            this.linedel = new Label();
            this.panel1 = new Panel();
            this.linePrevious = new Label();
            this.lineNext = new Label();
            this.flpCart = new FlowLayoutPanel();
            this.NotLine = new Panel();
            this.cartEmptytips = new Label();
            this.containerRight.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((ISupportInitialize)(this.searchClean)).BeginInit();
            this.leftPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flpFunctionMenu.SuspendLayout();
            this.countBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerRight
            // 
            this.containerRight.BackColor = Color.White;
            this.containerRight.Controls.Add(this.panelMeal);
            this.containerRight.Controls.Add(this.NotData);
            this.containerRight.Controls.Add(this.categoryNext);
            this.containerRight.Controls.Add(this.categoryPrevious);
            this.containerRight.Controls.Add(this.flpGoods);
            this.containerRight.Controls.Add(this.rightBottom);
            this.containerRight.Controls.Add(this.flpCategory);
            this.containerRight.Dock = DockStyle.Fill;
            this.containerRight.Location = new Point(404, 0);
            this.containerRight.Name = "containerRight";
            this.containerRight.Size = new Size(550, 723);
            this.containerRight.TabIndex = 0;
            // 
            // panelMeal
            // 
            this.panelMeal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMeal.Location = new Point(0, 67);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new Size(550, 586);
            this.panelMeal.TabIndex = 0;
            this.panelMeal.Visible = false;
            // 
            // NotData
            // 
            this.NotData.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.NotData.BackColor = Color.FromArgb(249, 249, 249);
            this.NotData.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.NotData.ForeColor = Color.FromArgb(174, 174, 174);
            this.NotData.Image = UI.Properties.Resources.not_data;
            this.NotData.Location = new Point(87, 234);
            this.NotData.Name = "NotData";
            this.NotData.Size = new Size(376, 210);
            this.NotData.TabIndex = 0;
            this.NotData.Text = "该类别还没有菜品";
            this.NotData.TextAlign = ContentAlignment.BottomCenter;
            // 
            // categoryNext
            // 
            this.categoryNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.categoryNext.BackColor = Color.Transparent;
            this.categoryNext.Cursor = Cursors.Hand;
            this.categoryNext.Image = UI.Properties.Resources.next;
            this.categoryNext.Location = new Point(510, 0);
            this.categoryNext.Name = "categoryNext";
            this.categoryNext.Size = new Size(40, 50);
            this.categoryNext.TabIndex = 0;
            this.categoryNext.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // categoryPrevious
            // 
            this.categoryPrevious.BackColor = Color.Transparent;
            this.categoryPrevious.Cursor = Cursors.Hand;
            this.categoryPrevious.Image = UI.Properties.Resources.previous;
            this.categoryPrevious.Location = new Point(0, 0);
            this.categoryPrevious.Name = "categoryPrevious";
            this.categoryPrevious.Size = new Size(40, 50);
            this.categoryPrevious.TabIndex = 0;
            this.categoryPrevious.MouseDown += new MouseEventHandler(this.CategoryPage_MouseDown);
            // 
            // flpGoods
            // 
            this.flpGoods.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpGoods.BackColor = Color.FromArgb(249, 249, 249);
            this.flpGoods.Location = new Point(0, 70);
            this.flpGoods.Name = "flpGoods";
            this.flpGoods.Size = new Size(550, 583);
            this.flpGoods.TabIndex = 0;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = Color.Transparent;
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Controls.Add(this.searchBack);
            this.rightBottom.Dock = DockStyle.Bottom;
            this.rightBottom.Location = new Point(0, 653);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new Size(550, 70);
            this.rightBottom.TabIndex = 0;
            // 
            // page
            // 
            this.page._BackColor = Color.White;
            this.page._Border = 1;
            this.page._BorderColor = Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.Next);
            this.page.Controls.Add(this.Previous);
            this.page.Location = new Point(445, 17);
            this.page.Name = "page";
            this.page.Size = new Size(90, 38);
            this.page.TabIndex = 0;
            // 
            // pageline
            // 
            this.pageline.BackColor = Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = Cursors.Hand;
            this.pageline.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pageline.ForeColor = Color.White;
            this.pageline.Location = new Point(45, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Next
            // 
            this.Next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Next.BackColor = Color.Transparent;
            this.Next.Cursor = Cursors.Hand;
            this.Next.Image = UI.Properties.Resources.page_down;
            this.Next.Location = new Point(46, 1);
            this.Next.Name = "Next";
            this.Next.Size = new Size(43, 36);
            this.Next.TabIndex = 0;
            this.Next.MouseDown += new MouseEventHandler(this.GoodsPage_MouseDown);
            // 
            // Previous
            // 
            this.Previous.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Previous.BackColor = Color.Transparent;
            this.Previous.Cursor = Cursors.Hand;
            this.Previous.Image = UI.Properties.Resources.page_up;
            this.Previous.Location = new Point(1, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(43, 36);
            this.Previous.TabIndex = 0;
            this.Previous.MouseDown += new MouseEventHandler(this.GoodsPage_MouseDown);
            // 
            // searchBack
            // 
            this.searchBack._BackColor = Color.FromArgb(232, 239, 249);
            this.searchBack._Border = 0;
            this.searchBack._BorderColor = Color.White;
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.searchTips);
            this.searchBack.Controls.Add(this.searchClean);
            this.searchBack.Controls.Add(this.searchText);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new Point(15, 15);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new Size(263, 42);
            this.searchBack.TabIndex = 0;
            // 
            // searchTips
            // 
            this.searchTips.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchTips.ForeColor = Color.FromArgb(134, 134, 134);
            this.searchTips.Location = new Point(16, 6);
            this.searchTips.Name = "searchTips";
            this.searchTips.Size = new Size(194, 31);
            this.searchTips.TabIndex = 0;
            this.searchTips.Text = "请输入首字母/编码搜索";
            this.searchTips.TextAlign = ContentAlignment.MiddleLeft;
            this.searchTips.Click += new EventHandler(this.Label_Click);
            // 
            // searchClean
            // 
            this.searchClean.BackgroundImage = UI.Properties.Resources.txtclean;
            this.searchClean.BackgroundImageLayout = ImageLayout.Zoom;
            this.searchClean.Location = new Point(185, 9);
            this.searchClean.Name = "searchClean";
            this.searchClean.Size = new Size(25, 25);
            this.searchClean.TabIndex = 0;
            this.searchClean.TabStop = false;
            this.searchClean.Click += new EventHandler(this.btnClean_Click);
            // 
            // searchText
            // 
            this.searchText.BackColor = Color.FromArgb(232, 239, 249);
            this.searchText.BorderStyle = BorderStyle.None;
            this.searchText.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.searchText.ForeColor = Color.FromArgb(51, 51, 51);
            this.searchText.Location = new Point(15, 10);
            this.searchText.Name = "searchText";
            this.searchText.Size = new Size(170, 22);
            this.searchText.TabIndex = 0;
            this.searchText.TextChanged += new EventHandler(this.Text_TextChanged);
            this.searchText.KeyPress += new KeyPressEventHandler(this.SearchText_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = UI.Properties.Resources.search_m;
            this.btnSearch.Location = new Point(220, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(40, 40);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // flpCategory
            // 
            this.flpCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flpCategory.BackColor = Color.Transparent;
            this.flpCategory.Location = new Point(40, 0);
            this.flpCategory.Name = "flpCategory";
            this.flpCategory.Size = new Size(470, 50);
            this.flpCategory.TabIndex = 0;
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = Color.White;
            this.leftPanel.Controls.Add(this.btnconfirm);
            this.leftPanel.Controls.Add(this.panel4);
            this.leftPanel.Controls.Add(this.btncancel);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.flpCart);
            this.leftPanel.Controls.Add(this.NotLine);
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Location = new Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new Size(404, 723);
            this.leftPanel.TabIndex = 0;
            // 
            // btnconfirm
            // 
            this.btnconfirm._BackColor = Color.FromArgb(243, 150, 26);
            this.btnconfirm._Border = 0;
            this.btnconfirm._BorderColor = Color.White;
            this.btnconfirm._ForeColor = Color.White;
            this.btnconfirm._Radius = 15;
            this.btnconfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnconfirm.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnconfirm.Location = new Point(157, 664);
            this.btnconfirm.Name = "btnconfirm";
            this.btnconfirm.Size = new Size(146, 48);
            this.btnconfirm.TabIndex = 15;
            this.btnconfirm.Text = "确认";
            this.btnconfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnconfirm.Click += new EventHandler(this.btnconfirm_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.lblchecknum);
            this.panel4.Controls.Add(this.lbl1);
            this.panel4.Controls.Add(this.checkBoxEx1);
            this.panel4.Controls.Add(this.lblTable);
            this.panel4.Controls.Add(this.btnReturn);
            this.panel4.Controls.Add(this.line01);
            this.panel4.Controls.Add(this.line02);
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(310, 110);
            this.panel4.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F);
            this.label2.ForeColor = Color.FromArgb(94, 94, 94);
            this.label2.Location = new Point(281, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 21);
            this.label2.TabIndex = 9;
            this.label2.Text = "项";
            // 
            // lblchecknum
            // 
            this.lblchecknum.AutoSize = true;
            this.lblchecknum.Font = new Font("微软雅黑", 12F);
            this.lblchecknum.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblchecknum.Location = new Point(244, 85);
            this.lblchecknum.Name = "lblchecknum";
            this.lblchecknum.Size = new Size(19, 21);
            this.lblchecknum.TabIndex = 8;
            this.lblchecknum.Text = "0";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new Font("微软雅黑", 12F);
            this.lbl1.ForeColor = Color.FromArgb(94, 94, 94);
            this.lbl1.Location = new Point(184, 85);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(58, 21);
            this.lbl1.TabIndex = 7;
            this.lbl1.Text = "已选：";
            // 
            // checkBoxEx1
            // 
            this.checkBoxEx1.Checked = false;
            this.checkBoxEx1.Font = new Font("微软雅黑", 12F);
            this.checkBoxEx1.Location = new Point(5, 78);
            this.checkBoxEx1.Margin = new Padding(3, 4, 3, 4);
            this.checkBoxEx1.Name = "checkBoxEx1";
            this.checkBoxEx1.Size = new Size(67, 31);
            this.checkBoxEx1.TabIndex = 6;
            this.checkBoxEx1.TextValue = "全选";
            this.checkBoxEx1.CheckedChangeEvent += new EventHandler(this.checkBoxEx1_CheckedChangeEvent);
            // 
            // lblTable
            // 
            this.lblTable.BackColor = Color.Transparent;
            this.lblTable.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTable.ForeColor = Color.FromArgb(94, 94, 94);
            this.lblTable.Location = new Point(95, 24);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(129, 24);
            this.lblTable.TabIndex = 3;
            this.lblTable.Text = "等叫";
            this.lblTable.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.Image = UI.Properties.Resources.return_left_on;
            this.btnReturn.Location = new Point(8, 14);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(56, 49);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            // 
            // line01
            // 
            this.line01.BackColor = Color.FromArgb(228, 228, 228);
            this.line01.Cursor = Cursors.Hand;
            this.line01.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line01.ForeColor = Color.White;
            this.line01.Location = new Point(0, 75);
            this.line01.Name = "line01";
            this.line01.Size = new Size(310, 1);
            this.line01.TabIndex = 1;
            this.line01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // line02
            // 
            this.line02.BackColor = Color.FromArgb(228, 228, 228);
            this.line02.Cursor = Cursors.Hand;
            this.line02.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line02.ForeColor = Color.White;
            this.line02.Location = new Point(0, 109);
            this.line02.Name = "line02";
            this.line02.Size = new Size(310, 1);
            this.line02.TabIndex = 0;
            this.line02.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btncancel
            // 
            this.btncancel._BackColor = Color.FromArgb(56, 133, 215);
            this.btncancel._Border = 0;
            this.btncancel._BorderColor = Color.White;
            this.btncancel._ForeColor = Color.White;
            this.btncancel._Radius = 15;
            this.btncancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btncancel.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btncancel.Location = new Point(5, 664);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(146, 48);
            this.btncancel.TabIndex = 16;
            this.btncancel.Text = "取消";
            this.btncancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel3.BackColor = Color.FromArgb(228, 228, 228);
            this.panel3.Controls.Add(this.flpFunctionMenu);
            this.panel3.Location = new Point(310, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(94, 723);
            this.panel3.TabIndex = 1;
            // 
            // flpFunctionMenu
            // 
            this.flpFunctionMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flpFunctionMenu.BackColor = Color.FromArgb(249, 249, 249);
            this.flpFunctionMenu.Controls.Add(this.countBack);
            this.flpFunctionMenu.Location = new Point(1, 0);
            this.flpFunctionMenu.Name = "flpFunctionMenu";
            this.flpFunctionMenu.Size = new Size(92, 723);
            this.flpFunctionMenu.TabIndex = 0;
            // 
            // countBack
            // 
            this.countBack._BackColor = Color.FromArgb(201, 201, 201);
            this.countBack._Border = 1;
            this.countBack._BorderColor = Color.FromArgb(228, 228, 228);
            this.countBack._Radius = 1;
            this.countBack.Controls.Add(this.linenum);
            this.countBack.Controls.Add(this.lineadd);
            this.countBack.Controls.Add(this.linedel);
            this.countBack.Location = new Point(5, 5);
            this.countBack.Margin = new Padding(5);
            this.countBack.Name = "countBack";
            this.countBack.Size = new Size(82, 90);
            this.countBack.TabIndex = 0;
            // 
            // linenum
            // 
            this.linenum.BackColor = Color.White;
            this.linenum.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linenum.ForeColor = Color.FromArgb(102, 102, 102);
            this.linenum.Location = new Point(1, 1);
            this.linenum.Name = "linenum";
            this.linenum.Size = new Size(80, 51);
            this.linenum.TabIndex = 2;
            this.linenum.Text = "0";
            this.linenum.TextAlign = ContentAlignment.MiddleCenter;
            this.linenum.Click += new EventHandler(this.ModifyCount_Click);
            // 
            // lineadd
            // 
            this.lineadd.BackColor = Color.White;
            this.lineadd.Image = UI.Properties.Resources.plus_on;
            this.lineadd.Location = new Point(41, 53);
            this.lineadd.Name = "lineadd";
            this.lineadd.Size = new Size(40, 36);
            this.lineadd.TabIndex = 0;
            this.lineadd.Click += new EventHandler(this.ModifyCount_Click);
            // 
            // linedel
            // 
            this.linedel.BackColor = Color.White;
            this.linedel.Image = UI.Properties.Resources.subtract_on;
            this.linedel.Location = new Point(1, 53);
            this.linedel.Name = "linedel";
            this.linedel.Size = new Size(39, 36);
            this.linedel.TabIndex = 0;
            this.linedel.Click += new EventHandler(this.ModifyCount_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.Controls.Add(this.linePrevious);
            this.panel1.Controls.Add(this.lineNext);
            this.panel1.Location = new Point(0, 617);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(310, 38);
            this.panel1.TabIndex = 0;
            // 
            // linePrevious
            // 
            this.linePrevious.BackColor = Color.White;
            this.linePrevious.Cursor = Cursors.Hand;
            this.linePrevious.Dock = DockStyle.Left;
            this.linePrevious.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linePrevious.ForeColor = Color.White;
            this.linePrevious.Image = UI.Properties.Resources.btn_line_p;
            this.linePrevious.Location = new Point(0, 0);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Padding = new Padding(5, 0, 0, 0);
            this.linePrevious.Size = new Size(155, 38);
            this.linePrevious.TabIndex = 0;
            this.linePrevious.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            this.lineNext.BackColor = Color.White;
            this.lineNext.Cursor = Cursors.Hand;
            this.lineNext.Dock = DockStyle.Right;
            this.lineNext.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lineNext.ForeColor = Color.White;
            this.lineNext.Image = UI.Properties.Resources.btn_line_n;
            this.lineNext.Location = new Point(155, 0);
            this.lineNext.Name = "lineNext";
            this.lineNext.Padding = new Padding(0, 0, 5, 0);
            this.lineNext.Size = new Size(155, 38);
            this.lineNext.TabIndex = 0;
            this.lineNext.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flpCart
            // 
            this.flpCart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.flpCart.Location = new Point(0, 110);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new Size(310, 444);
            this.flpCart.TabIndex = 0;
            // 
            // NotLine
            // 
            this.NotLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.NotLine.BackColor = Color.White;
            this.NotLine.Controls.Add(this.cartEmptytips);
            this.NotLine.Location = new Point(0, 110);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new Size(310, 610);
            this.NotLine.TabIndex = 0;
            // 
            // cartEmptytips
            // 
            this.cartEmptytips.BackColor = Color.White;
            this.cartEmptytips.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cartEmptytips.ForeColor = Color.FromArgb(174, 174, 174);
            this.cartEmptytips.Image = UI.Properties.Resources.empty_cart;
            this.cartEmptytips.ImageAlign = ContentAlignment.TopCenter;
            this.cartEmptytips.Location = new Point(1, 160);
            this.cartEmptytips.Name = "cartEmptytips";
            this.cartEmptytips.Size = new Size(308, 150);
            this.cartEmptytips.TabIndex = 0;
            this.cartEmptytips.Text = "当前还没有点餐哦";
            this.cartEmptytips.TextAlign = ContentAlignment.BottomCenter;
            // 
            // FrmOrderTableDj
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.containerRight);
            this.Controls.Add(this.leftPanel);
            this.Name = "FrmOrderTableDj";
            this.Text = "点餐";
            this.Shown += new EventHandler(this.FrmCashier_Load);
            this.containerRight.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((ISupportInitialize)(this.searchClean)).EndInit();
            this.leftPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.flpFunctionMenu.ResumeLayout(false);
            this.countBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

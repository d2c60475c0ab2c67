/*
 * Drives a modal dialog that rebuilds an order line from a product spec, single-choice taste
 * options and counted add-ons. The constructor resolves the spec list and the current spec, builds
 * _line once through CreateLines, and reads the line's existing taste JSON into _tastes. Fill1,
 * FillGroup1/FillGroup2 and Fill2/Fill3 then page the data into tiles that the Build methods
 * create only once. Click handlers change _model or _tastes (kw holds one taste entry per group,
 * jl holds add-ons with quantity and unit price) and refresh the header price. On confirm, _tastes
 * is serialized, CreateLines rebuilds the line with that JSON, and TransfEvent hands the line back
 * before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model;
using BLL;
using Utility;
using UI.Properties;

namespace UI
{
    public partial class FrmTaste : FormBase
    {
        /// <summary>
        /// Paging state for the spec tiles in flowLayoutPanel1: total item count, items per page
        /// (set by Fill1) and the zero-based current page. Each group of three fields below works
        /// the same way and is read by the matching Page handler.
        /// </summary>
        private int _pagecount1 = 0;
        private int _pagesize1 = 0;
        private int _pageindex1 = 0;

        /// <summary>
        /// Paging state for the taste tiles in flowLayoutPanel2, filled by Fill2 from _list2.
        /// </summary>
        private int _pagecount2 = 0;
        private int _pagesize2 = 0;
        private int _pageindex2 = 0;

        /// <summary>
        /// Paging state for the taste group strip in flowLayoutPanel4; the count is the number of
        /// type-1 groups returned by GetGroupList.
        /// </summary>
        private int _pagecount21 = 0;
        private int _pagesize21 = 0;
        private int _pageindex21 = 0;

        /// <summary>
        /// Paging state for the add-on tiles in flowLayoutPanel3, filled by Fill3 from _list3.
        /// </summary>
        private int _pagecount3 = 0;
        private int _pagesize3 = 0;
        private int _pageindex3 = 0;

        /// <summary>
        /// Paging state for the add-on group strip in flowLayoutPanel5, which holds the type-2
        /// groups.
        /// </summary>
        private int _pagecount31 = 0;
        private int _pagesize31 = 0;
        private int _pageindex31 = 0;

        /// <summary>
        /// All spec rows that share the line's id_xtsp. _model is the spec currently picked; Fill1
        /// and Selected1_Click replace it, so CreateLines builds from whichever spec was chosen
        /// last.
        /// </summary>
        private List<Tb_Shopsp> _list = null;
        private Tb_Shopsp _model = null;
        /// <summary>
        /// _line is the rebuilt output line handed to TransfEvent. _lineLast is the caller's line:
        /// it supplies quantity, refund, packing and flag fields, and the constructor writes
        /// id_xtsp and sl_minxs back onto it.
        /// </summary>
        private Line _line = null;
        private Line _lineLast = null;

        /// <summary>
        /// Items of the taste group and the add-on group currently selected in each strip. They are
        /// replaced whenever a group is selected, and Fill2 and Fill3 page through them.
        /// </summary>
        private List<Tb_Taste_Query> _list2 = null;
        private List<Tb_Taste_Query> _list3 = null;

        /// <summary>
        /// Raised by btnConfirm_Click with the rebuilt line. It is invoked without a null check, so
        /// a handler must be attached before the user can confirm.
        /// </summary>
        public delegate void TransfDelegate(Line line);
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Current selections. kw keeps at most one entry per taste group name; jl keeps add-ons
        /// with quantity and unit price. Both are serialized into the line's taste JSON on confirm.
        /// </summary>
        private Tastes _tastes = new Tastes();
        /// <summary>
        /// Add-on group last selected in flowLayoutPanel5. Its flag_multiple decides in
        /// Selected3_Click whether picking an add-on clears the others on the page. It stays null
        /// until FillGroup2 selects the first group.
        /// </summary>
        private Tb_Taste_Group _selectedTasteGroup = null;
        public FrmTaste(Line line, List<Tb_Shopsp> list)
        {
            InitializeComponent();
            _lineLast = line;
            this._list = list;

            // When the line has no id_xtsp, it is looked up through the shop item with the line's
            // id_shopsp and written back onto the caller's line. Both the variant list below and
            // the group queries are keyed on id_xtsp.
            if (string.IsNullOrEmpty(line?.id_xtsp))
            {
                var model = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                line.id_xtsp = model?.id_xtsp;
            }
            // When the caller passes no list, every variant with the same id_xtsp is loaded,
            // ordered by gg_sort_id so the spec tiles appear in sort order.
            if (this._list == null)
            {
                this._list = new BLL.Tb_ShopspBLL().GetList(new { id_xtsp = line.id_xtsp }).OrderBy(t => t.gg_sort_id).ToList();
            }
            if (this._list == null)
            {
                return;
            }

            // If the line's id_shopsp is not among the variants, the constructor returns early: no
            // line is built, no paging handlers are wired and the tiles stay empty.
            this._model = this._list.FirstOrDefault(t => t.id == line.id_shopsp);
            if (this._model == null)
            {
                return;
            }

            // CreateLines runs here with the line's existing taste JSON, before sl_minxs is copied
            // onto _lineLast, so this first build uses the caller's own sl_minxs. btnConfirm_Click
            // rebuilds the line in any case.
            string jsonstr = line?.taste ?? string.Empty;
            CreateLines(jsonstr);

            lblName.Text = _model?.mc;
            // The header first shows the spec's base price. Fill3 later overwrites it with base
            // plus add-ons through CacuTotalPrice.
            lblPrice.Text = "¥" + _model?.dj_ls.Digit(_dj_digit);
            // Example: an sl_minxs of 2 shows "2" followed by the localized suffix text; zero
            // leaves the label empty.
            if (_model.sl_minxs != 0)
            {
                lblMin.Text = _model.sl_minxs + Utility.LangUtil.GetLanguageText("份起");
            }
            else
            {
                lblMin.Text = "";
            }
            _lineLast.sl_minxs = _model.sl_minxs;

            // _tastes is parsed from the same JSON that CreateLines used, so tiles matching
            // earlier kw or jl entries show as selected when the Fill methods run. A null result
            // falls back to an empty Tastes.
            this._tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(jsonstr) ?? new Tastes();

            // 显示菜品图片
            var picdir = Utility.PublicUtil.PicPath;
            // The image is the first file in PicPath whose name contains id_sp. When the folder
            // does not exist, the designer's default image stays.
            if (Directory.Exists(picdir))
            {
                var files = new DirectoryInfo(picdir).GetFiles();
                var imgfile = files?.FirstOrDefault(t => t.Name.Contains(line.id_sp));
                if (imgfile != null)
                {
                    // A null from ReadImageFile also falls back to the default image, but with the
                    // stretched layout and transparent background set below.
                    this.pictureBox1.BackgroundImage = Utility.StreamUtil.ReadImageFile(imgfile.FullName) ?? Resources.image_default;
                    this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                    this.pictureBox1.BackColor = Color.Transparent;
                }
                else
                {
                    this.pictureBox1.BackgroundImage = Resources.image_default;
                    this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
                    this.pictureBox1.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                }
            }

            // The previous and next arrows of each strip share one handler, which tells them apart
            // by comparing sender.
            this.jlzPrevious.MouseClick += new MouseEventHandler(PageJlz_MouseDown);
            this.jlzNext.MouseClick += new MouseEventHandler(PageJlz_MouseDown);
            this.kwzPrevious.MouseClick += new MouseEventHandler(PageKwz_MouseDown);
            this.kwzNext.MouseClick += new MouseEventHandler(PageKwz_MouseDown);

            this.lblPrevious1.MouseClick += new MouseEventHandler(Page1_MouseDown);
            this.lblNext1.MouseClick += new MouseEventHandler(Page1_MouseDown);

            this.lblPrevious2.MouseClick += new MouseEventHandler(Page2_MouseDown);
            this.lblNext2.MouseClick += new MouseEventHandler(Page2_MouseDown);

            this.lblPrevious3.MouseClick += new MouseEventHandler(Page3_MouseDown);
            this.lblNext3.MouseClick += new MouseEventHandler(Page3_MouseDown);

            // Order matters here. Fill1 may replace _model with the tile matching the line's spec,
            // and the group fills then query by _model.id_xtsp. FillGroup2 also selects the first
            // add-on group, which sets _selectedTasteGroup.
            Fill1();

            FillGroup1();
            FillGroup2();
        }

        /// <summary>
        /// 创建新明细对象
        /// </summary>
        /// <param name="jsonstr"></param>
        private void CreateLines(string jsonstr)
        {
            // Builds _line by mapping _model onto a new Line. It carries over sequence, quantity,
            // refund, packing, table and flag fields from _lineLast, then adds the summed add-on
            // price from the given taste JSON to every unit price.
            if (_model == null)
            {
                return;
            }

            this._line = Utility.EntityUtil.Mapper<Line, Tb_Shopsp>(_model);

            // Example: a line with sl 0 and sl_minxs 3 gets quantity 3; with sl_minxs 0 it gets 1;
            // a nonzero sl is kept as it is.
            _line.xh = _lineLast.xh == 0 ? 1 : _lineLast.xh;
            _line.sl = _lineLast.sl == 0 ? _lineLast.sl_minxs == 0 ? 1 : _lineLast.sl_minxs : _lineLast.sl;
            _line.sl_tuicai = _lineLast.sl_tuicai;
            _line.je_tuicai = _lineLast.je_tuicai;
            _line.cause_tuicai = _lineLast.cause_tuicai;
            _line.dj_dabao = _model.dj_dabao;
            _line.je_dabao = _lineLast.je_dabao;
            _line.je_payyh_fp = _lineLast.je_payyh_fp;
            _line.id_table = _lineLast.id_table;
            _line.dj_ls = _model.dj_ls.Digit(_dj_digit);
            // A line without an id starts from the catalogue price. A line with an id keeps its
            // own price minus the add-on part it already carries: dj 17 with dj_jl 5 gives 12, so
            // the add-ons added below are not counted twice.
            _line.dj = (_lineLast.id == null || _lineLast.id == "") ? _model.dj_ls : (_lineLast.dj - _lineLast.dj_jl).Digit(_dj_digit);
            _line.id_shopsp = _model.id;
            _line.dw = _model.dw;
            // These amounts are provisional: they are recomputed below once the add-on sum is
            // known, whenever the taste JSON has a jl list.
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            _line.je_ys = _line.je;
            _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
            _line.is_dj_hy = 0;
            _line.taste = jsonstr;
            // Member price tiers left at zero by the mapping fall back to the retail price, so
            // each tier has a real base before add-ons are added.
            _line.dj_hy = _line.dj_hy == 0 ? _line.dj_ls : _line.dj_hy;
            _line.dj_hy2 = _line.dj_hy2 == 0 ? _line.dj_ls : _line.dj_hy2;
            _line.dj_hy3 = _line.dj_hy3 == 0 ? _line.dj_ls : _line.dj_hy3;
            _line.flag_zddj = _lineLast.flag_zddj;
            _line.flag_cc = _lineLast.flag_cc;
            _line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            _line.flag_teaseat = _lineLast.flag_teaseat;
            var tastes = Utility.JsonConvert.DeserializeObject<Tastes>(_line.taste);
            decimal sumvalue = 0;
            // Example: jl entries with je 2 × sl 1 and je 1.5 × sl 2 sum to 5.
            if (tastes != null && tastes.jl != null && tastes.jl.Any())
            {
                sumvalue = tastes.jl.Sum(d => d.je * d.sl);
            }

            // When jl exists, even if empty, the sum is added to every unit price and dj_jl
            // records it. With base dj 12, a sum of 5 and sl 2, dj becomes 17 and je becomes 34.
            // JSON without jl leaves the earlier prices, and dj_jl is not set here.
            if (tastes != null && tastes.jl != null)
            {
                _line.dj_ls = (_line.dj_ls + sumvalue).Digit(_dj_digit);
                _line.dj = (_line.dj + sumvalue).Digit(_dj_digit);
                _line.dj_hy = (_line.dj_hy + sumvalue).Digit(_dj_digit);
                _line.dj_hy2 = (_line.dj_hy2 + sumvalue).Digit(_dj_digit);
                _line.dj_hy3 = (_line.dj_hy3 + sumvalue).Digit(_dj_digit);
                _line.dj_jl = (sumvalue).Digit(_dj_digit); //加料单价
                _line.je = (_line.dj * _line.sl).Digit(_je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(_je_digit);
            }
        }

        #region 
        /// <summary>
        /// Pages the taste group strip. Previous stops at page 0. Next finds the page count by
        /// ceiling division: 7 groups at 5 per page give (7+4)/5 = 2 pages, so index 1 is the last.
        /// FillGroup1 then redraws the strip and loads the new page's first group.
        /// </summary>
        private void PageKwz_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(kwzPrevious))
            {
                if (this._pageindex21 < 1)
                {
                    return;
                }
                this._pageindex21--;
            }
            else
            {
                int maxpageindex = (this._pagecount21 + this._pagesize21 - 1) / this._pagesize21;
                if (this._pageindex21 == maxpageindex - 1)
                {
                    return;
                }
                this._pageindex21++;
            }
            FillGroup1();
        }

        /// <summary>
        /// Same paging for the add-on group strip. FillGroup2 redraws it and selects the new page's
        /// first add-on group.
        /// </summary>
        private void PageJlz_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(jlzPrevious))
            {
                if (this._pageindex31 < 1)
                {
                    return;
                }
                this._pageindex31--;
            }
            else
            {
                int maxpageindex = (this._pagecount31 + this._pagesize31 - 1) / this._pagesize31;
                if (this._pageindex31 == maxpageindex - 1)
                {
                    return;
                }
                this._pageindex31++;
            }
            FillGroup2();
        }

        /// <summary>
        /// Pages the spec tiles, six per page. The arrows become visible only after Fill1 has set
        /// _pagesize1, so the divisor here is already six when they can be clicked.
        /// </summary>
        private void Page1_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(lblPrevious1))
            {
                if (this._pageindex1 < 1)
                {
                    return;
                }
                this._pageindex1--;
            }
            else
            {
                int maxpageindex = (this._pagecount1 + this._pagesize1 - 1) / this._pagesize1;
                if (this._pageindex1 == maxpageindex - 1)
                {
                    return;
                }
                this._pageindex1++;
            }
            Fill1();
        }

        /// <summary>
        /// Pages the taste tiles of the current group, twelve per page. SelectedGroup_Click resets
        /// the index to 0 when another taste group is picked.
        /// </summary>
        private void Page2_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(lblPrevious2))
            {
                if (this._pageindex2 < 1)
                {
                    return;
                }
                this._pageindex2--;
            }
            else
            {
                int maxpageindex = (this._pagecount2 + this._pagesize2 - 1) / this._pagesize2;
                if (this._pageindex2 == maxpageindex - 1)
                {
                    return;
                }
                this._pageindex2++;
            }
            Fill2();
        }

        /// <summary>
        /// Pages the add-on tiles, twelve per page. Selections on other pages stay in _tastes.jl
        /// and reappear when Fill3 draws their page again.
        /// </summary>
        private void Page3_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(lblPrevious3))
            {
                if (this._pageindex3 < 1)
                {
                    return;
                }
                this._pageindex3--;
            }
            else
            {
                int maxpageindex = (this._pagecount3 + this._pagesize3 - 1) / this._pagesize3;
                if (this._pageindex3 == maxpageindex - 1)
                {
                    return;
                }
                this._pageindex3++;
            }
            Fill3();
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without raising TransfEvent. The caller's line keeps only the id_xtsp and
            // sl_minxs that the constructor wrote onto it.
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Clears every taste and add-on choice. Add-on tiles are collapsed to their unselected
            // heights with counts set to "0", taste tiles lose their highlight, and kw and jl
            // become empty. Spec selection and paging are left unchanged.
            foreach (Control item in this.flowLayoutPanel3.Controls)
            {
                item.BackgroundImage = Resources.round_l;
                item.ForeColor = Color.FromArgb(121, 121, 121);
                var keyControl = item.Controls.Find("key", false)?.FirstOrDefault();
                var valControl = item.Controls.Find("val", false)?.FirstOrDefault();
                if (keyControl != null)
                {
                    keyControl.ForeColor = item.ForeColor;
                    // Heights of 39 + 38 fill the 77-pixel tile, which pushes the count row with
                    // its minus and plus labels out of view.
                    keyControl.Height = 39;
                }
                if (valControl != null)
                {
                    valControl.ForeColor = item.ForeColor;
                    valControl.Height = 38;
                }
                var sl = item.Controls.Find("sl", false)?.FirstOrDefault();
                if (sl != null)
                {
                    sl.Text = "0";
                }
            }

            foreach (var item in flowLayoutPanel2.Controls)
            {
                (item as Control).BackgroundImage = Resources.round_m;
                (item as Control).ForeColor = Color.FromArgb(121, 121, 121);

                foreach (var child in (item as Control).Controls)
                {
                    (child as Control).ForeColor = (item as Control).ForeColor;
                }
            }

            // With both lists empty, a confirm after clearing serializes no choices, and
            // CreateLines then adds zero to the prices.
            _tastes.kw = new List<Taste>();
            _tastes.jl = new List<Taste>();
        }

        public void BuildGruop(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Creates the group tab labels once. The count guard makes later calls do nothing, so
            // the same labels serve every page and the Fill methods change only text, Tag and
            // visibility. Every tab uses SelectedGroup_Click.
            if (container.Controls.Count > 0)
            {
                return;
            }

            int count = _xcount * _ycount;
            for (int i = 1; i <= count; i++)
            {
                Label lblKey = new Label()
                {
                    BackColor = Color.FromArgb(222, 236, 250),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(0, 0),
                    Margin = new Padding(0),
                    Name = "key",
                    Size = new Size(76, 42),
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                container.Controls.Add(lblKey);
                lblKey.Click += new EventHandler(SelectedGroup_Click);
            }
        }
        public void Build1(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Builds the spec tiles once. Each panel holds a "key" label filling the tile for the
            // spec name and a "val" label docked at the bottom for the price. Both labels route to
            // Selected1_Click, which works on their parent panel.
            if (container.Controls.Count > 0)
            {
                return;
            }

            int count = _xcount * _ycount;

            for (int i = 1; i <= count; i++)
            {
                Panel panel = new Panel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new Size(106, 58),
                    BackgroundImage = Resources.round_m,
                    Margin = new Padding(0, 15, 11, 0)
                };
                container.Controls.Add(panel);

                var lblKey = new Label();
                lblKey.Name = "key";
                lblKey.Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                lblKey.ForeColor = Color.FromArgb(121, 121, 121);
                lblKey.TextAlign = ContentAlignment.BottomCenter;
                lblKey.Size = new Size(106, 29);
                lblKey.Dock = DockStyle.Fill;
                lblKey.BackColor = Color.Transparent;
                lblKey.Margin = new Padding(0);

                panel.Controls.Add(lblKey);
                lblKey.Click += new EventHandler(Selected1_Click);

                var lblValue = new Label();
                lblValue.Name = "val";
                lblValue.Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblValue.ForeColor = Color.FromArgb(121, 121, 121);
                lblValue.TextAlign = ContentAlignment.TopCenter;
                lblValue.Size = new Size(106, 29);
                lblValue.Dock = DockStyle.Bottom;
                lblValue.BackColor = Color.Transparent;
                lblValue.Margin = new Padding(0);

                panel.Controls.Add(lblValue);
                lblValue.Click += new EventHandler(Selected1_Click);
            }
        }
        public void Build2(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Builds the taste tiles once, each a panel with a single "key" label. Fill2 stores
            // the taste item on the panel's Tag.
            if (container.Controls.Count > 0)
            {
                return;
            }

            int count = _xcount * _ycount;

            for (int i = 1; i <= count; i++)
            {
                Panel panel = new Panel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new Size(106, 58),
                    BackgroundImage = Resources.round_m,
                    Margin = new Padding(0, 15, 11, 0)
                };
                container.Controls.Add(panel);

                var lblKey = new Label();
                lblKey.Name = "key";
                lblKey.Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                lblKey.ForeColor = Color.FromArgb(121, 121, 121);
                lblKey.TextAlign = ContentAlignment.MiddleCenter;
                lblKey.Dock = DockStyle.Fill;
                lblKey.BackColor = Color.Transparent;
                lblKey.Margin = new Padding(0);

                panel.Controls.Add(lblKey);
                lblKey.Click += new EventHandler(Selected2_Click);
            }
        }
        public void Build3(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Builds the add-on tiles once. Each FlowLayoutPanel stacks "key" (39 px), "val" (38
            // px) and the "sl" count row (25 px). Because 39 + 38 = 77, the count row falls below
            // the visible 77-pixel tile. Shrinking key and val to 27 + 25 = 52 leaves exactly 25
            // px to show it, which is how a selected tile reveals its quantity controls.
            if (container.Controls.Count > 0)
            {
                return;
            }

            int count = _xcount * _ycount;

            for (int i = 1; i <= count; i++)
            {
                FlowLayoutPanel panel = new FlowLayoutPanel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new Size(106, 77),
                    BackgroundImage = Resources.round_l,
                    Margin = new Padding(0, 10, 11, 0),
                    Padding = new Padding(0)
                };

                var lblKey = new Label();
                lblKey.Name = "key";
                lblKey.Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                lblKey.ForeColor = Color.FromArgb(121, 121, 121);
                lblKey.TextAlign = ContentAlignment.BottomCenter;
                lblKey.Size = new Size(106, 39);
                lblKey.BackColor = Color.Transparent;
                lblKey.Margin = new Padding(0);

                var lblValue = new Label();
                lblValue.Name = "val";
                lblValue.Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lblValue.ForeColor = Color.FromArgb(121, 121, 121);
                lblValue.TextAlign = ContentAlignment.TopCenter;
                lblValue.Size = new Size(106, 38);
                lblValue.BackColor = Color.Transparent;
                lblValue.Margin = new Padding(0);

                var lblValueSl = new Label();
                lblValueSl.Name = "sl";
                lblValueSl.Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel);
                lblValueSl.ForeColor = Color.FromArgb(121, 121, 121);
                lblValueSl.TextAlign = ContentAlignment.MiddleCenter;
                lblValueSl.Size = new Size(106, 25);
                lblValueSl.AutoEllipsis = true;
                lblValueSl.BackColor = Color.Transparent;
                lblValueSl.Margin = new Padding(0);

                // The minus and plus labels sit inside the count label at its left and right
                // edges. AddDel_MouseClick depends on this when it reaches the tile through
                // Parent.Parent, and it uses the Names "del" and "add" to tell the two apart.
                var lblMinus = new Label()
                {
                    Name = "del",
                    Size = new Size(26, 21),
                    Location = new Point(2, 2),
                    BackColor = Color.FromArgb(255, 240, 225),
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(243, 150, 26),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = "-"
                };

                var lblPlus = new Label()
                {
                    Name = "add",
                    Size = new Size(26, 21),
                    Location = new Point(78, 2),
                    BackColor = Color.FromArgb(255, 240, 225),
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(243, 150, 26),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = "+"
                };

                container.Controls.Add(panel);
                panel.Controls.Add(lblKey);
                panel.Controls.Add(lblValue);
                panel.Controls.Add(lblValueSl);
                lblValueSl.Controls.Add(lblMinus);
                lblValueSl.Controls.Add(lblPlus);

                lblMinus.MouseClick += new MouseEventHandler(AddDel_MouseClick);
                lblPlus.MouseClick += new MouseEventHandler(AddDel_MouseClick);
                lblKey.Click += new EventHandler(Selected3_Click);
                lblValue.Click += new EventHandler(Selected3_Click);
            }
        }

        private void FillGroup1()
        {
            // Loads the type-1 (taste) groups. It hides the taste header when there are none,
            // shows the arrows when there are more than five, and fills the current page of five
            // tabs. The page's first tab is highlighted and its items loaded into _list2 for
            // Fill2, so paging the strip also switches to that group.
            var list = new BLL.Tb_Sp_Taste_GroupBLL().GetGroupList(_model.id_xtsp, 1);
            this._pagecount21 = list.Count;
            if (this._pagecount21 == 0)
            {
                // Only the header strip is hidden; flowLayoutPanel2 is a separate child of
                // container.
                panel2.Visible = false;
            }
            if (this._pagecount21 > 5)
            {
                this.kwzPrevious.Visible = this.line1.Visible = this.kwzNext.Visible = true;
            }
            this._pagesize21 = 5;
            var source = list.Skip(_pageindex21 * _pagesize21).Take(_pagesize21).ToList();
            BuildGruop(this.flowLayoutPanel4, 5, 1, 0);
            for (int i = 0; i < this.flowLayoutPanel4.Controls.Count; i++)
            {
                Tb_Taste_Group group = null;
                if (source.Count() > i)
                {
                    group = source[i];
                }
                // Tabs beyond the page's groups are hidden rather than removed, so the five labels
                // from BuildGruop stay in place for later pages.
                if (this.flowLayoutPanel4.Controls[i] is Label label)
                {
                    if (group == null)
                    {
                        label.Visible = false;
                    }
                    else
                    {
                        label.Tag = group;
                        label.Visible = true;
                        label.Text = group.mc;
                        if (i == 0)
                        {
                            this._list2 = new BLL.Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, group.id, 1);
                            label.BackColor = Color.FromArgb(105, 168, 220);
                            label.ForeColor = Color.White;
                            Fill2();
                        }
                    }
                }
            }
        }

        private void FillGroup2()
        {
            // Works like FillGroup1 for the type-2 (add-on) groups in flowLayoutPanel5. After
            // drawing the first group with Fill3, it also calls SelectedGroup_Click on that tab.
            // That call sets _selectedTasteGroup, resets the other tabs' colours, and loads and
            // draws the group a second time.
            var list = new BLL.Tb_Sp_Taste_GroupBLL().GetGroupList(_model.id_xtsp, 2);
            this._pagecount31 = list.Count;
            if (this._pagecount31 == 0)
            {
                panel3.Visible = false;
            }
            if (this._pagecount31 > 5)
            {
                this.jlzPrevious.Visible = this.line2.Visible = this.jlzNext.Visible = true;
            }
            this._pagesize31 = 5;
            var source = list.Skip(_pageindex31 * _pagesize31).Take(_pagesize31).ToList();
            BuildGruop(this.flowLayoutPanel5, 5, 1, 0);
            for (int i = 0; i < this.flowLayoutPanel5.Controls.Count; i++)
            {
                Tb_Taste_Group group = null;
                if (source.Count() > i)
                {
                    group = source[i];
                }
                if (this.flowLayoutPanel5.Controls[i] is Label label)
                {
                    if (group == null)
                    {
                        label.Visible = false;
                    }
                    else
                    {
                        label.Tag = group;
                        label.Visible = true;
                        label.Text = group.mc;
                        if (i == 0)
                        {
                            this._list3 = new BLL.Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, group.id, 2);
                            label.BackColor = Color.FromArgb(105, 168, 220);
                            label.ForeColor = Color.White;
                            Fill3();

                            //默认选中第一个 
                            this.SelectedGroup_Click(label, null);
                        }
                    }
                }
            }
        }

        private void Fill1()
        {
            // The count is the full variant list; the arrows appear only when there are more than
            // six specs.
            this._pagecount1 = this._list.Count;
            this._pagesize1 = 6;
            if (this._pagecount1 > _pagesize1)
            {
                this.lblPrevious1.Visible = this.lblNext1.Visible = true;
            }
            var source = this._list.Skip(_pageindex1 * _pagesize1).Take(_pagesize1).ToList();
            Build1(this.flowLayoutPanel1, _pagesize1, 1, 0);
            for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
            {
                Tb_Shopsp model = null;
                if (source.Count() > i)
                {
                    model = source[i];
                }
                // Tiles past the page's items are hidden, so the last page can show fewer than
                // six.
                if (this.flowLayoutPanel1.Controls[i] is Panel panel)
                {
                    if (model == null)
                    {
                        panel.Visible = false;
                    }
                    else
                    {
                        panel.Visible = true;
                        var key = panel.Controls.Find("key", false)?.FirstOrDefault();
                        var val = panel.Controls.Find("val", false)?.FirstOrDefault();
                        key.Text = model.gg;
                        key.Tag = model;
                        val.Text = string.Format("¥{0}", model.dj_ls.Digit(_dj_digit));
                        // && binds tighter than ||. A tile is marked when it is the first tile and
                        // _model.id is empty, or when its id occurs inside _model.id (a substring
                        // test, not equality). The marked spec becomes _model, so on the first
                        // call this reselects the line's own spec.
                        if (i == 0 && string.IsNullOrEmpty(_model.id) || _model.id.Contains(model.id))
                        {
                            panel.BackgroundImage = Resources.round_m_on;
                            panel.ForeColor = Color.FromArgb(243, 150, 26);
                            foreach (Control child in panel.Controls)
                            {
                                child.ForeColor = panel.ForeColor;
                            }
                            this._model = model;
                        }
                    }
                }
            }
        }

        private void Fill2()
        {
            // Draws the current page of taste items. Each visible tile is first reset to
            // unselected, then highlighted if _tastes.kw has an entry with the same group name
            // (type) and item name (text), so earlier picks survive paging and group switches.
            this._pagecount2 = this._list2.Count;
            this._pagesize2 = 12;
            if (this._pagecount2 > _pagesize2)
            {
                this.lblPrevious2.Visible = this.lblNext2.Visible = true;
            }
            var source = this._list2.Skip(_pageindex2 * _pagesize2).Take(_pagesize2).ToList();
            Build2(this.flowLayoutPanel2, _pagesize2, 1, 0);
            for (int i = 0; i < this.flowLayoutPanel2.Controls.Count; i++)
            {
                Tb_Taste_Query item = null;
                if (source.Count() > i)
                {
                    item = source[i];
                }
                if (this.flowLayoutPanel2.Controls[i] is Panel panel)
                {
                    if (item == null)
                    {
                        panel.Visible = false;
                    }
                    else
                    {
                        panel.BackgroundImage = Resources.round_m;
                        panel.ForeColor = Color.FromArgb(121, 121, 121);
                        foreach (Control child in panel.Controls)
                        {
                            child.ForeColor = panel.ForeColor;
                        }

                        panel.Tag = item;
                        panel.Visible = true;
                        panel.Controls.Find("key", false).FirstOrDefault().Text = item.mc;
                        if (this._tastes != null)
                        {
                            var type = this._tastes.kw.FirstOrDefault(t => t.type == item.group_mc && t.text == item.mc);
                            if (type != null)
                            {
                                panel.BackgroundImage = Resources.round_m_on;
                                panel.ForeColor = Color.FromArgb(243, 150, 26);
                                foreach (Control child in panel.Controls)
                                {
                                    child.ForeColor = panel.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void Fill3()
        {
            // Draws the current page of add-on items. Each visible tile is reset to collapsed,
            // with count "0" and the price taken from item.price, then expanded with its stored
            // count when _tastes.jl has an entry matching group name, item name and unit price.
            // The method ends by recomputing the header price.
            this._pagecount3 = _list3.Count;
            this._pagesize3 = 12;
            if (this._pagecount3 > _pagesize3)
            {
                this.lblPrevious3.Visible = this.lblNext3.Visible = true;
            }
            var source = _list3.Skip(_pageindex3 * _pagesize3).Take(_pagesize3).ToList();
            Build3(this.flowLayoutPanel3, _pagesize3, 1, 0);
            for (int i = 0; i < this.flowLayoutPanel3.Controls.Count; i++)
            {
                Tb_Taste_Query item = null;
                if (source.Count() > i)
                {
                    item = source[i];
                }
                if (this.flowLayoutPanel3.Controls[i] is FlowLayoutPanel panel)
                {
                    if (item == null)
                    {
                        panel.Visible = false;
                    }
                    else
                    {
                        panel.Tag = item;
                        panel.Visible = true;
                        var key = panel.Controls.Find("key", false)?.FirstOrDefault();
                        var val = panel.Controls.Find("val", false)?.FirstOrDefault();
                        key.Text = item.mc;
                        val.Text = "¥" + item.price.Digit(_dj_digit);
                        panel.BackgroundImage = Resources.round_l;
                        panel.ForeColor = Color.FromArgb(121, 121, 121);
                        foreach (Control child in panel.Controls)
                        {
                            child.ForeColor = panel.ForeColor;
                        }
                        var sl = panel.Controls.Find("sl", false)?.FirstOrDefault();
                        if (sl != null)
                        {
                            sl.Text = "0";
                        }
                        key.Height = 39;
                        val.Height = 38;

                        // The match also compares je with item.price, so an entry stored with a
                        // different unit price is not shown on this tile.
                        var value = _tastes.jl.FirstOrDefault(t => t.type == item.group_mc && t.text == item.mc && t.je == item.price);
                        if (_tastes != null &&
                            value != null)
                        {
                            panel.BackgroundImage = Resources.round_l_on;
                            panel.ForeColor = Color.FromArgb(243, 150, 26);
                            foreach (Control child in panel.Controls)
                            {
                                child.ForeColor = panel.ForeColor;
                            }
                            key.Height = 27;
                            val.Height = 25;
                            var sl2 = panel.Controls.Find("sl", false)?.FirstOrDefault();
                            if (sl2 != null)
                            {
                                sl2.Text = string.Format("{0}", value.sl.Digit(0));
                            }
                        }
                    }
                }
            }
            this.CacuTotalPrice();  //计算价格
        }

        private void AddDel_MouseClick(object sender, MouseEventArgs e)
        {
            // Handles the minus and plus labels of an add-on tile. The count comes from the sl
            // label, with any "x" stripped; empty text fails to parse and leaves 0. The unit price
            // comes from the displayed "¥" text. Plus increments the count, expands the tile, and
            // updates or adds the jl entry. Minus decrements, and at zero or below it collapses
            // the tile and drops the entry.
            var panel = ((sender as Label).Parent.Parent as FlowLayoutPanel);
            var keyContainer = panel.Controls.Find("key", false)?.FirstOrDefault();

            var slContainer = panel.Controls.Find("sl", false)?.FirstOrDefault();
            decimal.TryParse(slContainer.Text.Replace("x", ""), out decimal sl);

            var val = panel.Controls.Find("val", false)?.FirstOrDefault();
            // A new entry's je comes from this parsed display text, which Fill3 rounded to
            // _dj_digit, not directly from taste.price.
            decimal.TryParse(val.Text.Replace("¥", ""), out decimal price);
            if ((sender as Label).Name == "add")
            {
                sl += 1;
                slContainer.Text = sl.Digit(0).ToString();
                keyContainer.Height = 27;
                val.Height = 25;
                panel.BackgroundImage = Resources.round_l_on;
                panel.ForeColor = Color.FromArgb(243, 150, 26);
                foreach (Control child in panel.Controls)
                {
                    child.ForeColor = panel.ForeColor;
                }
                if (panel.Tag is Tb_Taste_Query taste)
                {
                    var jlitem = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                    if (jlitem != null)
                    {
                        jlitem.sl = sl;
                    }
                    else
                    {
                        // Example: the first plus on a collapsed tile turns the empty count into
                        // 0, then 1; the tile expands and a jl entry with sl 1 is added.
                        _tastes.jl.Add(new Taste() { type = taste.group_mc, text = taste.mc, sl = sl, je = price });
                    }
                }
            }
            else
            {
                sl -= 1;
                slContainer.Text = sl.Digit(0).ToString();
                // Example: minus on a count of 1 gives 0, so the text is cleared, the tile
                // collapses, its jl entry is removed and the method returns here.
                if (sl <= 0)
                {
                    keyContainer.Height = 39;
                    val.Height = 38;
                    slContainer.Text = string.Empty;
                    panel.BackgroundImage = Resources.round_l;
                    panel.ForeColor = Color.FromArgb(121, 121, 121);
                    foreach (Control child in panel.Controls)
                    {
                        child.ForeColor = panel.ForeColor;
                    }
                    if (panel.Tag is Tb_Taste_Query taste)
                    {
                        var item = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                        // When no entry matches, Remove receives null and simply returns false.
                        _tastes.jl.Remove(item);
                    }
                    return;
                }
                if (panel.Tag is Tb_Taste_Query taste2)
                {
                    var jlitem = _tastes.jl.FirstOrDefault(t => t.type == taste2.group_mc && t.text == taste2.mc && t.je == taste2.price);
                    if (jlitem != null)
                    {
                        jlitem.sl = sl;
                    }
                }
            }
            this.CacuTotalPrice();  //计算价格
        }

        private void CacuTotalPrice()
        {
            // The header price is the current spec's dj_ls plus je × sl over all add-ons in every
            // group and page: 12 + (2×1 + 1.5×2) = 17. Taste (kw) entries do not change it.
            this.lblPrice.Text = string.Format("¥{0}", (_model.dj_ls + this._tastes.jl.Sum(s => s.je * s.sl)).Digit(_dj_digit));
        }

        private void SelectedGroup_Click(object sender, EventArgs e)
        {
            // Shared by both group strips. It resets every tab in the clicked strip, highlights
            // the clicked one and loads that group's items with paging back at page 0. A parent
            // equal to flowLayoutPanel4 means the taste strip; any other parent is treated as the
            // add-on strip. FillGroup2 calls it with null EventArgs.
            if (sender is Label label)
            {
                if (label.Parent is FlowLayoutPanel panel)
                {
                    foreach (var item in panel.Controls)
                    {
                        if (item is Label label2)
                        {
                            label2.BackColor = Color.FromArgb(222, 236, 250);
                            label2.ForeColor = Color.FromArgb(67, 67, 67);
                        }
                    }

                    label.BackColor = Color.FromArgb(105, 168, 220);
                    label.ForeColor = Color.White;

                    if (label.Tag is Tb_Taste_Group taste)
                    {
                        if (panel.Equals(this.flowLayoutPanel4))
                        {
                            this._list2 = new BLL.Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, taste.id, 1);
                            this._pageindex2 = 0;
                            Fill2();
                        }
                        else
                        {
                            // Only the add-on side records the group, because Selected3_Click
                            // reads its flag_multiple.
                            _selectedTasteGroup = label.Tag as Tb_Taste_Group;
                            this._list3 = new BLL.Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, taste.id, 2);
                            this._pageindex3 = 0;
                            Fill3();
                        }
                    }
                }
            }
        }

        private void Selected1_Click(object sender, EventArgs e)
        {
            // Picks a spec. All spec tiles on the page are reset, the clicked one is highlighted,
            // and the Tb_Shopsp stored on its key label's Tag becomes _model. The header then
            // shows that spec's own dj_ls without the add-on sum, and CreateLines on confirm
            // builds from this _model.
            if (sender is Label label)
            {
                if (label.Parent is Panel panel)
                {
                    foreach (var item in flowLayoutPanel1.Controls)
                    {
                        if (item is Panel panel2)
                        {
                            panel2.BackgroundImage = Resources.round_m;
                            foreach (Control child in panel2.Controls)
                            {
                                child.ForeColor = Color.FromArgb(121, 121, 121);
                            }
                        }
                    }

                    panel.BackgroundImage = Resources.round_m_on;
                    // The Label cast holds because Build1 puts only labels into each spec tile.
                    foreach (Label child in panel.Controls)
                    {
                        child.ForeColor = Color.FromArgb(243, 150, 26);
                    }

                    if (panel.Controls.Find("key", false).First().Tag is Tb_Shopsp model)
                    {
                        _model = model;
                        lblPrice.Text = string.Format("¥{0}", _model.dj_ls.Digit(_dj_digit));
                    }
                }
            }
        }

        private void Selected2_Click(object sender, EventArgs e)
        {
            // Picks one taste item per group. The page is reset and the clicked tile highlighted.
            // _tastes.kw keeps a single entry per group name: its text is replaced, or a new entry
            // with sl 1 and je 0 is added. Clicking a highlighted tile leaves it selected.
            if (sender is Label label)
            {
                if (label.Parent is Panel panel)
                {
                    foreach (var item in flowLayoutPanel2.Controls)
                    {
                        if (item is Panel panel2)
                        {
                            panel2.BackgroundImage = Resources.round_m;
                            foreach (Control child in panel2.Controls)
                            {
                                child.ForeColor = Color.FromArgb(121, 121, 121);
                            }
                        }
                    }

                    panel.BackgroundImage = Resources.round_m_on;
                    foreach (Label child in panel.Controls)
                    {
                        child.ForeColor = Color.FromArgb(243, 150, 26);
                    }

                    if (panel.Tag is Tb_Taste_Query taste)
                    {
                        // The lookup uses the group name only, so choosing another item from the
                        // same group replaces the earlier pick instead of adding a second one.
                        var item = _tastes.kw.FirstOrDefault(t => t.type == taste.group_mc);
                        if (item != null)
                        {
                            item.text = taste.mc;
                        }
                        else
                        {
                            _tastes.kw.Add(new Taste() { type = taste.group_mc, text = taste.mc, sl = 1, je = 0 });
                        }
                    }
                }
            }
        }

        private void Selected3_Click(object sender, EventArgs e)
        {
            // Toggles an add-on through its key or val label. For a group with flag_multiple 0,
            // every tile on the page is first collapsed and its jl entry removed. That also turns
            // the clicked tile grey, so the toggle-off branch below is skipped in this mode and a
            // click always leaves that one add-on at quantity 1.
            if (sender is Label label)
            {
                if (label.Parent is Control panel)
                {
                    if (this._selectedTasteGroup != null && this._selectedTasteGroup.flag_multiple == 0)
                    {
                        foreach (var item in panel.Parent.Controls)
                        {
                            var keyContainer2 = (item as Control).Controls.Find("key", false)?.FirstOrDefault();
                            var slContainer2 = (item as Control).Controls.Find("sl", false)?.FirstOrDefault();
                            decimal.TryParse(slContainer2.Text.Replace("x", ""), out decimal sl2);

                            var val2 = (item as Control).Controls.Find("val", false)?.FirstOrDefault();
                            decimal.TryParse(val2.Text.Replace("¥", ""), out decimal price2);

                            keyContainer2.Height = 39;
                            val2.Height = 38;
                            slContainer2.Text = string.Empty;

                            (item as Control).BackgroundImage = Resources.round_l;
                            (item as Control).ForeColor = Color.FromArgb(121, 121, 121);
                            foreach (Control child in (item as Control).Controls)
                            {
                                child.ForeColor = (item as Control).ForeColor;
                            }
                            if ((item as Control).Tag is Tb_Taste_Query taste2)
                            {
                                var jlitem = _tastes.jl.FirstOrDefault(t => t.type == taste2.group_mc && t.text == taste2.mc && t.je == taste2.price);
                                _tastes.jl.Remove(jlitem);
                            }
                        }
                    }

                    var keyContainer = panel.Controls.Find("key", false)?.FirstOrDefault();

                    var slContainer = panel.Controls.Find("sl", false)?.FirstOrDefault();
                    decimal.TryParse(slContainer.Text.Replace("x", ""), out decimal sl);

                    var val = panel.Controls.Find("val", false)?.FirstOrDefault();
                    decimal.TryParse(val.Text.Replace("¥", ""), out decimal price);

                    // In multi-choice mode, an orange foreground marks a selected tile, so
                    // clicking it collapses the tile and removes its jl entry.
                    if (panel.ForeColor == Color.FromArgb(243, 150, 26))
                    {
                        keyContainer.Height = 39;
                        val.Height = 38;
                        slContainer.Text = string.Empty;
                        panel.BackgroundImage = Resources.round_l;
                        panel.ForeColor = Color.FromArgb(121, 121, 121);
                        foreach (Control child in panel.Controls)
                        {
                            child.ForeColor = panel.ForeColor;
                        }
                        if (panel.Tag is Tb_Taste_Query taste2)
                        {
                            var jlitem = _tastes.jl.FirstOrDefault(t => t.type == taste2.group_mc && t.text == taste2.mc && t.je == taste2.price);
                            _tastes.jl.Remove(jlitem);
                        }
                        return;
                    }
                    panel.BackgroundImage = Resources.round_l_on;
                    panel.ForeColor = Color.FromArgb(243, 150, 26);
                    foreach (Control child in panel.Controls)
                    {
                        child.ForeColor = panel.ForeColor;
                    }

                    // An unselected tile's count reads "0" or empty and parses as 0, so selecting
                    // it starts the add-on at quantity 1 with the displayed unit price.
                    if (sl == 0)
                    {
                        sl += 1;
                        slContainer.Text = sl.Digit(0).ToString();
                        keyContainer.Height = 27;
                        val.Height = 25;
                        panel.BackgroundImage = Resources.round_l_on;
                        panel.ForeColor = Color.FromArgb(243, 150, 26);
                        foreach (Control child in panel.Controls)
                        {
                            child.ForeColor = panel.ForeColor;
                        }

                        if (panel.Tag is Tb_Taste_Query taste)
                        {
                            _tastes.jl.Add(new Taste() { type = taste.group_mc, text = taste.mc, sl = sl, je = price });
                        }
                    }
                    //计算价格
                    this.CacuTotalPrice();
                }
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Refuses to confirm when the current spec has flag_gq 1: it shows a modal message and
            // keeps the form open. Otherwise the selections are serialized, and CreateLines
            // rebuilds _line from the current _model with that JSON, folding the add-on sum into
            // its prices. The line goes to TransfEvent before the form closes with DialogResult
            // OK.
            if (_model.flag_gq == 1)
            {
                using (var frm = new Utility.Messages("该菜品已售罄", false))
                {
                    frm.ShowDialog();
                    // Returning inside the using block still disposes the message form.
                    return;
                }
            }
            // Serializing here captures kw and jl as they stand, including add-ons chosen on pages
            // that are not currently shown.
            var jsondata = Utility.JsonConvert.SerializeObject(this._tastes);
            CreateLines(jsondata);
            //返回值
            this.DialogResult = DialogResult.OK;
            TransfEvent(this._line);
            this.Close();
        }
    }
}

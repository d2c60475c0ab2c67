/*
 * Lets the user choose tastes for one order line and sends back a rebuilt line whose unit price
 * includes any add-ons. The constructor finds the product by the line's id_shopsp, restores
 * earlier choices from the line's taste JSON into _tastes, loads the picture, and fills the group
 * tabs, which in turn load the first group's tastes. Slot controls are built once per container
 * and reused for every page, using Skip and Take over the current list; the colours show what is
 * selected, and Selected3_Click reads that state back from them. Clicks update _tastes (kw for
 * single choices, jl for counted add-ons), and btnConfirm_Click serialises it, rebuilds the line
 * through CreateLines and raises TransfEvent.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using BLL;
using Model;
using Utility;
using UI.Properties;
namespace UI
{
    /// <summary>
    /// 商品口味
    /// </summary>
    public partial class FrmTasteMeal : FormBase
    {
        /// <summary>
        /// Paging state as count, size and zero-based index triples. The 21 set pages the group
        /// tabs in flowLayoutPanel4 five at a time, and the 2 set pages the taste panels in
        /// flowLayoutPanel2 four at a time. A size stays zero until its fill method runs, and the
        /// page handlers divide by it.
        /// </summary>
        private int _pagecount1, _pagesize1, _pageindex1,
                   _pagecount2, _pagesize2, _pageindex2,
                   _pagecount21, _pagesize21, _pageindex21,
                   _pagecount31, _pagesize31, _pageindex31;
        /// <summary>
        /// Every shop item sharing the caller's id_xtsp, ordered by gg_sort_id.
        /// </summary>
        private List<Tb_Shopsp> _list;
        /// <summary>
        /// The item matching the caller's id_shopsp; CreateLines copies its prices, and every group
        /// and taste query is keyed by its id_xtsp.
        /// </summary>
        private Tb_Shopsp _model;
        /// <summary>
        /// Line rebuilt by CreateLines and handed to TransfEvent on confirm.
        /// </summary>
        private Line _line;
        /// <summary>
        /// Line passed in by the caller; CreateLines reads quantity, refund, dabao and table fields
        /// from it.
        /// </summary>
        private Line _lineLast;
        /// <summary>
        /// Taste entries of the selected type 1 group; Fill2 pages over them, so it can only run
        /// once this is loaded.
        /// </summary>
        private List<Tb_Taste_Query> _list2;
        /// <summary>
        /// Entries of a type 2 group, loaded when a tab outside flowLayoutPanel4 is clicked.
        /// </summary>
        private List<Tb_Taste_Query> _list3;
        /// <summary>
        /// Working selection. Selected2_Click keeps kw to one entry per group (type holds
        /// group_mc). jl holds add-ons with a count in sl and a price in je, and only jl changes
        /// the price in CreateLines.
        /// </summary>
        private Tastes _tastes = new Tastes();
        /// <summary>
        /// Last group tab clicked; Selected3_Click reads its flag_multiple, and it stays null until
        /// a tab is clicked.
        /// </summary>
        private Tb_Taste_Group _selectedTasteGroup;

        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// Raised by btnConfirm_Click with the rebuilt line; it is invoked without a null check, so
        /// a handler must be attached before the form is confirmed.
        /// </summary>
        public event TransfDelegate TransfEvent;

        public FrmTasteMeal(Line line)
        {
            InitializeComponent();

            _lineLast = line;

            
            // A line without id_xtsp gets it from its shop item record; the value is written into
            // the caller's Line object itself, so the caller sees it even when the form is closed
            // without confirming.
            if (string.IsNullOrEmpty(line?.id_xtsp))
            {
                var shopsp = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                line.id_xtsp = shopsp?.id_xtsp;
            }     

            // Loads the sibling items; below, only the one with the caller's id_shopsp is used.
            _list = new Tb_ShopspBLL().GetList(new { id_xtsp = line.id_xtsp })
                                               .OrderBy(t => t.gg_sort_id)
                                               .ToList();

            if (_list == null) return;

            _model = _list.FirstOrDefault(t => t.id == line.id_shopsp);

            // Everything after this needs _model. If the item is not found, the form keeps its
            // designer layout with no taste data loaded and no paging handlers wired, and _line
            // stays null.
            if (_model == null) return;

            // The taste JSON already on the line seeds both the price in CreateLines and _tastes,
            // so reopening the form for a line restores its earlier choices.
            var jsonstr = line?.taste ?? string.Empty;

            // Builds _line before _tastes is set; lblPrice shows the item's base dj_ls, not the
            // price with add-ons.
            CreateLines(jsonstr);

            lblName.Text = _model?.mc;
            lblPrice.Text = "¥" + _model?.dj_ls.Digit(2);

            // Falls back to an empty Tastes when deserialising yields null.
            _tastes = JsonConvert.DeserializeObject<Tastes>(jsonstr) ?? new Tastes();

            var filepath=PublicUtil.PicPath;

            // The product picture is the first file in PicPath whose name contains the line's
            // id_sp; when the folder does not exist, the designer's centred default image stays.
            if (Directory.Exists(filepath))
            {
                var dir = new DirectoryInfo(filepath);
                var files = dir.GetFiles();

                var fi = files?.FirstOrDefault(t => t.Name.Contains(line.id_sp));

                if (fi!=null)
                {
                   
                    // A null result from ReadImageFile also falls back to the default image.
                    pictureBox1.BackgroundImage = StreamUtil.ReadImageFile(fi.FullName) ?? Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureBox1.BackColor = System.Drawing.Color.Transparent;
                }
                else
                {
                    // With no matching file, the default image is centred on a light grey
                    // background instead of stretched.
                    pictureBox1.BackgroundImage =  Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Center;
                    pictureBox1.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                }
            }
           
            //提交口味分类
            kwzPrevious.MouseClick += PageKwz_MouseDown;
            // Both arrows share one handler, which tells them apart by sender; the same holds for
            // the pair below.
            kwzNext.MouseClick += PageKwz_MouseDown;

            //消减口味分类
            lblPrevious2.MouseClick += Page2_MouseDown;
            lblNext2.MouseClick += Page2_MouseDown;         

            Fill1();

            // Builds the group tabs and, through the first tab on the page, loads and shows that
            // group's tastes via Fill2.
            FillGroup1();

            FillGroup2();
        }
        /// <summary>
        /// Rebuilds _line from scratch each time, starting from _model and the caller's line, so
        /// calling it again on confirm does not add add-on prices twice; the JSON argument decides
        /// the surcharge.
        /// </summary>
        private void CreateLines(string jsonstr)
        {
            if (_model == null) return;

            // Starts from a Line produced from the item by Mapper; the assignments below override
            // or fill in the order-specific values.
            _line = _model.Mapper<Line, Tb_Shopsp>();

            // A zero sequence number or quantity from the caller becomes 1, so a fresh line is
            // priced for one portion. The tuicai, je_dabao, je_payyh_fp and id_table values carry
            // over unchanged.
            _line.xh = _lineLast.xh == 0 ? 1 : _lineLast.xh;
            _line.sl = _lineLast.sl == decimal.Zero ? decimal.One : _lineLast.sl;
            _line.sl_tuicai = _lineLast.sl_tuicai;
            _line.je_tuicai = _lineLast.je_tuicai;
            _line.cause_tuicai = _lineLast.cause_tuicai;
            _line.dj_dabao = _model.dj_dabao;
            _line.je_dabao = _lineLast.je_dabao;
            _line.je_payyh_fp = _lineLast.je_payyh_fp;
            _line.id_table = _lineLast.id_table;

            // Base prices come from the item, not from the caller's line, so any earlier price on
            // the line is replaced. The amounts are first computed without add-ons and with zk at
            // 1.
            _line.dj_ls = _model.dj_ls.Digit(2);

            _line.dj = _model.dj_ls.Digit(2);
            _line.id_shopsp = _model.id;
            _line.dw = _model.dw;
            _line.je = (_line.dj * _line.sl).Digit(2);
            _line.je_ys = _line.je;
            _line.zk = decimal.One;
            _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(2);
            _line.is_dj_hy = 0;

            _line.taste = jsonstr;

            // Member prices that are zero after mapping fall back to the retail price, so the
            // add-on surcharges below are added to a non-zero base.
            _line.dj_hy = _line.dj_hy == decimal.Zero ? _line.dj_ls : _line.dj_hy;
            _line.dj_hy2 = _line.dj_hy2 == decimal.Zero ? _line.dj_ls : _line.dj_hy2;
            _line.dj_hy3 = _line.dj_hy3 == decimal.Zero ? _line.dj_ls : _line.dj_hy3;

            // Each add-on adds je times sl to the retail, current and member prices. Example:
            // dj_ls 12.00 with add-ons {je 2, sl 3} and {je 1.5, sl 2} gives 12 + 6 + 3 = 21.00,
            // and dj_jl ends as the last entry's product, 3.
            var taste = JsonConvert.DeserializeObject<Tastes>(_line.taste);
            if (taste != null && taste.jl != null)
            {
                foreach (var item in taste.jl)
                {
                    _line.dj_ls += item.je * item.sl;
                    _line.dj = _line.dj_ls;
                    _line.dj_hy += item.je * item.sl;
                    _line.dj_hy2 += item.je * item.sl;
                    _line.dj_hy3 += item.je * item.sl;
                    _line.dj_jl = item.je * item.sl;
                }
            }

            // Amounts are recomputed from the surcharged unit price: with dj 21.00 and sl 2, je
            // and je_ys become 42.00, and je_zk is also 42.00 since zk is 1.
            _line.je = (_line.dj * _line.sl).Digit(2);
            _line.je_ys = _line.je;
            _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(2);
        }
        /// <summary>
        /// Pages the group tabs. Previous stops at page 0. Next finds the page count by ceiling
        /// division: 12 groups at 5 per page give (12 + 4) / 5 = 3 pages, so the index stops at 2.
        /// FillGroup1 sets _pagesize21 before the arrows can be shown.
        /// </summary>
        private void PageKwz_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(kwzPrevious))
            {
                if (_pageindex21 < 1) return;

                _pageindex21--;
            }
            else
            {
                var maxIndex1 = (_pagecount21 + _pagesize21 - 1) / _pagesize21;

                if (_pageindex21 == maxIndex1 - 1) return;

                _pageindex21++;
            }

            // Refills the same five labels; the first label on the new page is highlighted and its
            // tastes are loaded.
            FillGroup1();
        }
        private void PageJlz_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void Page1_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Pages the taste panels the same way with four per page: 9 entries give (9 + 3) / 4 = 3
        /// pages, indices 0 to 2. Fill2 reuses the panels built on its first call.
        /// </summary>
        private void Page2_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(lblPrevious2))
            {
                if (_pageindex2 < 1) return;

                _pageindex2--;
            }
            else
            {
                var maxIndex2 = (_pagecount2 + _pagesize2 - 1) / _pagesize2;

                if (_pageindex2 == maxIndex2 - 1) return;

                _pageindex2++;
            }

            Fill2();
        }
        private void Page3_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Closes without raising TransfEvent, so _line and the choices made here are not passed
        /// back.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Greys every taste panel and empties both kw and jl, dropping the choices of every group,
        /// including groups not on screen; nothing is sent until confirm.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            foreach (Control item in flowLayoutPanel2.Controls)
            {
                item.BackgroundImage = Resources.round_m;
                item.ForeColor = Color.FromArgb(121, 121, 121);

                foreach (var chiild in item.Controls)
                {
                    (chiild as Control).ForeColor = item.ForeColor;
                }
            }

            _tastes.kw = new List<Taste>();
            _tastes.jl = new List<Taste>();
        }
        /// <summary>
        /// 生成分类
        /// </summary>
        /// <param name="container"></param>
        /// <param name="_xcount">列</param>
        /// <param name="_ycount">行</param>
        /// <param name="_margin"></param>
        public void BuildGruop(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Controls are built once per container; later calls return here, and the fill methods
            // only change the Text, Tag and visibility of the existing ones.
            if (container.Controls.Count > 0) return;

            var containerWidth = container.Width;
            var containerHeight = container.Height;

            // One label per slot, _xcount * _ycount in all; each is 76 px wide with no margin, so
            // five fill the 380 px of flowLayoutPanel4 exactly.
            var n = _xcount * _ycount;

            int itemWidth = (containerWidth - (_xcount * _margin) - _margin) / _xcount;

            for (var i = 1; i <= n; i++)
            {
                Control item = new Label()
                {
                    BackColor = Color.FromArgb(222, 236, 250),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new System.Drawing.Point(0, 0),
                    Margin = new System.Windows.Forms.Padding(0),
                    Name = "key",
                    Size = new System.Drawing.Size(76, 42),
                    TextAlign = ContentAlignment.MiddleCenter
                };

                container.Controls.Add(item);
                // Every tab shares SelectedGroup_Click, which reads the group from Tag.
                item.Click += SelectedGroup_Click;
            }
        }
        /// <summary>
        /// 生成口味
        /// </summary>
        /// <param name="container"></param>
        /// <param name="_xcount"></param>
        /// <param name="_ycount"></param>
        /// <param name="_margin"></param>
        public void Build1(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0) return;

            var containerWidth = container.Width;
            var containerHeight = container.Height;

            var n = _xcount * _ycount;

            int itemWidth = (containerWidth - (_xcount * _margin) - _margin) / _xcount;

            for (var i = 1; i <= n; i++)
            {
                // Each slot is a panel with a 'key' label filling it and a smaller 'val' label
                // docked at the bottom; both send clicks to Selected1_Click.
                Control item = new Panel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new System.Drawing.Size(106, 58),
                    BackgroundImage = Resources.round_m,
                    Margin = new System.Windows.Forms.Padding(0, 15, 11, 0)
                };

                container.Controls.Add(item);

                Control label1 = new Label()
                {
                    Name = "key",
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.BottomCenter,
                    Size = new Size(106, 29),
                    Dock = DockStyle.Fill,
                    BackColor =Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                item.Controls.Add(label1); label1.Click += Selected1_Click;

                Control label2 = new Label()
                {
                    Name = "val",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.TopCenter,
                    Size = new Size(106, 29),
                    Dock = DockStyle.Bottom, 
                    BackColor = Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                item.Controls.Add(label2); label2.Click += Selected1_Click;
            }
        }
        /// <summary>
        /// 消减口味
        /// </summary>
        /// <param name="container"></param>
        /// <param name="_xcount"></param>
        /// <param name="_ycount"></param>
        /// <param name="_margin"></param>
        public void Build2(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0) return;

            var containerWidth = container.Width;
            var containerHeight = container.Height;

            var n = _xcount * _ycount;

            int itemWidth = (containerWidth - (_xcount * _margin) - _margin) / _xcount;

            // Four 106 px panels with an 11 px right margin take 4 * 117 = 468 px, which fits in
            // the 470 px of flowLayoutPanel2.
            for (var i = 1; i <= n; i++)
            {
                Control flp1 = new Panel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new System.Drawing.Size(106, 58),
                    BackgroundImage = Resources.round_m,
                    Margin = new System.Windows.Forms.Padding(0, 15, 11, 0)
                };

                container.Controls.Add(flp1);

                // The panel's only child is this 'key' label, which covers it and so receives the
                // clicks; Selected2_Click reaches the panel through Parent.
                var label1 = new Label()
                {
                    Name = "key",
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Dock = DockStyle.Fill, 
                    BackColor = Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                flp1.Controls.Add(label1); label1.Click += Selected2_Click;
            }
        }
        /// <summary>
        /// 加减口味
        /// </summary> 
        public void Build3(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0) return;

            var containerWidth = container.Width;
            var containerHeight = container.Height;

            var n = _xcount * _ycount;

            int itemWidth = (containerWidth - (_xcount * _margin) - _margin) / _xcount;

            for (var i = 1; i <= n; i++)
            {
                // Each slot stacks 'key', 'val' and 'sl' labels in a 77 px flow panel. Unselected,
                // key 39 + val 38 = 77 px fill it and push the 'sl' row out of view; selecting
                // shrinks them to 27 + 25, which leaves 25 px for the count row.
                var flp = new FlowLayoutPanel()
                {
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Size = new System.Drawing.Size(106, 77),
                    BackgroundImage = Resources.round_l,
                    Margin = new System.Windows.Forms.Padding(0, 15, 11, 0),
                    Padding = new System.Windows.Forms.Padding(0)
                };

                var label1 = new Label()
                {
                    Name = "key",
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.BottomCenter,
                    Size = new Size(106, 39),
                    BackColor = Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                var label2 = new Label()
                {
                    Name = "val",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.TopCenter,
                    Size = new Size(106, 38),
                    BackColor = Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                var label3 = new Label()
                {
                    Name = "sl",
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Size = new Size(106, 25),
                    AutoEllipsis = true,
                    BackColor = Color.Transparent,
                    Margin = new System.Windows.Forms.Padding(0)
                };

                var labelDel = new Label()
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

                var labelAdd = new Label()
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

                container.Controls.Add(flp);

                flp.Controls.Add(label1);
                flp.Controls.Add(label2);
                flp.Controls.Add(label3);

                // The minus and plus labels sit inside the count label at x 2 and x 78, so
                // AddDel_MouseClick reaches the slot through Parent.Parent.
                label3.Controls.Add(labelDel);
                label3.Controls.Add(labelAdd);

                labelDel.MouseClick += AddDel_MouseClick;
                labelAdd.MouseClick += AddDel_MouseClick;

                // Clicking the name or the price toggles the whole slot through Selected3_Click.
                label1.Click += Selected3_Click;
                label2.Click += Selected3_Click;
            }
        }
        /// <summary>
        /// 口味分类
        /// </summary>
        private void FillGroup1()
        {
            // Type 1 groups for the product. With none, the tab strip is hidden and no taste list
            // is loaded, because no slot gets an entity.
            var group1List = new Tb_Sp_Taste_GroupBLL().GetGroupList(_model.id_xtsp, 1);
            _pagecount21 = group1List.Count; if (_pagecount21 == 0) panel2.Visible = false;       

            if (_pagecount21 > 5)
                kwzPrevious.Visible = line1.Visible = kwzNext.Visible = true;

            _pagesize21 = 5;

            // Groups for the current page: page index 1 skips five and takes the next five.
            var s1 = group1List.Skip(_pageindex21 * _pagesize21).Take(_pagesize21).ToList();

            BuildGruop(flowLayoutPanel4, 5, 1, 0);

            // Slots past the page's groups are hidden. The first shown slot is highlighted, and
            // its type 1 tastes are loaded into _list2 before Fill2 draws them.
            for (var i = 0; i < flowLayoutPanel4.Controls.Count; i++)
            {
                Tb_Taste_Group entity = null;

                if (s1.Count() > i) entity = s1[i];

                if (flowLayoutPanel4.Controls[i] is Label label)
                {
                    if (entity == null)
                    {
                        label.Visible = false;
                    }
                    else
                    {
                        label.Tag = entity;
                        label.Visible = true;
                        label.Text = entity.mc;
                        if (i == 0)
                        {
                            _list2 = new Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, entity.id, 1);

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
            var group1List = new Tb_Sp_Taste_GroupBLL().GetGroupList(_model.id_xtsp, 2);

            _pagecount31 = group1List.Count;
            _pagesize31 = 5;
            var s3 = group1List.Skip(_pageindex31 * _pagesize31).Take(_pagesize31).ToList();
        }
        private void Fill1()
        {
            _pagecount1 = _list.Count;
            _pagesize1 = 4;

            var p1 = _list.Skip(_pageindex1 * _pagesize1).Take(_pagesize1).ToList();
        }
        private void Fill2()
        {
            // Needs _list2 loaded; the arrows appear when the group has more than four entries.
            _pagecount2 = _list2.Count;

            if (_pagecount2 > 4) lblPrevious2.Visible = lblNext2.Visible = true;
            _pagesize2 = 4;

            var p2 = _list2.Skip(_pageindex2 * _pagesize2).Take(_pagesize2).ToList();

            Build2(flowLayoutPanel2, 4, 1, 0);

            // Each slot is reset to the unselected look before reuse, because the panels keep the
            // colours of the previous page or group.
            for (var i = 0; i < flowLayoutPanel2.Controls.Count; i++)
            {
                Tb_Taste_Query entity = null;

                if (p2.Count() > i) entity = p2[i];

                if (flowLayoutPanel2.Controls[i] is Panel flp)
                {
                    if (entity == null)
                    {
                        flp.Visible = false;
                    }
                    else
                    {
                        flp.BackgroundImage = Resources.round_m;
                        flp.ForeColor = Color.FromArgb(121, 121, 121);

                        foreach (var chiild in flp.Controls)
                        {
                            (chiild as Control).ForeColor = flp.ForeColor;
                        }

                        flp.Tag = entity;
                        flp.Visible = true;

                        // Build2 slots have only the 'key' label, so the entry name goes there.
                        flp.Controls.Find("key", false).FirstOrDefault().Text = entity.mc;

                        // A slot is highlighted when kw already holds this group's name as type
                        // and this entry's name as text, so restored or earlier choices stay
                        // visible after paging.
                        if (_tastes != null && _tastes.kw.FirstOrDefault(t => t.type == entity.group_mc  && t.text == entity.mc) != null)
                        {
                            flp.BackgroundImage = Resources.round_m_on;
                            flp.ForeColor = Color.FromArgb(243, 150, 26);

                            foreach (var chiild in flp.Controls)
                            {
                                (chiild as Control).ForeColor = flp.ForeColor;
                            }
                        }
                    }
                }
            }
        }
        private void Fill3()
        {
        }
        /// <summary>
        /// Count and price are read back from the slot's labels, with 'x' stripped from the count
        /// and '¥' from the price. Text that does not parse counts as 0, so an empty count starts
        /// at 0 and the first plus makes it 1.
        /// </summary>
        private void AddDel_MouseClick(object sender, MouseEventArgs e)
        {
            //加减
            var parent = (sender as Label).Parent.Parent;
            Control key = parent.Controls.Find("key", false).FirstOrDefault();
            Control sl = parent.Controls.Find("sl", false).FirstOrDefault();
            decimal.TryParse(sl.Text.Replace("x", ""), out decimal n);

            Control val = parent.Controls.Find("val", false).FirstOrDefault();
            decimal.TryParse(val.Text.Replace("¥", ""), out decimal v);

            // Plus shows the new count and shrinks key and val so the count row fits. It
            // highlights the slot and stores the count in the jl entry matched by group, name and
            // price, adding one when none exists.
            if ((sender as Label).Name == "add")
            {
                n += 1;
                sl.Text = n.Digit(0) + "";

                key.Height = 27;
                val.Height = 25;

                parent.BackgroundImage = Resources.round_l_on;
                parent.ForeColor = Color.FromArgb(243, 150, 26);

                foreach (var chiild in parent.Controls)
                {
                    (chiild as Control).ForeColor = parent.ForeColor;
                }

                if (parent.Tag is Tb_Taste_Query taste)
                {
                    var taste2 = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc
                    && t.text == taste.mc
                    && t.je == taste.price);

                    if (taste2 != null)
                    {
                        taste2.sl = n;
                    }
                    else
                    {
                        _tastes.jl.Add(new Taste
                        {
                            type = taste.group_mc,
                            text = taste.mc,
                            sl = n,
                            je = v
                        });
                    }
                }
            }
            else
            {
                n-=1;
                sl.Text = n.Digit(0) + "";

                // Minus to zero or below restores the tall unselected layout, clears the count and
                // removes the matching jl entry; List.Remove with no match just returns false.
                if (n <= decimal.Zero)
                {
                    key.Height = 39;
                    val.Height = 38;
                    sl.Text = string.Empty;
                    parent.BackgroundImage = Resources.round_l;
                    parent.ForeColor = Color.FromArgb(121, 121, 121);

                    foreach (var chiild in parent.Controls)
                    {
                        (chiild as Control).ForeColor = parent.ForeColor;
                    }

                    if (parent.Tag is Tb_Taste_Query taste)
                    {
                        var t = _tastes.jl.FirstOrDefault(t2 => t2.type == taste.group_mc && t2.text == taste.mc && t2.je == taste.price);

                        _tastes.jl.Remove(t);
                    }
                }
                else
                {
                    // Otherwise only the stored count follows the displayed one; for example, 3
                    // then minus gives 2 in both.
                    if (parent.Tag is Tb_Taste_Query taste)
                    {
                        var t = _tastes.jl.FirstOrDefault(t2 => t2.type == taste.group_mc && t2.text == taste.mc && t2.je == taste.price);

                        if (t != null)
                        {
                            t.sl = n;
                        }
                    }
                }
            }
        }        
        //点击口味分类
        private void SelectedGroup_Click(object sender, EventArgs e)
        {
            // All tabs return to the default colours, then the clicked one is highlighted; a tab
            // without a Tag only changes colour.
            if (sender is Label label)
            {
                if (label.Parent is FlowLayoutPanel flp)
                {
                    foreach (var item in flp.Controls)
                    {
                        if (item is Label l)
                        {
                            l.BackColor = Color.FromArgb(222, 236, 250);
                            l.ForeColor = Color.FromArgb(67, 67, 67);
                        }
                    }

                    label.BackColor = Color.FromArgb(105, 168, 220);
                    label.ForeColor = Color.White;

                    var group = label.Tag as Tb_Taste_Group;

                    if (group != null)
                    {
                        _selectedTasteGroup = label.Tag as Tb_Taste_Group;

                        // Resetting _pageindex2 makes the new group start on its first page.
                        // Without it, an index left from a longer list could land past the end and
                        // hide every panel.
                        if (flp.Equals(flowLayoutPanel4))
                        {
                            _pageindex2 = 0; _list2 = new Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, group.id, 1);
                            Fill2();
                        }
                        else
                        {
                            // Tabs outside flowLayoutPanel4 load type 2 entries instead.
                            _list3 = new Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_xtsp, group.id, 2);
                            Fill3();
                        }
                    }
                }
            }            
        }
        private void Selected1_Click(object sender, EventArgs e)
        {

        }
        //消减口味
        private void Selected2_Click(object sender, EventArgs e)
        {
            // Single choice per group. Every slot on the page shows the same group, so the page is
            // greyed, the clicked slot is highlighted, and kw is then updated to match.
            if (sender is Label label)
            {
                if (label.Parent is Panel flp)
                {
                    foreach (var item in flowLayoutPanel2.Controls)
                    {
                        if (item is Panel l)
                        {
                            l.BackgroundImage = Resources.round_m;
                            foreach (var chiild in l.Controls)
                            {
                                (chiild as Control).ForeColor = Color.FromArgb(121, 121, 121);
                            }
                        }
                    }

                    flp.BackgroundImage = Resources.round_m_on;
                    foreach (Label l in flp.Controls)
                    {
                        l.ForeColor = Color.FromArgb(243, 150, 26);
                    }

                    if (flp.Tag is Tb_Taste_Query taste)
                    {
                        var val = label.Controls.Find("val", false).FirstOrDefault();
                        // The kw entry for this group decides the outcome. The same name toggles
                        // it off and greys the slot again, a different name replaces the text, and
                        // no entry adds one with sl 1 and je 0, which adds nothing to the price.
                        var cur = _tastes.kw.FirstOrDefault(kw => kw.type == taste.group_mc);

                        if (cur != null)
                        {
                            if (cur.text == taste.mc)
                            {
                                flp.BackgroundImage = Resources.round_m;
                                foreach (var chiild in flp.Controls)
                                {
                                    (chiild as Control).ForeColor = Color.FromArgb(121, 121, 121);
                                }
                                _tastes.kw.Remove(cur);
                            }
                            else
                            {
                                cur.text = taste.mc;
                            }
                        }
                        else
                        {
                            _tastes.kw.Add(new Taste { type = taste.group_mc, text = taste.mc, sl = 1, je = 0 });
                        }
                    }
                }
            }
        }
        //加减口味
        private void Selected3_Click(object sender, EventArgs e)
        {
            // Toggles an add-on slot. Its selected state is the slot's ForeColor, compared against
            // the orange used when selecting.
            if (sender is Label label)
            {
                if (label.Parent is Control flp)
                {
                    // When the group allows only one choice (flag_multiple 0), every slot in the
                    // container is greyed and its jl entry removed first. The clicked slot is
                    // greyed too, so it then falls to the select branch and starts again at count
                    // 1.
                    if (_selectedTasteGroup != null && _selectedTasteGroup.flag_multiple == 0)
                    {
                        foreach (var item in flp.Parent.Controls)
                        {
                            var key = (item as Control).Controls.Find("key", false).FirstOrDefault();
                            var sl = (item as Control).Controls.Find("sl", false).FirstOrDefault();
                            decimal.TryParse(sl.Text.Replace("x", ""), out decimal n);

                            var val = (item as Control).Controls.Find("val", false).FirstOrDefault();
                            decimal.TryParse(val.Text.Replace("¥", ""), out decimal v);

                            key.Height = 39;
                            val.Height = 38;
                            sl.Text = string.Empty;
                            (item as Control).BackgroundImage = Resources.round_l;
                            (item as Control).ForeColor = Color.FromArgb(121, 121, 121);

                            foreach (var chiild in (item as Control).Controls)
                            {
                                (chiild as Control).ForeColor = (item as Control).ForeColor;
                            }

                            if ((item as Control).Tag is Tb_Taste_Query taste)
                            {
                                var t = _tastes.jl.FirstOrDefault(t2 => t2.type == taste.group_mc && t2.text == taste.mc && t2.je == taste.price);

                                _tastes.jl.Remove(t);
                            }
                        }
                    }

                    var key2 = flp.Controls.Find("key", false).FirstOrDefault();
                    var sl2 = flp.Controls.Find("sl", false).FirstOrDefault();
                    decimal.TryParse(sl2.Text.Replace("x", ""), out decimal n2);
                    var val2 = flp.Controls.Find("val", false).FirstOrDefault();
                    decimal.TryParse(val2.Text.Replace("¥", ""), out decimal v2);

                    // Already selected: deselect it, restore the tall layout and drop its jl
                    // entry.
                    if (flp.ForeColor == Color.FromArgb(243, 150, 26))
                    {
                        key2.Height = 39;
                        val2.Height = 38;
                        sl2.Text = string.Empty;
                        flp.BackgroundImage = Resources.round_l;
                        flp.ForeColor = Color.FromArgb(121, 121, 121);

                        foreach (var chiild in flp.Controls)
                        {
                            (chiild as Control).ForeColor = flp.ForeColor;
                        }

                        if (flp.Tag is Tb_Taste_Query taste)
                        {
                            var t = _tastes.jl.FirstOrDefault(t2 => t2.type == taste.group_mc && t2.text == taste.mc && t2.je == taste.price);

                            _tastes.jl.Remove(t);
                        }
                    }
                    else
                    {
                        flp.BackgroundImage = Resources.round_l_on;
                        flp.ForeColor = Color.FromArgb(243, 150, 26);

                        foreach (var chiild in flp.Controls)
                        {
                            (chiild as Control).ForeColor = flp.ForeColor;
                        }

                        // Selecting a slot with no count sets it to 1 and adds a jl entry with the
                        // displayed price; a slot that already shows a count only changes colour.
                        if (n2 == decimal.Zero)
                        {
                            n2 += 1;
                            sl2.Text = n2.Digit(0) + "";

                            key2.Height = 27;
                            val2.Height = 25;

                            flp.BackgroundImage = Resources.round_l_on;
                            flp.ForeColor = Color.FromArgb(243, 150, 26);

                            foreach (var chiild in flp.Controls)
                            {
                                (chiild as Control).ForeColor = flp.ForeColor;
                            }

                            if (flp.Tag is Tb_Taste_Query taste)
                            {
                                _tastes.jl.Add(new Taste
                                {
                                    type = taste.group_mc,
                                    text = taste.mc,
                                    sl = n2,
                                    je = v2
                                });
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Serialises the current choices and rebuilds _line with them, so its price includes the
        /// add-ons. It then passes the line to the event handlers before closing.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var jsonstr = JsonConvert.SerializeObject(_tastes);

            CreateLines(jsonstr);

            this.DialogResult = DialogResult.OK;

            TransfEvent.Invoke(_line);

            this.Close();
        }
    }
}

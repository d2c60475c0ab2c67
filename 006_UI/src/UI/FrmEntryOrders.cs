/*
 * Shows held orders (Td_Ls_Gd_1) in a paged list on the left and the selected order's detail lines
 * (Td_Ls_Gd_2) in a paged grid on the right, and lets the user delete, settle or take back the
 * selected order. The constructor builds fixed pools of row controls once. BindData then loads and
 * filters orders, and FillHead pours the current page into those rows and auto-selects the first
 * one, which loads that order's lines and calls FillBody. The selection lives in _head and in a
 * row's highlight colour, while paging state lives in static index and size fields. Settle and
 * take-back both map the lines to Line objects, look up the member, hand everything off, then
 * delete the order and reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Model;
using Utility;
using BLL;
using Model.Enums;

namespace UI
{
    public partial class FrmEntryOrders : FormBase
    {
        /// <summary>
        /// Signature for handing a taken-back order to a subscriber: its mapped lines, the member
        /// if one was found (otherwise null), and the order's paihao, flag_type and bz.
        /// </summary>
        public delegate void TransfDelegate(List<Model.Line> lines, Model.Member member, string paihao, int flag_type, string bz);
        /// <summary>
        /// Raised only by btnGet_Click, after which the order is deleted and this form closes.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Order whose lines are shown. It is set by the first row in FillHead or by a row click,
        /// cleared when a page comes up empty, and required by delete, settle and take-back.
        /// </summary>
        Td_Ls_Gd_1 _head = null;
        /// <summary>
        /// These fields are static, so paging totals, indexes and page sizes are shared by every
        /// instance of this form. The sizes are fixed by BuildHead and BuildBody from panel
        /// heights, and the indexes are zero-based page numbers.
        /// </summary>
        public static int _headtotal = 0;
        public static int _headindex = 0;
        public static int _headsize = 0;
        public static int _bodytotal = 0;
        public static int _bodyindex = 0;
        public static int _bodysize = 0;
        string datetime = string.Empty;
        /// <summary>
        /// Full order list from the last BindData, already filtered by the search box and sorted
        /// newest first. The head paging handlers slice their pages from it.
        /// </summary>
        List<Model.Td_Ls_Gd_1> headList = new List<Model.Td_Ls_Gd_1>();
        /// <summary>
        /// Lines of the selected order. FillBody reassigns this to whatever full list it receives,
        /// so both the footer totals and the settle/take-back mapping read it.
        /// </summary>
        List<Model.Td_Ls_Gd_2> _body = new List<Model.Td_Ls_Gd_2>();
        BLL.GrantBLL grantBLL = new GrantBLL();

        public FrmEntryOrders()
        {
            // The designer sizes must exist before BuildHead and BuildBody run, because both
            // derive their row counts from the panel heights.
            InitializeComponent();
            datetime = DateTime.Now.ToString("yyyy-MM-dd");
            /*head*/
            BuildHead(this.head);
            // Steps back one page and does nothing at page 0. The slice is passed as filterlist,
            // so FillHead shows it directly.
            this.headPrevious.Click += (o, e) =>
            {
                if (_headindex < 1) return;
                _headindex--;
                FillHead(this.head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            this.headNext.Click += (o, e) =>
            {
                // Ceiling division gives the page count. For example, 23 orders at 6 per page give
                // (23 + 5) / 6 = 4 pages, so the last index is 3 and a click there does nothing.
                int _page = (headList.Count + _headsize - 1) / _headsize;
                if (_headindex == _page - 1) return;
                _headindex++;
                FillHead(this.head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            /*body*/
            BuildBody(this.body);
            // Same paging for the detail grid, using _body and _bodysize. The page slice is passed
            // as filterlist while _body stays the full list.
            this.bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1) return;
                _bodyindex--;
                FillBody(this.body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            this.bodyNext.Click += (o, e) =>
            {
                // Example: 25 lines at 10 per page give (25 + 9) / 10 = 3 pages, with indexes 0 to
                // 2.
                int page = (_body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == page - 1) return;
                _bodyindex++;
                FillBody(this.body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }

        #region events
        /// <summary>
        /// Clicking the placeholder text over the box moves focus into the text box underneath it.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lblSearch))
            {
                this.txtSearch.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtSearch))
            {
                // The placeholder label shows only while the box is empty.
                this.lblSearch.Visible = this.txtSearch.Text.Length < 1;
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            // Clearing the text before BindData means no paihao condition is added, so all orders
            // come back.
            this.txtSearch.Text = string.Empty;
            BindData();
        }
        #endregion
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPreorder_Load(object sender, EventArgs e)
        {
            // Orders are first loaded here, after the constructor has built the empty row pools.
            BindData();
        }

        private void BindData()
        {
            // GetCount is called without the search table, so the count shown in label1 stays the
            // same whatever the filter, while the list below is filtered.
            Td_Ls_Gd_1BLL bll1 = new Td_Ls_Gd_1BLL();
            var total = bll1.GetCount();
            Hashtable table1 = new Hashtable();
            if (!string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
            {
                // Only a non-blank, trimmed search adds the paihao condition; a blank box leaves
                // the table empty.
                table1.Add("paihao", Model.SCBuild.Like(this.txtSearch.Text.Trim()));
            }
            // Sorts newest rq_create first. Resetting _headindex before FillHead puts the view on
            // page 0, whose first row becomes the selection.
            headList = bll1.GetList(table1).OrderByDescending(t => t.rq_create).ToList();
            _headindex = 0;
            FillHead(this.head, headList);
            this.label1.Text = string.Format("待结单列表（{0}）", total);
        }

        #region head
        /// <summary>
        /// Creates _headsize reusable row panels once; a second call returns immediately because
        /// the container already has children. Each row holds ph, rq and hy labels plus a 1-pixel
        /// bottom line, and FillHead finds them by those names.
        /// </summary>
        public void BuildHead(FlowLayoutPanel container)
        {

            if (container.Controls.Count > 0) return;
            container.Controls.Clear();
            // Rows are 50 + 18 = 68 pixels tall, so the designer height of 449 gives 449 / 68 = 6
            // rows per page.
            _headsize = (container.Height / 68);
            for (int i = 1; i <= _headsize; i++)
            {
                var content = new Panel() { Name = "content", BackColor = Color.Transparent, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(310, 50 + 18) };
                container.Controls.Add(content);
                Label ph = new Label()
                {
                    Name = "ph",
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 10),
                    Size = new Size(200, 21),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                content.Controls.Add(ph);
                Label rq = new Label()
                {
                    Name = "rq",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 36),
                    Size = new Size(200, 21),
                    TextAlign = ContentAlignment.BottomLeft
                };
                content.Controls.Add(rq);
                Label hy = new Label()
                {
                    Name = "hy",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Image = Properties.Resources.crown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(210, 36),
                    Size = new Size(100, 21),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoEllipsis = true
                };
                content.Controls.Add(hy);
                Label line = new Label()
                {
                    Location = new Point(0, 67),
                    Name = "line",
                    Size = new Size(content.Width, 1),
                    BackColor = Color.FromArgb(228, 228, 228)
                };
                content.Controls.Add(line);
                // Clicks on any label or on the row itself go to Head_MouseClick, which resolves
                // the row panel from either sender.
                ph.MouseDown += Head_MouseClick;
                hy.MouseDown += Head_MouseClick;
                rq.MouseDown += Head_MouseClick;
                content.MouseDown += Head_MouseClick;
            }
        }

        /// <summary>
        /// Fills the pooled rows from list, or from filterlist when one is given. Rows beyond the
        /// data are hidden, and each shown row keeps its order in Tag for Head_MouseClick. Row 0 of
        /// a non-empty page is made the selection, so every such refill reloads the detail grid.
        /// </summary>
        public void FillHead(FlowLayoutPanel container, List<Td_Ls_Gd_1> list, List<Td_Ls_Gd_1> filterlist = null)
        {
            var _list = (list == null ? new List<Td_Ls_Gd_1>() : list);
            if (filterlist != null)
            {
                _list = filterlist;
            }
            // When the full list is passed, as BindData does, the page at _headindex is cut out
            // here. A list no longer than one page is used as is.
            if (_list.Count > _headsize)
            {
                _list = _list.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }

            // An empty page clears the selection and blanks the detail grid, since no row 0 will
            // be filled below.
            if (_list.Count == 0)
            {
                _head = null;
                FillBody(body, new List<Td_Ls_Gd_2>(), null);
            }

            for (int r = 0; r < container.Controls.Count; r++)
            {
                Model.Td_Ls_Gd_1 head = null;
                if (_list.Count > r)
                {
                    head = _list[r];
                }

                // Rows map one-to-one to the container's children in order, because BuildHead adds
                // only row panels.
                Control rowcontainer = container.Controls[r];

                if (head == null)
                    rowcontainer.Visible = false;
                else
                {
                    rowcontainer.Tag = head;
                    rowcontainer.Visible = true;
                    Control ph = rowcontainer.Controls.Find("ph", true).FirstOrDefault();
                    Control rq = rowcontainer.Controls.Find("rq", true).FirstOrDefault();
                    Control hy = rowcontainer.Controls.Find("hy", true).FirstOrDefault();
                    if (ph != null)
                    {
                        ph.Text = LangUtil.GetLanguageText("桌牌号") + "：" + head.paihao;
                    }

                    if (ph != null)
                    {
                        rq.Text = Convert.ToDateTime(head.rq).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // The member lookup runs once per visible row on every refill.
                    MemberBLL bll = new MemberBLL();
                    Model.Baseinfo member = bll.GetItem(head.id_hy);
                    if (ph != null && member != null)
                    {
                        // Leading spaces push the name clear of the crown image drawn at the
                        // label's left edge.
                        hy.Text = "     " + member?.name;
                    }
                    // The member label, crown included, is hidden for orders without an id_hy.
                    hy.Visible = !string.IsNullOrEmpty(head.id_hy);

                    // The highlight colour doubles as the selection marker. The row carrying that
                    // BackColor is found and reset to white before the new row takes the colour.
                    if (r == 0)//第一行高亮 
                    {
                        _head = head;
                        var prerow = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
                        if (prerow != null)
                        {
                            prerow.BackColor = Color.White;
                        }

                        rowcontainer.BackColor = Color.FromArgb(222, 236, 250);

                        // Loads the selected order's lines by its id and shows them from the
                        // start, without a filter.
                        this._body = new Td_Ls_Gd_2BLL().GetList(head.id);
                        FillBody(this.body, this._body, null);

                    }
                }
            }
        }


        /// <summary>
        /// Resolves the clicked row: either the panel itself or the parent panel of a clicked
        /// label.
        /// </summary>
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            Panel rowcontainer = null;
            if (sender is Panel) rowcontainer = ((Panel)sender);
            else if (sender is Control) if (((Control)sender).Parent is Panel) rowcontainer = (Panel)((Control)sender).Parent;

            // Searches the row's parent, the head list, for the one row carrying the highlight
            // colour and clears it, so only one row is highlighted at a time.
            Control prerow = rowcontainer.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
            if (prerow != null)
            {
                prerow.BackColor = Color.White;
            }

            rowcontainer.BackColor = Color.FromArgb(222, 236, 250);
            // Tag holds the order that FillHead placed in this row. When present, that order
            // becomes the selection and its lines are loaded.
            var tag = rowcontainer.Tag as Td_Ls_Gd_1;
            if (tag != null)
            {
                _head = tag;
                // Detail paging restarts at page 0 for the newly selected order.
                _bodyindex = 0;
                this._body = new Td_Ls_Gd_2BLL().GetList(tag.id);
                FillBody(this.body, this._body, null);
            }

        }

        #endregion

        #region body
        /// <summary>
        /// Builds the detail grid once. Child 0 is the column header, children 1 to _bodysize are
        /// hidden line rows, and the last child is the footer. FillBody relies on this order,
        /// looping Count - 2 rows and reading Controls[r + 1].
        /// </summary>
        public void BuildBody(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0) return;
            body.Controls.Clear();

            int rowheight = 42;
            int cellheight = 41;
            int width = body.Width;
            // Cells are 41 pixels tall, and two rows go to the header and footer. At the designer
            // height of 498, 498 / 41 = 12, minus 2 gives 10 line rows.
            _bodysize = (body.Height / cellheight) - 2;
            // The column widths 333 + 111 + 111 = 555 match the body width, so each row's three
            // labels fill one line of the flow panel. The val names become the label Names that
            // FillBody searches for.
            var columnHeaders = new[] {
                new { key = "菜品", val = "body01", width = 333 },
                new { key = "数量", val = "body02", width = 111 },
                new { key = "小计", val = "body03", width = 111 }
            };
            var header = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(width, rowheight) };
            foreach (var columnheader in columnHeaders)
            {
                var OrderNo = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = cellheight,
                    Width = columnheader.width,
                    Text = columnheader.key,
                    TextAlign = ContentAlignment.MiddleCenter,
                    AutoEllipsis = true
                };
                header.Controls.Add(OrderNo);
            }
            body.Controls.Add(header);

            // Each row is a 42-pixel flow panel holding three 21-pixel main labels, then three
            // 20-pixel labels with a 1-pixel bottom margin, named with a bz suffix. Because the
            // first three labels fill the width, the bz labels wrap to a second line: 21 + 20 + 1
            // = 42.
            for (int i = 1; i <= _bodysize; i++)
            {
                var row = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, rowheight), Visible = false };
                foreach (var columnheader in columnHeaders)
                {
                    var label = new Label()
                    {
                        Name = columnheader.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 21,
                        Width = columnheader.width,
                        Padding = new Padding(0),
                        TextAlign = ContentAlignment.MiddleRight,
                        AutoEllipsis = true
                    };
                    if (columnheader.val == "body01")
                    {
                        label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    row.Controls.Add(label);
                }
                foreach (var columnheader in columnHeaders)
                {
                    var label = new Label()
                    {
                        Name = columnheader.val + "bz",
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(255, 102, 0),
                        Padding = new Padding(0),
                        Height = 20,
                        Width = columnheader.width,
                        TextAlign = ContentAlignment.MiddleLeft,
                        AutoEllipsis = true
                    };
                    row.Controls.Add(label);
                }
                body.Controls.Add(row);
            }
            //footer
            var footer = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(width, rowheight) };
            // Footer cells are named body01footer to body03footer. The first carries a fixed
            // caption, and FillBody writes the quantity and amount totals into the other two.
            foreach (var columnheader in columnHeaders)
            {
                var OrderNo = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Padding = new Padding(0, 10, 0, 10),
                    Height = cellheight,
                    Width = columnheader.width,
                    Name = columnheader.val + "footer",
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoEllipsis = true
                };
                if (columnheader.val == "body01")
                {
                    OrderNo.Text = "合计";
                    OrderNo.TextAlign = ContentAlignment.MiddleLeft;
                }
                footer.Controls.Add(OrderNo);
            }
            body.Controls.Add(footer);
        }

        /// <summary>
        /// Shows one page of detail lines. The list parameter becomes both _body and the grid's
        /// Tag, and filterlist, when given, is the exact page to display. Without a filterlist, the
        /// rows show list from its start, with negative sl lines left out.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Td_Ls_Gd_2> list, List<Td_Ls_Gd_2> filterlist = null)
        {
            List<Td_Ls_Gd_2> _list = (list == null ? new List<Td_Ls_Gd_2>() : list);
            this._body = list;


            // Lines with negative sl are dropped from the display only. The footer sums below read
            // this._body, the full list, and so still include them.
            _list = _list.Where(t => t.sl >= 0).ToList();

            if (filterlist != null)
            {
                _list = filterlist;
            }

            // Count - 2 skips the header and footer, and rows past the data are hidden.
            for (int r = 0; r < container.Controls.Count - 2; r++)
            {
                Td_Ls_Gd_2 ls = null;
                if (_list.Count > r)
                {
                    ls = _list[r];
                }

                Control rowcontainer = container.Controls[r + 1];

                if (ls == null)
                    rowcontainer.Visible = false;
                else
                {
                    rowcontainer.Visible = true;
                    Control body01 = rowcontainer.Controls.Find("body01", true).FirstOrDefault();
                    Control body02 = rowcontainer.Controls.Find("body02", true).FirstOrDefault();
                    Control body03 = rowcontainer.Controls.Find("body03", true).FirstOrDefault();
                    Control body01bz = rowcontainer.Controls.Find("body01bz", true).FirstOrDefault();
                    Control body02bz = rowcontainer.Controls.Find("body02bz", true).FirstOrDefault();
                    Control body03bz = rowcontainer.Controls.Find("body03bz", true).FirstOrDefault();
                    if (body01 != null)
                    {
                        body01.Text = ls.id_shopsp;
                    }

                    if (body02 != null)
                    {
                        body02.Text = ls.sl.ToString();
                    }

                    if (body03 != null)
                    {
                        body03.Text = "¥" + ls.je.Digit(2);
                    }

                    if (body01bz != null)
                    {
                        // Builds the note line from the taste JSON. Every part is prefixed with a
                        // full-width semicolon, and the first one is removed at the end. For
                        // example, with id_billcx_zsz X, kw texts A and B, and bz C, the result is
                        // X；A；B；C.
                        var tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(ls.taste);
                        var taststr = new StringBuilder();
                        if (tastes != null)
                        {
                            taststr.Append("；");
                            taststr.Append(ls.id_billcx_zsz);
                        }
                        else
                        {
                            // With no parsable taste data, an empty Tastes is used instead and
                            // id_billcx_zsz is not added.
                            tastes = new Model.Tastes();
                        }

                        foreach (var kw in tastes.kw)
                        {
                            taststr.Append("；");
                            taststr.Append(kw.text);
                        }

                        // Each jl entry appears as text*sl.
                        foreach (var jl in tastes.jl)
                        {
                            taststr.Append("；");
                            taststr.Append(jl.text);
                            taststr.Append("*");
                            taststr.Append(jl.sl.Digit());
                        }

                        if (!string.IsNullOrEmpty(ls.bz))
                        {
                            taststr.Append("；");
                            taststr.Append(ls.bz);
                        }

                        if (taststr.Length > 0)
                        {
                            taststr.Remove(0, 1);
                        }

                        body01bz.Text = taststr.ToString();

                        // A returned quantity replaces the note with the return reason, returned
                        // quantity and returned amount. Otherwise a zero je marks a gift, shown
                        // with bz as its reason and sl × dj_ls as its value; for example, sl 2 at
                        // dj_ls 18 shows 36.
                        if (ls.sl_tuicai > 0)
                        {
                            body01bz.Text = "退菜原因：" + ls.cause_tuicai;
                            body02bz.Text = ls.sl_tuicai.Digit().ToString();
                            body03bz.Text = ls.je_tuicai.Digit(2).ToString();
                        }
                        else if (ls.je == 0 && ls.sl_tuicai == 0)
                        {
                            body01bz.Text = "赠送原因：" + ls.bz;
                            body02bz.Text = ls.sl.Digit().ToString();
                            body03bz.Text = (ls.sl * ls.dj_ls).Digit(2).ToString();
                        }
                        // The bz labels show only when there is note text. The main labels then
                        // shrink to 21 pixels so both lines fit in the 42-pixel row; otherwise
                        // they grow to 41 and fill it.
                        body03bz.Visible = body02bz.Visible = body01bz.Visible = !string.IsNullOrEmpty(body01bz.Text);
                        body02.Height = body03.Height = body01.Height = string.IsNullOrEmpty(body01bz.Text) ? 41 : 21;
                    }
                }
            }

            // Totals cover this._body, the whole list, not just the visible page. The quantity
            // sums sl, and the amount sums je_ys, which is a different field from the je shown on
            // each line.
            Control footerbody02 = container.Controls.Find("body02footer", true).FirstOrDefault();
            Control footerbody03 = container.Controls.Find("body03footer", true).FirstOrDefault();
            if (footerbody02 != null)
            {
                footerbody02.Text = this._body.Sum(t => t.sl).Digit().ToString();
            }
            if (footerbody03 != null)
            {
                footerbody03.Text = "¥" + this._body.Sum(t => t.je_ys).Digit(2);
            }
            // Keeps the full list on the grid's Tag.
            container.Tag = list;
        }
        #endregion

        /// <summary>
        /// Needs a selected order. After confirmation, the order is deleted through Td_Ls_Gd_1BLL
        /// and BindData reloads, which reselects the first row of page 0.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this._head != null)
            {
                using (var frm = new Utility.Messages("确定删除此单据吗？", false, false, "确定", "取消", 5))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        Td_Ls_Gd_1BLL bll1 = new Td_Ls_Gd_1BLL();
                        bll1.Delete(this._head);
                        BindData();
                    }
                }
            }
            else
            {
                using (var frm = new Utility.Messages("请选择删除的单据", false))
                {
                    frm.ShowDialog();
                }
            }
        }

        //结账
        private void btnPayment_Click(object sender, EventArgs e)
        {
            // Permission check for BmFunction.退单. A Comput-level refusal opens FrmGrant and
            // continues only if that returns OK; any other refusal shows the first message and
            // stops; success goes straight on.
            var grantrb = grantBLL.IsGrant(BmFunction.退单);
            if (!grantrb.Success && grantrb.Level == ErrorLevel.Comput)
            {
                using (var frm = new FrmGrant(BmFunction.退单))
                {
                    if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!grantrb.Success)
            {
                using (var frm = new Messages(grantrb.Message.FirstOrDefault(), false)) frm.ShowDialog();
                return;
            }

            if (this._head != null && _body != null)
            {
                //内容
                var _lines = EntityUtil.Mapper<Line, Model.Td_Ls_Gd_2>(_body);
                // Mapper builds Line objects from _body. Each one is then found by id and
                // completed from the product found by id_sp: mc, id_spfl and gg are filled in, and
                // id_shopsp is replaced by the product id. A missing product leaves those four
                // fields null.
                foreach (var item in this._body)
                {
                    var line = _lines.FirstOrDefault(t => t.id == item.id);
                    Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
                    var tb_shopsp = tb_ShopspBLL.GetList(new { id = item.id_sp }).FirstOrDefault();
                    line.mc = tb_shopsp?.mc;
                    line.id_spfl = tb_shopsp?.id_spfl;
                    line.id_shopsp = tb_shopsp?.id;
                    line.gg = tb_shopsp?.gg;

                    // Flags come from the line's json_str. When it does not parse, the values set
                    // by Mapper stay.
                    var jsonexp = Utility.JsonConvert.DeserializeObject<Model.Td_Pos_2_Ext>(item?.json_str);
                    if (jsonexp != null)
                    {
                        line.flag_zk = jsonexp.flag_zk;
                        line.flag_dj = jsonexp.flag_dj;
                        line.flag_zddj = jsonexp.flag_zddj;
                        line.flag_cc = jsonexp.flag_cc;
                        line.flag_teaseat = jsonexp.flag_teaseat;
                    }
                }



                //会员
                Model.Member _member = null;
                //接单人
                Model.Tb_User _user = new Tb_UserBLL().GetItem(new { id = this._head.id_jbr });
                // Copied into locals that the callback passes to FrmPayment.
                var _paihao = _head.paihao;
                var _flag_type = _head.flag_type;

                // The first delegate receives a result and returns it. Only when the order has an
                // id_hy does it replace that result with GetMemberByPhone for that member's id.
                // The second delegate takes the member only if the result succeeded and its Data
                // is a Model.Member; otherwise _member stays null.
                this.DoWorkAsync(br =>
                {
                    if (!string.IsNullOrEmpty(this._head.id_hy))
                    {
                        MemberBLL bll = new MemberBLL();
                        Model.Baseinfo member = bll.GetItem(this._head.id_hy);
                        br = bll.GetMemberByPhone(string.Empty, member?.id);
                    }
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        if (br.Data is Model.Member)
                        {
                            _member = br.Data as Model.Member;
                        }
                    }

                    // After FrmPayment returns OK, the held order is deleted and the list
                    // reloaded. Any other result leaves the order in place.
                    using (var frm = new FrmPayment(null, _lines, _member, _user, _paihao, _flag_type, string.Empty, null,1,false))
                    {
                        frm.TransfEvent += (o) => { };
                        if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            Td_Ls_Gd_1BLL bll1 = new Td_Ls_Gd_1BLL();
                            bll1.Delete(this._head);

                            BindData();
                        }
                    }
                });
            }
            else
            {
                using (var frm = new Utility.Messages("请选择单据", false))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Takes the order back. It builds the same enriched lines as btnPayment_Click, without the
        /// permission check or user lookup, and also carries bz.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            if (this._head != null && _body != null)
            {
                //内容
                var _lines = EntityUtil.Mapper<Line, Model.Td_Ls_Gd_2>(_body);
                foreach (var item in this._body)
                {
                    var line = _lines.FirstOrDefault(t => t.id == item.id);
                    Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
                    var tb_shopsp = tb_ShopspBLL.GetList(new { id = item.id_sp }).FirstOrDefault();
                    line.mc = tb_shopsp?.mc;
                    line.id_spfl = tb_shopsp?.id_spfl;
                    line.id_shopsp = tb_shopsp?.id;
                    line.gg = tb_shopsp?.gg;

                    var jsonexp = Utility.JsonConvert.DeserializeObject<Model.Td_Pos_2_Ext>(item?.json_str);
                    if (jsonexp != null)
                    {
                        line.flag_zk = jsonexp.flag_zk;
                        line.flag_dj = jsonexp.flag_dj;
                        line.flag_zddj = jsonexp.flag_zddj;
                        line.flag_cc = jsonexp.flag_cc;
                        line.flag_teaseat = jsonexp.flag_teaseat;
                    }
                }


                //会员
                Model.Member _member = null;
                var _paihao = _head.paihao;
                var _flag_type = _head.flag_type;
                var _bz = _head.bz;

                this.DoWorkAsync(br =>
                {
                    if (!string.IsNullOrEmpty(this._head.id_hy))
                    {
                        MemberBLL bll = new MemberBLL();
                        Model.Baseinfo member = bll.GetItem(this._head.id_hy);
                        br = bll.GetMemberByPhone(string.Empty, member?.id);
                    }
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        if (br.Data is Model.Member)
                        {
                            _member = br.Data as Model.Member;
                        }
                    }
                    // Subscribers receive the lines before the order is deleted, the list reloaded
                    // and the form closed.
                    this.TransfEvent(_lines, _member, _paihao, _flag_type, _bz);
                    Td_Ls_Gd_1BLL bll1 = new Td_Ls_Gd_1BLL();
                    bll1.Delete(this._head);

                    BindData();

                    this.Close();
                });
            }
            else
            {
                using (var frm = new Messages("请选择单据", false))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Reloads the list using the current search text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Every key release reruns BindData, including non-editing keys, so the list follows the
        /// text as it is typed.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            BindData();
        }
    }
}

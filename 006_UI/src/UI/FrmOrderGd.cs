/*
 * Shows pending orders in two paged panes, a list of order headers on the left and a grid of the
 * selected order's lines on the right, and lets the user delete, settle or take back the selected
 * order. BindData loads the headers, filtered by the plate-number search box when it has text, and
 * FillHead paints one page of header rows. FillHead also auto-selects the first row, which loads
 * that order's lines into _body and calls FillBody; clicking another row does the same through
 * Head_MouseClick. The row controls are built once in the constructor by BuildHead and BuildBody,
 * and the Fill methods only refill, show or hide them. _head and _body carry the selection to the
 * three bottom buttons, and the paging indexes and page sizes are static, so every instance of
 * this form shares them.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmOrderGd : FormBase
    {
        /// <summary>
        /// Signature of the hand-off raised by the take-order button: the order's lines converted
        /// to Line objects, the member found for the order or null, the plate number, the order's
        /// flag_type and its remark bz.
        /// </summary>
        public delegate void TransfDelegate(List<Line> lines, Member member, string paihao, int flag_type, string bz);

        /// <summary>
        /// Raised only from btnGet_Click after the member lookup finishes; a handler must be
        /// attached before that button is pressed, since invoking a null event throws
        /// NullReferenceException.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Header of the currently selected order. It is set when a row is auto-selected or clicked
        /// and cleared to null when the current page has no rows, and the delete, payment and take
        /// buttons read it.
        /// </summary>
        Td_Ls_Gd_1 _head;
        /// <summary>
        /// 单头总数
        /// </summary>
        public static int _headtotal;
        /// <summary>
        /// 单头页码
        /// </summary>
        public static int _headindex;
        /// <summary>
        /// 单头行数
        /// </summary>
        public static int _headsize = 0;
        /// <summary>
        /// 单身总数
        /// </summary>
        public static int _bodytotal;
        /// <summary>
        /// 单身页码
        /// </summary>
        public static int _bodyindex;

        /// <summary>
        /// 单身行数
        /// </summary>
        public static int _bodysize = 0;
        string datetime = string.Empty;

        /// <summary>
        /// All headers from the last BindData, newest rq_create first; the header pager cuts its
        /// pages from this list with Skip and Take.
        /// </summary>
        List<Td_Ls_Gd_1> headList = new List<Td_Ls_Gd_1>();
        /// <summary>
        /// Every line of the selected order, not only the visible page. FillBody overwrites it with
        /// the list it is given, the footer totals sum over it, and the payment and take buttons
        /// convert it to Line objects.
        /// </summary>
        List<Td_Ls_Gd_2> _body = new List<Td_Ls_Gd_2>();

        GrantBLL grantBLL = new GrantBLL();

        public FrmOrderGd()
        {

            // Must run before BuildHead and BuildBody, which size their rows from the heights of
            // head and body.
            InitializeComponent();

            datetime = DateTime.Now.ToString("yyyy-MM-dd");

            // Builds the fixed header rows once, with _headsize set to head.Height / 68; a height
            // of 449 gives 449 / 68 = 6 rows per page.
            BuildHead(head);
            headPrevious.Click += (o, e) =>
            {
                // Stops at the first page. _headindex is static, so the position is shared by
                // every instance of this form until BindData resets it to 0.
                if (_headindex < 1)
                    return;
                _headindex--;
                // Passes the page slice as filterlist, so FillHead shows exactly these rows,
                // auto-selects the first one and reloads the right pane.
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            headNext.Click += (o, e) =>
            {
                // Page count by ceiling division: 13 headers at 6 per page give (13 + 5) / 6 = 3
                // pages, so the last index is 2 and a further click is ignored.
                int total = (headList.Count + _headsize - 1) / _headsize;
                if (_headindex == total - 1)
                    return;
                _headindex++;
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            // Builds the line grid once, with _bodysize set to body.Height / 41 - 2; a height of
            // 498 gives 12 - 2 = 10 rows. The two subtracted slots hold the column header and the
            // totals footer.
            BuildBody(body);
            bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1)
                    return;
                _bodyindex--;
                // The slice is cut from the whole _body, so it can include lines with a negative
                // sl that FillBody's own filter drops when no filterlist is given.
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            bodyNext.Click += (o, e) =>
            {
                // Same ceiling division as the header pager: 23 lines at 10 per page give (23 + 9)
                // / 10 = 3 pages.
                int total = (_body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == total - 1)
                    return;
                _bodyindex++;
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }
        private void Label_Click(object sender, EventArgs e)
        {
            // The grey hint label lies over the text box, so a click on it is passed on as focus
            // to the box.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // Shows the hint only while the box is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }
        private void Clean_Click(object sender, EventArgs e)
        {
            // Clearing the text also fires TextChanged, which brings the hint back, and the reload
            // then runs without a plate-number condition.
            txtSearch.Text = string.Empty;
            BindData();
        }

        #region    窗口事件
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPreorder_Load(object sender, EventArgs e)
        {
            // The first load happens here, after the constructor has built the empty rows that
            // BindData fills.
            BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            Td_Ls_Gd_1BLL gdBLL = new Td_Ls_Gd_1BLL();
            // GetCount is not given the search condition built below, so the number shown in
            // label1 does not change with the search text.
            int total = gdBLL.GetCount();

            Hashtable ht = new Hashtable();

            // Only non-blank text adds the paihao condition; text made only of spaces lists every
            // header.
            if (!string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                ht.Add("paihao", SCBuild.Like(txtSearch.Text.Trim()));
            }

            // Sorting newest first makes the auto-selected first row the most recently created
            // order.
            headList = gdBLL.GetList(ht).OrderByDescending(t => t.rq_create).ToList();
            // Resetting the page matters because FillHead slices the full list with _headindex. A
            // stale index from an earlier, longer list could point past the end of the new list
            // and show an empty page.
            _headindex = 0;
            FillHead(head, headList);

            // The caption is rebuilt on every reload, so both the translated text and the count
            // stay current.
            label1.Text = $"{LangUtil.GetLanguageText("待结单列表")}（{total}）";
        }

        #endregion

        #region    菜单头部


        public void BuildHead(FlowLayoutPanel container)
        {
            // The guard makes the method run once per container; the rows are reused for every
            // page rather than recreated.
            if (container.Controls.Count > 0)
                return;
            container.Controls.Clear();
            // Each row is 68 pixels tall, matching the content panels below, so the page size is
            // the number of whole rows that fit.
            _headsize = container.Height / 68;
            for (int i = 1; i <= _headsize; i++)
            {
                // Each content panel is one header row. FillHead finds its labels by the names ph,
                // rq and hy, and the highlight search finds rows by the name content, so these
                // names must stay as they are.
                Panel content = new Panel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(310, 68)
                };
                container.Controls.Add(content);

                Label ph = new Label()
                {
                    Name = "ph",
                    Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 10),
                    Size = new Size(200, 21),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                content.Controls.Add(ph);

                Label rq = new Label()
                {
                    Name = "rq",
                    Font = new Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 36),
                    Size = new Size(200, 21),
                    TextAlign = ContentAlignment.BottomLeft
                };

                content.Controls.Add(rq);


                // Member-name label with a crown icon on its left. FillHead pads its text with
                // spaces so the name clears the icon, and hides the label when the order has no
                // member id.
                Label hy = new Label()
                {
                    Name = "hy",
                    Font = new Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Image = Properties.Resources.crown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(210, 36),
                    Size = new Size(100, 21),

                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoEllipsis = true
                };
                content.Controls.Add(hy);

                // A one-pixel separator along the bottom edge of the 68-pixel row.
                Label line = new Label()
                {
                    Location = new Point(0, 67),
                    Name = "line",
                    Size = new Size(content.Width, 1),
                    BackColor = Color.FromArgb(228, 228, 228),
                };
                content.Controls.Add(line);

                // The panel and its three labels all go to Head_MouseClick, which climbs from a
                // label to its parent panel; the separator line has no handler.
                ph.MouseDown += Head_MouseClick;
                hy.MouseDown += Head_MouseClick;
                rq.MouseDown += Head_MouseClick;
                content.MouseDown += Head_MouseClick;

            }
        }
        /// <summary>
        /// filterlist, when given, replaces list outright; otherwise the full list is cut down to
        /// the current page.
        /// </summary>
        public void FillHead(FlowLayoutPanel container, List<Td_Ls_Gd_1> list, List<Td_Ls_Gd_1> filterlist = null)
        {
            List<Td_Ls_Gd_1> _list = list ?? new List<Td_Ls_Gd_1>();
            if (filterlist != null)
                _list = filterlist;

            // Slices only when the list is longer than a page. A page-sized filterlist from the
            // pager is used as it is, and a full list of 4 headers with 6 rows per page is shown
            // whole.
            if (_list.Count > _headsize)
                _list = _list.Skip(_headindex * _headsize).Take(_headsize).ToList();

            // An empty page clears the selection and blanks the line grid, so the bottom buttons
            // see no order.
            if (_list.Count == 0)
            {
                _head = null;
                FillBody(body, new List<Td_Ls_Gd_2>(), null);
            }

            // Walks every prebuilt row; rows past the end of the page's items are hidden rather
            // than removed.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Td_Ls_Gd_1 item = null;
                if (_list.Count > i)
                    item = _list[i];
                Control cell = container.Controls[i];

                if (item == null)
                {
                    cell.Visible = false;
                    continue;
                }

                // The header is kept in Tag so that a later click on this row can recover it in
                // Head_MouseClick.
                cell.Tag = item;

                cell.Visible = true;

                Control ph = cell.Controls.Find("ph", true).FirstOrDefault();
                Control rq = cell.Controls.Find("rq", true).FirstOrDefault();
                Control Hy = cell.Controls.Find("hy", true).FirstOrDefault();

                // A missing plate number is shown as the translated word for none.
                if (ph != null)
                    ph.Text = LangUtil.GetLanguageText("桌牌号") + "：" + (string.IsNullOrEmpty(item.paihao) ? LangUtil.GetLanguageText("无") : item.paihao);

                if (ph != null)
                    rq.Text = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");

                // Runs one member lookup per visible row on every repaint, and sets the name only
                // when a member record is found.
                Baseinfo _hy = new MemberBLL().GetItem(item.id_hy);
                if (ph != null && _hy != null)
                    Hy.Text = "     " + _hy?.name;

                // Visibility depends only on whether id_hy is set, not on whether the lookup above
                // found a member.
                if (string.IsNullOrEmpty(item.id_hy))
                {
                    Hy.Visible = false;
                }
                else
                {
                    Hy.Visible = true;
                }

                // Auto-selects the first row of each page: the old highlight is reset to white,
                // this row takes the highlight, and the order's lines are loaded and drawn.
                if (i == 0)
                {
                    _head = item;
                    // The selection is tracked only through this exact BackColor. Head_MouseClick
                    // matches the same colour, so both places must change together.
                    Control selected = container.Controls.Find("content", true).Where(t => t.BackColor == Color.FromArgb(222, 236, 250)).FirstOrDefault();
                    if (selected != null)
                        selected.BackColor = Color.White;

                    cell.BackColor = Color.FromArgb(222, 236, 250);

                    // _bodyindex is not reset here, but FillBody without a filterlist starts from
                    // the first line anyway.
                    _body = new Td_Ls_Gd_2BLL().GetList(item.id);
                    FillBody(body, _body, null);
                }
                
            }
        }
        private void Head_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Finds the row panel whether the click landed on the panel itself or on one of its
            // labels.
            Panel main=null;
            if (sender is Panel)
            {
                main = sender as Panel;
            }
            else if(sender is Control)
            {
                if(((Control)sender).Parent is Panel)
                {
                    main = ((Control)sender).Parent as Panel;
                }
            }

           
            // Searches the sibling rows in the header flow panel for the highlight colour, so only
            // the previously selected row is reset to white.
            Control selected = main.Parent.Controls.Find("content", true).Where(t => t.BackColor == Color.FromArgb(222, 236, 250)).FirstOrDefault();
            if (selected != null)
                selected.BackColor = Color.White;
            main.BackColor = Color.FromArgb(222, 236, 250);

            // Rows carry their header in Tag; a click on a row without one only moves the
            // highlight.
            if (main.Tag is Td_Ls_Gd_1 item)
            {
                _head = item;
                // The line pager restarts at the first page for the newly chosen order.
                _bodyindex = 0;
                _body = new Td_Ls_Gd_2BLL().GetList(item.id);
                FillBody(body, _body);
            }


        }
        #endregion

        #region    菜单身体

        public void BuildBody(FlowLayoutPanel body)
        {
            // Built once, like BuildHead. FillBody depends on this fixed order of controls: the
            // column header at index 0, then the data rows, then the footer last.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            // Data rows are 42 pixels high (headheight). Header and footer cells are 41 pixels
            // plus a 1-pixel bottom margin, which lets the grey panel background show as a grid
            // line.
            int headheight = 42, bodyheight = 41, width = body.Width;
            _bodysize = body.Height / bodyheight - 2;

            // Column widths 333 + 111 + 111 = 555 equal the body's width, so three labels fill one
            // line of a row's flow panel and the next three wrap beneath them.
            var columns = new[]
            {
                new { key = LangUtil.GetLanguageText("菜品"), val = "body01", width = 333 },
                new { key = LangUtil.GetLanguageText("数量"), val = "body02", width = 111 },
                new { key = LangUtil.GetLanguageText("小计"), val = "body03", width = 111 }
            };

            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, headheight)
            };
            foreach (var it in columns)
            {
                Label cell = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = bodyheight,
                    Width = it.width,
                    Text = it.key,
                    TextAlign = ContentAlignment.MiddleCenter,
                    AutoEllipsis = true
                };

                head.Controls.Add(cell);
            }
            body.Controls.Add(head);

            // Each data row starts hidden and holds two lines of labels: body01 to body03 at 21
            // pixels, then the remark labels body01bz to body03bz at 20 pixels plus a 1-pixel
            // margin, 42 pixels in all.
            for (int i = 1; i <= _bodysize; i++)
            {
                FlowLayoutPanel cell = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, headheight),
                    Visible = false
                };
                foreach (var it in columns)
                {
                    Label c = new Label()
                    {
                        Name = it.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 21,
                        Width = it.width,
                        Padding = new Padding(0),
                        TextAlign = ContentAlignment.MiddleRight,
                        AutoEllipsis = true
                    };
                    // Dish names are left-aligned; quantities and amounts are right-aligned.
                    if (it.val == "body01")
                    {
                        c.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    cell.Controls.Add(c);
                }
                // The first remark label holds the taste, add-on, set-meal or reason text; the
                // other two hold a quantity and an amount.
                foreach (var it in columns)
                {
                    Label bz = new Label()
                    {
                        Name = it.val + "bz",
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 12F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(255, 102, 0),
                        Padding = new Padding(0),
                        Height = 20,
                        Width = it.width,
                        TextAlign = ContentAlignment.MiddleRight,
                        AutoEllipsis = true
                    };
                    if (it == columns.First())
                    {
                        bz.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (it.val == "body03")
                    {
                        // FillBody fills this label with a returned amount or a gift's value,
                        // drawn with a strikeout.
                        bz.Font = new Font(PublicUtil.DefaultFontName, 12F, System.Drawing.FontStyle.Strikeout, GraphicsUnit.Pixel);
                    }
                    cell.Controls.Add(bz);
                }
                body.Controls.Add(cell);
            }
            // Totals row; FillBody finds its cells by the names body02footer and body03footer.
            FlowLayoutPanel footer = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, headheight)
            };
            foreach (var it in columns)
            {
                Label cell = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Padding = new Padding(0, 10, 0, 10),
                    Height = bodyheight,
                    Width = it.width,
                    Name = it.val + "footer",
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoEllipsis = true
                };
                if (it.val == "body01")
                {
                    cell.Text = LangUtil.GetLanguageText("合计");
                    cell.TextAlign = ContentAlignment.MiddleLeft;
                }
                footer.Controls.Add(cell);
            }
            body.Controls.Add(footer);
        }
        public void FillBody(FlowLayoutPanel container, List<Td_Ls_Gd_2> list, List<Td_Ls_Gd_2> filterlist = null)
        {
            List<Td_Ls_Gd_2> _list = list ?? new List<Td_Ls_Gd_2>();
            // _body is replaced with the unfiltered list before filtering, so the footer totals
            // include every line, even those the sl filter hides.
            _body = list;

            // Lines with a negative quantity are left out of the rows.
            _list = _list.Where(t => t.sl >= 0).ToList();

            if (filterlist != null)
                _list = filterlist;


            // Count - 2 skips the header and the footer, and i + 1 steps past the header at index
            // 0, so row i shows item i.
            for (int i = 0; i < container.Controls.Count - 2; i++)
            {
                Td_Ls_Gd_2 item = null;
                if (_list.Count > i)
                    item = _list[i];
                Control cell = container.Controls[i + 1];

                if (item == null)
                {
                    cell.Visible = false;
                    continue;
                }
                cell.Visible = true;

                Control body01 = cell.Controls.Find("body01", true).FirstOrDefault();
                Control body02 = cell.Controls.Find("body02", true).FirstOrDefault();
                Control body03 = cell.Controls.Find("body03", true).FirstOrDefault();
                Control body01bz = cell.Controls.Find("body01bz", true).FirstOrDefault();
                Control body02bz = cell.Controls.Find("body02bz", true).FirstOrDefault();
                Control body03bz = cell.Controls.Find("body03bz", true).FirstOrDefault();



                // The first column shows id_shopsp as stored on the line.
                if (body01 != null)
                    body01.Text = item.id_shopsp;

                if (body02 != null)
                    body02.Text = item.sl.Digit(_sl_digit).ToString();

                if (body03 != null)
                    body03.Text = "¥" + item.je.Digit(_je_digit);

                if (body01bz != null)
                {
                    // The taste data is JSON. When it parses, the id_billcx_zsz value is added
                    // first; when it does not, an empty Tastes stands in so the loops below have
                    // something to walk.
                    Tastes kws = JsonConvert.DeserializeObject<Tastes>(item.taste);

                    StringBuilder bzinfo = new StringBuilder();
                    if (kws != null)
                    {
                        bzinfo.Append("；");
                        bzinfo.Append(item.id_billcx_zsz);
                    }
                    else
                        kws = new Tastes();

                    // Set-meal items, also JSON, are joined as name*qty with commas; a null taocan
                    // is passed as an empty string.
                    var taocan = JsonConvert.DeserializeObject<List<MealItem>>(item.taocan??"");

                    if (taocan != null)
                    {
                        var tcitems = taocan.Select(s => $"{s.name}*{s.sl.Digit(0)}").ToArray();
                        var tcnames = string.Join(",", tcitems);
                        bzinfo.Append(tcnames);
                    }


                    // Each taste is added as text and each add-on as text*qty, every part with a ；
                    // in front of it.
                    foreach (var kw in kws.kw)
                    {
                        bzinfo.Append("；");
                        bzinfo.Append(kw.text);
                    }
                    foreach (var jl in kws.jl)
                    {
                        bzinfo.Append("；");
                        bzinfo.Append(jl.text);
                        bzinfo.Append("*");
                        bzinfo.Append(jl.sl.Digit(0));
                    }
                    if (!string.IsNullOrEmpty(item.bz))
                    {
                        bzinfo.Append("；");
                        bzinfo.Append(item.bz);
                    }
                    // Removes the first character of the built text. For example, a line with no
                    // taste, add-on or set-meal data and bz = 打包 builds ；打包 and shows 打包.
                    if (bzinfo.Length > 0)
                    {
                        bzinfo.Remove(0, 1);
                    }
                    body01bz.Text = bzinfo.ToString();

                    // A returned line replaces the remark with the return reason, returned
                    // quantity and returned amount. This check comes first, so a line with a
                    // return and a zero je shows the return.
                    if (item.sl_tuicai > 0)
                    {
                        body01bz.Text = LangUtil.GetLanguageText("退菜原因")+"：" + item.cause_tuicai;
                        body02bz.Text = item.sl_tuicai.Digit(_sl_digit).ToString();
                        body03bz.Text = "¥" + item.je_tuicai.Digit(_je_digit).ToString();
                    }
                    else if (item.je == 0 && item.sl_tuicai == 0)//赠送
                    {
                        // A line with a zero amount and nothing returned is shown as a gift: the
                        // reason comes from bz and the struck-out amount is its list value, e.g.
                        // sl 2 × dj_ls 15 shows ¥30.
                        body01bz.Text = LangUtil.GetLanguageText("赠送原因") + "：" + item.bz;
                        body02bz.Text = item.sl.Digit(_sl_digit).ToString();
                        body03bz.Text = "¥" + (item.sl*item.dj_ls).Digit(_je_digit).ToString();
                    }

                    // With no remark text, the remark labels are hidden and the main labels grow
                    // to the full 41 pixels; otherwise they shrink to 21 to make room for the
                    // second line.
                    body02bz.Visible = body03bz.Visible = body01bz.Visible = !string.IsNullOrEmpty(body01bz.Text);
                    body02.Height = body03.Height = body01.Height = string.IsNullOrEmpty(body01bz.Text) ? 41 : 21;
                }
            }

            // Footer totals sum sl and je_ys over all of _body, not just the visible page or the
            // lines that pass the sl filter.
            var total02 = container.Controls.Find("body02footer", true).FirstOrDefault();
            var total03 = container.Controls.Find("body03footer", true).FirstOrDefault();

            if (total02 != null)
            {
                total02.Text = _body.Sum(t => t.sl).Digit(_sl_digit).ToString();
            }
            if (total03 !=null)
            {
                total03.Text = "¥"+_body.Sum(t => t.je_ys).Digit(_je_digit);
            }

            container.Tag = list;
        }
        #endregion

        #region    底部按钮

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Permission check: an Error-level refusal can be overridden through the grant dialog,
            // and any other refusal shows its first message and stops.
            var isGrant = grantBLL.IsGrant(BmFunction.待结界面_删除);
            if (isGrant.Success == false && isGrant.Level == ErrorLevel.Error)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.待结界面_删除))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            else if (isGrant.Success == false)
            {
                new Messages(isGrant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }

            // Deletes only after confirmation; BindData then reloads, so the first remaining order
            // becomes selected or both panes empty.
            if (_head != null)
            {
                using (Messages msg = new Messages("确定删除此单据吗？", false))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        Td_Ls_Gd_1BLL gdBLL = new Td_Ls_Gd_1BLL();
                        gdBLL.Delete(_head);

                        this.BindData();
                    }
                }
            }
            else
            {
                using (Messages msg = new Messages("请选择删除的单据", false))
                {
                    msg.ShowDialog();
                }
            }
        }

        private void btnPayment_Click(object sender, EventArgs e)
        {
            // Same permission pattern as delete, checked against the settlement function.
            var isGrant = grantBLL.IsGrant(BmFunction.待结界面_下账);
            if (isGrant.Success == false && isGrant.Level == ErrorLevel.Error)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.待结界面_下账))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            else if (isGrant.Success == false)
            {
                new Messages(isGrant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }

            if (_head != null && _body != null)
            {
                // Copies the lines to Line objects, then fills each copy from the shop product
                // found by id_sp.
                List<Line> _lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(_body);
                foreach (var item in _body)
                {
                    // Matches each copy by id, so line ids within one order must be distinct for
                    // each copy to receive its own product data.
                    var l = _lines.FirstOrDefault(t => t.id == item.id);
                    var shopsp = new Tb_ShopspBLL().GetList(new { id_sp = item.id_sp }).FirstOrDefault();
                    l.mc = shopsp?.mc;
                    l.id_spfl= shopsp?.id_spfl;
                    l.id_shopsp = shopsp?.id;
                    l.gg = shopsp?.gg;
                    if(shopsp!=null)
                    {
                        l.dj_hy2 = shopsp.dj_hy2;
                        l.dj_hy3 = shopsp.dj_hy3;
                    }
                    // A line whose product is not found gets placeholder values: id_sp and
                    // id_shopsp of 0, a fixed name and a fixed unit.
                    if (l.id_shopsp == null)
                    {
                        l.id_sp = "0";
                        l.id_shopsp = "0";
                        l.mc = "无码商品";
                        l.gg = "个";
                    }

                    // Flags stored in json_str are copied onto the line when that JSON parses.
                    var extInfo = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                    if (extInfo != null)
                    {
                        l.flag_zk = extInfo.flag_zk;
                        l.flag_dj = extInfo.flag_dj;
                        l.flag_zddj = extInfo.flag_zddj;
                        l.flag_cc = extInfo.flag_cc;
                        l.flag_teaseat = extInfo.flag_teaseat;
                    }
                }
                Member _member = null;
                // The order's id_jbr is looked up to pass as the user to the payment dialog.
                var _user = new Tb_UserBLL().GetItem(new { _id = _head.id_jbr });
                string _paihao = _head.paihao;
                var _flag_type = _head.flag_type;
                // An order with no plate number, or with the literal 无, must get one from
                // FrmPaihao before settling. Its event writes the chosen number and type into
                // these locals, and cancelling stops the payment.
                if (string.IsNullOrEmpty(_paihao) || _paihao == "无")
                {
                    using (FrmPaihao frm = new FrmPaihao(_paihao, _flag_type,false))
                    {
                        frm.TransfEvent += (r, t) =>
                        {
                            _paihao = r;
                            _flag_type = t;
                        };
                        if (frm.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                // The member lookup goes through DoWorkAsync. The first delegate hands back the
                // result it was given unchanged when the order has no member id; the second opens
                // payment with whatever member was found.
                AsyncExtension.DoWorkAsync(this,
                    (br) =>
                    {
                        if (!string.IsNullOrEmpty(_head.id_hy))
                        {
                            MemberBLL mbll = new MemberBLL();
                            var Baseinfo = mbll.GetItem(_head.id_hy);
                            // Looks up the member with an empty first argument and the member id.
                            br = mbll.GetMemberByPhone("", Baseinfo?.id);
                        }
                        return br;
                    },
                     (br) =>
                     {
                         if (br.Success)
                         {
                             if (br.Data is Member data)
                             {
                                 _member = data;
                             }
                         }
                         // Both delegates read the _head field when they run, so the record
                         // deleted after payment is whatever _head holds at that time.
                         using (FrmPayment frm = new FrmPayment(null, _lines, _member, _user, _paihao, _flag_type,string.Empty))
                         {
                             frm.TransfEvent += (t) =>
                             {
                             };
                             // Only a confirmed payment removes the pending order and refreshes
                             // the list.
                             if (frm.ShowDialog(this) == DialogResult.OK)
                             {
                                 Td_Ls_Gd_1BLL gdBLL = new Td_Ls_Gd_1BLL();
                                 gdBLL.Delete(_head);
                                 this.BindData();
                             }
                         }

                     },
                    true, 0, null,true
                 );

            }
            else
            {
                using (Messages msg = new Messages("请选择单据", false))
                {
                    msg.ShowDialog();
                }
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // Converts the lines the same way as payment, but hands them to the TransfEvent
            // subscriber instead of opening a payment dialog.
            if (_head != null && _body != null)
            {
                List<Line> _lines = EntityUtil.Mapper<Line, Td_Ls_Gd_2>(_body);
                foreach (var item in _body)
                {
                    var l = _lines.FirstOrDefault(t => t.id == item.id);
                    var shopsp = new Tb_ShopspBLL().GetList(new { id_sp = item.id_sp }).FirstOrDefault();
                    l.mc = shopsp?.mc;
                    l.id_spfl = shopsp?.id_spfl;
                    l.id_shopsp = shopsp?.id;
                    l.gg = shopsp?.gg;
                    if (shopsp != null)
                    {
                        l.dj_hy2 = shopsp.dj_hy2;
                        l.dj_hy3 = shopsp.dj_hy3;
                    }
                    if (l.id_shopsp == null)
                    {
                        l.id_sp = "0";
                        l.id_shopsp = "0";
                        l.mc = "无码商品";
                        l.gg = "个";
                    }

                    var extInfo = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                    if (extInfo != null)
                    {
                        l.flag_zk = extInfo.flag_zk;
                        l.flag_dj = extInfo.flag_dj;
                        l.flag_zddj = extInfo.flag_zddj;
                        l.flag_cc = extInfo.flag_cc;
                        l.flag_teaseat = extInfo.flag_teaseat;
                    }
                }


                // Plate number, type and remark are copied before the asynchronous step; no
                // plate-number prompt is shown on this path.
                var _paihao = _head.paihao;
                var _flag_type = _head.flag_type;
                var _bz = _head.bz;
                Member _member = null;
                AsyncExtension.DoWorkAsync(this,
                    (br) =>
                    {
                        if (!string.IsNullOrEmpty(_head.id_hy))
                        {
                            MemberBLL mbll = new MemberBLL();
                            var Baseinfo = mbll.GetItem(_head.id_hy);
                           br= mbll.GetMemberByPhone("", Baseinfo?.id);
                        }
                        return br;
                    },
                     (br) =>
                     {
                         if (br.Success)
                         {
                             if (br.Data is Member data)
                             {
                                 _member = data;
                             }
                         }
                         // After the hand-over, the pending record is deleted, the list is
                         // refreshed and the form closes.
                         TransfEvent.Invoke(_lines, _member, _paihao, _flag_type,_bz);
                         Td_Ls_Gd_1BLL gdBLL = new Td_Ls_Gd_1BLL();
                         gdBLL.Delete(_head);
                         this.BindData();
                         this.Close();

                     }, 
                    true, 0, null,true
                 );
            }
            else
            {
                using (Messages msg = new Messages("请选择单据", false))
                {
                    msg.ShowDialog();
                }
            }
        }


        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release reloads from the data layer, so the list follows typing, including
            // keys that do not change the text.
            this.BindData();
        }
    }
}

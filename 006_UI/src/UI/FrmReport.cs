/*
 * Shows six sales reports in a paged grid and exports them to Excel. Load builds a row of tab
 * labels and fills the filter combo boxes. Clicking a tab stores its name in _reportType, checks
 * permission through GrantBLL, and shows or hides the filter panels. It then resets to page one
 * and calls Build and PageControls in that order, because PageControls reads the _pagetotal that
 * Build sets. Build reads the filters, gets rows from ReportBLL, cuts out the current page,
 * appends a totals row, keeps the full list for export, and hands the page to Fill, which titles
 * the columns from each property's PropertyAttribute. The pager's number labels, the Previous/Next
 * arrows and the page-size combo all change the static page fields and call Build again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Model;
using Model.Enums;
using Utility;
using Utility.Common;
using UI.Properties;
using System.Data;

namespace UI
{
    public class FrmReport : FormBase
    {
        #region ----Fields----

        /// <summary>
        /// Number of rows in the current report. Build sets it and PageControls reads it for the
        /// row-count label and the page count. The field is static, so every instance of this form
        /// shares it.
        /// </summary>
        private static int _pagetotal;
        /// <summary>
        /// Number of pages, computed in PageControls as the ceiling of _pagetotal / _pagesize. The
        /// Next handler uses it as its upper limit.
        /// </summary>
        private static int _pagecount;
        /// <summary>
        /// Zero-based current page. Build skips _pageindex * _pagesize rows, or sends that offset
        /// to the BLL for menu02.
        /// </summary>
        private static int _pageindex;
        /// <summary>
        /// Rows per page. It is static, so a size picked in one instance carries over to the next.
        /// The constructor turns the initial 0 into 10.
        /// </summary>
        private static int _pagesize;
        /// <summary>
        /// All payment types, loaded at the end of Load after the first report is shown. GetPaymc
        /// reads it when Fill or export builds SybbModel (menu03) headers, and menu01 is the report
        /// shown first.
        /// </summary>
        private List<Tb_Pay> _list;
        /// <summary>
        /// Name of the selected tab label, "menu01" to "menu06". Menu_Click, Build, btnExport and
        /// the RowPrePaint handler all switch on it.
        /// </summary>
        private string _reportType = string.Empty;
        //报表数据集合
        private List<CpxshzModel> _list1 = new List<CpxshzModel>();
        private List<SybbModel> _list3 = new List<SybbModel>();
        private List<XsdModel> _list4 = new List<XsdModel>();
        private List<XsrbbModel> _list5 = new List<XsrbbModel>();
        private List<LsjbModel> _list6 = new List<LsjbModel>();

        #endregion ----Fields----

        #region ----Constructors----

        public FrmReport()
        {
            InitializeComponent();
            // Keeps a page size left by an earlier instance, since the field is static. It is 0
            // only on first use, which becomes 10.
            _pagesize = _pagesize == 0 ? 10 : _pagesize;
            // The empty handler stops the DataGridView from showing its default error dialog when
            // a bound value cannot be displayed.
            this.dataGridView1.DataError += (_o, _e) => { };
            // On every row paint, restyles the grid's last row as the totals row that Build
            // appends. menu06 is skipped because Build adds no totals row for it. This also
            // depends on AllowUserToAddRows being false, so no new-row placeholder takes the last
            // slot.
            this.dataGridView1.RowPrePaint += (_o, _e) =>
            {
                if (_reportType != "menu06")
                {
                    // The totals row has no label value of its own, so the first cell's text is
                    // written into the grid here.
                    this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].Cells[0].Value = "合计";
                    this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F0F5FD");
                    this.dataGridView1.Rows[this.dataGridView1.RowCount - 1].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#0099CC");
                }
            };
        }

        #endregion ----Constructors----

        #region ----Methods----

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmReport_Load(object sender, EventArgs e)
        {
            // Replaces the FullRowSelect mode set in InitializeComponent, so single cells can be
            // selected.
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            //格式化统计种类下拉框
            var spfl = new BLL.Tb_SpflBLL().GetList();
            // Inserts an entry with an empty id at the top. Build and export treat an empty
            // id_spfl as "no category filter".
            spfl.Insert(0, new Tb_Spfl { id = "", mc = "全部" });
            this.comboBox0.DataSource = spfl;
            this.comboBox0.DisplayMember = "mc";
            this.comboBox0.ValueMember = "id";
            //格式化账单类型下拉框
            var bill = new Dictionary<string, string> { { "全部账单类型", "" }, { "堂食", "1" }, { "外卖", "2" } };
            // A BindingSource over a Dictionary exposes KeyValuePair items. Key is the text shown
            // and Value is what SelectedValue returns. The empty value means no bill-type filter,
            // and "1"/"2" are the flag values compared in export.
            this.comboBox1.DataSource = new BindingSource(bill, null);
            this.comboBox1.DisplayMember = "Key";
            this.comboBox1.ValueMember = "Value";
            //格式化经营区域下拉框
            var dinnarea = new BLL.Tb_DinnerareaBLL().GetList();
            // No "all" entry is inserted here, so the first area from the BLL starts selected.
            this.comboBox2.DataSource = dinnarea;
            this.comboBox2.DisplayMember = "mc";
            this.comboBox2.ValueMember = "id";
            //格式化餐台下拉框
            var dinnertable = new BLL.Tb_DinnertableBLL().GetList();
            // Table list, also without an "all" entry. Its SelectedValue goes to the menu02 query
            // as id_table.
            this.comboBox3.DataSource = dinnertable;
            this.comboBox3.DisplayMember = "mc";
            this.comboBox3.ValueMember = "id";
            //格式化销售方式下拉框
            var sale = new Dictionary<string, string> { { "全部销售方式", "" }, { "销售", "销售" }, { "赠菜", "赠菜" }, { "退货", "退货" } };
            this.comboBox4.DataSource = new BindingSource(sale, null);
            this.comboBox4.DisplayMember = "Key";
            this.comboBox4.ValueMember = "Value";

            //报表菜单
            var menus = new[] { new { key = "菜品销售汇总", val = "menu01" }, new { key = "菜品销售明细", val = "menu02" }, new { key = "收银报表", val = "menu03" }, new { key = "销售单查询", val = "menu04" }, new { key = "销售日报表", val = "menu05" }, new { key = "交班查询", val = "menu06" } };
            // Left edge of the first tab. Each label moves it right by its own width plus a
            // 1-pixel gap.
            var px = 15;
            var width = 150;
            //按数量分配宽度
            width = this.title.Width / menus.Count();
            // Splits the title panel's width across the six tabs, kept within 150 to 200 pixels.
            // For example, the designer width 954 / 6 = 159 stays as it is, while 1920 / 6 = 320
            // is cut to 200.
            if (width < 150)
            {
                width = 150;
            }
            else if (width > 200)
            {
                width = 200;
            }
            // Each label's Name is its report key. Menu_Click copies it into _reportType, and
            // btnExport finds the label again by that name to use its text as the export title.
            foreach (var menu in menus)
            {
                var lbl = new System.Windows.Forms.Label
                {
                    Name = menu.val,
                    BackColor = Color.FromArgb(240, 245, 253),
                    Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Location = new System.Drawing.Point(px, 15),
                    Margin = new System.Windows.Forms.Padding(1, 18, 1, 0),
                    Size = new System.Drawing.Size(width, 40),
                    Text = menu.key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                px = px + lbl.Width + 1;
                this.title.Controls.Add(lbl);
                lbl.Click += this.Menu_Click;
            }
            // A 2-pixel blue strip at y = 55 under the tabs, as wide as the title panel minus 15
            // pixels of margin on each side.
            var panel = new System.Windows.Forms.Panel
            {
                BackColor = Color.FromArgb(90, 157, 224),
                Location = new Point(15, 55),
                Size = new Size(title.Width - 30, 2)
            };
            this.title.Controls.Add(panel);

            //菜品销售汇总
            var firstmenu = this.title.Controls.Find("menu01", false).FirstOrDefault();
            // Selects and opens the first report by calling Menu_Click directly. The null
            // EventArgs is harmless because the handler never reads e.
            if (firstmenu != null)
            {
                firstmenu.BackColor = Color.FromArgb(90, 157, 224);
                firstmenu.ForeColor = Color.White;
                this.Menu_Click(firstmenu, null);
            }
            // Payment types load after the first report is built. menu01 does not need payment
            // names, so the order works for the first tab.
            _list = new BLL.Tb_PayBLL().GetAllList();
        }

        /// <summary>
        /// 报表菜单
        /// </summary>
        private void Menu_Click(object sender, EventArgs e)
        {
            // Full width of the primary screen. It is used only to choose a taller header for
            // menu02 on screens narrower than 1920.
            var width = Screen.PrimaryScreen.Bounds.Width;
            // Non-Label senders are ignored entirely. Load passes the first tab label found
            // through Controls.Find.
            var lbl = sender as Label;
            if (lbl != null)
            {
                this._reportType = lbl.Name;
                //根据当前报表判断是否有权限
                var bmfunction = BmFunction.None;
                // Chooses the permission each report needs, and whether the name search box and
                // category panel are shown. menu06 has no case here, so bmfunction stays None and
                // it gets no permission check.
                switch (_reportType)
                {
                    case "menu01": //菜品销售汇总
                        bmfunction = BmFunction.CpxshzReport;
                        this.searchBox.Visible = true;
                        this.xPanel1.Visible = true;     //  中小类下拉框显示出来
                        break;

                    case "menu02": //菜品销售明细
                        bmfunction = BmFunction.CpxsmxReport;
                        this.searchBox.Visible = true;
                        this.xPanel1.Visible = true;
                        break;

                    case "menu03": //收银报表
                        bmfunction = BmFunction.SybbReport;
                        this.searchBox.Visible = false;
                        this.xPanel1.Visible = false;
                        break;

                    case "menu04": //销售单查询
                        bmfunction = BmFunction.XsdReport;
                        this.searchBox.Visible = false;
                        this.xPanel1.Visible = false;
                        break;

                    case "menu05": //销售日报表
                        bmfunction = BmFunction.XsrbbReport;
                        this.searchBox.Visible = false;
                        this.xPanel1.Visible = false;
                        break;
                }
                //如果没有权限
                if (bmfunction != BmFunction.None)
                {
                    // When the grant check fails with level Comput, FrmGrant lets someone
                    // authorize on the spot, and any result other than OK leaves the screen
                    // unchanged. Any other failure shows the first message and returns. In both
                    // early returns, _reportType has already been changed.
                    var result = new BLL.GrantBLL().IsGrant(bmfunction);
                    if (!result.Success && result.Level == ErrorLevel.Comput)
                    {
                        using (var frm = new FrmGrant(bmfunction))
                        {
                            if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    else if (!result.Success)
                    {
                        new Messages(result.Message.FirstOrDefault()).ShowDialog();
                        return;
                    }
                }
                //报表查询条件控制
                foreach (var control in this.title.Controls)
                {
                    // Puts every tab label back to unselected colors before the clicked one is
                    // highlighted below. Non-Label children, such as the blue strip panel, are
                    // skipped.
                    var lab = control as Label;
                    if (lab != null)
                    {
                        lab.BackColor = Color.FromArgb(240, 245, 253);
                        lab.ForeColor = Color.FromArgb(81, 81, 81);
                    }
                }
                // The header is a FlowLayoutPanel, so panels that don't fit wrap onto a second
                // line. The 60-pixel height shows one line. menu02 on screens narrower than 1920
                // uses 110 so the wrapped filters stay visible.
                this.header.Height = 60;
                // Hides the five extra filter panels first, so each case below only has to turn on
                // what its report uses.
                this.xPanel2.Visible = this.xPanel3.Visible = this.xPanel4.Visible = this.xPanel5.Visible = this.xPanel6.Visible = false;
                switch (_reportType)
                {
                    case "menu02":
                        if (width < 1920)
                        {
                            this.header.Height = 110;
                        }
                        // menu02 uses every filter: bill type, area, table, sale type and order
                        // number, along with the name box and category kept visible by the first
                        // switch.
                        this.xPanel6.Visible = this.xPanel5.Visible = this.xPanel4.Visible = this.xPanel3.Visible = this.xPanel2.Visible = true;
                        break;

                    case "menu04":
                        this.xPanel1.Visible = this.searchBox.Visible = false;
                        // menu04 shows only the order-number box, which Build uses as a substring
                        // filter on dh.
                        this.xPanel6.Visible = true;
                        break;

                    case "menu05":
                        // menu05 and menu06 filter on the date range alone.
                        this.xPanel1.Visible = this.searchBox.Visible = this.xPanel6.Visible = false;
                        break;

                    case "menu06":
                        this.xPanel1.Visible = this.searchBox.Visible = this.xPanel6.Visible = false;
                        break;

                    default:
                        break;
                }
                //菜单字体颜色
                lbl.BackColor = Color.FromArgb(90, 157, 224);
                lbl.ForeColor = Color.White;
                //显示报表
                this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // Starts at the first page. Build must run before PageControls, because
                // PageControls sizes the pager from the _pagetotal that Build sets.
                _pageindex = 0;
                this.Build();
                this.PageControls(_pagetotal);
            }
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="count"></param>
        private void PageControls(int count)
        {
            // Rebuilds the pager from scratch on every call, so old page labels and their handlers
            // are dropped.
            aspNetPager.Controls.Clear();
            if (this.aspNetPager.Controls.Find("Previous", false).FirstOrDefault() != null)
            {
                return;
            }
            // Rebuilding returns to page one, which is why a page-size change also goes back to
            // the first page.
            _pageindex = 0;
            this.aspNetPager.Padding = new System.Windows.Forms.Padding(0);
            // Shows the total row count of the report, not the count on the current page.
            var lblCount = new System.Windows.Forms.Label
            {
                AccessibleName = "nolang",
                Margin = new System.Windows.Forms.Padding(0),
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                ImageAlign = ContentAlignment.MiddleRight,
                Size = new System.Drawing.Size(100, 60),
                TextAlign = ContentAlignment.MiddleRight,
                Text = string.Format("共{0}条", count)
            };
            // The Previous arrow. Its Name "Previous" is what the lookup above searches for.
            var pageup = new System.Windows.Forms.Label
            {
                Margin = new System.Windows.Forms.Padding(0),
                BackColor = Color.Transparent,
                Image = Resources.pageup,
                ImageAlign = ContentAlignment.MiddleRight,
                Name = "Previous",
                Size = new System.Drawing.Size(50, 60)
            };
            // Goes back one page unless already on the first. It then moves the highlight to the
            // number label whose text is the new 1-based page, if that label is shown, and reloads
            // the grid through Build.
            pageup.MouseDown += (o, e) =>
            {
                if (_pageindex < 1) return;
                _pageindex--;
                var lab = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (lab != null)
                {
                    // The selected page label is the one whose ForeColor is white. Text color is
                    // the only selection state the pager keeps, so every handler swaps images and
                    // colors in pairs.
                    var lbl = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    lbl.Image = Resources.pagenum;
                    lbl.ForeColor = Color.FromArgb(90, 157, 224);
                    lab.Image = Resources.pagenum_on;
                    lab.ForeColor = Color.White;
                }
                this.Build();
            };
            var pagedown = new System.Windows.Forms.Label
            {
                Margin = new System.Windows.Forms.Padding(0),
                BackColor = Color.Transparent,
                Image = Resources.pagedown,
                ImageAlign = ContentAlignment.MiddleLeft,
                Name = "Next",
                Size = new System.Drawing.Size(50, 60)
            };
            // Ceiling division. For example, 23 rows at 10 per page gives (23 + 9) / 10 = 3 pages,
            // and 0 rows gives 0 pages.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
            // Goes forward one page unless already on the last (index _pagecount - 1), then
            // updates the highlight and reloads just as Previous does.
            pagedown.MouseDown += (o, e) =>
            {
                // The stop compares against the zero-based last page, because _pageindex counts
                // from 0 while the labels count from 1.
                if (_pageindex == _pagecount - 1) return;
                _pageindex++;
                var lab = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == (_pageindex + 1).ToString());
                if (lab != null)
                {
                    var lbl = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                    lbl.Image = Resources.pagenum;
                    lbl.ForeColor = Color.FromArgb(90, 157, 224);
                    lab.Image = Resources.pagenum_on;
                    lab.ForeColor = Color.White;
                }
                this.Build();
            };
            // The pager flows right to left, so the first control added sits at the far right. The
            // adding order (Next, numbers from high to low, Previous, size combo, count) reads
            // left to right as count, size, Previous, 1..n, Next.
            this.aspNetPager.Controls.Add(pagedown);
            // At most ten number labels are shown, however many pages there are.
            var lenth = _pagecount;
            if (_pagecount > 10)
            {
                lenth = 10;
            }
            // Counts down so that, with right-to-left flow, the page numbers read in ascending
            // order from left to right.
            for (int i = lenth; i > 0; i--)
            {
                var dex = i;
                // With more than ten pages, the tenth slot shows the last page number and the
                // ninth becomes "..." (dex 0). For example, 25 pages shows 1 to 8, "...", 25.
                if (_pagecount > 10)
                {
                    if (_pagecount > lenth && dex == lenth)
                    {
                        dex = _pagecount;
                    }
                    else if (dex + 1 == lenth)
                    {
                        dex = 0;
                    }
                }

                var pageNum = new System.Windows.Forms.Label
                {
                    Margin = new System.Windows.Forms.Padding(0),
                    BackColor = Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(90, 157, 224),
                    Image = Resources.pagenum,
                    Size = new System.Drawing.Size(40, 60),
                    Text = dex == 0 ? "..." : dex.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Page one starts highlighted, matching the _pageindex reset above.
                if (i == 1)
                {
                    pageNum.Image = Resources.pagenum_on;
                    pageNum.ForeColor = Color.White;
                }
                // Clicking a number jumps straight to that page. The "..." label does nothing. The
                // lookup finds the clicked label itself by its text.
                pageNum.MouseDown += (o, e) =>
                {
                    if (pageNum.Text == "...") return;
                    // Converts the 1-based label text to the zero-based index that Build uses.
                    _pageindex = Convert.ToInt32(pageNum.Text) - 1;
                    var lab = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.Text == pageNum.Text);
                    if (lab != null)
                    {
                        var lbl = this.aspNetPager.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                        lbl.Image = Resources.pagenum;
                        lbl.ForeColor = Color.FromArgb(90, 157, 224);
                        lab.Image = Resources.pagenum_on;
                        lab.ForeColor = Color.White;
                    }
                    this.Build();
                };
                this.aspNetPager.Controls.Add(pageNum);
            }
            this.aspNetPager.Controls.Add(pageup);

            var comBorder = new System.Windows.Forms.Panel
            {
                Margin = new System.Windows.Forms.Padding(0),
                BackColor = Color.Transparent,
                Size = new System.Drawing.Size(90, 60),
                BackgroundImage = Resources.rep_combox,
                BackgroundImageLayout = ImageLayout.Center
            };
            // Page-size choices of 10, 15, 20, 50 and 100. The display text adds a translated
            // "rows/page" suffix, and the value is the plain number string that
            // Comsize_SelectionChangeCommitted parses.
            var items = new Dictionary<string, string> { { "10" + LangUtil.GetLanguageText("条/页"), "10" }, { "15" + LangUtil.GetLanguageText("条/页"), "15" }, { "20" + LangUtil.GetLanguageText("条/页"), "20" }, { "50" + LangUtil.GetLanguageText("条/页"), "50" }, { "100" + LangUtil.GetLanguageText("条/页"), "100" } };
            var comsize = new System.Windows.Forms.ComboBox
            {
                AccessibleName = "nolang",
                Location = new Point(1, 16),
                BackColor = Color.White,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                Name = "PageSize",
                Size = new System.Drawing.Size(comBorder.Width - 2, 20)
            };
            comsize.DataSource = new BindingSource(items, null);
            comsize.DisplayMember = "Key";
            comsize.ValueMember = "Value";
            // SelectionChangeCommitted is raised only by a user's choice. Setting SelectedValue
            // from code at the end of this method does not trigger a rebuild.
            comsize.SelectionChangeCommitted += this.Comsize_SelectionChangeCommitted;

            comBorder.Controls.Add(comsize);
            this.aspNetPager.Controls.Add(comBorder);
            this.aspNetPager.Controls.Add(lblCount);
            // Selects the entry for the current page size, so the combo matches a size carried
            // over in the static field.
            comsize.SelectedValue = _pagesize.ToString();
        }

        private void Comsize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var combo = sender as ComboBox;
            if (combo != null)
            {
                // TryParse leaves 0 when SelectedValue is null or not a number, and the next line
                // turns that into 10.
                int.TryParse(string.Concat(combo.SelectedValue), out _pagesize);
                if (_pagesize == 0) _pagesize = 10;
                // Rebuilds the pager first, which resets to page one, then loads that page at the
                // new size. _pagetotal does not depend on page size, so the pager can use the old
                // value.
                this.PageControls(_pagetotal);
                this.Build();
            }
        }

        /// <summary>
        /// 日期标签
        /// </summary>
        private void DateTab_Click(object sender, EventArgs e)
        {
            // Sets both date pickers from the clicked tab: today, this week or this month. Build
            // reads the new range on the next search, not immediately.
            var now = DateTime.Now;
            //根据日期获取日期范围
            var range = "Today";
            // Resets all three tabs to dark text. Only the clicked one is turned white below, and
            // the panel's background image changes to show which segment is active.
            Today.ForeColor = Toweek.ForeColor = Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                this.repDate.BackgroundImage = Resources.rep_date;
                range = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                this.repDate.BackgroundImage = Resources.rep_date_2;
                range = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                this.repDate.BackgroundImage = Resources.rep_date_3;
                range = "Month";
            }
            ((Label)sender).ForeColor = Color.White;
            // Writes yyyy-MM-dd text into the pickers. Build parses it back and adds the start and
            // end times of day itself.
            this.date_b.Text = GetTimeStartByType(range, now).ToString("yyyy-MM-dd");
            this.date_e.Text = GetTimeEndByType(range, now).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 返回查询时间类型的开始时间
        /// </summary>
        /// <param name="TimeType">获取的类型 Week Month Season Year</param>
        /// <returns>时间</returns>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Returns the first day of the period containing now, keeping now's time of day.
            // Callers format the result to a date only, so the time is dropped.
            switch (TimeType)
            {
                case "Week":
                    // Weeks start on Monday: Sunday counts as day 7, not 0. A Wednesday (3) goes
                    // back 2 days, and a Sunday goes back 6.
                    return now.AddDays(1 - (now.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(now.DayOfWeek)));  //本周周一
                case "Month":
                    return now.AddDays(1 - now.Day);  //本月月初
                case "Season":
                    // Steps back (Month - 1) % 3 months to the quarter's first month, then to day
                    // 1. For month 8, day 20: (8 - 1) % 3 = 1, so month 7, day 20, then month 7,
                    // day 1.
                    var temp = now.AddMonths(0 - (now.Month - 1) % 3);
                    return temp.AddDays(1 - temp.Day); //本季度初
                case "Year":
                    // Going back DayOfYear - 1 days lands on the first of January of the same
                    // year.
                    return now.AddDays(1 - now.DayOfYear); //本年年初
                case "Today":
                default:
                    // Any unrecognised type falls through to now itself, the same as "Today".
                    return now; //当天
            }
        }

        /// <summary>
        /// 返回查询时间类型的结束时间
        /// </summary>
        /// <param name="TimeType">获取的类型 Week Month Season Year</param>
        /// <param name="now">时间</param>
        /// <returns>时间</returns>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            // Returns the last day of the period containing now, with now's time of day. This
            // mirrors GetTimeStartByType for the same type names.
            switch (TimeType)
            {
                case "Week":
                    // Sunday of the same Monday-based week. A Wednesday moves forward 4 days, and
                    // a Sunday stays put.
                    return now.AddDays(7 - (now.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(now.DayOfWeek)));//周日
                case "Month":
                    // Moves to the same day next month, back to that month's first day, then back
                    // one more day. For month 1, day 31: month 2 clamps to day 28, goes to day 1
                    // of month 2, and then to day 31 of month 1.
                    return now.AddMonths(1).AddDays(1 - now.AddMonths(1).Day).AddDays(-1); //本月月末
                case "Season":
                    // Jumps to the quarter's last month, 3 - (Month - 1) % 3 - 1 months ahead
                    // (month 8 moves 1 month to 9), then takes that month's last day with the same
                    // trick as Month.
                    var temp = now.AddMonths(3 - (now.Month - 1) % 3 - 1);
                    return temp.AddMonths(1).AddDays(1 - temp.AddMonths(1).Day).AddDays(-1);//本季度末
                case "Year":
                    var temp2 = now.AddYears(1);
                    // One year ahead, minus that date's DayOfYear, lands on the thirty-first of
                    // December of the current year. This holds even when a leap day clamps.
                    return temp2.AddDays(-temp2.DayOfYear);//本年年末
                case "Today":
                default:
                    return now;  //当天
            }
        }

        /// <summary>
        /// 文本框标签
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            // The placeholder label lies over its text box, so clicking the hint passes focus to
            // the box underneath.
            if (sender.Equals(this.searchTips1))
            {
                this.searchText1.Focus();
            }
            else if (sender.Equals(this.searchTips2))
            {
                this.searchText2.Focus();
            }
        }

        /// <summary>
        /// 文本改变
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchText1))
            {
                // The hint shows only while its box is empty. Clean_Click's clearing raises this
                // event and brings the hint back.
                this.searchTips1.Visible = this.searchText1.Text.Length < 1;
            }
            else if (sender.Equals(this.searchText2))
            {
                this.searchTips2.Visible = this.searchText2.Text.Length < 1;
            }
        }

        /// <summary>
        /// 清除文本
        /// </summary>
        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchClean1))
            {
                this.searchText1.Text = string.Empty;
            }
            else if (sender.Equals(this.searchClean2))
            {
                this.searchText2.Text = string.Empty;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere in the form runs a search. The key still goes on to base processing,
            // so Enter is not consumed.
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search restarts at page one and must call Build before PageControls, for the
            // same reason as in Menu_Click.
            _pageindex = 0;
            this.Build();
            this.PageControls(_pagetotal);
        }

        /// <summary>
        /// 生成数据
        /// </summary>
        private void Build()
        {
            // mc is the name or mnemonic search text. dh is the order-number text.
            var mc = this.searchText1.Text;
            var dh = this.searchText2.Text;
            // Makes an inclusive range from the start of the first day to 23:59:59 on the last,
            // passed as strings. Convert.ToDateTime throws if a picker's text cannot be parsed.
            var date_b = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd") + " 00:00:00";
            var date_e = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd") + " 23:59:59";
            // string.Concat turns a null SelectedValue into an empty string, and the report code
            // treats empty as "no filter".
            var id_spfl = string.Concat(this.comboBox0.SelectedValue);
            var flag_type = string.Concat(this.comboBox1.SelectedValue);
            var id_rest = string.Concat(this.comboBox2.SelectedValue);
            var id_table = string.Concat(this.comboBox3.SelectedValue);
            var mc_sale = string.Concat(this.comboBox4.SelectedValue);

            switch (_reportType)
            {
                case "menu01":  //菜品销售汇总
                    var condi1 = new Hashtable { { "dateb", date_b }, { "datee", date_e } };
                    // menu01 fetches the whole date range and then filters in memory. Category
                    // needs an exact id match. The name filter matches a substring of mc, or the
                    // upper-cased input inside zjm.
                    var list1 = new BLL.ReportBLL().GetCpxshz(condi1).OrderBy(t => t.xh).ToList();
                    if (!string.IsNullOrEmpty(id_spfl))
                    {
                        list1 = list1.Where(t => t.id_spfl == id_spfl).ToList();
                    }
                    if (!string.IsNullOrEmpty(mc))
                    {
                        list1 = list1.Where(t => t.mc.Contains(mc) || t.zjm.Contains(mc.ToUpper())).ToList();
                    }
                    // Takes the current page before the totals row is added. Page index 2 at size
                    // 10 gives rows 21 to 30, and the last page may hold fewer.
                    var innerlist1 = list1.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    _pagetotal = list1.Count;
                    // Totals are summed over the whole filtered list, not just this page. Counts
                    // are passed through Digit with 0 and amounts with 2. Unit price is set to
                    // null so the column stays empty.
                    var avglist1 = new CpxshzModel
                    {
                        dj = null,
                        sl = (list1.Sum(t => t.sl)).Digit( 0),
                        je = (list1.Sum(t => t.je)).Digit( 2),

                        sl_ss = (list1.Sum(t => t.sl_ss)).Digit( 0),
                        je_ss = (list1.Sum(t => t.je_ss)).Digit( 2),
                        je_yh = (list1.Sum(t => t.je_yh)).Digit( 2),

                        sl_th = (list1.Sum(t => t.sl_th)).Digit( 0),
                        je_th = (list1.Sum(t => t.je_th)).Digit( 2),

                        sl_zs = (list1.Sum(t => t.sl_zs)).Digit( 0),
                        je_zs = (list1.Sum(t => t.je_zs)).Digit( 2)
                    };
                    // The same totals object ends both lists: the page slice, where RowPrePaint
                    // styles it, and the full list kept for export.
                    innerlist1.Add(avglist1);
                    list1.Add(avglist1);
                    _list1 = list1;
                    this.Fill(innerlist1);
                    break;

                case "menu02":  //菜品销售明细
                    // menu02 pages on the BLL side. The offset and page size go into the query,
                    // and the BLL returns one page along with the overall count and a totals row
                    // through the ref parameters.
                    var condi2 = new Hashtable { { "dateb", date_b }, { "datee", date_e }, { "spfl", id_spfl }, { "mc", mc }, { "offset", _pageindex * _pagesize }, { "pagesize", _pagesize },
                        { "dh", dh }, { "flag_type", flag_type }, { "id_table", id_table }, { "mc_sale", mc_sale } };
                    var totalcount = 0;
                    var total = new CpxsmxModel();
                    var list2 = new BLL.ReportBLL().GetCpxsmx(condi2, ref totalcount, ref total).OrderBy(t => t.xh).ToList();
                    // The total comes from the BLL count, because only one page of rows is
                    // returned here.
                    _pagetotal = totalcount;

                    // The totals row from the BLL is appended as the last grid row for RowPrePaint
                    // to style.
                    list2.Add(total);
                    this.Fill(list2);
                    break;

                case "menu03":  //收银报表
                    var condi3 = new Hashtable { { "dateb", date_b }, { "datee", date_e } };
                    // menu03 is filtered by date range only. It is then paged in memory like
                    // menu01.
                    var list3 = new BLL.ReportBLL().GetSybb(condi3).OrderBy(t => t.xh).ToList();
                    var innerlist3 = list3.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    _pagetotal = list3.Count;
                    // Every payment-method amount column is summed over the whole list and passed
                    // through Digit with 2.
                    var avglist3 = new SybbModel
                    {
                        je_czk = list3.Sum(t => t.je_czk).Digit( 2),
                        je_gwq = list3.Sum(t => t.je_gwq).Digit( 2),
                        je_hyck = list3.Sum(t => t.je_hyck).Digit( 2),
                        je_jd = list3.Sum(t => t.je_jd).Digit( 2),
                        je_jfdx = list3.Sum(t => t.je_jfdx).Digit( 2),
                        je_qt = list3.Sum(t => t.je_qt).Digit( 2),
                        je_qt2 = list3.Sum(t => t.je_qt2).Digit( 2),
                        je_qt3 = list3.Sum(t => t.je_qt3).Digit( 2),
                        je_qt4 = list3.Sum(t => t.je_qt4).Digit( 2),
                        je_qt5 = list3.Sum(t => t.je_qt5).Digit( 2),
                        je_qt6 = list3.Sum(t => t.je_qt6).Digit( 2),
                        je_total = list3.Sum(t => t.je_total).Digit( 2),
                        je_wx = list3.Sum(t => t.je_wx).Digit( 2),
                        je_wxrl = list3.Sum(t => t.je_wxrl).Digit( 2),
                        je_xj = list3.Sum(t => t.je_xj).Digit( 2),
                        je_yhk = list3.Sum(t => t.je_yhk).Digit( 2),
                        je_yj = list3.Sum(t => t.je_yj).Digit( 2),
                        je_hygz = list3.Sum(t => t.je_hygz).Digit( 2),
                        je_ysf = list3.Sum(t => t.je_ysf).Digit( 2),
                        je_zfb = list3.Sum(t => t.je_zfb).Digit( 2),
                        je_onlinepay = list3.Sum(t => t.je_onlinepay).Digit( 2)
                    };
                    innerlist3.Add(avglist3);
                    list3.Add(avglist3);
                    _list3 = list3;
                    this.Fill(innerlist3);
                    break;

                case "menu04":  //销售单查询
                    var condi4 = new Hashtable { { "dateb", date_b }, { "datee", date_e } };

                    // menu04 keeps orders whose dh contains the typed text. With an empty box,
                    // every order in the range is kept.
                    var list4 = new BLL.ReportBLL().GetXsd(condi4).OrderBy(t => t.xh).ToList();
                    if (!string.IsNullOrEmpty(dh))
                    {
                        list4 = list4.Where(t => t.dh.Contains(dh)).ToList();
                    }
                    var innerlist4 = list4.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    _pagetotal = list4.Count;
                    // The discount column is set to null in the totals row, and the money columns
                    // are summed over all matching orders.
                    var avglist4 = new XsdModel
                    {
                        zk = null,
                        je_ys = list4.Sum(t => t.je_ys).Digit( 2),
                        je_fwf = list4.Sum(t => t.je_fwf).Digit( 2),
                        je_ss = list4.Sum(t => t.je_ss).Digit( 2),
                        je_yh = list4.Sum(t => t.je_yh).Digit( 2),
                        je = list4.Sum(t => t.je).Digit( 2),
                        je_zh = list4.Sum(t => t.je_zh).Digit( 2),
                        jf = list4.Sum(t => t.jf).Digit( 2)
                    };
                    innerlist4.Add(avglist4);
                    list4.Add(avglist4);
                    _list4 = list4;
                    this.Fill(innerlist4);
                    break;

                case "menu05":  //销售日报表
                    var condi5 = new Hashtable { { "dateb", date_b }, { "datee", date_e } };
                    var list5 = new BLL.ReportBLL().GetXsrbb(condi5).OrderBy(t => t.xh).ToList();
                    var innerlist5 = list5.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    _pagetotal = list5.Count;
                    // The head-count column is summed without Digit, and the per-head column is
                    // set to null.
                    var avglist5 = new XsrbbModel
                    {
                        je_mx = list5.Sum(t => t.je_mx).Digit( 2),
                        je_ys = list5.Sum(t => t.je_ys).Digit( 2),
                        je_ss = list5.Sum(t => t.je_ss).Digit( 2),
                        je_yh = list5.Sum(t => t.je_yh).Digit( 2),
                        sl_rs = list5.Sum(t => t.sl_rs),
                        dj_rs = null
                    };
                    innerlist5.Add(avglist5);
                    list5.Add(avglist5);
                    _list5 = list5;
                    this.Fill(innerlist5);
                    break;
                case "menu06":  //交班查询
                    // menu06 gets no totals row, which matches the menu06 skip in the RowPrePaint
                    // handler.
                    var condi6 = new Hashtable();
                    condi6.Add("dateb", date_b);
                    condi6.Add("datee", date_e);
                    var list6 = new BLL.ReportBLL().GetLsjb(condi6).ToList();
                    var innerlist6 = list6.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    _pagetotal = list6.Count;
                    this.Fill(innerlist6);
                    _list6 = list6;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 填充数据到表格
        /// </summary>
        /// <param name="list"></param>
        private void Fill<T>(List<T> list)
        {
            // Clearing the DataSource first drops the previous report's columns, because each
            // report binds a different model type and the grid builds its columns from T's public
            // properties.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.DataSource = new BindingList<T>(list);
            var t = typeof(T);
            // Each property's PropertyAttribute supplies the header text, width and alignment. A
            // property with no custom attributes at all has its column hidden.
            var properties = t.GetProperties();
            string mc = "";
            if (properties == null) return;
            int width = 0;
            foreach (var property in properties)
            {
                var attributes = property.GetCustomAttributes(false);
                
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (PropertyAttribute attribute in attributes.OfType<PropertyAttribute>())
                    {
                        // For SybbModel, a Name such as "label:n" marks a payment column. A
                        // non-zero n takes its header from the payment type with that flag_type,
                        // falling back to the translated label. An n of zero or one that isn't a
                        // number hides the column.
                        if (t.Name == "SybbModel")
                        {
                            if (attribute.Name.IndexOf(':') >= 0)
                            {
                                var reulst = attribute.Name.Split(':');
                                var flag_type = 0;
                                if (int.TryParse(reulst[1], out flag_type) && flag_type != 0)
                                {
                                    mc = this.GetPaymc(flag_type);
                                    mc = string.IsNullOrEmpty(mc) ? LangUtil.GetLanguageText(reulst[0]) : mc;
                                }
                                else
                                {
                                    this.dataGridView1.Columns[property.Name].Visible = false;
                                }
                            }
                            else {
                                mc = LangUtil.GetLanguageText(attribute.Name);
                            }
                            // Widths are added up so the code below can tell whether the columns
                            // fill the grid.
                            this.dataGridView1.Columns[property.Name].Width = attribute.Width;
                            this.dataGridView1.Columns[property.Name].HeaderCell.Value = mc;
                            this.dataGridView1.Columns[property.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                            width += attribute.Width;
                        }
                        else
                        {
                            this.dataGridView1.Columns[property.Name].Width = attribute.Width;
                            this.dataGridView1.Columns[property.Name].HeaderCell.Value = LangUtil.GetLanguageText(attribute.Name);
                            this.dataGridView1.Columns[property.Name].DefaultCellStyle.Alignment = attribute.Alignment;
                            width += attribute.Width;
                        }
                    }
                }
                else
                {
                    this.dataGridView1.Columns[property.Name].Visible = false;
                }
            }
            // Only when the attribute widths are narrower than the grid does Fill mode stretch the
            // columns. Otherwise the fixed widths set above stay.
            if (this.dataGridView1.Width > width)
            {
                this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export title is the selected tab's text, found by the label's Name anywhere
            // under the title panel.
            var text = ((Label)this.title.Controls.Find(_reportType, true)[0]).Text;
            switch (_reportType)
            {    
                case "menu01":
                    ExportExcelNPOI<CpxshzModel>(_list1, text);
                    break;

                // menu02 is queried again for export with offset 0 and page size 0. The query
                // carries only dates, category and name, so the order-number, bill-type, sale-type
                // and table filters are applied here in memory.
                case "menu02":
                    var mc = this.searchText1.Text;
                    var dh = this.searchText2.Text;
                    var date_b = Convert.ToDateTime(this.date_b.Text).ToString("yyyy-MM-dd") + " 00:00:00";
                    var date_e = Convert.ToDateTime(this.date_e.Text).ToString("yyyy-MM-dd") + " 23:59:59";
                    var id_spfl = string.Concat(this.comboBox0.SelectedValue);
                    var flag_type = string.Concat(this.comboBox1.SelectedValue);
                    var id_rest = string.Concat(this.comboBox2.SelectedValue);
                    var id_table = string.Concat(this.comboBox3.SelectedValue);
                    var mc_sale = string.Concat(this.comboBox4.SelectedValue);
                    var condi2 = new Hashtable { { "dateb", date_b }, { "datee", date_e }, { "spfl", id_spfl }, { "mc", mc }, { "offset", 0 }, { "pagesize", 0 } };
                    var totalcount = 0;
                    var total = new CpxsmxModel();
                    var list2 = new BLL.ReportBLL().GetCpxsmx(condi2, ref totalcount, ref total).OrderBy(t => t.xh).ToList();
                    if (!string.IsNullOrEmpty(id_spfl))
                    {
                        list2 = list2.Where(t => t.id_spfl == id_spfl).ToList();
                    }
                    if (!string.IsNullOrEmpty(mc))
                    {
                        list2 = list2.Where(t => t.mc.Contains(mc) || t.zjm.Contains(mc.ToUpper())).ToList();
                    }
                    if (!string.IsNullOrEmpty(dh))
                    {
                        list2 = list2.Where(t => t.dh.Contains(dh)).ToList();
                    }
                    if (!string.IsNullOrEmpty(flag_type))
                    {
                        // The bill-type value is a string from comboBox1 and is compared as an
                        // integer against each row's flag_type.
                        list2 = list2.Where(t => t.flag_type == Convert.ToInt32(flag_type)).ToList();
                    }
                    if (!string.IsNullOrEmpty(mc_sale))
                    {
                        list2 = list2.Where(t => t.mc_sale == mc_sale).ToList();
                    }
                    if (!string.IsNullOrEmpty(id_table))
                    {
                        list2 = list2.Where(t => t.id_table == id_table).ToList();
                    }
                    _pagetotal = totalcount;
                    // The export totals row is summed from the rows filtered here, not from the
                    // totals row the BLL returns.
                    var avglist2 = new CpxsmxModel
                    {
                        dj = null,
                        sl = list2.Sum(t => t.sl).Digit(0),
                        je = list2.Sum(t => t.je).Digit(2),
                        je_yh = list2.Sum(t => t.je_yh).Digit(2),
                        je_ss = list2.Sum(t => t.je_ss).Digit(2),
                        sl_tuicai = list2.Sum(t => t.sl_tuicai).Digit(0),
                        je_tuicai = list2.Sum(t => t.je_tuicai).Digit(2),
                        je_dabao_total = list2.Sum(t => t.je_dabao_total).Digit(2)
                    };
                    list2.Add(avglist2);

                    ExportExcelNPOI<CpxsmxModel>(list2, text);
                    break;

                case "menu03":
                    // The other reports export the list stored by the last Build, totals row
                    // included, so they match the last search rather than the current filter
                    // fields.
                    ExportExcelNPOI<SybbModel>(_list3, text);
                    break;

                case "menu04":
                    ExportExcelNPOI<XsdModel>(_list4, text);
                    break;

                case "menu05":
                    ExportExcelNPOI<XsrbbModel>(_list5, text);
                    break;
                case "menu06":
                    ExportExcelNPOI<LsjbModel>(_list6, text);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes the grid as tab-separated text into a file with an .xls extension, using the
        /// system's default ANSI code page.
        /// </summary>
        private void ExportExcel(DataGridView myGrid,string title="")
        {
            SaveFileDialog formSaveExcel = new SaveFileDialog();
            formSaveExcel.Filter = "Execl files (*.xls)|*.xls";
            formSaveExcel.FilterIndex = 0;
            formSaveExcel.RestoreDirectory = true;
            formSaveExcel.Title = "Export Excel File";
            formSaveExcel.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (formSaveExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Stream stream;
                StreamWriter excelWriter;
                stream = formSaveExcel.OpenFile();
                excelWriter = new StreamWriter(stream, Encoding.GetEncoding(0));//防止中文乱码
                string columnTitle = "";
                try
                {
                    //写入列标题
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        // Only visible columns are written, so columns hidden by Fill do not
                        // appear in the file.
                        if (myGrid.Columns[i].Visible == true)
                        {
                            if (i > 0)
                            {
                                columnTitle += "\t";
                            }
                            columnTitle += myGrid.Columns[i].HeaderText;
                        }
                    }
                    excelWriter.WriteLine(columnTitle);

                    //写入列内容
                    for (int j = 0; j < myGrid.Rows.Count; j++)
                    {
                        string columnValue = "";
                        // Writes the totals label into the grid's own last row before reading its
                        // cells.
                        if (j == myGrid.Rows.Count - 1 && myGrid.Columns.Count > 0)
                        {
                            myGrid.Rows[j].Cells[0].Value = "合计";
                        }
                        for (int k = 0; k < myGrid.Columns.Count; k++)
                        {
                            if (myGrid.Columns[k].Visible == true)
                            {
                                if (k > 0)
                                {
                                    columnValue += "\t";
                                }
                                // Null cells become empty text, so the tab layout stays aligned.
                                columnValue += myGrid.Rows[j].Cells[k].Value == null ? "".ToString() : myGrid.Rows[j].Cells[k].Value;
                            }

                        }
                        excelWriter.WriteLine(columnValue);
                    }
                    excelWriter.Close();
                    stream.Close();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged, and the finally block still closes the writer and
                    // stream.
                    FrmBase.Log.Error(ex);
                }
                finally
                {
                    excelWriter.Close();
                    stream.Close();
                }
                new Utility.Messages("导出成功！").ShowDialog(this);
            }
        }
        /// <summary>
        /// Asks for a save path, then passes the whole grid to ExcelHelperForCs to write the
        /// workbook.
        /// </summary>
        private void ExportExcelNPOI(DataGridView myGrid, string title = "")
        {
            SaveFileDialog formSaveExcel = new SaveFileDialog();
            formSaveExcel.Filter = "Execl files (*.xls)|*.xls";
            formSaveExcel.FilterIndex = 0;
            formSaveExcel.RestoreDirectory = true;
            formSaveExcel.Title = "Export Excel File";
            formSaveExcel.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (formSaveExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(myGrid, title, formSaveExcel.FileName);
                new Utility.Messages("导出成功！").ShowDialog(this);
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // Builds a map from property name to header for ExcelHelperForCs, using Fill's
            // attribute rules without translation. Payment columns Fill would hide are left out
            // with continue.
            Dictionary<string, string> dicHeader = new Dictionary<string, string>();
            var t = typeof(T);
            var properties = t.GetProperties();
            string mc = "";
            if (properties == null) return;
            foreach (var property in properties)
            {
                var attributes = property.GetCustomAttributes(false);
                if (attributes != null && attributes.Length > 0)
                {
                    foreach (PropertyAttribute attribute in attributes.OfType<PropertyAttribute>())
                    {
                        if (t.Name == "SybbModel")
                        {
                            if (attribute.Name.IndexOf(':') >= 0)
                            {
                                var reulst = attribute.Name.Split(':');
                                var flag_type = 0;
                                if (int.TryParse(reulst[1], out flag_type) && flag_type != 0)
                                {
                                    mc = this.GetPaymc(flag_type);
                                    mc = string.IsNullOrEmpty(mc) ? reulst[0] : mc;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                mc = attribute.Name;
                            }
                            dicHeader.Add(property.Name, mc);
                            // Also writes the untranslated header into the grid's matching column
                            // on screen.
                            this.dataGridView1.Columns[property.Name].HeaderCell.Value = mc;
                        }
                        else
                        {
                            // For other models, the attribute Name becomes the header as written.
                            dicHeader.Add(property.Name, attribute.Name);
                            this.dataGridView1.Columns[property.Name].HeaderCell.Value = attribute.Name;
                        }
                    }
                }
            }
            SaveFileDialog formSaveExcel = new SaveFileDialog();
            formSaveExcel.Filter = "Execl files (*.xls)|*.xls";
            formSaveExcel.FilterIndex = 0;
            formSaveExcel.RestoreDirectory = true;
            formSaveExcel.Title = "Export Excel File";
            formSaveExcel.FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (formSaveExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The header pairs tell ExcelHelperForCs which properties to write and under what
                // titles. Properties not in the map are not in this list.
                ExcelHelperForCs.ExportToExcel<T>(data, dicHeader.ToList(), title, formSaveExcel.FileName);
                new Utility.Messages("导出成功！").ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns the name of the first payment type whose flag_type matches, or null when none
        /// does. Callers then fall back to the attribute's own label.
        /// </summary>
        private string GetPaymc(int iflag_type)
        {
            var pay = this._list.Where(a => a.flag_type == iflag_type).FirstOrDefault();
            return pay?.mc;
        }
        #endregion ----Methods----

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the tab strip (title), the wrapping filter row (header), the grid
        /// (body) and the footer with the export button and pager. The grid is read-only and does
        /// not allow user-added rows, so the bound totals row stays last.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.title = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.xPanel1 = new Utility.XPanel();
            this.comboBox0 = new System.Windows.Forms.ComboBox();
            this.searchDate = new Utility.XPanel();
            this.date_e = new Utility.CustomDateTime();
            this.date_b = new Utility.CustomDateTime();
            this.dateline = new System.Windows.Forms.Label();
            this.repDate = new System.Windows.Forms.Panel();
            this.Tomonth = new System.Windows.Forms.Label();
            this.Toweek = new System.Windows.Forms.Label();
            this.Today = new System.Windows.Forms.Label();
            this.searchBox = new Utility.XPanel();
            this.searchTips1 = new System.Windows.Forms.Label();
            this.searchText1 = new System.Windows.Forms.TextBox();
            this.searchClean1 = new System.Windows.Forms.PictureBox();
            this.btnSearch = new Utility.XLabel();
            this.btnExport = new Utility.XLabel();
            this.aspNetPager = new System.Windows.Forms.FlowLayoutPanel();
            this.footer = new System.Windows.Forms.Panel();
            this.btnPrint = new Utility.XLabel();
            this.header = new System.Windows.Forms.FlowLayoutPanel();
            this.xPanel2 = new Utility.XPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.xPanel3 = new Utility.XPanel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.xPanel4 = new Utility.XPanel();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.xPanel5 = new Utility.XPanel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.xPanel6 = new Utility.XPanel();
            this.searchTips2 = new System.Windows.Forms.Label();
            this.searchText2 = new System.Windows.Forms.TextBox();
            this.searchClean2 = new System.Windows.Forms.PictureBox();
            this.body = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.repDate.SuspendLayout();
            this.searchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).BeginInit();
            this.footer.SuspendLayout();
            this.header.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.xPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean2)).BeginInit();
            this.body.SuspendLayout();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.Color.White;
            this.title.Dock = System.Windows.Forms.DockStyle.Top;
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Name = "title";
            this.title.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.title.Size = new System.Drawing.Size(954, 60);
            this.title.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStyle.SelectionBackColor = System.Drawing.Color.White;
            headerStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 42;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(240, 245, 253);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(198, 206, 219);
            this.dataGridView1.Location = new System.Drawing.Point(15, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.White;
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridView1.RowTemplate.Height = 42;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(924, 464);
            this.dataGridView1.TabIndex = 0;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.comboBox0);
            this.xPanel1.Location = new System.Drawing.Point(447, 9);
            this.xPanel1.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(160, 42);
            this.xPanel1.TabIndex = 1;
            // 
            // comboBox0
            // 
            this.comboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox0.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox0.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.comboBox0.FormattingEnabled = true;
            this.comboBox0.Location = new System.Drawing.Point(5, 7);
            this.comboBox0.Name = "comboBox0";
            this.comboBox0.Size = new System.Drawing.Size(151, 28);
            this.comboBox0.TabIndex = 1;
            // 
            // searchDate
            // 
            this.searchDate._BackColor = System.Drawing.Color.White;
            this.searchDate._Border = 1;
            this.searchDate._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.searchDate._Radius = 8;
            this.searchDate.Controls.Add(this.date_e);
            this.searchDate.Controls.Add(this.date_b);
            this.searchDate.Controls.Add(this.dateline);
            this.searchDate.Location = new System.Drawing.Point(209, 9);
            this.searchDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchDate.Name = "searchDate";
            this.searchDate.Size = new System.Drawing.Size(233, 42);
            this.searchDate.TabIndex = 1;
            // 
            // date_e
            // 
            this.date_e.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd";
            this.date_e.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_e.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_e.Location = new System.Drawing.Point(123, 8);
            this.date_e.Name = "date_e";
            this.date_e.Size = new System.Drawing.Size(100, 26);
            this.date_e.TabIndex = 1;
            // 
            // date_b
            // 
            this.date_b.CalendarFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd";
            this.date_b.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_b.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_b.Location = new System.Drawing.Point(2, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new System.Drawing.Size(100, 26);
            this.date_b.TabIndex = 1;
            // 
            // dateline
            // 
            this.dateline.AutoSize = true;
            this.dateline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dateline.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.dateline.Location = new System.Drawing.Point(102, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new System.Drawing.Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // repDate
            // 
            this.repDate.BackgroundImage = Resources.rep_date;
            this.repDate.Controls.Add(this.Tomonth);
            this.repDate.Controls.Add(this.Toweek);
            this.repDate.Controls.Add(this.Today);
            this.repDate.Location = new System.Drawing.Point(15, 9);
            this.repDate.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.repDate.Name = "repDate";
            this.repDate.Size = new System.Drawing.Size(189, 42);
            this.repDate.TabIndex = 1;
            // 
            // Tomonth
            // 
            this.Tomonth.BackColor = System.Drawing.Color.Transparent;
            this.Tomonth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Tomonth.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Tomonth.Location = new System.Drawing.Point(126, 0);
            this.Tomonth.Name = "Tomonth";
            this.Tomonth.Size = new System.Drawing.Size(63, 42);
            this.Tomonth.TabIndex = 1;
            this.Tomonth.Text = "本月";
            this.Tomonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Tomonth.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Toweek
            // 
            this.Toweek.BackColor = System.Drawing.Color.Transparent;
            this.Toweek.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Toweek.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.Toweek.Location = new System.Drawing.Point(63, 0);
            this.Toweek.Name = "Toweek";
            this.Toweek.Size = new System.Drawing.Size(63, 42);
            this.Toweek.TabIndex = 1;
            this.Toweek.Text = "本周";
            this.Toweek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Toweek.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // Today
            // 
            this.Today.BackColor = System.Drawing.Color.Transparent;
            this.Today.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Today.ForeColor = System.Drawing.Color.White;
            this.Today.Location = new System.Drawing.Point(0, 0);
            this.Today.Name = "Today";
            this.Today.Size = new System.Drawing.Size(63, 42);
            this.Today.TabIndex = 1;
            this.Today.Text = "今日";
            this.Today.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Today.Click += new System.EventHandler(this.DateTab_Click);
            // 
            // searchBox
            // 
            this.searchBox._BackColor = System.Drawing.Color.White;
            this.searchBox._Border = 1;
            this.searchBox._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.searchBox._Radius = 8;
            this.searchBox.Controls.Add(this.searchTips1);
            this.searchBox.Controls.Add(this.searchText1);
            this.searchBox.Controls.Add(this.searchClean1);
            this.searchBox.Location = new System.Drawing.Point(612, 9);
            this.searchBox.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(183, 42);
            this.searchBox.TabIndex = 1;
            // 
            // searchTips1
            // 
            this.searchTips1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips1.Location = new System.Drawing.Point(5, 6);
            this.searchTips1.Name = "searchTips1";
            this.searchTips1.Size = new System.Drawing.Size(175, 31);
            this.searchTips1.TabIndex = 1;
            this.searchTips1.Text = "菜品名称/助记码";
            this.searchTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // searchText1
            // 
            this.searchText1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchText1.Location = new System.Drawing.Point(4, 12);
            this.searchText1.Name = "searchText1";
            this.searchText1.Size = new System.Drawing.Size(145, 19);
            this.searchText1.TabIndex = 1;
            this.searchText1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean1
            // 
            this.searchClean1.BackgroundImage = Resources.txtclean;
            this.searchClean1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean1.Location = new System.Drawing.Point(155, 9);
            this.searchClean1.Name = "searchClean1";
            this.searchClean1.Size = new System.Drawing.Size(25, 25);
            this.searchClean1.TabIndex = 1;
            this.searchClean1.TabStop = false;
            this.searchClean1.Click += new System.EventHandler(this.Clean_Click);
            // 
            // btnSearch
            // 
            this.btnSearch._BackColor = System.Drawing.Color.FromArgb(90, 157, 224);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = System.Drawing.Color.White;
            this.btnSearch._ForeColor = System.Drawing.Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(863, 60);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(72, 42);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport._BackColor = System.Drawing.Color.FromArgb(90, 157, 224);
            this.btnExport._Border = 0;
            this.btnExport._BorderColor = System.Drawing.Color.White;
            this.btnExport._ForeColor = System.Drawing.Color.White;
            this.btnExport._Radius = 12;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(15, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 42);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // aspNetPager
            // 
            this.aspNetPager.BackColor = System.Drawing.Color.Transparent;
            this.aspNetPager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aspNetPager.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.aspNetPager.Location = new System.Drawing.Point(0, 0);
            this.aspNetPager.Name = "aspNetPager";
            this.aspNetPager.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.aspNetPager.Size = new System.Drawing.Size(954, 60);
            this.aspNetPager.TabIndex = 1;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Controls.Add(this.btnPrint);
            this.footer.Controls.Add(this.btnExport);
            this.footer.Controls.Add(this.aspNetPager);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 663);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(954, 60);
            this.footer.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint._BackColor = System.Drawing.Color.FromArgb(90, 157, 224);
            this.btnPrint._Border = 0;
            this.btnPrint._BorderColor = System.Drawing.Color.White;
            this.btnPrint._ForeColor = System.Drawing.Color.White;
            this.btnPrint._Radius = 12;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(150, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 42);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "打印";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Visible = false;
            // 
            // header
            // 
            this.header.Controls.Add(this.repDate);
            this.header.Controls.Add(this.searchDate);
            this.header.Controls.Add(this.xPanel1);
            this.header.Controls.Add(this.searchBox);
            this.header.Controls.Add(this.xPanel2);
            this.header.Controls.Add(this.xPanel3);
            this.header.Controls.Add(this.xPanel4);
            this.header.Controls.Add(this.xPanel5);
            this.header.Controls.Add(this.xPanel6);
            this.header.Controls.Add(this.btnSearch);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 60);
            this.header.Name = "header";
            this.header.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.header.Size = new System.Drawing.Size(954, 139);
            this.header.TabIndex = 3;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel2._Radius = 8;
            this.xPanel2.Controls.Add(this.comboBox1);
            this.xPanel2.Location = new System.Drawing.Point(15, 60);
            this.xPanel2.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new System.Drawing.Size(160, 42);
            this.xPanel2.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox1.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(5, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 28);
            this.comboBox1.TabIndex = 1;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel3._Radius = 8;
            this.xPanel3.Controls.Add(this.comboBox2);
            this.xPanel3.Location = new System.Drawing.Point(180, 60);
            this.xPanel3.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.Size = new System.Drawing.Size(160, 42);
            this.xPanel3.TabIndex = 3;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox2.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(5, 7);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 28);
            this.comboBox2.TabIndex = 1;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel4._Radius = 8;
            this.xPanel4.Controls.Add(this.comboBox3);
            this.xPanel4.Location = new System.Drawing.Point(345, 60);
            this.xPanel4.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.Size = new System.Drawing.Size(160, 42);
            this.xPanel4.TabIndex = 4;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox3.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(5, 7);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(150, 28);
            this.comboBox3.TabIndex = 1;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel5._Radius = 8;
            this.xPanel5.Controls.Add(this.comboBox4);
            this.xPanel5.Location = new System.Drawing.Point(510, 60);
            this.xPanel5.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.Size = new System.Drawing.Size(160, 42);
            this.xPanel5.TabIndex = 5;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBox4.ForeColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(5, 7);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 28);
            this.comboBox4.TabIndex = 1;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.xPanel6._Radius = 8;
            this.xPanel6.Controls.Add(this.searchTips2);
            this.xPanel6.Controls.Add(this.searchText2);
            this.xPanel6.Controls.Add(this.searchClean2);
            this.xPanel6.Location = new System.Drawing.Point(675, 60);
            this.xPanel6.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.Size = new System.Drawing.Size(183, 42);
            this.xPanel6.TabIndex = 6;
            // 
            // searchTips2
            // 
            this.searchTips2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchTips2.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.searchTips2.Location = new System.Drawing.Point(5, 6);
            this.searchTips2.Name = "searchTips2";
            this.searchTips2.Size = new System.Drawing.Size(175, 31);
            this.searchTips2.TabIndex = 1;
            this.searchTips2.Text = "订单号";
            this.searchTips2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchTips2.Click += new System.EventHandler(this.Label_Click);
            // 
            // searchText2
            // 
            this.searchText2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchText2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchText2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.searchText2.Location = new System.Drawing.Point(4, 12);
            this.searchText2.Name = "searchText2";
            this.searchText2.Size = new System.Drawing.Size(145, 19);
            this.searchText2.TabIndex = 1;
            this.searchText2.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // searchClean2
            // 
            this.searchClean2.BackgroundImage = Resources.txtclean;
            this.searchClean2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchClean2.Location = new System.Drawing.Point(155, 9);
            this.searchClean2.Name = "searchClean2";
            this.searchClean2.Size = new System.Drawing.Size(25, 25);
            this.searchClean2.TabIndex = 1;
            this.searchClean2.TabStop = false;
            this.searchClean2.Click += new System.EventHandler(this.Clean_Click);
            // 
            // body
            // 
            this.body.Controls.Add(this.dataGridView1);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 199);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(954, 464);
            this.body.TabIndex = 4;
            // 
            // FrmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.title);
            this.Controls.Add(this.footer);
            this.Name = "FrmReport";
            this.Text = "报表";
            this.Load += new System.EventHandler(this.FrmReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.repDate.ResumeLayout(false);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean1)).EndInit();
            this.footer.ResumeLayout(false);
            this.header.ResumeLayout(false);
            this.xPanel2.ResumeLayout(false);
            this.xPanel3.ResumeLayout(false);
            this.xPanel4.ResumeLayout(false);
            this.xPanel5.ResumeLayout(false);
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchClean2)).EndInit();
            this.body.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the report tab labels and the blue strip. Menu_Click scans its Label children to
        /// reset their colors.
        /// </summary>
        private System.Windows.Forms.Panel title;
        /// <summary>
        /// Right-to-left flow panel that PageControls clears and refills with the count, page-size
        /// combo, arrows and page numbers.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel aspNetPager;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.PictureBox searchClean1;
        private XLabel btnSearch;
        private XPanel searchBox;
        private System.Windows.Forms.TextBox searchText1;
        /// <summary>
        /// Holds the today/week/month tabs. Its background image shows which segment is active.
        /// </summary>
        private System.Windows.Forms.Panel repDate;
        private Label Today;
        private Label Tomonth;
        private Label Toweek;
        private XLabel btnExport;
        private XPanel searchDate;
        private Label dateline;
        /// <summary>
        /// End-date picker. Its text is parsed by Build and by the menu02 export.
        /// </summary>
        private CustomDateTime date_e;
        /// <summary>
        /// Start-date picker, read the same way as date_e.
        /// </summary>
        private CustomDateTime date_b;
        private Panel footer;
        private XLabel btnPrint;
        /// <summary>
        /// Category filter. Its empty-id entry means "all".
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox0;
        /// <summary>
        /// Wraps comboBox0. Menu_Click shows it for menu01 and menu02 only.
        /// </summary>
        private XPanel xPanel1;
        /// <summary>
        /// The report grid. Fill rebinds it for each report type.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// The filter row. Menu_Click sets its height so wrapped panels stay visible.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel header;
        private System.Windows.Forms.Panel body;
        /// <summary>
        /// Bill-type panel. This and the three panels after it are shown only for menu02.
        /// </summary>
        private XPanel xPanel2;
        private ComboBox comboBox1;
        /// <summary>
        /// Area panel, shown only for menu02.
        /// </summary>
        private XPanel xPanel3;
        private ComboBox comboBox2;
        /// <summary>
        /// Table panel, shown only for menu02.
        /// </summary>
        private XPanel xPanel4;
        private ComboBox comboBox3;
        /// <summary>
        /// Sale-type panel, shown only for menu02.
        /// </summary>
        private XPanel xPanel5;
        private ComboBox comboBox4;
        /// <summary>
        /// Order-number panel, shown for menu02 and menu04.
        /// </summary>
        private XPanel xPanel6;
        /// <summary>
        /// Placeholder for searchText2. Text_TextChanged hides it while the box has text.
        /// </summary>
        private Label searchTips2;
        private System.Windows.Forms.TextBox searchText2;
        private System.Windows.Forms.PictureBox searchClean2;
    }
}

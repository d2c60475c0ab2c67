/*
 * Lets the user pick dishes on a table's open bill and send them to the kitchen. The right side
 * pages through dining areas and through tables filtered by state. The left side pages through the
 * bill lines that have flag_zddj == 1. BindData loads the bill in the background and fills in each
 * line from its shop item, then BindTable reprices the lines, saves a changed total to the table
 * state and fills the cart. On confirm, ticked lines are printed as a kitchen ticket, their
 * flag_zddj is cleared, AsyncData writes the bill and every linked table's state back, and the
 * form redirects to the table-order form. BindData must finish before confirm, because those steps
 * share _head, _table, _lines_temp and _lines.
 */
using System;
using System.Collections;
using BLL;
using Model;
using Model.Enums;
using Utility;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace UI
{
    /// <summary>
    /// Keeps two separate pagers. _areaIndex and _tableIndex page the right side through BLL
    /// queries, and _pageindex pages the in-memory _lines list shown in the cart.
    /// </summary>
    public class FrmTableQc : FormBase
    {
        #region 属性
        /// <summary>
        /// _pagesize is the number of cart rows that fit in flpCart's height and is set in
        /// FrmTableQc_Load. _pageindex is the zero-based cart page that the linePrevious and
        /// lineNext handlers move and that BindTable resets to 0.
        /// </summary>
        private int _pagesize;
        private int _pageindex;

        /// <summary>
        /// Set only by TableState_Click: 0 for all, 1 for free, 2 for occupied, 3 for awaiting
        /// clearing. BindTables turns the value into the query filter.
        /// </summary>
        private int _flag_state;//桌台状态：空闲，占用，
        private int _areaCount;//桌区数量
        private int _areaSize;//桌区每页条数
        private int _areaIndex;//桌区当前页
        /// <summary>
        /// Receives the paging result's PageCount, and TablePage_MouseDown treats _tableCount - 1
        /// as the last page index.
        /// </summary>
        private int _tableCount;//桌台数量
        private int _tableSize;//桌台每页条数
        private int _tableIndex;//桌台当前页


        #region 订单数据结构
        private Member _member;//会员资料
        private Tb_User _user;
        /// <summary>
        /// _head and _body come from the bill loaded by BindData and are written back by AsyncData.
        /// </summary>
        private Td_Pos_1 _head;
        private List<Td_Pos_2_Query> _body;
        #endregion

        private int _flag_type = 1;//销售方式
        private string _dh = string.Empty;//单号
        private string _bz = string.Empty;//备注
        private string _areaId = string.Empty;//桌区，默认为全部
        /// <summary>
        /// The table whose bill is shown. BindTables marks its tile as selected, and AsyncData and
        /// UpdateTableInfo build their state rows from it.
        /// </summary>
        private Tb_Dinnertable_Query _table = null;//桌台
        private BuildLineControls buildLine;
        private Line _line = new Line();//构建的商品行
        /// <summary>
        /// _lines_temp holds every line of the bill. _lines is built from it with Where/ToList, so
        /// both lists share the same Line objects, and a change to ischeck or flag_zddj made
        /// through _lines is seen in _lines_temp.
        /// </summary>
        private List<Line> _lines_temp = new List<Line>();//购物车
        private List<Line> _lines = new List<Line> { };//需要起菜的菜名
        private PrinterBLL printerBLL = new PrinterBLL();
        private GrantBLL grantBLL = new GrantBLL();
        /// <summary>
        /// Only read in RefreshTable, where a non-null value together with isReCheckOut reopens
        /// that order's table.
        /// </summary>
        private Td_Ls_1c _reCheckOutOrder = null;
        private Td_Pos_1tBLL td_Pos_1TBLL = new Td_Pos_1tBLL();

        #endregion


        #region 控件
        private IContainer components = null;
        private Panel rightPanel;
        private Label notDatatips;
        private FlowLayoutPanel flpTables;
        private Panel rightBottom;
        private FlowLayoutPanel flpArea;
        private XPanel page;
        private Label pageline;
        private Label Next;
        private Label Previous;
        private Panel stateBack;
        private Label btnClean;
        private Label btnUsed;
        private Label btnNormal;
        private Label btnAll;
        private Label normalnum;
        private Label cleannum;
        private Label usednum;
        private Panel leftPanel;
        private Panel panel1;
        private Label line2;
        private FlowLayoutPanel flpTableMenu;
        private XLabel btnOrder;
        private Panel NotLine;
        private Label cartEmptytips;
        private FlowLayoutPanel flpCart;
        private Panel panel5;
        private FlowLayoutPanel flpMenu;
        private XLabel btnRefresh;
        private Label btnArea;
        private Label linePrevious;
        private Label lineNext;
        private Panel panelMeal;
        private XLabel btnconfirm;
        private XLabel btncancel;
        private Panel panel4;
        private Label label2;
        private Label lblchecknum;
        private Label lbl1;
        private CheckBoxEx checkBoxEx1;
        private Label lblTable;
        private Label btnReturn;
        private Label line01;
        private Label line02;
        private Panel panel2;
        #endregion


        #region 初始化
        /// <summary>
        /// Builds the side-menu labels in code. Each label's Name is its code string, which
        /// BindTable later looks up to enable or disable QXKT, ZDQX and ZDBZ.
        /// </summary>
        public FrmTableQc()
        {
            InitializeComponent();
            this.Name = "FrmTableQc";
            buildLine = new BuildLineControls();
            // The empty-cart panel overlaps flpCart in the designer layout, so it is raised above
            // it here.
            NotLine.BringToFront();
            //菜单区域 转台、并台、取消开台、整单取消、整单备注、押金、补厨打单、打预结单，
            foreach (var _menu in new[]{
                new { key = LangUtil.GetLanguageText("转    台"), value = "ZT"},
                new { key = LangUtil.GetLanguageText("并    台"), value = "BT"},
                new { key = LangUtil.GetLanguageText("取消开台"), value = "QXKT"},
                new { key = LangUtil.GetLanguageText("整单取消"), value = "ZDQX"},
                new { key = LangUtil.GetLanguageText("整单备注"), value = "ZDBZ"},
                new { key = LangUtil.GetLanguageText("押    金"), value = "YJ"},
                new { key = LangUtil.GetLanguageText("补厨打单"), value = "BCDD"},
                new { key = LangUtil.GetLanguageText("打预结单"), value = "DYJD"}
            })
            {
                // All labels share one look and differ only in Name and Text; each caption comes
                // from LangUtil.GetLanguageText.
                Label label = new Label
                {
                    Image = Properties.Resources.btn_func,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = _menu.value.ToString(),
                    Size = new Size(82, 40),
                    Text = _menu.key.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };

                //单独处理的按钮状态
                if (_menu.value == "QXKT" || _menu.value == "ZDQX" || _menu.value == "ZDBZ")
                {
                    // These three start disabled because their state depends on whether the table
                    // has a dh_ls. BindTable switches them once a table's bill is loaded.
                    label.Enabled = false;
                    label.Image = Properties.Resources.btn_func_disable;
                }
                flpTableMenu.Controls.Add(label);
                // All eight labels route to MemuLabel_Click, which only shows a prompt, so none of
                // them runs its named action on this screen.
                label.Click += MemuLabel_Click;
            }
            //菜单区域 出单，暂时先弃用
            flpMenu.Padding = new Padding(0, 15, 0, 0);
            // Adds a single QC label to flpMenu; unlike the labels above, its caption is not
            // passed through LangUtil.
            foreach (var _menu in new[]{
                new { key = "起菜", value = "QC"}
            })
            {
                Label label = new Label
                {
                    Image = Properties.Resources.btn_func,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = _menu.value.ToString(),
                    Size = new Size(82, 40),
                    Text = _menu.key.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                flpMenu.Controls.Add(label);
                // Memu_Click, like MemuLabel_Click and btnOrder_Click, only shows the prompt
                // asking the user to finish the 起菜 step first.
                label.Click += Memu_Click;
            }
        }
        #endregion


        #region 底部菜单点击事件    
        /// <summary>
        /// 出单按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Memu_Click(object sender, EventArgs e)
        {
            // Shows the prompt modally over this form and returns; the using block disposes the
            // dialog afterwards.
            using (Messages frm = new Messages("请先完成起菜操作!", true,false,null,null,5))
            {
                frm.ShowDialog(this);
                return;
            }
        }
        private void MemuLabel_Click(object sender, EventArgs e)
        {
            using (Messages frm = new Messages("请先完成起菜操作!", true, false, null, null, 5))
            {
                frm.ShowDialog(this);
                return;
            }
        }
        /// <summary>
        /// Forwards a mouse click to the same prompt handler.
        /// </summary>
        private void MemuLabel_MouseClick(object sender, MouseEventArgs e)
        {
            MemuLabel_Click(sender, e);
        }
        #endregion


        #region 窗体加载
        /// <summary>
        /// 窗体加载是执行绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTableQc_Load(object sender, EventArgs e)
        {
            // Focus starts in the cart panel.
            this.ActiveControl = flpCart;
            // Turning AutoScroll off, disabling and zeroing both scrollbars, then turning
            // AutoScroll back on is the usual WinForms sequence for keeping the horizontal
            // scrollbar off a FlowLayoutPanel.
            flpCart.AutoScroll = false;
            flpCart.HorizontalScroll.Enabled = false;
            flpCart.HorizontalScroll.Visible = false;
            flpCart.HorizontalScroll.Maximum = 0;
            flpCart.VerticalScroll.Enabled = false;
            flpCart.VerticalScroll.Visible = false;
            flpCart.VerticalScroll.Maximum = 0;
            flpCart.AutoScroll = true;
            
            // Integer division drops a partial row. With the designed 440-pixel height and a row
            // height of, say, 50, this gives 8 rows per page.
            _pagesize = flpCart.Height / BuildLineControls.item_height;


            // Before changing page, each visible row's ck checkbox state is copied into the
            // matching _lines entry, matching the row control's TabIndex against Line.xh. Without
            // this, ticks on the page being left would be lost when Fill redraws the rows.
            linePrevious.Click += (_o, _e) =>
            {
                //保存
                foreach (Control control in flpCart.Controls)
                {
                    if (control.Visible)
                    {
                        var CheckBoxEx = flpCart.Controls[flpCart.Controls.IndexOf(control)].Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                        if (CheckBoxEx != null)
                        {
                            var line = _lines.FirstOrDefault(t => t.xh == control.TabIndex);
                            if (line!=null)
                            {
                                line.ischeck = CheckBoxEx.Checked;
                            }
                        }
                    }
                }
                // Stops at the first page, index 0.
                if (_pageindex < 1)
                    return;
                _pageindex--;
                // Shows the slice that starts at _pageindex * _pagesize. With 8 rows per page,
                // page index 2 shows items 16 to 23.
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0, null, false, _flag_type, false, true);
            };
            lineNext.Click += (_o, _e) =>
            {
                //保存
                foreach (Control control in flpCart.Controls)
                {
                    if (control.Visible)
                    {
                      var CheckBoxEx = flpCart.Controls[flpCart.Controls.IndexOf(control)].Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                      if (CheckBoxEx != null )
                      {
                          var line = _lines.FirstOrDefault(t => t.xh == control.TabIndex);
                          if (line!=null)
                          {
                              line.ischeck = CheckBoxEx.Checked;
                          }
                      }
                    }
                }
                // Ceiling division: 17 lines at 8 per page gives (17 + 7) / 8 = 3 pages, so the
                // last index is 2 and Next stops there.
                int pageCount = (_lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == pageCount - 1)
                    return;
                _pageindex++;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, 0, null, false, _flag_type, false, true);
            };


            // BindArea also selects an area and binds its tables; the cart is set up afterwards
            // with the page size computed above.
            BindArea();
            buildLine.Build(flpCart, _pagesize);
        }
        #endregion


        #region 桌区相关
        /// <summary>
        /// 绑定桌区数据
        /// </summary>
        public void BindArea(string areaId = null, string tableId = null)
        {
            //已实现的数据构建
            this._areaSize = new BuildAreaControls().Build(this.flpArea);
            // All areas are fetched, but only the current page slice is shown. _areaSize is the
            // count returned by BuildAreaControls.Build for flpArea.
            List<Tb_Dinnerarea> list = new Tb_DinnerareaBLL().GetList();

            this._areaCount = list.Count;//总数

            // Example: with 14 areas, 6 per page and _areaIndex 2, the slice is items 12 and 13,
            // and the loop below hides the other four panels.
            List<Tb_Dinnerarea> _list = list.Skip(_areaIndex * _areaSize).Take(_areaSize).ToList();

            // The area-paging button appears only when the areas do not fit on one page; this
            // method only ever shows it.
            if (_areaCount > _areaSize)
            {
                btnArea.Visible = true;
            }

            // Iterates the pre-built panels, not the data. Panels beyond the slice are hidden, and
            // the rest get the area as Tag on both the panel and its label.
            for (int i = 0; i < this.flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea dinnerArea = null;
                if (_list.Count > i)
                {
                    dinnerArea = _list[i];

                }
                var panel = this.flpArea.Controls[i] as Panel;

                if (dinnerArea == null)
                {
                    panel.Visible = false;
                    continue;
                }
                panel.Visible = true;
                panel.Tag = dinnerArea;
                //常规按钮绑定数据
                var label = panel.Controls.Find<Label>(true).FirstOrDefault();
                label.Text = dinnerArea?.mc;
                label.Tag = dinnerArea;

                //桌区切换
                label.MouseDown -= Area_MouseDown;
                // Paired with the removal just above, so repeated BindArea calls on reused labels
                // leave exactly one handler.
                label.MouseDown += Area_MouseDown;

                // Because && binds tighter than ||, an area is selected in three cases: it is the
                // first panel and no area is chosen yet; it is the already chosen area and no
                // areaId was passed; or it matches the passed areaId. Selecting resets table
                // paging and passes tableId on so BindTables can seek the page that holds it.
                if (i == 0 && string.IsNullOrEmpty(_areaId) || (_areaId == dinnerArea.id && string.IsNullOrEmpty(areaId)) || areaId == dinnerArea.id)
                {
                    _tableIndex = 0;
                    _areaId = dinnerArea.id;
                    //桌台绑定
                    BindTables(tableId);

                    //处理按钮状态
                    Panel lastPanel = this.flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
                    // The previous highlight is found by its exact background colour 43,143,255.
                    // That colour is the only record of the selection, so it must match the value
                    // set below and in Area_MouseDown.
                    lastPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                    lastPanel.BackColor = Color.White;
                    label.ForeColor = Color.FromArgb(43, 143, 255);
                    label.Parent.BackColor = Color.FromArgb(43, 143, 255);
                }
            }
        }

        /// <summary>
        /// Moves the highlight to the clicked label's panel and sends table paging back to the
        /// first page. It rebinds tables for the area stored in the label's Tag; a label without a
        /// Tag changes only the highlight.
        /// </summary>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            //去除当前选中
            Panel lastPanel = this.flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
            lastPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
            lastPanel.BackColor = Color.White;
            Label label = (Label)sender;

            label.ForeColor = Color.FromArgb(43, 143, 255);
            label.Parent.BackColor = Color.FromArgb(43, 143, 255);
            //重置桌台的分页状态
            _tableIndex = 0;
            if (label.Tag != null)
            {
                Tb_Dinnerarea dinnerArea = label.Tag as Tb_Dinnerarea;
                _areaId = dinnerArea.id;
                //桌台绑定
                BindTables();
            }
        }

        /// <summary>
        /// Advances one area page while more areas remain, otherwise wraps to the first. With 14
        /// areas and 6 per page, the index goes 0, 1, 2, then back to 0.
        /// </summary>
        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            if ((_areaIndex + 1) * _areaSize < _areaCount)
            {
                _areaIndex++;
            }
            else
            {
                _areaIndex = 0;
            }

            BindArea();
        }
        #endregion


        #region 桌台相关
        /// <summary>
        /// 绑定桌台
        /// </summary>
        private void BindTables(string tableId = null)
        {
            //桌台数据置空
            panelMeal.Visible = false;
            // UI进行构建
            this._tableSize = new BuildTableControls().Build(this.flpTables, false);
            // The page size is the tile count returned by BuildTableControls.Build. The Hashtable
            // carries filter conditions keyed by column, and the __ and ___ keys hold condition
            // text built by SCBuild.Text.
            Hashtable ht = new Hashtable();
            // An empty area id or "0" means all areas, so no area condition is added.
            if (!string.IsNullOrEmpty(_areaId) && _areaId != "0")
            {
                //条件为桌区
                ht.Add("a.id_area", _areaId);
            }
            // State 0 adds no state condition at all.
            if (_flag_state == 0)//条件为状态
            {
                if (ht.ContainsKey("b.flag_state"))
                    ht.Remove("b.flag_state");
            }
            else if (_flag_state == 1)
            {
                // The free filter also accepts rows whose b.flag_state is NULL, so those tables
                // count as free.
                ht.Add("__", SCBuild.Text($"(b.flag_state={_flag_state} or b.flag_state IS NULL)"));
            }
            else
            {
                ht.Add("b.flag_state", _flag_state.ToString());
            }
            // Stopped and deleted tables are always excluded, and the third condition also accepts
            // rows whose b.flag_delete is NULL.
            ht.Add("a.flag_stop", 0);
            ht.Add("a.flag_delete", 0);
            ht.Add("___", SCBuild.Text("(b.flag_delete=0 or b.flag_delete is NULL)"));
            PageParameters pp = new PageParameters
            {
                PageIndex = _tableIndex,
                PageSize = _tableSize,
                OrderBy = "sort_id"
            };
            // A failed query returns here, leaving the tiles as just built and notDatatips as it
            // was.
            PageNavigate pn = new Tb_DinnertableBLL().GetPage(pp, ht);
            List<Tb_Dinnertable_Query> list = new List<Tb_Dinnertable_Query>();
            if (!pn.Success)
                return;
            _tableCount = pn.PageCount;
            list = pn.Data as List<Tb_Dinnertable_Query>;
            // When a tableId is requested and is not on this page, _tableIndex advances and the
            // method calls itself until the table is found or the last page is reached. A target
            // on the third page costs two extra queries.
            if (!string.IsNullOrEmpty(tableId) && _tableIndex < _tableCount - 1 && (list.FirstOrDefault(t => t.id == tableId) == null))
            {
                _tableIndex++;
                BindTables(tableId);
                return;
            }

            // The no-data image shows only when the page has no rows.
            if (list == null || list.Count <= 0)
            {
                notDatatips.Visible = true;
            }
            else
            {
                notDatatips.Visible = false;
            }
            // Tiles beyond the page's rows are hidden. Each visible tile's parts are found by
            // control name, so the tile builder must create controls with exactly these names.
            for (int i = 0; i < this.flpTables.Controls.Count; i++)
            {
                Tb_Dinnertable_Query table = null;
                var panel = this.flpTables.Controls[i];

                if (list.Count > i)
                {
                    table = list[i];
                }

                if (table == null)
                {
                    panel.Visible = false;
                    continue;
                }
                panel.Visible = true;
                var name = panel.Controls.Find("table_name", true).FirstOrDefault();
                var seat = panel.Controls.Find("table_seat", true).FirstOrDefault();
                var state = panel.Controls.Find("table_state", true).FirstOrDefault();
                var amount = panel.Controls.Find("table_amount", true).FirstOrDefault();
                var time = panel.Controls.Find("table_time", true).FirstOrDefault();
                var selected = panel.Controls.Find("table_selected", true).FirstOrDefault();
                var bing = panel.Controls.Find("table_Merge", true).FirstOrDefault();
                // Seats read as dinnerrs/rs, for example 3/6.
                seat.Text = $"{table.dinnerrs}/{table.rs}";
                name.Text = table.mc;
                amount.Text = time.Text = string.Empty;
                // Merge badge: a table whose main table is on this same page shows 并副 and the main
                // table's name. A table that another row on this page points to shows 并主 and its
                // own name. Only list is searched, so links that cross pages show no badge.
                if (table.maindinnertable!=null&&table.maindinnertable!="")
                {
                    List<Tb_Dinnertable_Query> dinnertableQueries = list.Where(a => a.id == table.maindinnertable).ToList();
                    if (dinnertableQueries.Count>0)
                    {
                        bing.Text = LangUtil.GetLanguageText("并副")+ dinnertableQueries[0].mc;
                        bing.Visible = true;
                    }
                }
                else if (list.Where(a=>a.maindinnertable!="").ToList().Where(a=>a.maindinnertable==table.id).Count()>0)
                {
                    bing.Text = LangUtil.GetLanguageText("并主") + table.mc;
                    bing.Visible = true;
                }
                else
                {
                    bing.Text = "";
                    bing.Visible = false;
                }
                // The tile image follows flag_state. Only Busy tables show an amount and an
                // elapsed time, which needs rq_dinner to be set.
                if (table.flag_state == (int)FlagTableState.NeedClear)
                {
                    panel.BackgroundImage = Properties.Resources.table_clear;
                    state.BackgroundImage = Properties.Resources.table_clean;
                }
                else if (table.flag_state == (int)FlagTableState.Busy)
                {
                    panel.BackgroundImage = Properties.Resources.table_used;
                    state.BackgroundImage = null;
                    amount.Visible = time.Visible = true;
                    amount.Text = string.Format($"¥{table.je_dinner.Digit()}");
                    time.Text = DateTimeUtil.DateDiff(table.rq_dinner.Value).ToString();
                }
                else
                {
                    panel.BackgroundImage = Properties.Resources.table_normal;
                    state.BackgroundImage = Properties.Resources.table_add;
                }
                time.Tag = amount.Tag = table;
                // The selected marker follows _table by id, so it stays on the right tile across
                // paging and refreshes.
                if (_table != null && table.id == _table.id)
                {
                    selected.Visible = true;
                }
                else
                {
                    selected.Visible = false;
                }
            }
        }

        /// <summary>
        /// 桌台分页处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {
            // Previous and Next share this handler. It stops at index 0 and at _tableCount - 1, so
            // a click at either end does nothing.
            if (sender.Equals(Previous))
            {
                if (_tableIndex < 1)
                    return;
                _tableIndex--;
            }
            else
            {
                if (_tableIndex == _tableCount - 1)
                    return;
                _tableIndex++;
            }
            BindTables();
        }

        /// <summary>
        /// 绑定桌台相关数据
        /// </summary>
        /// <param name="table"></param>
        public void BindData(Tb_Dinnertable_Query table)
        {
            // The member is cleared before the load so a table without a member does not keep the
            // previous one. _table is set at once, before the load completes.
            _member = null;
            _table = table;
            this.DoWorkAsync(br =>
            {
                // Work step of DoWorkAsync: loads the bill by table.id_bill, then looks up the
                // member by the head's id_hy.
                br = new Td_Pos_1tBLL().Get(table.id_bill, true);
                if (br.Success)
                {
                    var pos = (Td_Pos_1_Query)br.Data;
                    //查询会员
                    var memberBLL = new MemberBLL();
                    Model.Baseinfo _vip = memberBLL.GetItem(pos.head?.id_hy);
                    if (_vip != null)
                    {
                        _member = new Member
                        {
                            baseinfo = _vip
                        };
                    }

                    //订单头
                    _head = pos.head;

                    //订单体
                    _body = pos.body;
                    //商品表
                    Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
                    //转化购物车数据
                    _lines_temp = EntityUtil.Mapper<Line, Td_Pos_2_Query>(_body);
                    foreach (Td_Pos_2_Query item in _body)
                    {
                        // Each mapped line is matched back to its source row by id so it can be
                        // filled in from the shop item table.
                        Line line = _lines_temp.FirstOrDefault(t => t.id == item.id);
                        if (line != null)
                        {
                            //属性拷贝
                            Tb_Shopsp shopsp = shopspBLL.GetItem(new
                            {
                                id = line.id_sp
                            });
                            // When no shop item is found, the case is logged and the line stays as
                            // mapped, without the shop fields or the JSON flags.
                            if (shopsp == null)
                            {
                                Log.Info("商品数据异常" + line.mc + "(" + line.id_sp + ")");
                                continue;
                            }
                            line.mc = shopsp.mc;
                            line.id_spfl = shopsp.id_spfl;
                            line.gg = shopsp.gg;
                            // A sort_id of 0 keeps the mapped xh, otherwise sort_id wins. xh later
                            // ties row controls to lines through TabIndex.
                            line.xh = item.sort_id == 0 ? line.xh : item.sort_id;
                            line.id_xtsp = shopsp.id_xtsp;
                            line.flag_nojf = shopsp.flag_nojf;
                            line.flag_nozk = shopsp.flag_nozk;
                            line.dj_hy2 = shopsp.dj_hy2;
                            line.dj_hy3 = shopsp.dj_hy3;

                            // json_str carries extra per-line flags; when deserialising gives
                            // null, the line keeps its mapped flags.
                            Td_Pos_2_Ext row = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                            if (row != null)
                            {
                                line.flag_zk = row.flag_zk;
                                line.flag_dj = row.flag_dj;
                                line.flag_zddj = row.flag_zddj;
                                line.flag_cc = row.flag_cc;
                                line.flag_teaseat = row.flag_teaseat;
                            }
                        }
                    }
                    //显示_flag_zddj的数据
                    _lines = _lines_temp.Where(t => t.flag_zddj == 1 && t.sl > 0).ToList();
                    //列表显示数据
                    _bz = _head.bz;
                    // With no head, the sale type falls back to 1.
                    _flag_type = _head?.flag_type ?? 1;
                    //职员
                    _user = new Tb_UserBLL().GetItem(new { id = _head?.id_jbr });

                }
                return br;
            }, br =>
            {
                // Completion step: a failed load shows a message; a null _head stops without
                // rendering; otherwise BindTable prices the lines and shows them.
                if (!br.Success)
                {
                    using (Utility.Messages m = new Utility.Messages("查询桌台信息失败", true, false, null, null, 5))
                    {
                        m.ShowDialog(this);
                        return;
                    }
                }
                if (_head == null)
                {
                    return;
                }
                BindTable();
            }, false, 0, null, true);

        }
        #endregion


        #region 起菜
        /// <summary>
        /// 订单加载
        /// </summary>
        private void BindTable()
        {
            try
            {
                // Two pricing passes from PriceFactory, each from a fresh Create(), both updating
                // _lines through ref. Only the shown lines are repriced, not all of _lines_temp.
                PriceFactory factory = new PriceFactory();
                //改变价格
                factory.Create().Execute(_member, ref _lines, false, false);
                //服务费的倍数问题
                factory.Create().Execute(_member, ref _lines, true, false);

                // je_ys sums every line in _lines_temp, not only the shown ones, and sale type 2
                // adds je_dabao_total. Lines of 30 and 25 with a je_dabao_total of 5 give 60.
                _head.je_ys = _lines_temp.Sum(t => t.je_ys);
                decimal je_dinner = 0;
                if (_flag_type == 2) je_dinner = _head.je_dabao_total;
                decimal old_total = _table.je_dinner;
                //检查消费金额是否有更改达到要更改桌台消费金额（不达到不进行数据传送）
                _table.je_dinner = _head.je_ys + je_dinner;
                // The table state is written only when the total changed, followed by
                // RefreshTable. An unchanged total skips both calls.
                if (old_total != (_head.je_ys + je_dinner))
                {
                    List<Tb_Dinnertable_State> _tableStates = new List<Tb_Dinnertable_State> {
                        new Tb_Dinnertable_State{
                            id_masteruser = _table.id_masteruser,
                            id_shop = _table.id_shop,
                            dinnertable=_table.id,
                            dinnerrs = _table.dinnerrs,
                            rq_dinner = _table.rq_dinner,
                            je_dinner = _table.je_dinner,
                            maindinnertable=_table.maindinnertable,
                            flag_state=(byte)Model.Enums.TableState.Busying,
                            id_bill = _head.id,
                            dh_ls = _head.dh},
                    };
                    new Tb_Dinnertable_StateBLL().Update(_tableStates, FlagTableType.账单操作);
                    RefreshTable();
                }

                //控制菜单一致性
                foreach (Control control in flpTableMenu.Controls)
                {
                    // Each of QXKT, ZDQX and ZDBZ follows whether _table.dh_ls is empty: QXKT is
                    // enabled only when dh_ls is empty, the other two only when it is set, and the
                    // icon always matches the Enabled state.
                    if (control is Label label)
                    {
                        if (label.Name.Equals("QXKT") && string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = true;
                            label.Image = Properties.Resources.btn_func;
                        }
                        else if (label.Name.Equals("QXKT") && !string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = false;
                            label.Image = Properties.Resources.btn_func_disable;
                        }
                        if (label.Name.Equals("ZDQX") && !string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = true;
                            label.Image = Properties.Resources.btn_func;
                        }
                        else if (label.Name.Equals("ZDQX") && string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = false;
                            label.Image = Properties.Resources.btn_func_disable;
                        }
                        if (label.Name.Equals("ZDBZ") && !string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = true;
                            label.Image = Properties.Resources.btn_func;
                        }
                        else if (label.Name.Equals("ZDBZ") && string.IsNullOrEmpty(_table.dh_ls))
                        {
                            label.Enabled = false;
                            label.Image = Properties.Resources.btn_func_disable;
                        }
                    }
                }
                //构建单据列表视图
                buildLine.Fill(flpCart, _lines, _lines, _pagesize, 0, _line, false, _flag_type, false, true);
                // After the cart is refilled with _lines, its pager starts again at page 0.
                _pageindex = 0;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and not rethrown.
                Log.Error($"FrmTableQc.BindTable" + ex.Message + ex.StackTrace);
            }
        }
        #endregion


        #region 基础设置
        /// <summary>
        /// 桌台刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the state counts and table tiles without reading the open bill again.
            RefreshTable();
        }
        /// <summary>
        /// 刷新桌台
        /// </summary>
        public void RefreshTable(bool isReCheckOut = false)
        {
            // The work step fetches the table state rows; an exception is logged and the incoming
            // br is returned.
            this.DoWorkAsync(br =>
            {
                try
                {
                    br = new Tb_Dinnertable_StateBLL().Get();
                }
                catch (Exception ex)
                {
                    Log.Error("FrmTableQc.RefreshTable.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            }, br =>
            {
                // The completion step updates the three count badges, rebinds the current table
                // page and, when asked, reopens the re-checkout table.
                if (br.Success)
                {
                    try
                    {
                        List<Tb_Dinnertable_State> list = new List<Tb_Dinnertable_State>();
                        if ((list = br.Data as List<Tb_Dinnertable_State>) != null)
                        {
                            // Counts cover every state row returned, whatever area or state filter
                            // the tiles use.
                            usednum.Text = list.Where(t => t.flag_state == (byte)Model.Enums.TableState.Busying).Count().ToString();
                            normalnum.Text = list.Where(t => t.flag_state == (byte)Model.Enums.TableState.Free).Count().ToString();
                            cleannum.Text = list.Where(t => t.flag_state == (byte)Model.Enums.TableState.Cleaning).Count().ToString();
                            var changetable = new Td_Pos_1tBLL().GetList();
                            if (changetable!=null&&changetable.Count>0)
                            {
                                var listTableUse = list.Where(a => a.flag_state == (byte)Model.Enums.TableState.Busying).ToList();
                                changetable = changetable.Where(a => listTableUse.All(t => !a.id.Equals(t.id_bill))).ToList();
                            }
                        }
                        // BindTables runs even when Data is not a state list, so the tiles refresh
                        // even if the counts do not.
                        BindTables();

                        //刷新结账重开菜单
                        if (_reCheckOutOrder != null&& isReCheckOut)
                        {
                            var reCheckOutTable = new Tb_DinnertableBLL().GetTableDetail(_reCheckOutOrder.id_table);
                            if (reCheckOutTable!=null)
                            {
                                BindData(reCheckOutTable);
                                BindArea(reCheckOutTable.id_area, reCheckOutTable.id);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("FrmTableQc.RefreshTable.WorkAsyncComplate" + ex.Message + ex.StackTrace);
                    }
                }
            }, true, 10, null, true);
        }

        /// <summary>
        /// A click on a count badge acts as a click on the state label that contains it.
        /// </summary>
        private void Normalnum_Click(object sender, EventArgs e)
        {
            TableState_Click(((Control)sender).Parent, e);
        }
        /// <summary>
        /// Clears the highlight on every direct label in stateBack, then highlights the sender and
        /// sets the matching _flag_state value.
        /// </summary>
        private void TableState_Click(object sender, EventArgs e)
        {

            //去除当前选中
            foreach (Label label in stateBack.Controls.Find<Label>(false).ToList())
            {
                label.BackColor = Color.White;
                label.ForeColor = ColorTranslator.FromHtml("#434343");
                // The count badge is a child label, so its background follows its parent label.
                Label label1 = label.Controls.Find<Label>(false).FirstOrDefault();
                if (label1 != null)
                {
                    label1.BackColor = label.BackColor;
                }
            }
            //标签进行颜色切换
            Label label11 = sender as Label;

            if (label11 != null)
            {
                label11.ForeColor = Color.White;
                label11.BackColor = ColorTranslator.FromHtml("#3489FB");

                Label label1 = label11.Controls.Find<Label>(false).FirstOrDefault();
                if (label1 != null)
                {
                    label1.BackColor = label11.BackColor;
                }

                if (label11.Equals(btnAll))
                {
                    _flag_state = 0;
                }
                else if (label11.Equals(btnUsed))
                {
                    _flag_state = 2;
                }
                else if (label11.Equals(btnNormal))
                {
                    _flag_state = 1;
                }
                else if (label11.Equals(btnClean))
                {
                    _flag_state = 3;
                }
            }
            // Table paging restarts at page 0 whenever the state filter changes.
            _tableIndex = 0;
            BindTables();
        }
        #endregion



        #region 底部中间
        private void btnOrder_Click(object sender, EventArgs e)
        {
            using (Messages frm = new Messages("请先完成起菜操作!", true, false, null, null, 5))
            {
                frm.ShowDialog(this);
                return;
            }
        }
        #endregion

        #region 底部确认
        /// <summary>
        /// 同步订单数据
        /// </summary>

        private void AsyncData()
        {
            //替换数据，以后台为主
            List<Td_Pos_2_Query> _2_Querieslist = EntityUtil.Mapper<Td_Pos_2_Query, Line>(_lines_temp);

            //更新下展示数据中的属性
            foreach (Line line in _lines)
            {
                // Query rows are mapped from _lines_temp first. Each shown line is then moved to
                // the end of _lines_temp by id; since both lists share objects, this mostly
                // reorders them, and the loop below reads its flags from these Line objects.
                _lines_temp.RemoveAll(a => a.id == line.id);
                _lines_temp.Add(line);
            }
            foreach (Td_Pos_2_Query _2_Query in _2_Querieslist)
            {
                //拷贝属性，做法前单下单专用
                Line old_line = _lines_temp.FirstOrDefault(t => t.id == _2_Query.id);

                // An empty id gets a new Guid, after the line lookup above has already used the
                // old id. sort_id takes xh, and json_str is rebuilt from the line's flags, so a
                // flag_zddj cleared on confirm is saved here.
                _2_Query.id = _2_Query.id == "" || _2_Query.id==string.Empty ? Guid.NewGuid().ToString() : _2_Query.id;
                _2_Query.rq_create = old_line.rq_create;//后台为主
                _2_Query.id_bill = _head.id;
                _2_Query.id_shop = _head.id_shop;
                _2_Query.sort_id = old_line.xh;

                _2_Query.json_str = Utility.JsonConvert.SerializeObject(new Td_Pos_2_Ext
                {
                    flag_cc = old_line.flag_cc,
                    flag_dj = old_line.flag_dj,
                    flag_zddj = old_line.flag_zddj,
                    flag_zk = old_line.flag_zk,
                    flag_teaseat = old_line.flag_teaseat
                }, "");
            }


            //保存订单头数据
            _head.rs_table = _table.dinnerrs;//重设就餐人数
            // Head fields are refreshed from the current table, staff user, member and sale type;
            // an empty _bz keeps the head's existing remark.
            _head.id_table = _table.id;
            _head.paihao = _table.mc;
            _head.id_jbr = _user?.id;
            _head.id_hy = _member?.baseinfo.id;
            _head.flag_type = _flag_type;
            _head.bz = string.IsNullOrEmpty(_bz) ? _head.bz : _bz;//备注
            EntityUtil.Mapper<Td_Pos_1, Td_Pos_1>(_head);//属性拷贝

            EntityUtil.Mapper<Td_Pos_2, Td_Pos_2_Query>(_2_Querieslist);//订单单身属性拷贝
     
            EntityUtil.Mapper<Td_Pos_1t, Td_Pos_1>(_head);
            EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2_Query>(_body);

            //桌台所传值
            decimal dinnertable_je_dinner = 0;
            // The table amount is je_ys plus je_dabao_total, and the second part applies only to
            // sale type 2.
            if (_head.flag_type == 2)
                dinnertable_je_dinner = _head.je_dabao_total;
            List<Tb_Dinnertable_State> tableStates = new List<Tb_Dinnertable_State>();
            // The current table and each linked table from GetContactTable get a Busying state row
            // with the same bill, dh_ls and amount. Each linked row keeps its own maindinnertable.
            tableStates.Add(
                new Tb_Dinnertable_State
                {
                    id_masteruser = _table.id_masteruser,
                    id_shop = _table.id_shop,
                    dinnertable = _table.id,
                    dinnerrs = _table.dinnerrs,
                    rq_dinner = _table.rq_dinner,
                    je_dinner = _head.je_ys + dinnertable_je_dinner,
                    maindinnertable = _table.maindinnertable,
                    flag_state = (byte)Model.Enums.TableState.Busying,
                    id_bill = _head.id,
                    dh_ls = _head.dh,

                });
            //查询相关连的桌台更新数据
            var listTable = GetContactTable();
            if (listTable.Count > 0)
            {
                foreach (var item in listTable)
                {
                    tableStates.Add(
                    new Tb_Dinnertable_State
                    {
                        id_masteruser = _table.id_masteruser,
                        id_shop = _table.id_shop,
                        dinnertable = item.id,
                        dinnerrs = _table.dinnerrs,
                        rq_dinner = _table.rq_dinner,
                        je_dinner = _head.je_ys + dinnertable_je_dinner,
                        flag_state = (byte)Model.Enums.TableState.Busying,
                        id_bill = _head.id,
                        dh_ls = _head.dh,
                        maindinnertable = item.maindinnertable,
                    });

                }
            }

            // The bill and all table states go to the backend in one call. On failure a message
            // shows, BindTable redraws from the data in memory, and the refresh is skipped.
            BaseResult br = new Td_Pos_1tBLL().AddPosLsAndUpdateFoodTableState(tableStates, FlagTableType.账单操作, _head, _2_Querieslist);
            if (!br.Success)
            {
                using (Utility.Messages m = new Utility.Messages("单据同步失败", false))
                {
                    m.ShowDialog();
                    BindTable();
                }
                return;
            }

            //刷新当前桌台
            RefreshTable();
        }



        #endregion

        #region 底部选项卡
        /// <summary>
        /// 全选
        /// </summary>
        /// 
        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            //全选与非全选
            for (int i = 0; i < flpCart.Controls.Count; i++)
            {
                // Only visible row checkboxes are toggled, but ischeck is set on every _lines
                // entry with flag_zddj == 1, including rows on other pages, so select-all covers
                // the whole list. The count label then shows how many are ticked.
                var CheckBoxEx = flpCart.Controls[i].Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                if (CheckBoxEx != null && CheckBoxEx.Visible)
                {
                    CheckBoxEx.Checked = checkBoxEx1.Checked;
                }
            }
            //保存
            foreach (Line line1 in _lines)
            {
                if (line1.flag_zddj==1)
                {
                    line1.ischeck = checkBoxEx1.Checked;
                }
            }
            lblchecknum.Text = string.Format($"{_lines.Where(t => t.ischeck).Count()}");
        }
        #endregion

        #region 桌台数据更新
        private void UpdateTableInfo()
        {
            // Releases the table in the background and then returns to the table-order form.
            this.DoWorkAsync(br =>
            {
                try
                {
                    //解除桌台占用
                    int desk_clear_auto = 0;

                    // An unparsable or missing value leaves desk_clear_auto at 0. That gives Free
                    // with 解除手工; any other value gives Cleaning with 解除台卡.
                    int.TryParse(new ParamController().GetParamShop("desk_clear_auto"), out desk_clear_auto);
                    //未开启自动清台时直接解除占用，否则进入台卡清除状态
                    byte flag_state = (byte)Model.Enums.TableState.Cleaning;
                    var flag_FlagSaleType = Model.Enums.FlagTableType.解除台卡;
                    if (desk_clear_auto == 0)
                    {
                        flag_state = (byte)Model.Enums.TableState.Free;
                        flag_FlagSaleType = Model.Enums.FlagTableType.解除手工;
                    }
                    List<Tb_Dinnertable_State> tableStates = new List<Tb_Dinnertable_State>();

                    // The current table is reset with zero guests, a zero amount and no main
                    // table. Each linked table is then reset in its own call, stopping at the
                    // first failure.
                    tableStates.Add(
                        new Tb_Dinnertable_State
                        {
                            id_masteruser = _table.id_masteruser,
                            id_shop = _table.id_shop,
                            dinnertable = _table.id,
                            dinnerrs = 0,
                            rq_dinner = DateTime.Now,
                            je_dinner = 0,
                            maindinnertable = "",
                            flag_state = flag_state
                        });

                    br = new Tb_Dinnertable_StateBLL().Update(tableStates, flag_FlagSaleType);
                    //查询相关连的桌台更新数据
                    var listTable = GetContactTable();
                    if (listTable.Count > 0)
                    {
                        foreach (var item in listTable)
                        {
                            List<Tb_Dinnertable_State> tableStates1 = new List<Tb_Dinnertable_State>();

                            tableStates1.Add(
                                new Tb_Dinnertable_State
                                {
                                    id_masteruser = item.id_masteruser,
                                    id_shop = item.id_shop,
                                    dinnertable = item.id,
                                    dinnerrs = 0,
                                    rq_dinner = DateTime.Now,
                                    je_dinner = 0,
                                    maindinnertable = "",
                                    flag_state = flag_state
                                });
                            br = new Tb_Dinnertable_StateBLL().Update(tableStates1, flag_FlagSaleType);
                            if (!br.Success)
                            {
                                return br;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("FrmTableQc.UpdateTableInfo.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            }, br =>
            {
                try
                {
                    // A failure shows a message naming the table; success redirects through
                    // btnReturn_Click.
                    if (!br.Success)
                    {
                        using (Messages frm = new Messages(_table.mc + "已买单，桌台状态异常请联系管理员", true))
                        {
                            frm.ShowDialog(this);
                            return;
                        }
                    }
                    btnReturn_Click(null, null);
                }
                catch (Exception ex)
                {
                    Log.Error("FrmTableQc.UpdateTableInfo.DoWorkComplate" + ex.Message + ex.StackTrace);
                }
            }, false, 0, null, true);
        }
        /// <summary>
        /// 查询相关联的桌台
        /// </summary>
        /// <returns></returns>
        private List<Tb_Dinnertable_Query> GetContactTable()
        {
            //查询相关连的桌台更新数据
            List<Tb_Dinnertable_Query> list = new List<Tb_Dinnertable_Query>();
            //点击子桌需要更新桌台信息--通过主桌找主桌下的所有副桌信息。点击主桌需要更新桌台信息--通过子桌找副桌下的所有主副主桌信息
            if (_table.maindinnertable != ""&&_table.maindinnertable!=null)
            {
                // For a table that has a main table, this gathers the tables listed under that
                // main table and then appends the main table itself. Otherwise it gathers the
                // tables listed under this table. A null list becomes an empty one so callers can
                // read Count.
                list = new Tb_DinnertableBLL().GetTableDetailIsMain(_table.maindinnertable);
                Tb_Dinnertable_Query MainmrTable = new Tb_DinnertableBLL().GetTableDetail(_table.maindinnertable);//获取主桌信息
                if (list==null)
                {
                    list = new List<Tb_Dinnertable_Query>();
                }
                list.Add(MainmrTable);
            }
            else
            {
                list = new Tb_DinnertableBLL().GetTableDetailIsMain(_table.id);
                if (list==null)
                {
                    list = new List<Tb_Dinnertable_Query>();
                }
            }
            return list;
        }
        #endregion
        #region 订单操作
        /// <summary>
        /// 返回桌台页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Redirects the main form to the table-order screen. The designer wires btnReturn's
            // Click to btncancel_Click, which does the same.
            NavbarController navbarController = new NavbarController();
            navbarController.FrmMain.Redirect(navbarController.FrmTableorder);
        }
        #endregion

        private void btncancel_Click(object sender, EventArgs e)
        {
            NavbarController navbarController = new NavbarController();
            navbarController.FrmMain.Redirect(navbarController.FrmTableorder);
        }

        private void btnconfirm_Click(object sender, EventArgs e)
        {
            // Holds the lines printed on this kitchen ticket.
            List<Line> _LockLstCart = new List<Line>(); // 本次实际打印的商品明细

            //判断哪些商品需要打印起菜单
            foreach (Control control in flpCart.Controls)
            {
                // Visible rows are synced first, matched to lines by TabIndex == xh. A ticked row
                // sets ischeck and flag_zddj 0; an unticked row sets flag_zddj 1. Rows on other
                // pages keep what the paging handlers saved.
                if (control.Visible)
                {
                    var CheckBoxEx = flpCart.Controls[flpCart.Controls.IndexOf(control)].Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                    if (CheckBoxEx != null && CheckBoxEx.Visible)
                    {
                        var line = _lines.FirstOrDefault(t => t.xh == control.TabIndex);
                        if (line != null)
                        {
                            line.ischeck = CheckBoxEx.Checked;
                            line.flag_zddj = CheckBoxEx.Checked ? 0 : 1;

                        }
                    }
                }
            }

            // 添加要进行起菜的菜名到_LockLstCart
            foreach (Line line in _lines)
            {
                // Every ticked line, on any page, is printed. flag_zddj is cleared for ticked
                // lines and left unchanged for the others.
                if (line.ischeck)
                {
                    _LockLstCart.Add(line);
                }

                // 一键起菜已经暂存的菜不要在单身在出起菜单了,避免重复
                line.flag_zddj = line.ischeck ? 0 : line.flag_zddj;
            }

            // Printing is skipped when nothing is ticked, but AsyncData still runs and saves the
            // bill.
            if (_LockLstCart.Count > 0)
            {
                // 起菜单数据
                Hashtable ht = new Hashtable
                {
                    { "_head", _head },
                    { "_lines", _LockLstCart },
                    { "_title", "起菜单" }
                };

                // 起菜菜/需要打印的商品
                new PrinterBLL().Print_Cf(ht);
            }
            // 操作db， 更新下订单已起菜明细
            AsyncData();

            // After saving, control passes to the table-order form, which is asked to refresh and
            // to rebind the same table.
            NavbarController navbarController = new NavbarController();
            navbarController.FrmMain.Redirect(navbarController.FrmTableorder);
            if (navbarController.FrmTableorder is FrmTableOrder)
            {
                var frmTables = navbarController.FrmTableorder as FrmTableOrder;
                //重新绑定数据
                frmTables.RefreshTable(false, null);
                frmTables.BindData(_table, true, true);
            }
        }

        #region 窗体设计
        /// <summary>
        /// Disposes the components container, then the base form.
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
        /// Lays out the left panel (header, cart, cart pager, confirm and cancel) and the right
        /// panel (areas, tables, state filter strip, table pager). It wires btnArea to
        /// AreaPage_MouseDown, Previous and Next MouseDown to TablePage_MouseDown, the state labels
        /// and their badges to TableState_Click and Normalnum_Click, and both btnReturn and
        /// btncancel to btncancel_Click. linePrevious and lineNext are wired in FrmTableQc_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTableQc));
            this.rightPanel = new Panel();
            this.panelMeal = new Panel();
            this.btnArea = new Label();
            this.notDatatips = new Label();
            this.flpTables = new FlowLayoutPanel();
            this.rightBottom = new Panel();
            this.btnRefresh = new XLabel();
            this.page = new XPanel();
            this.pageline = new Label();
            this.Next = new Label();
            this.Previous = new Label();
            this.stateBack = new Panel();
            this.btnClean = new Label();
            this.cleannum = new Label();
            this.btnUsed = new Label();
            this.usednum = new Label();
            this.btnNormal = new Label();
            this.normalnum = new Label();
            this.btnAll = new Label();
            this.flpArea = new FlowLayoutPanel();
            this.leftPanel = new Panel();
            this.panel4 = new Panel();
            this.label2 = new Label();
            this.lblchecknum = new Label();
            this.lbl1 = new Label();
            this.checkBoxEx1 = new CheckBoxEx();
            this.lblTable = new Label();
            this.btnReturn = new Label();
            this.line01 = new Label();
            this.line02 = new Label();
            this.btnconfirm = new XLabel();
            this.btncancel = new XLabel();
            this.panel5 = new Panel();
            this.flpMenu = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.flpTableMenu = new FlowLayoutPanel();
            this.btnOrder = new XLabel();
            this.panel1 = new Panel();
            this.linePrevious = new Label();
            this.lineNext = new Label();
            this.line2 = new Label();
            this.flpCart = new FlowLayoutPanel();
            this.NotLine = new Panel();
            this.cartEmptytips = new Label();
            this.rightPanel.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            this.stateBack.SuspendLayout();
            this.btnClean.SuspendLayout();
            this.btnUsed.SuspendLayout();
            this.btnNormal.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flpMenu.SuspendLayout();
            this.flpTableMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightPanel
            // 
            this.rightPanel.BackColor = Color.White;
            this.rightPanel.Controls.Add(this.panelMeal);
            this.rightPanel.Controls.Add(this.btnArea);
            this.rightPanel.Controls.Add(this.notDatatips);
            this.rightPanel.Controls.Add(this.flpTables);
            this.rightPanel.Controls.Add(this.rightBottom);
            this.rightPanel.Controls.Add(this.flpArea);
            this.rightPanel.Dock = DockStyle.Fill;
            this.rightPanel.Location = new Point(404, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new Size(550, 723);
            this.rightPanel.TabIndex = 2;
            // 
            // panelMeal
            // 
            this.panelMeal.AccessibleName = "nolang";
            this.panelMeal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMeal.Location = new Point(2, 50);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new Size(545, 614);
            this.panelMeal.TabIndex = 1;
            // 
            // btnArea
            // 
            this.btnArea.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnArea.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnArea.ForeColor = Color.FromArgb(67, 67, 67);
            this.btnArea.Image = Properties.Resources.down;
            this.btnArea.Location = new Point(497, 12);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new Size(38, 38);
            this.btnArea.TabIndex = 2;
            this.btnArea.TextAlign = ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            this.btnArea.Click += new EventHandler(this.AreaPage_MouseDown);
            // 
            // notDatatips
            // 
            this.notDatatips.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.notDatatips.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = Color.FromArgb(174, 174, 174);
            this.notDatatips.Image = Properties.Resources.not_data;
            this.notDatatips.Location = new Point(39, 233);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new Size(470, 241);
            this.notDatatips.TabIndex = 1;
            this.notDatatips.TextAlign = ContentAlignment.BottomCenter;
            // 
            // flpTables
            // 
            this.flpTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpTables.BackColor = Color.White;
            this.flpTables.Location = new Point(0, 50);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new Size(534, 593);
            this.flpTables.TabIndex = 1;
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = Color.FromArgb(249, 249, 249);
            this.rightBottom.Controls.Add(this.btnRefresh);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Controls.Add(this.stateBack);
            this.rightBottom.Dock = DockStyle.Bottom;
            this.rightBottom.Location = new Point(0, 663);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new Size(550, 60);
            this.rightBottom.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = Color.FromArgb(248, 172, 111);
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = Color.White;
            this.btnRefresh._ForeColor = Color.White;
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRefresh.Location = new Point(364, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(71, 38);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // page
            // 
            this.page._BackColor = Color.White;
            this.page._Border = 1;
            this.page._BorderColor = Color.FromArgb(204, 204, 204);
            this.page._Radius = 10;
            this.page.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.page.BackColor = Color.Transparent;
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.Next);
            this.page.Controls.Add(this.Previous);
            this.page.Location = new Point(445, 7);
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
            this.pageline.TabIndex = 1;
            this.pageline.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Next
            // 
            this.Next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Next.BackColor = Color.Transparent;
            this.Next.Cursor = Cursors.Hand;
            this.Next.Image = Properties.Resources.page_down;
            this.Next.Location = new Point(46, 1);
            this.Next.Name = "Next";
            this.Next.Size = new Size(43, 36);
            this.Next.TabIndex = 1;
            this.Next.MouseDown += new MouseEventHandler(this.TablePage_MouseDown);
            // 
            // Previous
            // 
            this.Previous.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Previous.BackColor = Color.Transparent;
            this.Previous.Cursor = Cursors.Hand;
            this.Previous.Image = Properties.Resources.page_up;
            this.Previous.Location = new Point(1, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(43, 36);
            this.Previous.TabIndex = 1;
            this.Previous.MouseDown += new MouseEventHandler(this.TablePage_MouseDown);
            // 
            // stateBack
            // 
            this.stateBack.BackColor = Color.FromArgb(204, 204, 204);
            this.stateBack.Controls.Add(this.btnClean);
            this.stateBack.Controls.Add(this.btnUsed);
            this.stateBack.Controls.Add(this.btnNormal);
            this.stateBack.Controls.Add(this.btnAll);
            this.stateBack.Location = new Point(15, 7);
            this.stateBack.Name = "stateBack";
            this.stateBack.Size = new Size(341, 38);
            this.stateBack.TabIndex = 6;
            // 
            // btnClean
            // 
            this.btnClean.BackColor = Color.White;
            this.btnClean.Controls.Add(this.cleannum);
            this.btnClean.Cursor = Cursors.Hand;
            this.btnClean.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnClean.ForeColor = Color.FromArgb(67, 67, 67);
            this.btnClean.Location = new Point(256, 1);
            this.btnClean.Name = "btnClean";
            this.btnClean.Padding = new Padding(0, 0, 20, 0);
            this.btnClean.Size = new Size(84, 36);
            this.btnClean.TabIndex = 0;
            this.btnClean.Text = "待清桌";
            this.btnClean.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClean.Click += new EventHandler(this.TableState_Click);
            // 
            // cleannum
            // 
            this.cleannum.BackColor = Color.Transparent;
            this.cleannum.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cleannum.ForeColor = Color.White;
            this.cleannum.Image = (Image)resources.GetObject("cleannum.Image");
            this.cleannum.Location = new Point(50, 2);
            this.cleannum.Name = "cleannum";
            this.cleannum.Size = new Size(37, 22);
            this.cleannum.TabIndex = 1;
            this.cleannum.Text = "0";
            this.cleannum.TextAlign = ContentAlignment.MiddleCenter;
            this.cleannum.Click += new EventHandler(this.Normalnum_Click);
            // 
            // btnUsed
            // 
            this.btnUsed.BackColor = Color.White;
            this.btnUsed.Controls.Add(this.usednum);
            this.btnUsed.Cursor = Cursors.Hand;
            this.btnUsed.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnUsed.ForeColor = Color.FromArgb(67, 67, 67);
            this.btnUsed.Location = new Point(171, 1);
            this.btnUsed.Name = "btnUsed";
            this.btnUsed.Padding = new Padding(0, 0, 10, 0);
            this.btnUsed.Size = new Size(84, 36);
            this.btnUsed.TabIndex = 0;
            this.btnUsed.Text = "占用";
            this.btnUsed.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUsed.Click += new EventHandler(this.TableState_Click);
            // 
            // usednum
            // 
            this.usednum.BackColor = Color.White;
            this.usednum.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.usednum.ForeColor = Color.White;
            this.usednum.Image = (Image)resources.GetObject("usednum.Image");
            this.usednum.Location = new Point(50, 2);
            this.usednum.Name = "usednum";
            this.usednum.Size = new Size(37, 22);
            this.usednum.TabIndex = 1;
            this.usednum.Text = "0";
            this.usednum.TextAlign = ContentAlignment.MiddleCenter;
            this.usednum.Click += new EventHandler(this.Normalnum_Click);
            // 
            // btnNormal
            // 
            this.btnNormal.BackColor = Color.White;
            this.btnNormal.Controls.Add(this.normalnum);
            this.btnNormal.Cursor = Cursors.Hand;
            this.btnNormal.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnNormal.ForeColor = Color.FromArgb(67, 67, 67);
            this.btnNormal.Location = new Point(86, 1);
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.Padding = new Padding(0, 0, 10, 0);
            this.btnNormal.Size = new Size(84, 36);
            this.btnNormal.TabIndex = 0;
            this.btnNormal.Text = "空闲";
            this.btnNormal.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNormal.Click += new EventHandler(this.TableState_Click);
            // 
            // normalnum
            // 
            this.normalnum.BackColor = Color.White;
            this.normalnum.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.normalnum.ForeColor = Color.White;
            this.normalnum.Image = (Image)resources.GetObject("normalnum.Image");
            this.normalnum.Location = new Point(50, 2);
            this.normalnum.Name = "normalnum";
            this.normalnum.Size = new Size(37, 22);
            this.normalnum.TabIndex = 1;
            this.normalnum.Text = "0";
            this.normalnum.TextAlign = ContentAlignment.MiddleCenter;
            this.normalnum.Click += new EventHandler(this.Normalnum_Click);
            // 
            // btnAll
            // 
            this.btnAll.BackColor = Color.FromArgb(52, 137, 251);
            this.btnAll.Cursor = Cursors.Hand;
            this.btnAll.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAll.ForeColor = Color.White;
            this.btnAll.Location = new Point(1, 1);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(84, 36);
            this.btnAll.TabIndex = 0;
            this.btnAll.Text = "全部";
            this.btnAll.TextAlign = ContentAlignment.MiddleCenter;
            this.btnAll.Click += new EventHandler(this.TableState_Click);
            // 
            // flpArea
            // 
            this.flpArea.AccessibleName = "nolang";
            this.flpArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flpArea.BackColor = Color.White;
            this.flpArea.Location = new Point(0, 0);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new Size(498, 50);
            this.flpArea.TabIndex = 1;
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = Color.White;
            this.leftPanel.Controls.Add(this.panel4);
            this.leftPanel.Controls.Add(this.btnconfirm);
            this.leftPanel.Controls.Add(this.btncancel);
            this.leftPanel.Controls.Add(this.panel5);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.line2);
            this.leftPanel.Controls.Add(this.flpCart);
            this.leftPanel.Controls.Add(this.NotLine);
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Location = new Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new Size(404, 723);
            this.leftPanel.TabIndex = 3;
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
            this.panel4.Location = new Point(1, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(310, 110);
            this.panel4.TabIndex = 19;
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
            this.lblTable.Text = "起菜";
            this.lblTable.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.Image = Properties.Resources.return_left_on;
            this.btnReturn.Location = new Point(8, 14);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(56, 49);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.Click += new EventHandler(this.btncancel_Click);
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
            // btnconfirm
            // 
            this.btnconfirm._BackColor = Color.FromArgb(243, 150, 26);
            this.btnconfirm._Border = 0;
            this.btnconfirm._BorderColor = Color.White;
            this.btnconfirm._ForeColor = Color.White;
            this.btnconfirm._Radius = 15;
            this.btnconfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnconfirm.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnconfirm.Location = new Point(158, 661);
            this.btnconfirm.Name = "btnconfirm";
            this.btnconfirm.Size = new Size(146, 48);
            this.btnconfirm.TabIndex = 17;
            this.btnconfirm.Text = "确认";
            this.btnconfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.btnconfirm.Click += new EventHandler(this.btnconfirm_Click);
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
            this.btncancel.Location = new Point(6, 661);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(146, 48);
            this.btncancel.TabIndex = 18;
            this.btncancel.Text = "取消";
            this.btncancel.TextAlign = ContentAlignment.MiddleCenter;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // panel5
            // 
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel5.BackColor = Color.FromArgb(228, 228, 228);
            this.panel5.Controls.Add(this.flpMenu);
            this.panel5.Controls.Add(this.flpTableMenu);
            this.panel5.Location = new Point(310, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(94, 723);
            this.panel5.TabIndex = 2;
            // 
            // flpMenu
            // 
            this.flpMenu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.flpMenu.BackColor = Color.FromArgb(249, 249, 249);
            this.flpMenu.Controls.Add(this.panel2);
            this.flpMenu.Location = new Point(1, 553);
            this.flpMenu.Name = "flpMenu";
            this.flpMenu.Size = new Size(96, 170);
            this.flpMenu.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(228, 228, 228);
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(92, 1);
            this.panel2.TabIndex = 2;
            // 
            // flpTableMenu
            // 
            this.flpTableMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.flpTableMenu.BackColor = Color.FromArgb(249, 249, 249);
            this.flpTableMenu.Controls.Add(this.btnOrder);
            this.flpTableMenu.Location = new Point(1, 1);
            this.flpTableMenu.Name = "flpTableMenu";
            this.flpTableMenu.Size = new Size(92, 553);
            this.flpTableMenu.TabIndex = 0;
            // 
            // btnOrder
            // 
            this.btnOrder._BackColor = Color.FromArgb(243, 150, 26);
            this.btnOrder._Border = 0;
            this.btnOrder._BorderColor = Color.White;
            this.btnOrder._ForeColor = Color.White;
            this.btnOrder._Radius = 15;
            this.btnOrder.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOrder.Location = new Point(5, 15);
            this.btnOrder.Margin = new Padding(5, 15, 5, 5);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(82, 68);
            this.btnOrder.TabIndex = 0;
            this.btnOrder.Text = "点餐";
            this.btnOrder.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.Controls.Add(this.linePrevious);
            this.panel1.Controls.Add(this.lineNext);
            this.panel1.Location = new Point(0, 582);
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
            this.linePrevious.Image = Properties.Resources.btn_line_p;
            this.linePrevious.Location = new Point(0, 0);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Padding = new Padding(5, 0, 0, 0);
            this.linePrevious.Size = new Size(155, 38);
            this.linePrevious.TabIndex = 1;
            this.linePrevious.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lineNext
            // 
            this.lineNext.BackColor = Color.White;
            this.lineNext.Cursor = Cursors.Hand;
            this.lineNext.Dock = DockStyle.Right;
            this.lineNext.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lineNext.ForeColor = Color.White;
            this.lineNext.Image = Properties.Resources.btn_line_n;
            this.lineNext.Location = new Point(155, 0);
            this.lineNext.Name = "lineNext";
            this.lineNext.Padding = new Padding(0, 0, 5, 0);
            this.lineNext.Size = new Size(155, 38);
            this.lineNext.TabIndex = 2;
            this.lineNext.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // line2
            // 
            this.line2.BackColor = Color.FromArgb(228, 228, 228);
            this.line2.Cursor = Cursors.Hand;
            this.line2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line2.ForeColor = Color.White;
            this.line2.Location = new Point(0, 110);
            this.line2.Name = "line2";
            this.line2.Size = new Size(310, 1);
            this.line2.TabIndex = 0;
            this.line2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flpCart
            // 
            this.flpCart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flpCart.Location = new Point(0, 114);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new Size(310, 440);
            this.flpCart.TabIndex = 0;
            // 
            // NotLine
            // 
            this.NotLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.NotLine.BackColor = Color.White;
            this.NotLine.Controls.Add(this.cartEmptytips);
            this.NotLine.Location = new Point(0, 110);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new Size(310, 613);
            this.NotLine.TabIndex = 0;
            // 
            // cartEmptytips
            // 
            this.cartEmptytips.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cartEmptytips.BackColor = Color.White;
            this.cartEmptytips.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cartEmptytips.ForeColor = Color.FromArgb(174, 174, 174);
            this.cartEmptytips.Image = Properties.Resources.empty_cart;
            this.cartEmptytips.ImageAlign = ContentAlignment.TopCenter;
            this.cartEmptytips.Location = new Point(1, 160);
            this.cartEmptytips.Name = "cartEmptytips";
            this.cartEmptytips.Size = new Size(308, 150);
            this.cartEmptytips.TabIndex = 0;
            this.cartEmptytips.Text = "当前还没有点餐哦";
            this.cartEmptytips.TextAlign = ContentAlignment.BottomCenter;
            // 
            // FrmTableQc
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.leftPanel);
            this.Name = "FrmTableQc";
            this.Text = "桌台";
            this.Load += new EventHandler(this.FrmTableQc_Load);
            this.rightPanel.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.stateBack.ResumeLayout(false);
            this.btnClean.ResumeLayout(false);
            this.btnUsed.ResumeLayout(false);
            this.btnNormal.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.flpMenu.ResumeLayout(false);
            this.flpTableMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

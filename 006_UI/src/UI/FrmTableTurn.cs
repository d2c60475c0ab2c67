/*
 * Runs a screen that moves an open bill from one dinner table to another. The left side lists the
 * source table's bill lines, and the right side pages through areas and their tables so that a
 * target table can be picked. BindData must be called with the source table first: it loads the
 * bill head, body, member and user in the background, and then BindTable prices the lines and
 * fills the cart. BindArea and Area_MouseDown set _areaId and call BindTables to show that area's
 * tables. Clicking the table_amount or table_time control of a table in state 空闲 stores that table
 * in _tableTarget. btnConfirm_Click then uploads the head under the target id, rewrites the states
 * of the target, source and linked tables, can print a slip, and redirects to the order form.
 */
namespace UI
{
    using BLL;
    using log4net;
    using Model;
    using Model.Enums;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using UI.Properties;
    using Utility;

    public class FrmTableTurn : FormBase
    {
        /// <summary>
        /// _bz receives the head's bz when BindData completes. _dh is not read or written anywhere
        /// in this class.
        /// </summary>
        private string _dh = string.Empty;
        private string _bz = string.Empty;
        /// <summary>
        /// Id of the selected area. While it is empty, BindArea selects the first visible area
        /// slot. The value "0" is treated as "no area filter" when tables are queried.
        /// </summary>
        private string _areaId = string.Empty;
        /// <summary>
        /// Number of cart rows that fit in flpCart. It is computed once in FrmTableTurn_Load and is
        /// used for both cart paging and the scroll rule in Label_MouseDown.
        /// </summary>
        private int _pagesize;
        /// <summary>
        /// Zero-based cart page that the linePrevious and lineNext handlers show.
        /// </summary>
        private int _pageindex;
        /// <summary>
        /// Bill lines of the source table. BindData maps them from _body, and PriceFactory then
        /// rewrites them by ref in BindTable.
        /// </summary>
        private List<Line> _lines = new List<Line>();
        private Line _line = new Line();
        /// <summary>
        /// Bill type taken from the head's flag_type, with 1 when the head has none. A value of 2
        /// makes BindTable add je_dabao_total to the table amount.
        /// </summary>
        private int _flag_type = 1;
        /// <summary>
        /// Table state filter for BindTables. It is set to 1 at the start of every BindTables call.
        /// </summary>
        private int _flag_state;
        /// <summary>
        /// _areaCount is the total number of areas, _areaSize is how many area slots fit in
        /// flpArea, and _areaIndex is the zero-based area page.
        /// </summary>
        private int _areaCount;
        private int _areaSize;
        private int _areaIndex;
        /// <summary>
        /// _tableCount is the PageCount returned by the table query, _tableSize is how many table
        /// tiles fit in flpTables, and _tableIndex is the zero-based table page.
        /// </summary>
        private int _tableCount;
        private int _tableSize;
        private int _tableIndex;
        /// <summary>
        /// Member built from the bill head's id_hy. It stays null when no member record is found,
        /// and BindTable then leaves lblMember empty.
        /// </summary>
        private Member _member;
        private Tb_User _user;
        /// <summary>
        /// Bill head and body loaded by BindData. btnConfirm_Click rewrites the head's id_table and
        /// paihao and uploads both.
        /// </summary>
        private Td_Pos_1 _head;
        private List<Td_Pos_2_Query> _body;
        /// <summary>
        /// _table is the source table passed to BindData. _tableTarget is the free table picked on
        /// the right side. Cancel and every confirm result reset _tableTarget to null.
        /// </summary>
        private Tb_Dinnertable_Query _table;
        private Tb_Dinnertable_Query _tableTarget;
        /// <summary>
        /// Builds and fills the cart row controls inside flpCart.
        /// </summary>
        private BuildLineControls buildLine;
        /// <summary>
        /// Bill used by RefreshTable(true) to reopen its table. Nothing in this class assigns it.
        /// </summary>
        private Td_Ls_1c _reCheckOutOrder;
        private PrinterBLL printerBLL = new PrinterBLL();
        private GrantBLL grantBLL = new GrantBLL();
        private IContainer components;
        private Panel rightPanel;
        private Label notDatatips;
        private FlowLayoutPanel flpTables;
        private Panel rightBottom;
        private FlowLayoutPanel flpArea;
        private XPanel page;
        private Label pageline;
        private Label Next;
        private Label Previous;
        private Panel leftPanel;
        private Panel panel1;
        private Label btnReturn;
        private Label lblTime;
        private Label lblAmount;
        private Label lblMember;
        private Label lblWaiter;
        private Label lblSeat;
        private Label lblArea;
        private Label lblTable;
        private Label line2;
        private Label line1;
        private Panel NotLine;
        private Label cartEmptytips;
        private FlowLayoutPanel flpCart;
        private Panel panel3;
        private Panel panel4;
        private XLabel btnRefresh;
        private Label btnArea;
        private Label lblRemark;
        private Label linePrevious;
        private Label lineNext;
        private Panel panelMeal;
        private Panel panel5;
        private Label label2;
        private Panel panel2;
        private Label label1;
        private XLabel btnConfirm;
        private XLabel btnCancel;
        private CheckBox checkBox6;

        /// <summary>
        /// Sets up the designer controls and the cart builder. NotLine is brought to the front so
        /// that it covers the cart area above the other left-side controls.
        /// </summary>
        public FrmTableTurn()
        {
            this.InitializeComponent();
            base.Name = "FrmTableTurn";
            this.buildLine = new BuildLineControls();
            NotLine.BringToFront();
        }

        /// <summary>
        /// Prepares the cart paging and print setting and binds the first area. It depends on
        /// flpCart having its final height, because _pagesize is derived from it.
        /// </summary>
        private void FrmTableTurn_Load(object sender, EventArgs e)
        {
            base.ActiveControl = this.flpCart;
            // Switching AutoScroll off, disabling and hiding both scroll bars, and then switching
            // AutoScroll back on hides the bars. Label_MouseDown can still set AutoScrollPosition
            // in code.
            flpCart.AutoScroll = false;
            flpCart.HorizontalScroll.Enabled = false;
            flpCart.HorizontalScroll.Visible = false;
            flpCart.HorizontalScroll.Maximum = 0;
            flpCart.VerticalScroll.Enabled = false;
            flpCart.VerticalScroll.Visible = false;
            flpCart.VerticalScroll.Maximum = 0;
            flpCart.AutoScroll = true;
            // Integer division keeps only whole rows, so a partly visible row is not counted.
            this._pagesize = this.flpCart.Height / BuildLineControls.item_height;
            // Steps back one cart page and refills flpCart with that page's slice. On page 0 the
            // click is ignored.
            this.linePrevious.Click += delegate (object _o, EventArgs _e)
            {
                if (this._pageindex >= 1)
                {
                    this._pageindex--;
                    this.buildLine.Fill(this.flpCart, this._lines, (from t in this._lines.Skip<Line>(this._pageindex * this._pagesize).Take<Line>(this._pagesize) select t).ToList<Line>(), this._pagesize, 0, null, false, this._flag_type, false, false);
                }
            };
            this.lineNext.Click += delegate (object _o, EventArgs _e)
            {
                // Ceiling division gives the page count. For example, 25 lines with a page size of
                // 10 give (25 + 9) / 10 = 3 pages, numbered 0 to 2, so Next stops once page 2 is
                // shown.
                int num = (this._lines.Count + this._pagesize - 1) / this._pagesize;
                if (this._pageindex != (num - 1))
                {
                    this._pageindex++;
                    this.buildLine.Fill(this.flpCart, this._lines, (from t in this._lines.Skip<Line>(this._pageindex * this._pagesize).Take<Line>(this._pagesize) select t).ToList<Line>(), this._pagesize, 0, null, false, this._flag_type, false, false);
                }
            };
            // Binds the area strip, and through it the first area's tables, before the empty cart
            // rows are built.
            this.BindArea(null, null);
            buildLine.Build(this.flpCart, this._pagesize);
            // The print_zt local setting decides the initial state of the print checkbox. A
            // missing or empty value means checked, "1" means checked, and any other value means
            // unchecked.
            string local = (from t in new Ts_LocalBLL().Get()
                            where t.bm == "print_zt"
                            select t).FirstOrDefault<Ts_Local>()?.value;
            if (!string.IsNullOrEmpty(local))
            {
                if (local == "1")
                {
                    this.checkBox6.Checked = true;
                }
                else
                {
                    // This is the only branch that changes the designer's default of checked. It
                    // raises CheckedChanged, which stores "0" back into the setting.
                    this.checkBox6.Checked = false;
                }
            }
            else
            {
                this.checkBox6.Checked = true;
            }
            // The black theme repaints the background, the bottom bar and the pager, and turns
            // both titles white.
            if (Skin.skin_theme == "black")
            {
                rightBottom.BackColor = Color.FromArgb(6,23,47);
                BackColor = Color.FromArgb(6, 23, 47);
                page._BackColor = Color.FromArgb(6, 23, 47);
                label1.ForeColor = label2.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Fills the area slots with the current area page and selects one area, which also binds
        /// its tables. areaId forces a specific area. tableId is passed on so that BindTables can
        /// move to the page that holds that table.
        /// </summary>
        public void BindArea(string areaId = null, string tableId = null)
        {
            // Builds the area slot panels. It returns how many slots fit, which sets the area page
            // size.
            this._areaSize = new BuildAreaControls().Build(this.flpArea);
            List<Tb_Dinnerarea> list = new Tb_DinnerareaBLL().GetList();
            this._areaCount = list.Count;
            // Takes the slice for the current area page. For example, with 5 slots and _areaIndex
            // 1, this takes areas 5 to 9.
            List<Tb_Dinnerarea> list2 = (from t in list.Skip<Tb_Dinnerarea>(this._areaIndex * this._areaSize).Take<Tb_Dinnerarea>(this._areaSize) select t).ToList<Tb_Dinnerarea>();
            // The paging button is shown only when the areas do not fit on one page. It is never
            // hidden again here.
            if (this._areaCount > this._areaSize)
            {
                this.btnArea.Visible = true;
            }
            for (int i = 0; i < this.flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea area = null;
                if (list2.Count > i)
                {
                    area = list2[i];
                }
                Panel control = this.flpArea.Controls[i] as Panel;
                // Slots left over after the slice are hidden.
                if (area == null)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                    control.Tag = area;
                    Label label = (from t in control.Controls.Find<Label>(true)
                                   select t).FirstOrDefault<Label>();
                    label.Text = area?.mc;
                    label.Tag = area;
                    // Removing the handler before adding it keeps a label from firing
                    // Area_MouseDown more than once after several rebinds.
                    label.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                    label.MouseDown += new MouseEventHandler(this.Area_MouseDown);
                    // Selects this slot when it is slot 0 and no area was chosen yet, when no
                    // areaId was passed and it matches the remembered _areaId, or when it matches
                    // the passed areaId. For example, BindArea(null, null) after picking area "B"
                    // reselects "B" on whatever page shows it.
                    if ((i == 0 && string.IsNullOrEmpty(this._areaId)) || ((this._areaId == area.id && string.IsNullOrEmpty(areaId)) || (areaId == area.id)))
                    {
                        // A newly selected area always starts on its first table page.
                        this._tableIndex = 0;
                        this._areaId = area.id;
                        this.BindTables(tableId);
                        // The highlighted slot is found by its background colour 0x2b8fff, so that
                        // colour acts as the selection marker. Any change to it must be made in
                        // all of these places. The old slot goes back to white with grey text, and
                        // the new slot and its label take the highlight.
                        Panel panel2 = (from t in this.flpArea.Controls.Find<Panel>(true)
                                        where t.BackColor == Color.FromArgb(0x2b, 0x8f, 0xff)
                                        select t).FirstOrDefault<Panel>();
                        (from t in panel2.Controls.Find<Label>(true)
                         select t).FirstOrDefault<Label>().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                        panel2.BackColor = Color.White;
                        label.ForeColor = Color.FromArgb(0x2b, 0x8f, 0xff);
                        ((Panel)label.Parent).BackColor = Color.FromArgb(0x2b, 0x8f, 0xff);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the highlight to the clicked area label the same way BindArea does. It then shows
        /// the first table page of the area stored in the label's Tag.
        /// </summary>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            Panel panel = (from t in this.flpArea.Controls.Find<Panel>(true)
                           where t.BackColor == Color.FromArgb(0x2b, 0x8f, 0xff)
                           select t).FirstOrDefault<Panel>();
            (from t in panel.Controls.Find<Label>(true)
             select t).FirstOrDefault<Label>().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
            panel.BackColor = Color.White;
            Label label = (Label)sender;
            label.ForeColor = Color.FromArgb(0x2b, 0x8f, 0xff);
            ((Panel)label.Parent).BackColor = Color.FromArgb(0x2b, 0x8f, 0xff);
            if (label.Tag != null)
            {
                Tb_Dinnerarea area = label.Tag as Tb_Dinnerarea;
                this._areaId = area.id;
                this._tableIndex = 0;
                this.BindTables(null);
            }
        }

        /// <summary>
        /// Advances to the next area page and wraps to the first after the last. For example, with
        /// 5 slots and 12 areas, the index goes 0 → 1 → 2 → 0, because 3 × 5 = 15 is not below 12.
        /// </summary>
        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            if ((this._areaIndex + 1) * this._areaSize < this._areaCount)
            {
                this._areaIndex++;
            }
            else
            {
                this._areaIndex = 0;
            }
            this.BindArea(null, null);
        }

        /// <summary>
        /// Queries one page of tables for the selected area and fills the table tiles. Each tile
        /// shows name, seats, state image, and the amount and time for busy tables. The tile of the
        /// source table gets its selection mark.
        /// </summary>
        private void BindTables(string tableId = null)
        {
            this._flag_state = 1;
            panelMeal.Visible = false;
            // Builds the table tiles. It returns how many fit, which becomes the query page size.
            this._tableSize = new BuildTableControls().Build(this.flpTables, false);
            Hashtable hashtable = new Hashtable();
            // The area filter is added only for a real area id, so an empty id or "0" queries the
            // tables of all areas.
            if (!string.IsNullOrEmpty(this._areaId) && !(this._areaId == "0"))
            {
                hashtable.Add("a.id_area", this._areaId);
            }
            if (this._flag_state == 0)
            {
                if (hashtable.ContainsKey("b.flag_state"))
                {
                    hashtable.Remove("b.flag_state");
                }
            }
            else if (this._flag_state == 1)
            {
                // Matches tables whose state row is 1 or has no state row yet.
                hashtable.Add("__", SCBuild.Text(string.Concat(new object[] { "(b.flag_state=", this._flag_state, " or b.flag_state IS NULL)" })));
            }
            else
            {
                hashtable.Add("b.flag_state", this._flag_state.ToString());
            }
            // Only tables that are not stopped and not deleted are shown. The extra text clause
            // keeps tables that have no state row.
            hashtable.Add("a.flag_stop", 0);
            hashtable.Add("a.flag_delete", 0);
            hashtable.Add("___", SCBuild.Text("(b.flag_delete=0 or b.flag_delete is NULL)"));
            PageParameters parameters = new PageParameters {
                PageIndex = this._tableIndex,
                PageSize = this._tableSize,
                OrderBy = "sort_id"
            };
            PageNavigate page = new Tb_DinnertableBLL().GetPage(parameters, hashtable);
            List<Tb_Dinnertable_Query> list = new List<Tb_Dinnertable_Query>();
            if (page.Success)
            {
                this._tableCount = page.PageCount;
                list = page.Data as List<Tb_Dinnertable_Query>;
                // When a tableId is given and that table is not on this page, the code moves to
                // the next page and rebinds.
                if (!(string.IsNullOrEmpty(tableId) || ((from t in list
                                                         where t.id == tableId
                                                         select t).FirstOrDefault<Tb_Dinnertable_Query>() != null)))
                {
                    this._tableIndex++;
                    this.BindTables(tableId);
                }
                if ((list != null) && (list.Count > 0))
                {
                    notDatatips.Visible = false;
                }
                else
                {
                    notDatatips.Visible = true;
                }
                // Each tile is paired with the list item at the same index. Tiles with no item are
                // hidden.
                for (int i = 0; i < this.flpTables.Controls.Count; i++)
                {
                    Tb_Dinnertable_Query query = null;
                    Control control = this.flpTables.Controls[i];
                    if (list.Count > i)
                    {
                        query = list[i];
                    }
                    if (query == null)
                    {
                        control.Visible = false;
                    }
                    else
                    {
                        control.Visible = true;
                        Control control2 = (from t in control.Controls.Find("table_name", true)
                                            select t).FirstOrDefault<Control>();
                        Control control3 = (from t in control.Controls.Find("table_seat", true)
                                            select t).FirstOrDefault<Control>();
                        Control control4 = (from t in control.Controls.Find("table_state", true)
                                            select t).FirstOrDefault<Control>();
                        Control control5 = (from t in control.Controls.Find("table_amount", true)
                                            select t).FirstOrDefault<Control>();
                        Control control6 = (from t in control.Controls.Find("table_time", true)
                                            select t).FirstOrDefault<Control>();
                        Control control7 = (from t in control.Controls.Find("table_selected", true)
                                            select t).FirstOrDefault<Control>();
                        // Seat text reads dinnerrs/rs. For example, 4 and 6 give "4/6".
                        control3.Text = string.Format("{0}/{1}", query.dinnerrs, query.rs);
                        control2.Text = query.mc;
                        control5.Text = control6.Text = string.Empty;
                        // The tile picture follows flag_state: NeedClear gets the clear images,
                        // Busy shows amount and elapsed time, and every other state gets the
                        // normal images.
                        if (query.flag_state == (int)FlagTableState.NeedClear)
                        {
                            control.BackgroundImage = Resources.table_clear;
                            control4.BackgroundImage = Resources.table_clean;
                        }
                        else if (query.flag_state == (int)FlagTableState.Busy)
                        {
                            control.BackgroundImage = Resources.table_used;
                            control4.BackgroundImage = null;
                            control5.Visible = control6.Visible = true;
                            control5.Text = string.Format("¥{0}", query.je_dinner.Digit(2));
                            control6.Text = query.rq_dinner.Value.DateDiff();
                        }
                        else
                        {
                            control.BackgroundImage = Resources.table_normal;
                            control4.BackgroundImage = Resources.table_add;
                        }
                        // Both info controls carry the table row in Tag, so Table_state_MouseDown
                        // can read it from whichever one was clicked.
                        control5.Tag = control6.Tag = query;
                        control5.MouseDown -= new MouseEventHandler(this.Table_state_MouseDown);
                        control5.MouseDown += new MouseEventHandler(this.Table_state_MouseDown);
                        control6.MouseDown -= new MouseEventHandler(this.Table_state_MouseDown);
                        control6.MouseDown += new MouseEventHandler(this.Table_state_MouseDown);
                        // Marks the tile of the source table passed to BindData.
                        if ((this._table != null) && (query.id == this._table.id))
                        {
                            control7.Visible = true;
                        }
                        else
                        {
                            control7.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects a target table. Only a table in state 空闲 reacts, and clicks on tables in any
        /// other state do nothing. It clears any visible selection mark, shows the mark on the
        /// clicked tile and stores the row in _tableTarget.
        /// </summary>
        private void Table_state_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                Tb_Dinnertable_Query tag = control.Tag as Tb_Dinnertable_Query;
                if (tag != null)
                {
                    NavbarController controller = new NavbarController();
                    switch (((FlagTableState)tag.flag_state))
                    {
                        case FlagTableState.空闲:
                            {
                                Control control2 = (from t in this.flpTables.Controls.Find("table_selected", true)
                                                    where t.Visible
                                                    select t).FirstOrDefault<Control>();
                                if (control2 != null)
                                {
                                    control2.Visible = false;
                                }
                                // The mark is shown only when the sender is a Label, because the
                                // lookup goes through its parent tile.
                                Label label = sender as Label;
                                if (label != null)
                                {
                                    Control control3 = (from t in label.Parent.Controls.Find("table_selected", true)
                                                        select t).FirstOrDefault<Control>();
                                    if (control3 != null)
                                    {
                                        control3.Visible = true;
                                    }
                                }
                                this._tableTarget = tag;
                                return;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Pages tables for the Previous and Next controls, which share this handler and are told
        /// apart by the sender. It stops at page 0 and at _tableCount - 1 instead of wrapping.
        /// </summary>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(this.Previous))
            {
                if (this._tableIndex < 1)
                {
                    return;
                }
                this._tableIndex--;
            }
            else
            {
                if (this._tableIndex == (this._tableCount - 1))
                {
                    return;
                }
                this._tableIndex++;
            }
            this.BindTables(null);
        }

        /// <summary>
        /// Shows the source table header right away, then loads its bill in the background.
        /// BindTable runs only after a successful load. A failure shows a message box and leaves
        /// the cart unfilled.
        /// </summary>
        public void BindData(Tb_Dinnertable_Query table)
        {
            this._member = null;
            this._table = table;
            this.lblTable.Text = LangUtil.GetLanguageText("桌台") + this._table.mc;
            this.lblArea.Text = this._table.mc_area ?? "";
            // rq_dinner is read with .Value, so the passed table must have a dinner time.
            this.lblTime.Text = this._table.rq_dinner.Value.DateDiff() ?? "";
            this.lblSeat.Text = string.Format("{0}/{1}", this._table.dinnerrs, this._table.rs);
            this.DoWorkAsync(delegate (BaseResult br) {
                br = new Td_Pos_1tBLL().Get(table.id_bill, true, "-1");
                if (br.Success)
                {
                    Td_Pos_1_Query query = (Td_Pos_1_Query) br.Data;
                    MemberBLL tbll = new MemberBLL();
                    // Looks up the member by the head's id_hy. When the head is null, a null id is
                    // passed.
                    Baseinfo baseinfo = tbll.GetItem(query.head?.id_hy);
                    if (baseinfo != null)
                    {
                        this._member = new Member
                        {
                            baseinfo = baseinfo
                        };
                    }
                    this._head = query.head;
                    this._body = query.body;
                    Tb_ShopspBLL tbll2 = new Tb_ShopspBLL();
                    // Copies the body rows into Line objects. Each line is then refreshed from the
                    // product record with the same id_sp.
                    this._lines = EntityUtil.Mapper<Line, Td_Pos_2_Query>(this._body);
                    foreach (Td_Pos_2_Query query3 in this._body)
                    {
                        Line data = (from t in this._lines
                                     where t.id == query3.id
                                     select t).FirstOrDefault<Line>();
                        if (data != null)
                        {
                            Tb_Shopsp sp = tbll2.GetItem(data.id_sp);
                            if (sp == null)
                            {
                                // A line whose product cannot be found is logged and keeps its
                                // mapped values. It stays in _lines.
                                FrmBase.Log.Info("商品数据异常" + data.mc + "(" + data.id_sp + ")");
                                continue;
                            }
                            data.mc = sp.mc;
                            data.id_spfl = sp.id_spfl;
                            data.gg = sp.gg;
                            // A sort_id of 0 keeps the xh value that came from mapping.
                            if (query3.sort_id != 0)
                            {
                                data.xh = query3.sort_id;
                            }
                            data.id_xtsp = sp.id_xtsp;
                            data.flag_nojf = sp.flag_nojf;
                            data.flag_nozk = sp.flag_nozk;
                            data.dj_hy2 = sp.dj_hy2;
                            data.dj_hy3 = sp.dj_hy3;
                            // Optional per-line flags are stored as JSON in json_str. They are
                            // copied only when it deserializes to an object.
                            Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(query3?.json_str);
                            if (ext != null)
                            {
                                data.flag_zk = ext.flag_zk;
                                data.flag_dj = ext.flag_dj;
                                data.flag_zddj = ext.flag_zddj;
                                data.flag_cc = ext.flag_cc;
                                data.flag_teaseat = ext.flag_teaseat;
                            }
                        }
                    }
                    this._bz = this._head.bz;
                    this._flag_type = this._head?.flag_type ?? 1;
                    this._user = new Tb_UserBLL().GetItem(this._head?.id_jbr);
                }
                return br;
            }, delegate (BaseResult br) {
                if (br.Success)
                {
                    this.BindTable();
                }
                else
                {
                    using (Messages messages = new Messages("查询桌台信息失败", true, false, null, null, 5))
                    {
                        messages.ShowDialog(this);
                    }
                }
            }, false, 0, null, true);
        }

        /// <summary>
        /// Prices the loaded lines, totals them into the head and table, updates the header labels,
        /// fills the cart, and wires the cart labels to Label_MouseDown. Any exception is logged
        /// and leaves the screen partly filled.
        /// </summary>
        private void BindTable()
        {
            try
            {
                PriceFactory factory = new PriceFactory();
                // Runs a freshly created price calculator twice on the same lines, with the third
                // argument false and then true. Each run may rewrite _lines.
                factory.Create().Execute(this._member, ref this._lines, false, false);
                factory.Create().Execute(this._member, ref this._lines, true, false);
                // The head total is the sum of the line je_ys values, and the table amount adds
                // je_dabao_total only for flag_type 2. For example, lines of 30 and 20 with a
                // je_dabao_total of 5 give je_ys 50 and je_dinner 55, while lblAmount shows ¥50.
                // btnConfirm_Click later writes this je_dinner to the target table's state.
                this._head.je_ys = this._lines.Sum<Line>(t => t.je_ys);
                decimal num = 0M;
                if (this._flag_type == 2)
                {
                    num = this._head.je_dabao_total;
                }
                this._table.je_dinner = this._head.je_ys + num;
                this.lblMember.Text = (this._member == null) ? "" : ("会员:" + this._member?.baseinfo?.name);
                this.lblWaiter.Text = (this._user == null) ? "" : ("服务员:" + this._user?.name);
                this.lblAmount.Text = string.Format("¥{0}", this._head.je_ys.Digit(this._je_digit));
                this.lblRemark.Text = string.IsNullOrEmpty(this._head.bz) ? "" : ("整单备注:" + this._head.bz);
                this.lblSeat.Text = string.Format("{0}/{1}", this._table.dinnerrs, this._table.rs);
                // Fills the cart with the whole line list instead of a page slice, and passes
                // _line.
                this.buildLine.Fill(this.flpCart, this._lines, this._lines, this._pagesize, 0, this._line, false, this._flag_type, false, false);
                // Each cart row is a FlowLayoutPanel, and handlers go on the controls one level
                // inside its children. Removing each handler before adding it keeps repeated
                // BindTable calls from stacking them.
                foreach (object obj2 in this.flpCart.Controls)
                {
                    FlowLayoutPanel panel = obj2 as FlowLayoutPanel;
                    if (panel != null)
                    {
                        foreach (object obj3 in panel.Controls)
                        {
                            foreach (Control control in ((Control)obj3).Controls)
                            {
                                control.MouseDown -= new MouseEventHandler(this.Label_MouseDown);
                                control.MouseDown += new MouseEventHandler(this.Label_MouseDown);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Error("FrmTableTurn.BindTable" + exception.Message + exception.StackTrace);
            }
        }

        /// <summary>
        /// Expands or collapses the cart row that holds the clicked label. The row is the label's
        /// grandparent. Other rows collapse to 80 px and hide their action area.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            if (label != null)
            {
                Control content = label.Parent.Parent;
                foreach (object obj2 in content.Parent.Controls)
                {
                    FlowLayoutPanel panel = obj2 as FlowLayoutPanel;
                    if ((panel != null) && !panel.Equals(content))
                    {
                        panel.Height = 80;
                        (from t in panel.Controls.Find("action", true)
                         select t).FirstOrDefault<Control>().Visible = false;
                        (from t in content.Controls.Find("meal", true)
                         select t).FirstOrDefault<Control>().Visible = false;
                    }
                }
                Control control2 = (from t in content.Controls.Find("action", true)
                                    select t).FirstOrDefault<Control>();
                if (control2 != null)
                {
                    control2.Controls.Clear();
                    Control control3 = (from t in content.Controls.Find("meal", true)
                                        select t).FirstOrDefault<Control>();
                    // num is the number of children in the row's meal panel. A row at 80 or 80 +
                    // 20·num px is treated as collapsed and expands to 160 + 20·num, and any other
                    // height collapses to 80. For example, with 2 meal items, 80 becomes 200, and
                    // a second click returns it to 80.
                    int num = (control3 == null) ? 0 : control3.Controls.Count;
                    if ((content.Height != 80) && (content.Height != (80 + (20 * num))))
                    {
                        content.Height = 80;
                        control2.Visible = false;
                        control3.Visible = false;
                    }
                    else
                    {
                        content.Height = 160 + (20 * num);
                        control2.Visible = true;
                        control3.Visible = num > 0;
                    }
                    // When the clicked row is the line at position _pagesize - 1 in _lines, the
                    // cart scrolls down so the expanded part can be seen. Otherwise it scrolls
                    // back to the top. AutoScrollPosition returns negative offsets, so subtracting
                    // Y adds the current offset.
                    if ((this._lines.Count >= this._pagesize) && (this._lines[this._pagesize - 1] == (from t in this._lines
                                                                                                      where t.xh == content.TabIndex
                                                                                                      select t).FirstOrDefault<Line>()))
                    {
                        Point point = new Point(0, this.flpCart.Height - this.flpCart.AutoScrollPosition.Y);
                        this.flpCart.AutoScrollPosition = point;
                    }
                    else
                    {
                        Point point2 = new Point(0, 0);
                        this.flpCart.AutoScrollPosition = point2;
                    }
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshTable(false);
        }

        /// <summary>
        /// Reloads the table states in the background, then rebinds the current table page on the
        /// UI thread. With isReCheckOut true and _reCheckOutOrder set, it also loads that bill's
        /// table, binds it as the source, and selects its area and page. Errors in either step are
        /// logged, not shown.
        /// </summary>
        public void RefreshTable(bool isReCheckOut = false)
        {
            this.DoWorkAsync(delegate (BaseResult br) {
                try
                {
                    br = new Tb_Dinnertable_StateBLL().Get();
                }
                catch (Exception exception)
                {
                    Log.Error("FrmTableTurn.RefreshTable.DoWorkAsync" + exception.Message + exception.StackTrace);
                }
                return br;
            }, delegate (BaseResult br) {
                if (br.Success)
                {
                    try
                    {
                        this.BindTables(null);
                        if ((this._reCheckOutOrder != null) && isReCheckOut)
                        {
                            Tb_Dinnertable_Query tableDetail = new Tb_DinnertableBLL().GetTableDetail(this._reCheckOutOrder.id_table);
                            if (tableDetail != null)
                            {
                                this.BindData(tableDetail);
                                this.BindArea(tableDetail.id_area, tableDetail.id);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Log.Error("FrmTableTurn.RefreshTable.WorkAsyncComplate" + exception.Message + exception.StackTrace);
                    }
                }
            }, true, 10, null, true);
        }

        /// <summary>
        /// Swaps the checkbox image and stores the new state under print_zt as "1" or "0".
        /// btnConfirm_Click reads the box when it decides whether to print the transfer slip.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box.Checked)
            {
                box.Image = Resources.check_on;
            }
            else
            {
                box.Image = Resources.check_off;
            }
            new Ts_LocalBLL().Add(new Ts_Local { 
                bm = "print_zt",
                value = box.Checked ? "1" : "0"
            });
        }

        /// <summary>
        /// Goes back to the table list by setting the static _FrmTable before the redirect, then
        /// refreshes the list when it is an FrmTable.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            NavbarController controller = new NavbarController();
            NavbarController._FrmTable = controller.FrmTablelist;
            controller.FrmMain.Redirect(controller.FrmTable);
            FrmTable table = controller.FrmTable as FrmTable;
            if (table != null)
            {
                table.RefreshTable(false);
            }
        }

        /// <summary>
        /// Opens the order form for the source table with the current member, user and bill type.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            NavbarController controller = new NavbarController();
            NavbarController._FrmTable = new FrmOrderTable(this._table, this._member, this._user, null, this._flag_type);
            controller.FrmMain.Redirect(controller.FrmTable);
        }

        /// <summary>
        /// Does the same as the return button and also drops the picked target, so it is not kept
        /// for the next visit.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            NavbarController controller = new NavbarController();
            NavbarController._FrmTable = controller.FrmTablelist;
            controller.FrmMain.Redirect(controller.FrmTable);
            FrmTable table = controller.FrmTable as FrmTable;
            if (table != null)
            {
                table.RefreshTable(false);
            }
            this._tableTarget = null;
        }

        /// <summary>
        /// Asks for a target when none is picked. Otherwise it confirms, then does the transfer in
        /// the background. The head is uploaded under the target table id, the target becomes Busy
        /// with the source's guests, time, amount, bill and main table, and the source is cleared
        /// to 空闲. Tables returned by GetTableDetailIsMain get the target as their maindinnertable.
        /// Each state update returns its failure immediately, so later updates do not run.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this._tableTarget == null)
            {
                using (Messages msgbox = new Messages("请选择目标桌台", false))
                {
                    msgbox.ShowDialog();
                }
            }
            else
            {
                using (Messages messages = new Messages("确定要进行转台操作吗？\n" + this._table.mc + "-->" + this._tableTarget.mc, false, false, "确定", "取消", 5))
                {
                    if (messages.ShowDialog(this) == DialogResult.OK)
                    {
                        this.DoWorkAsync(delegate (BaseResult br) {
                            // The head is changed before the upload, so the uploaded bill already
                            // points at the target table and carries its name as paihao.
                            this._head.id_table = this._tableTarget.id;
                            this._head.paihao = this._tableTarget.mc;
                            br = new Td_Pos_1tBLL().Upload(this._head, this._body, null);
                            // The linked tables are read before the source state is cleared.
                            List<Tb_Dinnertable_Query> list = new Tb_DinnertableBLL().GetTableDetailIsMain(this._table.id);
                            // The in-memory target row is updated to match the source, because
                            // BindData on the order form uses it after success. Its je_dinner is
                            // set to 0 here.
                            this._tableTarget.dinnerrs = this._table.dinnerrs;
                            this._tableTarget.rq_dinner = this._table.rq_dinner;
                            this._tableTarget.je_dinner = 0M;
                            this._tableTarget.dh_ls = this._table.dh_ls;
                            this._tableTarget.id_bill = this._head.id;
                            List<Tb_Dinnertable_State> list1 = new List<Tb_Dinnertable_State> {
                                new Tb_Dinnertable_State {
                                    id_masteruser = this._table.id_masteruser,
                                    id_shop = this._table.id_shop,
                                    dinnertable = this._tableTarget.id,
                                    dinnerrs = this._table.dinnerrs,
                                    rq_dinner = this._table.rq_dinner,
                                    je_dinner = this._table.je_dinner,
                                    flag_state = (int)FlagTableState.Busy,
                                    id_bill = this._table.id_bill,
                                    maindinnertable = this._table.maindinnertable,
                                    dh_ls = this._table.dh_ls
                                }
                            };
                            br = new Tb_Dinnertable_StateBLL().Update(list1, FlagTableType.转台);
                            if (!br.Success)
                            {
                                return br;
                            }
                            // Resets the source table. Its guest count and amount go to zero, its
                            // bill and order links are emptied, and its time becomes now.
                            List<Tb_Dinnertable_State> states2 = new List<Tb_Dinnertable_State> {
                                new Tb_Dinnertable_State {
                                    id_masteruser = this._table.id_masteruser,
                                    id_shop = this._table.id_shop,
                                    dinnertable = this._table.id,
                                    dinnerrs = 0,
                                    rq_dinner = DateTime.Now,
                                    je_dinner = 0M,
                                    flag_state = (int)FlagTableState.空闲,
                                    dh_ls = string.Empty,
                                    maindinnertable = "",
                                    id_bill = string.Empty
                                }
                            };
                            br = new Tb_Dinnertable_StateBLL().Update(states2, FlagTableType.切换状态);
                            if (!br.Success)
                            {
                                return br;
                            }
                            if (br.Success && list != null)
                            {
                                foreach (Tb_Dinnertable_Query query in list)
                                {
                                    List<Tb_Dinnertable_State> list3 = new List<Tb_Dinnertable_State> {
                                        new Tb_Dinnertable_State {
                                            id_masteruser = query.id_masteruser,
                                            id_shop = query.id_shop,
                                            dinnertable = query.id,
                                            dinnerrs = query.dinnerrs,
                                            rq_dinner = query.rq_dinner,
                                            je_dinner = query.je_dinner,
                                            flag_state = Convert.ToByte(query.flag_state),
                                            dh_ls = query.dh_ls,
                                            maindinnertable = this._tableTarget.id,
                                            id_bill = query.id_bill
                                        }
                                    };
                                    br = new Tb_Dinnertable_StateBLL().Update(list3, FlagTableType.切换状态);
                                    if (!br.Success)
                                    {
                                        return br;
                                    }
                                }
                            }
                            // The slip is printed only when the checkbox is ticked. It carries the
                            // bill's dh and the "source-->target" names.
                            if (br.Success && this.checkBox6.Checked)
                            {
                                Hashtable parameters = new Hashtable {
                                    { 
                                        "dh",
                                        this._head.dh
                                    },
                                    {
                                        "title",
                                        "转台"
                                    },
                                    {
                                        "content",
                                        this._table.mc + "-->" + this._tableTarget.mc
                                    }
                                };
                                new PrinterBLL().Print_Turn(parameters);
                            }
                            return br;
                        }, delegate (BaseResult br) {
                            // On success the order form becomes the current page, refreshes its
                            // tables and binds the target table. On failure the first server
                            // message is shown, or a fixed text when there is none. Both paths log
                            // both tables and the bill, and clear _tableTarget.
                            if (br.Success)
                            {
                                FrmBase.Log.Info(string.Format("操作本地 转台成功  原桌名:{0},原桌ID:{1},目标桌名:{2},目标桌ID:{3},POST1_ID:{4},订单号:{5}", new object[] { this._table.mc, this._table.id, this._tableTarget.mc, this._tableTarget.id, this._head.id, this._head.dh }));
                                base.DialogResult = DialogResult.OK;
                                NavbarController controller2 = new NavbarController();
                                controller2.FrmMain.Redirect(controller2.FrmTableorder);
                                FrmTableOrder order2 = controller2.FrmTableorder as FrmTableOrder;
                                if (order2 != null)
                                {
                                    order2.RefreshTable(false, null);
                                    order2.BindData(this._tableTarget, true, true);
                                }
                                this._tableTarget = null;
                                return;
                            }
                            string text1 = br.Message.FirstOrDefault<string>();
                            text1 = string.IsNullOrEmpty(text1) ? "转台失败，无法连接远程服务器" : text1;
                            FrmBase.Log.Info(string.Format("操作本地 转台失败  原桌名:{0},原桌ID:{1},目标桌名:{2},目标桌ID:{3},POST1_ID:{4},订单号:{5}", new object[] { this._table.mc, this._table.id, this._tableTarget.mc, this._tableTarget.id, this._head.id, this._head.dh }));
                            FrmBase.Log.Info(string.Format(text1, new object[0]));
                            this._tableTarget = null;
                            using (Messages messages2 = new Messages(text1, true, false, null, null, 5))
                            {
                                messages2.ShowDialog(this);
                            }
                        }, true, 0, null, true);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the designer controls. The left panel is 0x137 = 311 px wide and
        /// holds the header, the cart and the buttons. The right panel starts at x = 0x13b = 315
        /// and holds the area strip, the table tiles and the bottom bar, inside a 954 × 723 client
        /// area. This method also wires the buttons, the area pager, both table pagers, the print
        /// checkbox and the Load event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftPanel = new Panel();
            btnConfirm = new XLabel();
            btnCancel = new XLabel();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel4 = new Panel();
            this.lblWaiter = new Label();
            this.lblSeat = new Label();
            this.lblMember = new Label();
            this.panel3 = new Panel();
            this.lblAmount = new Label();
            this.lblTable = new Label();
            this.lblArea = new Label();
            this.btnReturn = new Label();
            this.lblTime = new Label();
            this.panel1 = new Panel();
            this.linePrevious = new Label();
            this.lineNext = new Label();
            this.line2 = new Label();
            this.line1 = new Label();
            this.flpCart = new FlowLayoutPanel();
            this.lblRemark = new Label();
            this.NotLine = new Panel();
            this.cartEmptytips = new Label();
            this.rightPanel = new Panel();
            panel5 = new Panel();
            label2 = new Label();
            this.panelMeal = new Panel();
            this.btnArea = new Label();
            this.notDatatips = new Label();
            this.flpTables = new FlowLayoutPanel();
            this.rightBottom = new Panel();
            this.checkBox6 = new CheckBox();
            this.btnRefresh = new XLabel();
            this.page = new XPanel();
            this.pageline = new Label();
            this.Next = new Label();
            this.Previous = new Label();
            this.flpArea = new FlowLayoutPanel();
            this.leftPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.NotLine.SuspendLayout();
            this.rightPanel.SuspendLayout();
            panel5.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            base.SuspendLayout();
            this.leftPanel.BackColor = Color.Transparent;
            this.leftPanel.Controls.Add(btnConfirm);
            this.leftPanel.Controls.Add(btnCancel);
            this.leftPanel.Controls.Add(this.panel2);
            this.leftPanel.Controls.Add(this.panel4);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Controls.Add(this.line2);
            this.leftPanel.Controls.Add(this.line1);
            this.leftPanel.Controls.Add(this.flpCart);
            this.leftPanel.Controls.Add(this.lblRemark);
            this.leftPanel.Controls.Add(this.NotLine);
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Location = new Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new Size(0x137, 0x2d3);
            this.leftPanel.TabIndex = 3;
            btnConfirm._BackColor = Color.FromArgb(0xf3, 150, 0x1a);
            btnConfirm._Border = 0;
            btnConfirm._BorderColor = Color.FromArgb(0xf3, 150, 0x1a);
            btnConfirm._ForeColor = Color.White;
            btnConfirm._Radius = 10;
            btnConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnConfirm.Cursor = Cursors.Hand;
            btnConfirm.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnConfirm.Location = new Point(0xa6, 0x28d);
            btnConfirm.Name = "btnConfirm";
            btnConfirm.Size = new Size(0x83, 0x30);
            btnConfirm.TabIndex = 9;
            btnConfirm.Text = "确定";
            btnConfirm.TextAlign = ContentAlignment.MiddleCenter;
            btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            btnCancel._BackColor = Color.FromArgb(0xe4, 0xe4, 0xe4);
            btnCancel._Border = 0;
            btnCancel._BorderColor = Color.FromArgb(0xe4, 0xe4, 0xe4);
            btnCancel._ForeColor = Color.FromArgb(0x51, 0x51, 0x51);
            btnCancel._Radius = 10;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.Location = new Point(12, 0x28d);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(0x83, 0x30);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "取消";
            btnCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x134, 0x2a);
            this.panel2.TabIndex = 7;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            this.label1.Location = new Point(0x7d, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x39, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "转台";
            this.panel4.BackColor = Color.FromArgb(0x29, 0x86, 0xe2);
            this.panel4.Controls.Add(this.lblWaiter);
            this.panel4.Controls.Add(this.lblSeat);
            this.panel4.Controls.Add(this.lblMember);
            this.panel4.Location = new Point(0, 120);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(310, 0x23);
            this.panel4.TabIndex = 1;
            this.lblWaiter.AutoEllipsis = true;
            this.lblWaiter.BackColor = Color.Transparent;
            this.lblWaiter.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblWaiter.ForeColor = Color.White;
            this.lblWaiter.Location = new Point(0x39, 8);
            this.lblWaiter.Name = "lblWaiter";
            this.lblWaiter.Size = new Size(0x7a, 0x13);
            this.lblWaiter.TabIndex = 0;
            this.lblWaiter.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSeat.AutoEllipsis = true;
            this.lblSeat.BackColor = Color.Transparent;
            this.lblSeat.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSeat.ForeColor = Color.White;
            this.lblSeat.Location = new Point(0, 8);
            this.lblSeat.Name = "lblSeat";
            this.lblSeat.Size = new Size(0x38, 0x13);
            this.lblSeat.TabIndex = 0;
            this.lblSeat.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMember.AutoEllipsis = true;
            this.lblMember.BackColor = Color.Transparent;
            this.lblMember.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMember.ForeColor = Color.White;
            this.lblMember.Image = Resources.triangle;
            this.lblMember.ImageAlign = ContentAlignment.MiddleRight;
            this.lblMember.Location = new Point(180, 8);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new Size(130, 0x13);
            this.lblMember.TabIndex = 0;
            this.lblMember.TextAlign = ContentAlignment.MiddleLeft;
            this.panel3.BackgroundImage = Resources.bill_head;
            this.panel3.Controls.Add(this.lblAmount);
            this.panel3.Controls.Add(this.lblTable);
            this.panel3.Controls.Add(this.lblArea);
            this.panel3.Controls.Add(this.btnReturn);
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Location = new Point(0, 0x2c);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(310, 0x4c);
            this.panel3.TabIndex = 1;
            this.lblAmount.AutoEllipsis = true;
            this.lblAmount.BackColor = Color.Transparent;
            this.lblAmount.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblAmount.ForeColor = Color.White;
            this.lblAmount.Location = new Point(0xa5, 12);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(0x87, 0x18);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.TextAlign = ContentAlignment.MiddleRight;
            this.lblTable.BackColor = Color.Transparent;
            this.lblTable.Font = new Font("微软雅黑", 18f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTable.ForeColor = Color.White;
            this.lblTable.Location = new Point(0x40, 12);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(0x9b, 0x18);
            this.lblTable.TabIndex = 0;
            this.lblTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblArea.BackColor = Color.Transparent;
            this.lblArea.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblArea.ForeColor = Color.White;
            this.lblArea.Location = new Point(0x40, 0x25);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new Size(100, 0x18);
            this.lblArea.TabIndex = 0;
            this.lblArea.TextAlign = ContentAlignment.MiddleLeft;
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.Image = Resources.return_left;
            this.btnReturn.Location = new Point(8, 12);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(0x38, 0x31);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(0xa5, 0x25);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(0x87, 0x18);
            this.lblTime.TabIndex = 0;
            this.lblTime.TextAlign = ContentAlignment.MiddleRight;
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.Controls.Add(this.linePrevious);
            this.panel1.Controls.Add(this.lineNext);
            this.panel1.Location = new Point(0, 0x246);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(310, 0x26);
            this.panel1.TabIndex = 0;
            this.linePrevious.BackColor = Color.Transparent;
            this.linePrevious.Cursor = Cursors.Hand;
            this.linePrevious.Dock = DockStyle.Left;
            this.linePrevious.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.linePrevious.ForeColor = Color.White;
            this.linePrevious.Image = Resources.btn_line_p;
            this.linePrevious.Location = new Point(0, 0);
            this.linePrevious.Name = "linePrevious";
            this.linePrevious.Padding = new Padding(5, 0, 0, 0);
            this.linePrevious.Size = new Size(0x9b, 0x26);
            this.linePrevious.TabIndex = 1;
            this.linePrevious.TextAlign = ContentAlignment.MiddleCenter;
            this.lineNext.BackColor = Color.Transparent;
            this.lineNext.Cursor = Cursors.Hand;
            this.lineNext.Dock = DockStyle.Right;
            this.lineNext.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lineNext.ForeColor = Color.White;
            this.lineNext.Image = Resources.btn_line_n;
            this.lineNext.Location = new Point(0x9b, 0);
            this.lineNext.Name = "lineNext";
            this.lineNext.Padding = new Padding(0, 0, 5, 0);
            this.lineNext.Size = new Size(0x9b, 0x26);
            this.lineNext.TabIndex = 2;
            this.lineNext.TextAlign = ContentAlignment.MiddleCenter;
            this.line2.BackColor = Color.FromArgb(0xe4, 0xe4, 0xe4);
            this.line2.Cursor = Cursors.Hand;
            this.line2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line2.ForeColor = Color.White;
            this.line2.Location = new Point(0, 110);
            this.line2.Name = "line2";
            this.line2.Size = new Size(310, 1);
            this.line2.TabIndex = 0;
            this.line2.TextAlign = ContentAlignment.MiddleCenter;
            this.line1.BackColor = Color.FromArgb(0xe4, 0xe4, 0xe4);
            this.line1.Cursor = Cursors.Hand;
            this.line1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line1.ForeColor = Color.White;
            this.line1.Location = new Point(0, 70);
            this.line1.Name = "line1";
            this.line1.Size = new Size(310, 1);
            this.line1.TabIndex = 0;
            this.line1.TextAlign = ContentAlignment.MiddleCenter;
            this.flpCart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flpCart.BackColor = Color.Transparent;
            this.flpCart.Location = new Point(0, 0x9b);
            this.flpCart.Name = "flpCart";
            this.flpCart.Size = new Size(310, 0x18f);
            this.flpCart.TabIndex = 0;
            this.lblRemark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblRemark.AutoEllipsis = true;
            this.lblRemark.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRemark.ForeColor = Color.FromArgb(0xff, 0x66, 0);
            this.lblRemark.Location = new Point(0, 0x22d);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Padding = new Padding(10, 0, 0, 0);
            this.lblRemark.Size = new Size(310, 0x17);
            this.lblRemark.TabIndex = 4;
            this.NotLine.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.NotLine.BackColor = Color.White;
            this.NotLine.Controls.Add(this.cartEmptytips);
            this.NotLine.Location = new Point(0, 110);
            this.NotLine.Name = "NotLine";
            this.NotLine.Size = new Size(310, 540);
            this.NotLine.TabIndex = 0;
            this.cartEmptytips.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cartEmptytips.BackColor = Color.White;
            this.cartEmptytips.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cartEmptytips.ForeColor = Color.FromArgb(0xae, 0xae, 0xae);
            this.cartEmptytips.Image = Resources.empty_cart;
            this.cartEmptytips.ImageAlign = ContentAlignment.TopCenter;
            this.cartEmptytips.Location = new Point(1, 160);
            this.cartEmptytips.Name = "cartEmptytips";
            this.cartEmptytips.Size = new Size(0x134, 150);
            this.cartEmptytips.TabIndex = 0;
            this.cartEmptytips.Text = "当前还没有点餐哦";
            this.cartEmptytips.TextAlign = ContentAlignment.BottomCenter;
            this.rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rightPanel.BackColor = Color.Transparent;
            this.rightPanel.Controls.Add(panel5);
            this.rightPanel.Controls.Add(this.panelMeal);
            this.rightPanel.Controls.Add(this.btnArea);
            this.rightPanel.Controls.Add(this.notDatatips);
            this.rightPanel.Controls.Add(this.flpTables);
            this.rightPanel.Controls.Add(this.rightBottom);
            this.rightPanel.Controls.Add(this.flpArea);
            this.rightPanel.Location = new Point(0x13b, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new Size(0x27f, 0x2d3);
            this.rightPanel.TabIndex = 2;
            panel5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel5.BackColor = Color.Transparent;
            panel5.Controls.Add(label2);
            panel5.Location = new Point(3, 3);
            panel5.Name = "panel5";
            panel5.Size = new Size(0x279, 0x2a);
            panel5.TabIndex = 8;
            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            label2.ForeColor = Color.FromArgb(0x5e, 0x5e, 0x5e);
            label2.Location = new Point(0xe4, 6);
            label2.Name = "label2";
            label2.Size = new Size(0xa7, 30);
            label2.TabIndex = 0;
            label2.Text = "请选择目标桌台";
            this.panelMeal.AccessibleName = "nolang";
            this.panelMeal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelMeal.BackColor = Color.Transparent;
            this.panelMeal.Location = new Point(3, 0x62);
            this.panelMeal.Name = "panelMeal";
            this.panelMeal.Size = new Size(0x27b, 0x237);
            this.panelMeal.TabIndex = 1;
            this.btnArea.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnArea.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnArea.ForeColor = Color.FromArgb(0x43, 0x43, 0x43);
            this.btnArea.Image = Resources.down;
            this.btnArea.Location = new Point(0x24a, 0x3d);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new Size(0x26, 0x26);
            this.btnArea.TabIndex = 2;
            this.btnArea.TextAlign = ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            this.btnArea.Click += new EventHandler(this.AreaPage_MouseDown);
            this.notDatatips.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.notDatatips.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.notDatatips.ForeColor = Color.FromArgb(0xae, 0xae, 0xae);
            this.notDatatips.Image = Resources.not_data;
            this.notDatatips.Location = new Point(0x27, 0xe9);
            this.notDatatips.Name = "notDatatips";
            this.notDatatips.Size = new Size(0x237, 0xf1);
            this.notDatatips.TabIndex = 1;
            this.notDatatips.TextAlign = ContentAlignment.BottomCenter;
            this.flpTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpTables.BackColor = Color.Transparent;
            this.flpTables.Location = new Point(0, 0x60);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new Size(0x26f, 0x223);
            this.flpTables.TabIndex = 1;
            this.rightBottom.BackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.rightBottom.Controls.Add(this.checkBox6);
            this.rightBottom.Controls.Add(this.btnRefresh);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Dock = DockStyle.Bottom;
            this.rightBottom.Location = new Point(0, 0x297);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new Size(0x27f, 60);
            this.rightBottom.TabIndex = 1;
            this.checkBox6.Appearance = Appearance.Button;
            this.checkBox6.BackgroundImageLayout = ImageLayout.None;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = CheckState.Checked;
            this.checkBox6.FlatAppearance.BorderColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.checkBox6.FlatAppearance.BorderSize = 0;
            this.checkBox6.FlatAppearance.CheckedBackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.checkBox6.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.checkBox6.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xf9, 0xf9, 0xf9);
            this.checkBox6.FlatStyle = FlatStyle.Flat;
            this.checkBox6.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.checkBox6.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.checkBox6.Image = Resources.check_on;
            this.checkBox6.ImageAlign = ContentAlignment.MiddleLeft;
            this.checkBox6.Location = new Point(0x2b, 12);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new Size(0x77, 40);
            this.checkBox6.TabIndex = 9;
            this.checkBox6.Text = "打印转台单";
            this.checkBox6.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new EventHandler(this.checkBox6_CheckedChanged);
            this.btnRefresh._BackColor = Color.FromArgb(0xf8, 0xac, 0x6f);
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = Color.White;
            this.btnRefresh._ForeColor = Color.White;
            this.btnRefresh._Radius = 15;
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRefresh.Location = new Point(0x1c1, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(0x47, 0x26);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.page._BackColor = Color.White;
            this.page._Border = 1;
            this.page._BorderColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.page._Radius = 10;
            this.page.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.page.BackColor = Color.Transparent;
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.Next);
            this.page.Controls.Add(this.Previous);
            this.page.Location = new Point(0x20e, 7);
            this.page.Name = "page";
            this.page.Size = new Size(90, 0x26);
            this.page.TabIndex = 0;
            this.pageline.BackColor = Color.FromArgb(0xbc, 0xbc, 0xbc);
            this.pageline.Cursor = Cursors.Hand;
            this.pageline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pageline.ForeColor = Color.White;
            this.pageline.Location = new Point(0x2d, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new Size(1, 0x1a);
            this.pageline.TabIndex = 1;
            this.pageline.TextAlign = ContentAlignment.MiddleCenter;
            this.Next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Next.BackColor = Color.Transparent;
            this.Next.Cursor = Cursors.Hand;
            this.Next.Image = Resources.page_down;
            this.Next.Location = new Point(0x2e, 1);
            this.Next.Name = "Next";
            this.Next.Size = new Size(0x2b, 0x24);
            this.Next.TabIndex = 1;
            this.Next.MouseDown += new MouseEventHandler(this.TablePage_MouseDown);
            this.Previous.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Previous.BackColor = Color.Transparent;
            this.Previous.Cursor = Cursors.Hand;
            this.Previous.Image = Resources.page_up;
            this.Previous.Location = new Point(1, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(0x2b, 0x24);
            this.Previous.TabIndex = 1;
            this.Previous.MouseDown += new MouseEventHandler(this.TablePage_MouseDown);
            this.flpArea.AccessibleName = "nolang";
            this.flpArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flpArea.BackColor = Color.Transparent;
            this.flpArea.Location = new Point(3, 0x2e);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new Size(0x248, 50);
            this.flpArea.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x3ba, 0x2d3);
            base.Controls.Add(this.leftPanel);
            base.Controls.Add(this.rightPanel);
            base.Name = "FrmTableTurn";
            this.Text = "桌台";
            base.Load += new EventHandler(this.FrmTableTurn_Load);
            this.leftPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.NotLine.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            this.rightBottom.ResumeLayout(false);
            this.page.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

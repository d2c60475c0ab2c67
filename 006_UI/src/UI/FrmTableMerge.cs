/*
 * Runs the table-merge screen: the operator picks an occupied target table, and its bill is folded
 * into the current table's bill. BindData loads the current table's bill into _head, _body and
 * _lines. BindArea and BindTables fill pre-built slot controls with one page of areas and tables.
 * Clicking an occupied table's amount or time label calls BindDataMerge, which loads the target
 * bill and replaces _lines with the target's lines. btnConfirm_Click reloads both bills, rebuilds
 * and reprices the combined lines, computes the new totals and head counts, cancels sell-out holds
 * on the target bill, and saves everything in one BLL call. BindData must run before confirm,
 * because confirm reads _table and _member.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using UI.Properties;
using Utility;

// ReSharper disable InconsistentlySynchronizedField
// ReSharper disable InconsistentNaming
#endregion

namespace UI
{
    public partial class FrmTableMerge : FormBase
    {
        /// <summary>
        /// State filter for the table query; BindTables sets it back to 2 on every call before it
        /// builds the query.
        /// </summary>
        private int _flag_state = 2;

        /// <summary>
        /// Paging state: the *Count fields hold the total area count and the table page count, the
        /// *Size fields hold how many slot controls the builders created, and the *Index fields
        /// hold the current zero-based page.
        /// </summary>
        private int _areaCount;
        private int _areaSize;
        private int _areaIndex;
        private int _tableCount;
        private int _tableSize;
        private int _tableIndex;

        private int _flag_type = 1; //1堂食 2外卖 

        private string _dh = string.Empty;
        /// <summary>
        /// Remark copied from the most recently loaded bill; BindDataMerge runs last, so at confirm
        /// time this is the target bill's remark.
        /// </summary>
        private string _bz = string.Empty;
        /// <summary>
        /// Id of the highlighted area; BindTables filters tables by it, and BindArea compares it to
        /// decide which slot stays selected.
        /// </summary>
        private string _areaId = string.Empty;
        private Line _line = new Line();

        /// <summary>
        /// 会员
        /// </summary>
        private Member _member = null;

        /// <summary>
        /// 单据操作员
        /// </summary>
        private Tb_User _user = null;

        /// <summary>
        /// 单据表头
        /// </summary>
        private Td_Pos_1 _head = null;

        /// <summary>
        /// 单据表头-被并台原桌
        /// </summary>
        private Td_Pos_1 _headMerge = null;

        /// <summary>
        /// 单据表体
        /// </summary>
        private List<Td_Pos_2_Query> _body = null;

        /// <summary>
        /// 单据表体-被并台原桌
        /// </summary>
        private List<Td_Pos_2_Query> _bodyMerge = null;

        /// <summary>
        /// 操作桌台
        /// </summary>
        private Tb_Dinnertable_Query _table = null;

        /// <summary>
        /// 操作桌台-并台后保留桌台
        /// </summary>
        private Tb_Dinnertable_Query _tableTarget = null;

        /// <summary>
        /// Working line list shared by every loading step: BindData fills it from the main bill,
        /// BindDataMerge replaces it with the target bill's lines, and confirm looks up target
        /// items in it by id and then rebuilds it from the combined body.
        /// </summary>
        private List<Line> _lines = new List<Line>();
        private BuildLineControls buildLine;

        private PrinterBLL printerBLL = new PrinterBLL();
        private GrantBLL grantBLL = new GrantBLL();
        private Td_Ls_1c _reCheckOutOrder = null;  // 预结转入属性

        // 沽清
        private ITb_Shopsp_SelloutBLL _ItbSelloutBLL;

        /// <summary>
        /// The designer controls must exist before the form name and helpers are set; the sell-out
        /// BLL comes from a factory, and confirm uses it to release the target bill's holds.
        /// </summary>
        public FrmTableMerge()
        {
            InitializeComponent();
            this.Name = "FrmTableMerge";
            buildLine = new BuildLineControls();
            _ItbSelloutBLL = new BLL.SelloutFactory().Create();
        }

        private void FrmTableMerge_Load(object sender, EventArgs e)
        {
            // Binding the areas also selects the first or current area and binds its tables, so
            // the right pane is filled on load.
            this.BindArea();
            // The dark theme repaints only the backgrounds and the two heading labels; all other
            // colors keep their designer values.
            if (Skin.skin_theme == "black")
            {
                rightBottom.BackColor = Color.FromArgb(6, 23, 47);
                this.BackColor = Color.FromArgb(6, 23, 47);
                page._BackColor = Color.FromArgb(6, 23, 47);
                label1.ForeColor = label2.ForeColor = Color.White;
            }
        }


        /// <summary>
        /// 绑定区域
        /// </summary>
        public void BindArea(string areaId = null, string tableId = null)
        {
            // The builder creates the fixed set of area slot panels in flpArea and returns how
            // many there are, which is the page size for areas.
            int size = new BuildAreaControls().Build(flpArea);
            this._areaSize = size;

            List<Tb_Dinnerarea> areas = new Tb_DinnerareaBLL().GetList();
            _areaCount = areas.Count;
            // Example: with 5 slots, 12 areas and _areaIndex 2, this skips 10 and takes 2, so
            // slots 3 to 5 are hidden below.
            List<Tb_Dinnerarea> model = areas.Skip(_areaIndex * _areaSize).Take(_areaSize).ToList();

            // The paging arrow is shown only when the areas do not all fit in one page of slots.
            if (_areaCount > _areaSize)
            {
                btnArea.Visible = true;
            }

            for (int i = 0; i < flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea area = null;

                if (model.Count > i)
                {
                    area = model[i];
                }

                Panel panel = flpArea.Controls[i] as Panel;

                if (area == null)
                {
                    panel.Visible = false;
                    continue;
                }
                panel.Visible = true;

                panel.Tag = area;
                Label lblUnSelected = panel.Controls.Find<Label>(true).FirstOrDefault();
                // The label and the panel both carry the area in Tag; Area_MouseDown reads the
                // area from the label.
                lblUnSelected.Text = area == null ? "" : area.mc;
                lblUnSelected.Tag = area;
                // Removing the handler before adding it keeps each label at one subscription when
                // the area page is bound again.
                lblUnSelected.MouseDown -= Area_MouseDown;
                lblUnSelected.MouseDown += Area_MouseDown;
                // A slot is selected in three cases: it is the first slot and no area is current
                // yet; it is the current area and the caller requested none; or it is the area the
                // caller requested. The last case lets RefreshTable jump to a given table's area.
                if ((i == 0 && string.IsNullOrEmpty(_areaId)) || (_areaId == area.id && string.IsNullOrEmpty(areaId)) || areaId == area.id)
                {
                    _tableIndex = 0; //加载区域清空桌台分页
                    _areaId = area.id;
                    BindTables(tableId);
                    // The previous selection is found by its highlight color, which is the only
                    // selection marker for areas; its text and background are restored before this
                    // slot is highlighted.
                    Panel selectedPanel = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
                    selectedPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                    selectedPanel.BackColor = Color.White;
                    lblUnSelected.ForeColor = Color.FromArgb(43, 143, 255);
                    ((Panel)lblUnSelected.Parent).BackColor = Color.FromArgb(43, 143, 255);
                }
            }
        }


        /// <summary>
        /// 选择区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            // Clears the old highlight, which is found by its color, then highlights the clicked
            // label and its parent panel in the same blue.
            Panel selectedPanel = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
            selectedPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
            selectedPanel.BackColor = Color.White;
            Label lbl = (Label)sender;
            lbl.ForeColor = Color.FromArgb(43, 143, 255);
            ((Panel)lbl.Parent).BackColor = Color.FromArgb(43, 143, 255);
            // Slots always get a Tag in BindArea, so a label without one only changes the
            // highlight and does not rebind the tables.
            if (lbl.Tag != null)
            {
                var area = lbl.Tag as Tb_Dinnerarea;
                _areaId = area.id;
                _tableIndex = 0; //切换区域重置桌台分页
                BindTables();
            }
            _tableIndex = 0; //切换区域重置桌台分页
        }

        /// <summary>
        /// 区域分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            // Cycles forward through area pages and wraps to the first page. Example: with 5 slots
            // and 12 areas the index goes 0 to 1 (5 < 12), then 1 to 2 (10 < 12), then back to 0
            // (15 is not below 12).
            if ((_areaIndex + 1) * _areaSize < _areaCount)
            {
                _areaIndex++;
            }
            else
            {
                _areaIndex = 0;
            }
            this.BindArea();
        }

        /// <summary>
        /// 绑定桌台
        /// </summary>
        private void BindTables(string tableId = null)
        {
            // The state filter is forced here on every bind, so the branches below always see the
            // same value; the meal panel stays hidden on this screen.
            _flag_state = 2;
            panelMeal.Visible = false;
            // Creates the table slot controls in flpTables; their count becomes the server page
            // size.
            int size = new BuildTableControls().Build(flpTables, false);
            this._tableSize = size;
            Hashtable ht = new Hashtable();
            // An empty area id or "0" means no area filter.
            if (!string.IsNullOrEmpty(_areaId) && _areaId != "0")
            {
                ht.Add("a.id_area", _areaId);
            }
            if (_flag_state == (int)Enums.FlagTableState.All)
            {
                ht.Remove("b.flag_state");
            }
            else if (_flag_state == (int)Enums.FlagTableState.Leisure) //闲台，单据为新增
            {
                // Keys starting with underscores carry raw SQL conditions built with SCBuild.Text;
                // each condition needs its own key ("__", "___") so both can sit in the same
                // Hashtable.
                ht.Add("__", SCBuild.Text("(b.flag_state=" + _flag_state + " or b.flag_state IS NULL)", null));
            }
            else
            {
                ht.Add("b.flag_state", _flag_state.ToString());
            }
            // Only tables that are neither stopped nor deleted are listed, and rows with no state
            // record (flag_delete NULL) are kept.
            ht.Add("a.flag_stop", (int)Enums.FlagRecordStateStop.Effective);
            ht.Add("a.flag_delete", (int)FlagDelete.Effective);
            ht.Add("___", SCBuild.Text("(b.flag_delete=0 or b.flag_delete is NULL)", null));

            PageParameters params_ = new PageParameters()
            {
                PageIndex = _tableIndex,
                PageSize = _tableSize,
                OrderBy = "sort_id",
            };
            var pager = new BLL.Tb_DinnertableBLL().GetPage(params_, ht);
            List<Tb_Dinnertable_Query> model = new List<Tb_Dinnertable_Query>();
            if (pager.Success)
            {
                // PageCount bounds the Next button in TablePage_MouseDown.
                _tableCount = pager.PageCount;
                model = pager.Data;
                if (_table != null)
                {
                    // The source table and any table already attached to it as a sub-table are
                    // dropped, so a table cannot be merged into itself.
                    model = model.Where(a => a.id != _table.id).ToList(); //并台：源桌台不再展示
                    model = model.Where(a => a.maindinnertable != _table.id).ToList();
                }
                // Tables that head a group of merged tables on this page are removed, and then
                // every table that is itself attached to a main table is removed, so only unmerged
                // tables stay selectable. The filtering happens after paging, so a page can show
                // fewer tables than it has slots.
                var listtemp = model.Where(a => a.maindinnertable != "").ToList();
                model = model.Where(a => !listtemp.Any(b => a.id == b.maindinnertable)).ToList();
                model = model.Where(a => a.maindinnertable == "").ToList();
                // When a specific table was requested and is not on this page, the page index
                // moves forward and the method calls itself to bind the next page.
                if (!string.IsNullOrEmpty(tableId)
                && model.FirstOrDefault(t => t.id == tableId) == null)
                {
                    _tableIndex++;
                    BindTables(tableId);
                }
            }
            else
            {
                return;
            }

            // The empty-state image appears only when filtering leaves no table to show.
            if (model == null || model.Count <= 0)
            {
                notDatatips.Visible = true;
            }
            else
            {
                notDatatips.Visible = false;
            }

            // Slots beyond the filtered list are hidden; the rest are filled in the order returned
            // by the query (sort_id).
            for (int i = 0; i < flpTables.Controls.Count; i++)
            {
                Tb_Dinnertable_Query table = null;
                Control pt_table = flpTables.Controls[i];

                if (model.Count > i)
                {
                    table = model[i];
                }

                if (table == null)
                {
                    pt_table.Visible = false;
                    continue;
                }
                pt_table.Visible = true;

                // The slot controls are looked up by the names BuildTableControls gives them, so
                // those names must stay in step with that builder.
                Control lblName = pt_table.Controls.Find("table_name", true).FirstOrDefault();
                Control lblSeat = pt_table.Controls.Find("table_seat", true).FirstOrDefault();
                Control lblState = pt_table.Controls.Find("table_state", true).FirstOrDefault();
                Control lblAmount = pt_table.Controls.Find("table_amount", true).FirstOrDefault();
                Control lblTime = pt_table.Controls.Find("table_time", true).FirstOrDefault();
                Control lblSelected = pt_table.Controls.Find("table_selected", true).FirstOrDefault();
                // Seat text is diners over capacity, e.g. 3/6.
                lblSeat.Text = string.Format("{0}/{1}", table.dinnerrs, table.rs);
                lblName.Text = table.mc;
                lblAmount.Text = lblTime.Text = string.Empty;
                // The state picks the slot's images. Only an occupied (Used) table shows its
                // amount and elapsed time, with the amount rounded to 2 decimals, e.g. ¥128.50.
                if (table.flag_state == (int)Enums.FlagTableState.Busy)
                {
                    pt_table.BackgroundImage = Resources.table_clear;
                    lblState.BackgroundImage = Resources.table_clean;
                }
                else if (table.flag_state == (int)Enums.FlagTableState.Used)
                {
                    pt_table.BackgroundImage = Resources.table_used;
                    lblState.BackgroundImage = null;
                    lblAmount.Visible = lblTime.Visible = true;
                    lblAmount.Text = string.Format("¥{0}", Utility.DecimalExtension.Digit(table.je_dinner, 2));
                    lblTime.Text = DateTimeUtil.DateDiff(table.rq_dinner.Value);
                }
                else
                {
                    pt_table.BackgroundImage = Resources.table_normal;
                    lblState.BackgroundImage = Resources.table_add;
                }
                // Table_state_MouseDown reads the table from Tag. Only the amount and time labels
                // get the handler, so clicks elsewhere in a slot do nothing.
                lblAmount.Tag = lblTime.Tag = table;

                lblAmount.MouseDown -= Table_state_MouseDown;
                lblAmount.MouseDown += Table_state_MouseDown;
                lblTime.MouseDown -= Table_state_MouseDown;
                lblTime.MouseDown += Table_state_MouseDown;

                // The selection marker is shown for the source table; it was already filtered out
                // above, so in practice the marker starts hidden.
                if (_table != null && table.id == _table.id)
                {
                    lblSelected.Visible = true;
                }
                else
                {
                    lblSelected.Visible = false;
                }
            }
        }

        /// <summary>
        /// 选择桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Table_state_MouseDown(object sender, MouseEventArgs e)
        {
            Control lab_ = sender as Control;
            if (lab_ == null) return;
            Tb_Dinnertable_Query table_ = lab_.Tag as Tb_Dinnertable_Query; if (table_ == null) return;
            NavbarController navbarCtrl = new NavbarController();

            // Only occupied tables can be chosen as targets; clicks on other tables are ignored.
            FlagTableState state = (Enums.FlagTableState)table_.flag_state;
            if (state == Enums.FlagTableState.Used)
            {
                // At most one marker stays visible: the first visible marker is hidden before the
                // clicked slot's marker is shown.
                Control lblSelected = flpTables.Controls.Find("table_selected", true).FirstOrDefault(t => t.Visible);
                if (lblSelected != null)
                {
                    lblSelected.Visible = false;
                }
                Label selected = sender as Label;
                if (selected != null)
                {
                    lblSelected = selected.Parent.Controls.Find("table_selected", true).FirstOrDefault();
                    if (lblSelected != null)
                    {
                        lblSelected.Visible = true;
                    }
                }
                // Loading the target bill also fills the second summary header, which is then made
                // visible.
                _tableTarget = table_;
                BindDataMerge(_tableTarget);
                panel1.Visible = true;
            }
        }

        /// <summary>
        /// 桌台分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {
            // Previous stops at page 0 and Next stops at the last page reported by the server;
            // both rebind the same area.
            if (sender.Equals(Previous))
            {
                if (_tableIndex < 1) return;
                _tableIndex--;
            }
            else
            {
                if (_tableIndex == _tableCount - 1) return;
                _tableIndex++;
            }
            BindTables();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData(Tb_Dinnertable_Query table)
        {
            // Resets the member before the background load; it stays null when the bill has no
            // member or the member can't be found, and pricing then runs without one.
            _member = null;
            _table = table;

            lblTable.Text = "桌台" + _table.mc;
            lblArea.Text = _table.mc_area ?? "";
            // Elapsed time since the table was opened; rq_dinner must have a value, because .Value
            // throws on null.
            lblTime.Text = DateTimeUtil.DateDiff(_table.rq_dinner.Value) ?? "";
            this.DoWorkAsync(br =>
            {
                // The bill is loaded by the table's bill id; the same call with the same arguments
                // is used for the target bill and again at confirm.
                br = new BLL.Td_Pos_1tBLL().Get(table.id_bill, true, "-1");
                if (br.Success)
                {
                    var res = br.Data as Td_Pos_1_Query;
                    MemberBLL memberBLL = new MemberBLL();
                    Baseinfo member = memberBLL.GetItem(res.head?.id_hy);
                    if (member != null)
                    {
                        _member = new Member()
                        {
                            baseinfo = member,
                        };
                    }

                    _head = res.head;
                    _body = res.body;
                    Tb_ShopspBLL shopspBLL = new BLL.Tb_ShopspBLL();
                    // Lines start as copies of the bill rows and are then filled from the product
                    // records; a row whose product is missing is logged and keeps only its copied
                    // values.
                    _lines = EntityUtil.Mapper<Line, Td_Pos_2_Query>(_body);
                    foreach (var item in _body)
                    {
                        Line line = _lines.FirstOrDefault(t => t.id == item.id);
                        if (line != null)
                        {
                            Tb_Shopsp model = shopspBLL.GetItem(new { id = line.id_sp });
                            if (model == null)
                            {
                                FrmBase.Log.Info("商品数据异常" + line.mc + "(" + line.id_sp + ")");
                                continue;
                            }
                            line.mc = model.mc;
                            line.id_spfl = model.id_spfl;
                            line.gg = model.gg;
                            // The row's sort_id replaces the line order number only when it is
                            // non-zero.
                            if (item.sort_id != 0)
                            {
                                line.xh = item.sort_id;
                            }
                            line.id_xtsp = model.id_xtsp;
                            line.flag_nojf = model.flag_nojf;
                            line.flag_nozk = model.flag_nozk;

                            // Discount, price-change and similar flags come from each row's
                            // json_str; when it deserializes to null the line keeps its mapped
                            // flags.
                            Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                            if (ext != null)
                            {
                                line.flag_zk = ext.flag_zk;
                                line.flag_dj = ext.flag_dj;
                                line.flag_zddj = ext.flag_zddj;
                                line.flag_cc = ext.flag_cc;
                                line.flag_teaseat = ext.flag_teaseat;
                            }
                        }
                    }


                    _bz = _head.bz;
                    // Type 1 is dine-in and 2 is takeaway; a missing head counts as dine-in.
                    _flag_type = _head?.flag_type ?? 1;
                    _user = new Tb_UserBLL().GetItem(new { id = _head?.id_jbr });

                }
                return br;
            }, br =>
            {
                // On failure a modal message is shown; on success the amount is recomputed on the
                // UI thread.
                if (!br.Success)
                {
                    using (Messages frm = new Messages("查询桌台信息失败", true))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    BindTable();
                }
            }, false, 0, null, true);
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindDataMerge(Tb_Dinnertable_Query table)
        {
            // Unlike BindData, this load keeps the member, does not reprice, and overwrites
            // _lines, _bz, _flag_type and _user with the target bill's values.
            _tableTarget = table;
            lblTableChild.Text = "桌台" + _tableTarget.mc;
            lblAreaChild.Text = _tableTarget.mc_area ?? "";
            lblTimeChild.Text = DateTimeUtil.DateDiff(_tableTarget.rq_dinner.Value) ?? "";
            this.DoWorkAsync(br =>
            {
                br = new BLL.Td_Pos_1tBLL().Get(table.id_bill, true, "-1");
                if (br.Success)
                {
                    var res = br.Data as Td_Pos_1_Query;
                    _headMerge = res.head;
                    _bodyMerge = res.body;
                    Tb_ShopspBLL shopspBLL = new BLL.Tb_ShopspBLL();
                    // From here on _lines holds the target's lines; confirm relies on this to find
                    // each target row's order number.
                    _lines = EntityUtil.Mapper<Line, Td_Pos_2_Query>(_bodyMerge);

                    _bz = _headMerge.bz;
                    _flag_type = _headMerge?.flag_type ?? 1;
                    _user = new Tb_UserBLL().GetItem(new { id = _headMerge?.id_jbr });

                }
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    using (Messages frm = new Messages("查询桌台信息失败", true))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    BindTableMerge();
                }
            }, false, 0, null, true);
        }

        /// <summary>
        /// 仅用于绑定并台信息
        /// </summary>
        private void BindTableMerge()
        {
            try
            {
                decimal je_dabao = 0;
                // Packaging charges count toward the table amount only for takeaway bills.
                // Example: je_mxtotal 80 and je_dabao_total 6 on a type-2 bill give 86; on a
                // type-1 bill 80.
                if (_flag_type == 2)
                {
                    je_dabao = _headMerge.je_dabao_total;
                }
                _tableTarget.je_dinner = _headMerge.je_mxtotal + je_dabao;
                // The header shows the stored receivable of the target bill without repricing it.
                lblAmountChild.Text = string.Format("¥{0}", Utility.DecimalExtension.Digit(_headMerge.je_ys, 2));
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmTableMerge.BindTable" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 仅用于绑定主桌订单金额
        /// </summary>
        private void BindTable()
        {
            try
            {
                // The lines are priced twice, with the third argument first false and then true;
                // the head receivable becomes the sum of the repriced line receivables.
                PriceBase priceBLL = new PriceFactory().Create();
                priceBLL.Execute(_member, ref _lines, false, false);
                priceBLL.Execute(_member, ref _lines, true, false);
                _head.je_ys = _lines.Sum(t => t.je_ys);
                decimal je_dabao = 0;
                if (_flag_type == 2)
                {
                    je_dabao = _head.je_dabao_total;
                }
                // The table amount adds packaging charges only for takeaway, as in BindTableMerge.
                _table.je_dinner = _head.je_ys + je_dabao;
                lblAmount.Text = string.Format("¥{0}", Utility.DecimalExtension.Digit(_head.je_ys, 2));
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmTableMerge.BindTable" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 订单折叠
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Toggles an order card between collapsed (height 80) and expanded (160 plus 20 per
            // meal row) and collapses every sibling card. Example: with 3 meal rows a card of
            // height 80 or 140 grows to 220; any other height collapses it to 80.
            Label lbl = sender as Label; if (lbl == null) return;
            Control parent = lbl.Parent.Parent;
            foreach (var item in parent.Parent.Controls)
            {
                FlowLayoutPanel _panel = item as FlowLayoutPanel;
                if (_panel != null && !_panel.Equals(parent))
                {
                    _panel.Height = 80;
                    _panel.Controls.Find("action", true).FirstOrDefault().Visible = false;
                    parent.Controls.Find("meal", true).FirstOrDefault().Visible = false;
                }
            }
            var action = parent.Controls.Find("action", true).FirstOrDefault();
            if (action == null)
            {
                return;
            }
            // The action area is cleared before the card is resized; its contents are not rebuilt
            // here.
            action.Controls.Clear();
            var meal = parent.Controls.Find("meal", true).FirstOrDefault();
            int count = meal == null ? 0 : meal.Controls.Count;
            if (parent.Height == 80 || parent.Height == (80 + (20 * count)))
            {
                parent.Height = 80 + 80 + (20 * count);
                action.Visible = true;
                meal.Visible = count > 0;
            }
            else
            {
                parent.Height = 80;
                action.Visible = false;
                meal.Visible = false;
            }
        }

        /// <summary>
        /// 刷新桌台
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// 刷新桌台
        /// </summary>
        /// <param name="isReCheckOut">指示是否重新调用换座重结转功能，如果直接刷新，则传false</param>
        public void RefreshTable(bool isReCheckOut = false)
        {
            // The table-state query runs in the background; the tables are rebound only if it
            // succeeds, and exceptions on either side are logged rather than shown.
            this.DoWorkAsync(br =>
            {
                try
                {
                    br = new Tb_Dinnertable_StateBLL().Get();
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableMerge.RefreshTable.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    try
                    {
                        BindTables();
                        // With the flag set and a pending order, the table is fetched again and
                        // both its bill and its area or page are rebound, so the view lands on
                        // that table.
                        if (_reCheckOutOrder != null && isReCheckOut)
                        {
                            var newTable = new Tb_DinnertableBLL().GetTableDetail(_reCheckOutOrder.id_table);//initopentable更新了桌台信息,所以这里重新查一下
                            if (newTable != null)
                            {
                                BindData(newTable);
                                BindArea(newTable.id_area, newTable.id);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("FrmTableMerge.RefreshTable.WorkAsyncComplate" + ex.Message + ex.StackTrace);
                    }
                }
            }, true, 10, null, true);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Points the table navigation at the table list form, shows it and refreshes its
            // tables.
            NavbarController navbarCtrl = new NavbarController();
            NavbarController._FrmTable = navbarCtrl.FrmTablelist;
            navbarCtrl.FrmMain.Redirect(navbarCtrl.FrmTable);
            FrmTable frm = navbarCtrl.FrmTable as FrmTable;
            if (frm != null)
            {
                frm.RefreshTable();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the target and hiding its header before leaving means a later visit starts
            // with no target chosen.
            _tableTarget = null;
            this.panel1.Visible = false;
            NavbarController navbarCtrl = new NavbarController();
            NavbarController._FrmTable = navbarCtrl.FrmTablelist;
            navbarCtrl.FrmMain.Redirect(navbarCtrl.FrmTable);
            FrmTable frm = navbarCtrl.FrmTable as FrmTable;
            if (frm != null)
            {
                frm.RefreshTable();
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Confirmation needs a chosen target; the dialog text shows the source and target
            // table names.
            if (_tableTarget == null)
            {
                using (Messages frm = new Messages("请选择目标桌台", false))
                {
                    frm.ShowDialog();
                }
                return;
            }
            using (Messages frm = new Messages("确定要进行并台操作吗？\n" + _table.mc + "<==>" + _tableTarget.mc, false, false, "确定", "取消"))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.DoWorkAsync(br =>
                    {
                        List<Tb_Dinnertable_Query> tableoldsinfo = null;
                        // Collects the tables that join the source. When the target is itself
                        // attached to a main table, that main table's group and the main table
                        // itself are taken; otherwise the target's own group and the target.
                        if (_tableTarget.maindinnertable != "")
                        {
                            tableoldsinfo = new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_tableTarget.maindinnertable);
                            var model_ = new BLL.Tb_DinnertableBLL().GetTableDetail(_tableTarget.maindinnertable);
                            if (tableoldsinfo == null)
                            {
                                tableoldsinfo = new List<Tb_Dinnertable_Query>();
                            }
                            tableoldsinfo.Add(model_);
                        }
                        else
                        {
                            tableoldsinfo = new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_tableTarget.id);
                            if (tableoldsinfo == null)
                            {
                                tableoldsinfo = new List<Tb_Dinnertable_Query>();
                            }
                            tableoldsinfo.Add(_tableTarget);
                        }

                        var _body_ = new List<Td_Pos_2_Query>();

                        // Both bills are read again from the store instead of reusing the loaded
                        // copies, so the merge uses current rows; if either read fails the merge
                        // stops with a message to refresh and retry.
                        br = new BLL.Td_Pos_1tBLL().Get(_table.id_bill, true, "-1");
                        if (br.Success && br.Data is Td_Pos_1_Query res)
                        {
                            _head = res.head;
                            _body_ = res.body;
                        }
                        else
                        {
                            br.Message.Clear();
                            br.Message.Add("单据暂未同步，请返回桌台刷新后再试");
                            return br;
                        }

                        //桌台 
                        br = new BLL.Td_Pos_1tBLL().Get(_tableTarget.id_bill, true, "-1");
                        if (br.Success)
                        {
                            var resMerge = br.Data as Td_Pos_1_Query;
                            _headMerge = resMerge.head;
                            _bodyMerge = resMerge.body;
                        }
                        else
                        {
                            br.Message.Clear();
                            br.Message.Add("单据暂未同步，请返回桌台刷新后再试");
                            return br;
                        }
                        // Each target row is looked up in _lines by its original id, so the lookup
                        // must come before the id is replaced. The row then gets a new id, the
                        // current time and the main bill's id and shop, and is appended after the
                        // main rows.
                        foreach (var item in _bodyMerge)
                        {
                            Line line = _lines.FirstOrDefault(t => t.id == item.id);

                            item.id = Guid.NewGuid().ToString();
                            item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            item.id_bill = _head.id;
                            item.id_shop = _head.id_shop;

                            item.sort_id = line.xh;
                            _body_.Add(item);
                        }


                        // The combined rows are numbered 1..n so the mapped lines below carry
                        // consecutive order numbers.
                        int sort_id = 0;
                        foreach (var item in _body_)
                        {
                            sort_id++;
                            item.xh = sort_id;
                            item.sort_id = sort_id;
                        }

                        // The lines are rebuilt from the combined body, and the flags in each
                        // row's json_str are copied back onto its line so that repricing sees
                        // discounts and price changes.
                        _lines = EntityUtil.Mapper<Line, Td_Pos_2_Query>(_body_);
                        foreach (var item in _body_)
                        {
                            Line line = _lines.FirstOrDefault(t => t.id == item.id);
                            if (line != null)
                            {
                                Td_Pos_2_Ext ext = JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
                                if (ext != null)
                                {
                                    line.flag_zk = ext.flag_zk;
                                    line.flag_dj = ext.flag_dj;
                                    line.flag_zddj = ext.flag_zddj;
                                    line.flag_cc = ext.flag_cc;
                                    line.flag_teaseat = ext.flag_teaseat;
                                }
                            }
                        }

                        ////并台再计算明细价格 
                        PriceBase priceBLL = new PriceFactory().Create();
                         priceBLL.Execute(_member, ref _lines, false, false);
                        priceBLL.Execute(_member, ref _lines, true, false);
                        // The repriced lines are mapped back to rows; each row's line is found
                        // before its id is replaced, and its flags are written back into json_str
                        // so they are stored with the merged bill.
                        var bodyMapped = EntityUtil.Mapper<Td_Pos_2_Query, Line>(_lines);

                        _body_ = new List<Td_Pos_2_Query>();
                        foreach (var item in bodyMapped)
                        {
                            Line line = _lines.FirstOrDefault(t => t.id == item.id);

                            item.id = Guid.NewGuid().ToString();
                            item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            item.id_bill = _head.id;
                            item.id_shop = _head.id_shop;

                            item.sort_id = line.xh;
                            //新加的 并桌时缺失口味价格
                            item.json_str = JsonConvert.SerializeObject(new Td_Pos_2_Ext
                            {
                                flag_cc = line.flag_cc,
                                flag_dj = line.flag_dj,
                                flag_zddj = line.flag_zddj,
                                flag_zk = line.flag_zk,
                                flag_teaseat = line.flag_teaseat
                            });

                            _body_.Add(item);
                        }

                        // The remark loaded last is used when it is not empty; otherwise the main
                        // bill keeps its own.
                        _head.bz = string.IsNullOrEmpty(_bz) ? _head.bz : _bz;
                        // Totals are recomputed from the merged rows. Example: rows with je_ys 30
                        // and 20 and je_dabao 0 and 5 give je_ys 55, je_mxtotal 50 and
                        // je_dabao_total 5. The merged bill is then marked as dine-in.
                        _head.je_ys = _body_.Sum(t => t.je_ys + t.je_dabao);//并台计算总的合台金额
                        _head.je_mxtotal = _body_.Sum(t => t.je_ys);
                        _head.je_dabao_total = _body_.Sum(t => t.je_dabao);
                        _head.flag_type = 1; //并台后都为堂食
                        // Final numbering after repricing; every row is also tied to the main bill
                        // id again.
                        int xh = 0;
                        foreach (var item in _body_)
                        {
                            xh++;
                            item.xh = xh;
                            item.sort_id = xh;
                            item.id_bill = _head.id;
                        }

                        decimal je_dabao = 0;
                        if (_head.flag_type == 2)
                        {
                            je_dabao = _head.je_dabao_total;
                        }

                        List<Tb_Dinnertable_State> tableStates = new List<Tb_Dinnertable_State>();
                        // Tables already attached to the source join the group as well, so every
                        // one of them is pointed at the source below.
                        var table_mains = new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_table.id);
                        tableoldsinfo.AddRange(table_mains);
                        _tableTarget.rq_dinner = _table.rq_dinner; //开台用桌台时间
                        _tableTarget.je_dinner = 0;//总合台
                        _tableTarget.id_bill = _head.id; //开台用的单据ID
                        // The head count is the source's diners plus every collected table's.
                        // Example: source 4, target 3 and one attached table 2 give 9.
                        _head.rs_table = _table.dinnerrs + tableoldsinfo.Sum(a => a.dinnerrs);//总用餐人数
                        // The source table keeps the combined amount, count and bill with no
                        // main-table link; each collected table gets the same values plus a link
                        // to the source as its main table, which is what BindTables later uses to
                        // hide them.
                        tableStates.Add(new Tb_Dinnertable_State()
                        {
                            id_masteruser = _table.id_masteruser,
                            id_shop = _table.id_shop,
                            dinnertable = _table.id,
                            dinnerrs = _table.dinnerrs + tableoldsinfo.Sum(a => a.dinnerrs),//总用餐人数
                            rq_dinner = _table.rq_dinner, //开台用桌台时间
                            je_dinner = _head.je_ys + je_dabao, //总合台 目标台
                            flag_state = (byte)FlagTableState.Used,
                            id_bill = _table.id_bill, //开台用的单据ID
                            dh_ls = _head.dh,
                        });
                        foreach (var item1 in tableoldsinfo)
                        {
                            tableStates.Add(new Tb_Dinnertable_State()
                            {
                                id_masteruser = _table.id_masteruser,
                                id_shop = item1.id_shop,
                                dinnertable = item1.id,
                                dinnerrs = _table.dinnerrs + tableoldsinfo.Sum(a => a.dinnerrs),//总用餐人数
                                rq_dinner = _table.rq_dinner, //开台用桌台时间
                                je_dinner = _head.je_ys + je_dabao, //总合台 目标台
                                flag_state = (byte)FlagTableState.Used,
                                id_bill = _table.id_bill, //开台用的单据ID
                                maindinnertable = _table.id,
                                dh_ls = _head.dh,
                            });
                        }

                        #region 并台，将被并订单的沽清取消掉

                        // Sell-out holds on the target bill are released for the whole bill (empty
                        // id_billmx); if that fails, nothing is saved.
                        var data = new Hashtable() { { "id_bill", _headMerge.id }, { "id_billmx", "" } };
                        if (!_ItbSelloutBLL.CancelLsdd(data))
                        {
                            br.Success = false;
                            br.Message.Add("副台解除沽清数量失败");
                            return br;
                        }

                        #endregion

                        // Saves the merged head, its rows and all table states in one call, marked
                        // as a table-together operation.
                        br = new BLL.Td_Pos_1tBLL().AddPosLsAndUpdateFoodTableState(tableStates, Enums.FlagTableType.TableTogether, _head, _body_);
                        return br;
                    }, br =>
                    {
                        if (br.Success)
                        {
                            FrmBase.Log.Info(string.Format("并台成功  原桌名:{0},原桌号id:{1},目标桌名:{2},目标桌号id:{3},POST1_ID:{4},订单号:{5}", _table.mc, _table.id, _tableTarget.mc, _tableTarget.id, _head.id, _head.dh));
                            // The source table keeps the combined head count so the ordering
                            // screen and checkout use it.
                            _table.dinnerrs = _head.rs_table;//并台后的总用餐人数：桌台点单页显示、结账按它
                            this.DialogResult = DialogResult.OK;
                            {
                                // After success a new ordering form is shown and bound to the
                                // source table; the target and its header are cleared.
                                NavbarController navbarCtrl = new NavbarController();
                                FrmTableOrder frm = new FrmTableOrder();
                                navbarCtrl.FrmMain.Redirect(frm);
                                frm.RefreshTable(false, null);
                                frm.BindData(_table, true, true);
                                _tableTarget = null;
                                this.panel1.Visible = false;
                            }
                        }
                        else
                        {
                            FrmBase.Log.Info(string.Format("操作本地 并台失败  原桌号ID:{0},原桌号:{1},目标桌号ID:{2},目标桌号:{3},POST1_ID:{4},订单号:{5}", _table.mc, _table.id, _tableTarget.mc, _tableTarget.id, _head.id, _head.dh));
                            // On failure the target is cleared and the first server message is
                            // shown, or a default text when there is none.
                            _tableTarget = null;
                            string msg = br.Message.FirstOrDefault();
                            msg = string.IsNullOrEmpty(msg) ? "并台失败，无法连接远程服务器" : msg;
                            FrmBase.Log.Info(string.Format($"{msg}"));
                            using (Messages frm = new Messages(msg, true, false))
                            {
                                frm.ShowDialog(this);
                            }
                        }
                    }, true, 0, null, true);
                }
            }
        }
    }
}

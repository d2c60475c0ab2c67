/*
 * Shows the dining tables of one area as a paged grid of tiles, filtered by table state and name
 * search, and acts on a clicked table according to its state: an idle table is opened, a table
 * waiting to be cleared is cleared, and a busy table is handed to the order form. BindArea fills
 * the area strip and, for the chosen area, calls BindTables, which builds its query from _areaId,
 * _flag_state, the search text and _tableIndex. The area, state and search handlers reset
 * _tableIndex to 0 before they rebind. Unless the ini setting singlemodel is set to something
 * other than empty or "0", Load starts two endless pool-thread loops. One polls table states every
 * timeRT milliseconds and posts counts and a rebind to the UI thread. The other polls busy tables
 * every timeAP milliseconds and prints newly added or changed dishes through AutoPrintDoc.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UI.Dskin;
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 桌台
    /// </summary>
    public class FrmTable : FormBase
    {
        /// <summary>
        /// Set only by TableState_Click. BindTables turns 0 into no state condition, the literal
        /// value 1 into a condition that also accepts rows whose b.flag_state is NULL, and any
        /// other value into an exact match on b.flag_state.
        /// </summary>
        private int _flag_state = 0;//0：全部 1:空闲 2：占用 3：待清台

        //区域
        private int _areaCount = 0;
        /// <summary>
        /// Number of area panels that BuildAreaControls.Build created in flpArea. It is the page
        /// size for area paging.
        /// </summary>
        private int _areaSize = 0;
        /// <summary>
        /// Id of the selected area. It is empty until BindArea picks the first area, and BindTables
        /// treats both empty and "0" as "no area filter".
        /// </summary>
        private string _areaId = string.Empty;
        /// <summary>
        /// Zero-based page of areas shown in flpArea. AreaPage_MouseDown advances it and wraps it
        /// back to 0.
        /// </summary>
        private int _areaIndex = 0;

        //桌子
        private int _tableCount = 0;
        /// <summary>
        /// Number of table tiles built in flpTables, used as the page size. _tableCount above holds
        /// the page count returned by the last successful query, and Next stops at that limit.
        /// </summary>
        private int _tableSize = 0;
        /// <summary>
        /// Zero-based table page passed unchanged as PageIndex to GetPage.
        /// </summary>
        private int _tableIndex = 0;
        /// <summary>
        /// Serves the paged table query on the UI thread and GetUsedList on the auto-print thread.
        /// </summary>
        private Tb_DinnertableBLL BLL = new Tb_DinnertableBLL();
        GrantBLL grantBLL = new GrantBLL();

        /// <summary>
        /// Re-entry guard for RefreshTable. While it is true, unforced calls return at once. The
        /// async callback clears it.
        /// </summary>
        private bool RefreshTable_exec = false;

        /// <summary>
        /// Milliseconds RefreshTableWork sleeps between polls. 15000 means one poll every 15
        /// seconds.
        /// </summary>
        private int timeRT = 15000;
        /// <summary>
        /// Milliseconds AutoPrintWork sleeps between passes over the busy tables.
        /// </summary>
        private int timeAP = 15000;

        /// <summary>
        /// Bill access shared by DeletePos1t (removing stale drafts) and AutoPrintDoc (loading the
        /// bill, diffing and saving lines). AutoPrintDoc calls it from a pool thread.
        /// </summary>
        private Td_Pos_1tBLL billBLL = new Td_Pos_1tBLL();
        private Td_Pos_SkBLL Pos1BLL1 = new Td_Pos_SkBLL();
        private Td_Ls_1BLL lslBLL = new Td_Ls_1BLL();
        private Tb_ShopspBLL spBLL = new Tb_ShopspBLL();
        private PrinterBLL printBLL = new PrinterBLL();
        /// <summary>
        /// Used only by the RefreshTableWork thread. Every other state query in this form creates
        /// its own Tb_Dinnertable_StateBLL.
        /// </summary>
        private Tb_Dinnertable_StateBLL tb_Dinnertable_StateBLL = new Tb_Dinnertable_StateBLL();
        /// <summary>
        /// Receives each state list polled by RefreshTableWork through Refresh_Tables before the UI
        /// is updated.
        /// </summary>
        private Tb_Spjs_RuleBLL _spjs_RuleBll = new Tb_Spjs_RuleBLL();
        #region 加载
        public FrmTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindArea runs first, so the area panels and the first table page exist before any
        /// background loop posts a rebind.
        /// </summary>
        private void FrmTables_Load(object sender, EventArgs e)
        {
            BindArea();

            //判断是否是单机版（桌台实时刷新）
            IniUtil ini = new IniUtil(PublicUtil.SettingIni);
            string singlemodel = ini.GetValue("Parameter", "singlemodel");

            // A missing, empty or "0" singlemodel value starts both polling loops. Any other value
            // skips them, and the counts and tiles then change only through manual refreshes and
            // user actions.
            if (singlemodel == null || singlemodel == "0" || singlemodel == "")
            {
                //桌台实时刷新
                Action<object> action = t =>
                {
                    this.RefreshTableWork(t);

                };
                // Runs RefreshTableWork on a pool thread. The UI SynchronizationContext is
                // captured here, on the UI thread during Load, and passed as the state so the loop
                // can Post UI updates. The loop has no exit, so the empty completion callback is
                // not reached in normal running.
                action.BeginInvoke(SynchronizationContext.Current, obj =>
                {
                }, SynchronizationContext.Current);


                //AutoPrintAction
                Action<object> action2 = t =>
                {
                    this.AutoPrintWork(t);

                };
                // AutoPrintWork receives the same context but ignores it and calls AutoPrintDoc
                // directly on the pool thread.
                action2.BeginInvoke(SynchronizationContext.Current, obj =>
                {
                }, SynchronizationContext.Current);
            }

            // Runs in every mode, after the areas and tables are bound.
            DeletePos1t();

            // textBox1 is a small text box in the bottom bar. Several handlers focus it to pull
            // focus away from txtSearch.
            textBox1.Focus();


            // For the black theme, repaints the form, the pager, the search box and the state
            // buttons to the dark background with white text.
            if(Skin.skin_theme=="black")
            {
                BackColor = Color.FromArgb(6, 23, 47);
                page._BackColor = Color.FromArgb(6, 23, 47);
                txtSearch.BackColor = Color.FromArgb(6, 23, 47);
                rightBottom.BackColor = Color.FromArgb(6, 23, 47);
                txtSearch.ForeColor = Color.White;
                lblSearch.ForeColor = Color.White;
                btnAll.ForeColor = btnNormal.ForeColor = btnUsed.ForeColor = btnClean.ForeColor = Color.White;
                btnNormal.BackColor = btnClean.BackColor = btnUsed.BackColor = Color.FromArgb(6, 23, 47);
                stateBack.BackColor = Color.White;
            }

        }

        /// <summary>
        /// 开台时，在没有加载 菜单 时会发生 id为空的情况 防止一直占用的情况
        /// </summary>
        public void DeletePos1t()
        {
            try
            {

                // Loads every table state in the background and handles the result in the
                // callback. The callback deletes draft bills that no busy table references and
                // that are more than a day old.
                this.DoWorkAsync(br => new Tb_Dinnertable_StateBLL().Get(),
                br =>
                {
                    try
                    {
                        List<Tb_Dinnertable_State> BLLmodel;
                        if ((BLLmodel = br.Data as List<Tb_Dinnertable_State>) != null)
                        {
                            List<Td_Pos_1t> list = new Td_Pos_1tBLL().GetList();

                            if (list != null && list.Count > 0)
                            {
                                // Keeps only drafts whose id is not the id_bill of any busy table.
                                // Example: drafts A and B exist and a busy table holds id_bill B,
                                // so only A is checked, and A is deleted if its rq is earlier than
                                // now minus 24 hours.
                                List<Tb_Dinnertable_State> listTableUse =
                                    BLLmodel.Where(a => a.flag_state == (byte)FlagTableState.Busy).ToList();
                                list = list.Where(a => listTableUse.All(t => !a.id.Equals(t.id_bill))).ToList();
                                foreach (var item in list)
                                {
                                    // Convert.ToDateTime throws on an rq it cannot parse. The
                                    // catch below then logs the error, and the remaining drafts
                                    // are not checked.
                                    if (Convert.ToDateTime(item.rq) < DateTime.Now.AddDays(-1))
                                    {
                                        billBLL.DeletePos1t(item.id);
                                    }
                                }
                            }
                        }

                        // A failed query is logged here. br.Data is expected to be null in that
                        // case, so the loop above does not run.
                        if (!br.Success)
                        {
                            Log.Info(string.Format("FrmTable.RefreshTable {0}", br.Message));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("FrmTable.RefreshTable" + ex.Message + ex.StackTrace);
                    }
                }, true, 10, null, true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);

            }
        }

        public void BindArea()
        {
            // Build recreates the area panels in flpArea and returns how many there are. This sets
            // the page size before the slice below.
            _areaSize = new BuildAreaControls().Build(flpArea); //区域容器个数
            List<Tb_Dinnerarea> model = new Tb_DinnerareaBLL().GetList();

            _areaCount = model.Count;//区域总数


            // The page button appears only when the areas do not fit on one page. Nothing in this
            // form hides it again.
            if (_areaCount > _areaSize)
            {
                btnArea.Visible = true;
            }

            // Example: 9 areas, 4 panels and _areaIndex 2 give Skip(8).Take(1), so one panel shows
            // and the other three are hidden.
            var areaList = model.Skip(_areaIndex * _areaSize).Take(_areaSize).ToList();
            for (var i = 0; i < flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea row = null;
                if (areaList.Count > i)
                {
                    row = areaList[i];
                }
                var pnl = flpArea.Controls[i] as Panel;
                if (row == null)
                {
                    pnl.Visible = false;
                    continue;
                }
                else
                {
                    pnl.Visible = true;
                }

                pnl.Tag = row;
                var label = pnl.Controls.Find<Label>(true).FirstOrDefault();
                label.Text = row?.mc;
                label.Tag = row;


                // Removing the handler before adding it leaves exactly one MouseDown handler per
                // label, however often BindArea runs.
                label.MouseDown -= Area_MouseDown;
                label.MouseDown += Area_MouseDown;


                // Matches the first panel when no area has been chosen yet, or the panel whose row
                // is the current area. Binding tables here keeps the tile grid in step with the
                // highlighted area after a page change.
                if (i == 0 && string.IsNullOrEmpty(_areaId) || _areaId == row.id)
                {
                    _areaId = row.id;
                    BindTables();

                    // The highlight moves by searching for the one panel painted in
                    // select_BackColor, resetting it, then painting this label's panel.
                    var control = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildAreaControls.select_BackColor);
                    control.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildAreaControls.ForeColor;
                    control.BackColor = BuildAreaControls.BackColor;

                    label.ForeColor = BuildAreaControls.select_ForeColor;
                    ((Panel)label.Parent).BackColor = BuildAreaControls.select_BackColor;
                }


            }
        }

        /// <summary>
        /// Moves the highlight from the panel painted in select_BackColor to the clicked label's
        /// panel. Then it selects that area, returns to table page 0 and rebinds.
        /// </summary>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            var control = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildAreaControls.select_BackColor);
            control.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildAreaControls.ForeColor;
            control.BackColor = BuildAreaControls.BackColor;

            var lbl = (Label)sender;
            lbl.ForeColor = BuildAreaControls.select_ForeColor;
            ((Panel)lbl.Parent).BackColor = BuildAreaControls.select_BackColor;

            if (lbl.Tag != null)
            {
                var row = lbl.Tag as Tb_Dinnerarea;
                _areaId = row.id;
                _tableIndex = 0;
                BindTables();
            }
        }
        //区域容器 上一页 下一页
        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            // Advances while a further page holds areas, otherwise wraps. Example: 9 areas with 4
            // panels go 0→1 (4<9), 1→2 (8<9), then 2→0 (12≥9).
            if ((_areaIndex + 1) * _areaSize < _areaCount)
            {
                _areaIndex++;
            }
            else//最后一页
            {
                _areaIndex = 0;
            }
            BindArea();
        }

        private void BindTables()
        {
            try
            {
                // Rebuilds the tile controls on every call and takes their count as the page size,
                // so the number of tables per page follows the tile layout.
                _tableSize = new BuildTableControls().Build(flpTables, false);//桌子容器个数 

                Hashtable where = new Hashtable();
                // An area id of "0" means every area.
                if (!string.IsNullOrEmpty(_areaId) && _areaId != "0")
                {
                    where.Add("a.id_area", _areaId);
                }
                // The trimmed search text becomes a name condition through the Like extension.
                if (!string.IsNullOrEmpty(txtSearch.Text.Trim()))
                {
                    where.Add("a.mc", txtSearch.Text.Trim().Like());
                }

                if (_flag_state == 0)
                {
                    if (where.ContainsKey("b.flag_state"))
                    {
                        where.Remove("b.flag_state");
                    }
                }
                else if (_flag_state == 1)
                {
                    where.Add("__", ("(b.flag_state=" + _flag_state + " or b.flag_state IS NULL)").Text());
                }
                else
                {
                    where.Add("b.flag_state", _flag_state.ToString());
                }
                where.Add("a.flag_stop", 0);
                where.Add("a.flag_delete", 0);
                where.Add("___", "(b.flag_delete=0 or b.flag_delete is NULL)".Text());


                // Results are ordered by sort_id, so a table keeps its slot across refreshes
                // unless the filters change.
                PageParameters info = new PageParameters() { PageIndex = _tableIndex, PageSize = _tableSize, OrderBy = "sort_id" };

                var result = BLL.GetPage(info, where);
                List<Tb_Dinnertable_Query> list = new List<Tb_Dinnertable_Query>();
                // On a failed query the method returns right after Build, leaving NotData and
                // _tableCount as they were.
                if (!result.Success)
                {
                    return;
                }

                // Stored so TablePage_MouseDown knows the last valid page index.
                _tableCount = result.PageCount;
                list = result.Data;

                if (list == null || list.Count <= 0)
                {
                    NotData.Visible = true;
                }
                else
                {
                    NotData.Visible = false;
                }

                // Each tile takes the row at the same index. Tiles beyond the result count are
                // hidden, so a short last page leaves empty slots invisible.
                for (var i = 0; i < flpTables.Controls.Count; i++)
                {
                    Tb_Dinnertable_Query m = null;

                    var ctr = flpTables.Controls[i];

                    if (list.Count > i)
                    {
                        m = list[i];
                    }
                    if (m == null)
                    {
                        ctr.Visible = false;
                        continue;
                    }
                    else
                    {
                        ctr.Visible = true;
                    }

                    var table_name = ctr.Controls.Find("table_name", true).FirstOrDefault();
                    var table_seat = ctr.Controls.Find("table_seat", true).FirstOrDefault();
                    var table_state = ctr.Controls.Find("table_state", true).FirstOrDefault();
                    var table_amount = ctr.Controls.Find("table_amount", true).FirstOrDefault();
                    var table_time = ctr.Controls.Find("table_time", true).FirstOrDefault();
                    var table_Merge = ctr.Controls.Find("table_Merge", true).FirstOrDefault();

                    // Shows diners over seats. Example: dinnerrs 3 and rs 6 display as "3/6".
                    table_seat.Text = string.Format("{0}/{1}", m.dinnerrs, m.rs);
                    table_name.Text = m.mc;
                    table_amount.Text = table_time.Text = string.Empty;

                    // The state picks the tile background and badge. Only busy tables show an
                    // amount (two decimals) and the elapsed time since rq_dinner. Busy rows are
                    // expected to carry rq_dinner, because .Value is read here.
                    if (m.flag_state == (byte)FlagTableState.NeedClear)
                    {
                        ctr.BackgroundImage = Resources.table_clear;
                        table_state.BackgroundImage = Resources.table_clean;
                    }
                    else if (m.flag_state == (byte)FlagTableState.Busy)
                    {
                        ctr.BackgroundImage = Resources.table_used;
                        table_state.BackgroundImage = null;
                        table_amount.Text = string.Format("¥{0}", m.je_dinner.Digit(2));
                        table_time.Text = m.rq_dinner.Value.DateDiff().ToString();
                    }
                    else
                    {
                        ctr.BackgroundImage = Resources.table_normal;
                        table_state.BackgroundImage = Resources.table_add;
                    }
                    #region 并台

                    // A merged sub-table names its main table only if the main table is on the
                    // same page. A table that some row on this page names as its maindinnertable
                    // is labelled as the main table.
                    if (m.maindinnertable != null && m.maindinnertable != "")
                    {
                        var zt = list.Where(a => a.id == m.maindinnertable).ToList();
                        if (zt.Count > 0)
                        {
                            table_Merge.Text = LangUtil.GetLanguageText("并副") + zt[0].mc;
                            table_Merge.Visible = true;
                        }
                    }
                    else if (list.Where(a => a.maindinnertable != "").ToList().Where(a => a.maindinnertable == m.id).Count() > 0)
                    {
                        table_Merge.Text = LangUtil.GetLanguageText("并主") + m.mc;
                        table_Merge.Visible = true;
                    }
                    else
                    {
                        table_Merge.Text = "";
                        table_Merge.Visible = false;
                    }
                    #endregion
                    #region 单击事件
                    // Only the amount and time labels carry the row and route clicks to
                    // Table_state_MouseDown. Remove-then-add keeps a single handler per label
                    // across rebinds.
                    table_amount.Tag = table_time.Tag = m;
                    table_amount.MouseDown -= Table_state_MouseDown;
                    table_amount.MouseDown += Table_state_MouseDown;
                    table_time.MouseDown -= Table_state_MouseDown;
                    table_time.MouseDown += Table_state_MouseDown;

                    #endregion
                }
            }
            catch (Exception ex)
            {
                Log.Error("FrmTable.BindTables" + ex.Message + ex.StackTrace);

            }
        }
        #endregion
        #region 单击事件

        /// <summary>
        /// Dispatches on the clicked table's state. Idle opens FrmTableOpen and NeedClear asks
        /// before clearing. Busy switches the main form to the order view and binds it to this
        /// table and area.
        /// </summary>
        private void Table_state_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctl;
            if ((ctl = sender as Control) != null)
            {
                Tb_Dinnertable_Query table;
                if ((table = ctl.Tag as Tb_Dinnertable_Query) != null)
                {
                    txtSearch.Visible = txtSearch.Text.Length >= 1;
                    textBox1.Focus();
                    NavbarController n = new NavbarController();
                    switch ((FlagTableState)table.flag_state)
                    {
                        case FlagTableState.NormalIdle:
                            {
                                // An Error-level permission failure offers FrmGrant, and the user
                                // must authorize there to continue. Any other failure shows its
                                // first message and stops.
                                var br = grantBLL.IsGrant(BmFunction.OPENTABLEINFO_30);
                                if (!br.Success && br.Level == ErrorLevel.Error)
                                {
                                    using (FrmGrant f = new FrmGrant(BmFunction.OPENTABLEINFO_30))
                                    {
                                        if (f.ShowDialog(this) != DialogResult.OK)
                                            return;
                                    }
                                }
                                else if (!br.Success)
                                {
                                    new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                                    return;
                                }
                                using (FrmTableOpen frm = new FrmTableOpen(table, false, null, 1, null))
                                {
                                    frm.ShowDialog(this);
                                }
                                break;
                            }
                        case FlagTableState.NeedClear:
                            {
                                var br = grantBLL.IsGrant(BmFunction.CLEANTABLE_40);
                                if (!br.Success && br.Level == ErrorLevel.Error)
                                {
                                    using (FrmGrant f = new FrmGrant(BmFunction.CLEANTABLE_40))
                                    {
                                        if (f.ShowDialog(this) != DialogResult.OK)
                                            return;
                                    }
                                }
                                else if (!br.Success)
                                {
                                    new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                                    return;
                                }
                                // The confirmation dialog must return OK before the state row is
                                // reset in the background.
                                using (Messages f = new Messages("确定要清台吗？", false, false, "确定", "取消", 5))
                                {
                                    if (f.ShowDialog(this) == DialogResult.OK)
                                    {
                                        this.DoWorkAsync(br1 =>
                                        {
                                            // The replacement state row: idle, zero diners and
                                            // amount, and empty bill and serial ids, timestamped
                                            // now.
                                            List<Tb_Dinnertable_State> list = new List<Tb_Dinnertable_State>() {
                                            new Tb_Dinnertable_State() {
                                            id_masteruser = table.id_masteruser,
                                            id_shop=table.id_shop ,
                                            dinnertable=table.id,
                                            dinnerrs= 0,
                                            rq_dinner=DateTime.Now,
                                            je_dinner=0,
                                            flag_state= (byte)FlagTableState.NormalIdle,
                                            dh_ls=string.Empty,
                                            id_bill=string.Empty,
                                        } };

                                            //根据设置的规则去修改“清台后，账单处理”，如果单据已生成，保持状态
                                            if (new Tb_Dinnertable_StateBLL().IsCanClearTable(table.id_bill, table.id))
                                            {
                                                br1 = new Tb_Dinnertable_StateBLL().Update(list, Model.Enums.FlagTableType.HandEmpty);
                                            }
                                            else
                                            {
                                                br1.Success = true;
                                            }
                                            

                                            return br1;
                                        },
 br1 =>
 {
     if (br1.Success)
     {
         Log.Info("清台  桌台名:" + table.mc + " 桌台ID:" + table.id + "");
         // This is an unforced RefreshTable, so it does nothing while another refresh is still
         // running.
         RefreshTable();
         using (Messages f1 = new Messages("操作成功", false))
         {
             f1.ShowDialog();
         }
     }
     else
     {
         using (Messages f1 = new Messages(br1.Message.FirstOrDefault(), false))
         {
             f1.ShowDialog();
         }
         Log.Info("操作本地数据 清台失败  桌台名:" + table.mc + " 桌台ID:" + table.id + "  " + br1.Message.FirstOrDefault() + "");
     }
 }, true, 0, null, true);


                                    }
                                }
                                break;
                            }
                        case FlagTableState.Busy:
                            {
                                // Registers the order form as the navbar's table page before
                                // redirecting, then binds the table and area only if that form is
                                // a FrmTableOrder.
                                NavbarController._FrmTable = n.FrmTableorder;
                                n.FrmMain.Redirect(n.FrmTable);
                                if (null != n.FrmTableorder as FrmTableOrder)
                                {

                                    Log.Info("选中桌台  桌台名:" + table.mc + " 桌台ID:" + table.id + "");
                                    (n.FrmTableorder as FrmTableOrder).BindData(table, true, true);
                                    (n.FrmTableorder as FrmTableOrder).BindArea(_areaId, table.id);
                                }

                                break;
                            }


                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Previous stops at page 0 and Next stops at _tableCount - 1. Example: with PageCount 3
        /// the valid indices are 0, 1 and 2.
        /// </summary>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {

            if (sender.Equals(Previous))
            {
                if (_tableIndex < 1)
                    return;
                _tableIndex--;
                BindTables();
            }
            else
            {
                if (_tableIndex == _tableCount - 1)
                    return;
                _tableIndex++;
                BindTables();
            }
        }


        /// <summary>
        /// 手动刷新桌态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable(true);
        }

        /// <summary>
        /// Passing true clears the guard first, so a manual refresh always runs. Unforced calls are
        /// dropped while one is in flight.
        /// </summary>
        public void RefreshTable(bool handexec = false)
        {
            try
            {
                if (handexec)
                {
                    RefreshTable_exec = false;
                }
                if (RefreshTable_exec)
                {
                    return;
                }
                RefreshTable_exec = true;
                Log.Info("RefreshTable begin");


                // Loads every state row in the background. The callback updates the three count
                // badges and rebinds the tiles on the UI thread.
                this.DoWorkAsync(br => new Tb_Dinnertable_StateBLL().Get(),
                 br =>
                 {
                     try
                     {
                         List<Tb_Dinnertable_State> BLLmodel;
                         if ((BLLmodel = br.Data as List<Tb_Dinnertable_State>) != null)
                         {
                             usednum.Text = BLLmodel.Where(t => t.flag_state == (byte)FlagTableState.Busy).Count().ToString();
                             normalnum.Text = BLLmodel.Where(t => t.flag_state == (byte)FlagTableState.NormalIdle).Count().ToString();
                             cleannum.Text = BLLmodel.Where(t => t.flag_state == (byte)FlagTableState.NeedClear).Count().ToString();
                             BindTables();
                         }

                         // The guard is reset here in the callback, after the rebind, not when the
                         // async call starts.
                         RefreshTable_exec = false;
                         if (!br.Success)
                         {
                             Log.Info(string.Format("FrmTable.RefreshTable {0}", br.Message));
                         }
                         Log.Info("RefreshTable end");
                     }
                     catch (Exception ex)
                     {
                         Log.Info("FrmTable.RefreshTable" + ex.Message + ex.StackTrace);
                     }
                 }, true, 10, null, true);
            }
            catch (Exception ex)
            {
                Log.Info(ex);
            }
        }

        /// <summary>
        /// Loops forever on a pool thread. The database read and Refresh_Tables run off the UI
        /// thread, and only label updates and BindTables are posted to the captured context.
        /// </summary>
        private void RefreshTableWork(object obj)
        {
            var context = obj as SynchronizationContext;
            while (true)
            {
                try
                {
                    var br = tb_Dinnertable_StateBLL.Get();
                    List<Tb_Dinnertable_State> BLLmodel;
                    var list = BLLmodel = br.Data as List<Tb_Dinnertable_State>;
                    if (BLLmodel != null)
                    {
                        _spjs_RuleBll.Refresh_Tables(list);
                        // Without a captured context, for example when Load ran without one, the
                        // rules are refreshed but the screen is not updated.
                        if (context != null)
                        {
                            context.Post(o =>
                            {
                                usednum.Text = list.Where(t => t.flag_state == (byte)FlagTableState.Busy).Count().ToString();
                                normalnum.Text = list.Where(t => t.flag_state == (byte)FlagTableState.NormalIdle).Count().ToString();
                                cleannum.Text = list.Where(t => t.flag_state == (byte)FlagTableState.NeedClear).Count().ToString();
                                BindTables();

                                // The same poll result is passed to the order form's RefreshTable,
                                // so both views share one query per cycle.
                                NavbarController n = new NavbarController();
                                if (n.FrmTableorder as FrmTableOrder != null)
                                {
                                    (n.FrmTableorder as FrmTableOrder).RefreshTable(false, br);
                                }
                            }, null);
                        }
                    }

                    if (!br.Success)
                    {
                        Log.Info(string.Format("FrmTable.RefreshTableWork {0}", br.Message));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                // The pause sits outside the try block, so it also follows a failed poll and
                // errors do not cause tight retries.
                Thread.Sleep(this.timeRT);
            }
        }
        #region 清理
        /// <summary>
        /// A click on a count badge is forwarded to its parent state label, which behaves as if the
        /// label itself was clicked.
        /// </summary>
        private void Normalnum_Click(object sender, EventArgs e)
        {
            TableState_Click(((Control)sender).Parent, e);
        }

        /// <summary>
        /// Resets every state label and its badge to the form's background, then highlights the
        /// clicked label. It sets _flag_state from the label, returns to page 0 and rebinds.
        /// </summary>
        private void TableState_Click(object sender, EventArgs e)
        {
            foreach (var panel in stateBack.Controls.Find<Label>(false).ToList())
            {
                panel.BackColor = this.BackColor;

                var lbl = panel.Controls.Find<Label>(false).FirstOrDefault();
                if (lbl != null)
                {
                    lbl.BackColor = panel.BackColor;
                }
            }

            Label btn;
            if ((btn = sender as Label) != null)
            {
                // The same blue the designer gives btnAll as its initial selection.
                btn.BackColor = ColorTranslator.FromHtml("#3489FB");
                var lbl = btn.Controls.Find<Label>(false).FirstOrDefault();
                if (lbl != null)
                {
                    lbl.BackColor = btn.BackColor;
                }

                if (btn.Equals(btnAll))
                {
                    _flag_state = 0;
                }
                else if (btn.Equals(btnUsed))
                {
                    _flag_state = (int)FlagTableState.Busy;
                }
                else if (btn.Equals(btnNormal))
                {
                    _flag_state = (int)FlagTableState.NormalIdle;
                }
                else if (btn.Equals(btnClean))
                {
                    _flag_state = (int)FlagTableState.NeedClear;
                }
            }
            _tableIndex = 0;
            BindTables();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Clicking the placeholder label shows the search box and focuses it.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Visible = true;
                txtSearch.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The placeholder and the text box swap visibility, so the placeholder shows only
                // while the search text is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
                txtSearch.Visible = txtSearch.Text.Length >= 1;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts from the first table page.
            _tableIndex = 0;
            BindTables();
        }
        #endregion

        private void flpTables_Click(object sender, EventArgs e)
        {
            // Clicking the grid hides an empty search box and moves focus to textBox1.
            txtSearch.Visible = txtSearch.Text.Length >= 1;
            textBox1.Focus();
        }

        /// <summary>
        /// Enter anywhere on the form runs the search. The key is still passed to the base class
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        //更多按钮
        private void btnMore_Click(object sender, EventArgs e)
        {
            using (FrmFunction f1 = new FrmFunction())
            {
                f1.ShowDialog(this);
            }
        }

        /// <summary>
        /// Every timeAP milliseconds, runs AutoPrintDoc for each busy table that has a bill id. One
        /// failing table's exception ends that pass, and the next pass starts after the sleep.
        /// </summary>
        private void AutoPrintWork(object obj)
        {
            while (true)
            {
                try
                {
                    var usedList = BLL.GetUsedList();
                    foreach (var table in usedList)
                    {
                        if ((table.id_bill == null || table.id_bill == ""))
                        {
                            continue;
                        }
                        this.AutoPrintDoc(table);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                Thread.Sleep(this.timeAP);
            }
        }
        /// <summary>
        /// Runs on the auto-print thread. It loads the table's bill and leaves when it is missing,
        /// typed LS010 with receipt rows, or already has Td_Ls_1 rows. It then prints dishes
        /// flagged by checkbody_qc (起菜) and checkbody_tc (退菜) against the stored copy. Finally it
        /// saves the bill through billBLL.Add and prints the lines Add returns, priced and
        /// totalled.
        /// </summary>
        private void AutoPrintDoc(Tb_Dinnertable_Query table)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            if (this.IsDisposed)
            {
                return;
            }
            // Becomes true when either the 起菜 or the 退菜 list is non-empty, and is passed to
            // billBLL.Add.
            bool flag_dcdp = false;


            var br1 = this.billBLL.GetPos(table.id_bill);

            if (!br1.Success)
            {
                return;
            }


            var pos1Query = (Td_Pos_1_Query)br1.Data;

            if (pos1Query.head == null)
            {
                return;
            }

            if (pos1Query.sks != null && pos1Query.head.bm_djlx == "LS010" && pos1Query.sks.Count > 0)
            {
                return;
            }

            // A bill with Td_Ls_1 rows is skipped entirely, so nothing is printed for it.
            if (new Td_Ls_1BLL().GetLs1ListById_Bill(table.id_bill).Count > 0)
            {
                return;
            }

            // The query head is copied into a Td_Pos_1t, which the diff and save calls below
            // compare and store.
            var objPos1t = Utility.EntityUtil.Mapper<Td_Pos_1t, Td_Pos_1>(pos1Query.head);
            if (objPos1t == null)
            {
                return;
            }

            if(objPos1t.id_shop==null)
            {
                return;
            }

            // The member, when found, is passed to the price rules below. Without one, null is
            // passed.
            var memberBll = new MemberBLL();
            var baseinfo = memberBll.GetItem(objPos1t?.id_hy);
            Member member = null;
            if (baseinfo != null)
            {
                member = new Member { baseinfo = baseinfo };
            }
            var body = EntityUtil.Mapper<Td_Pos_2t, Td_Pos_2_Query>(pos1Query.body);

            // The stored copy of this bill is the baseline that checkbody_qc and checkbody_tc
            // compare against.
            Td_Pos_1t oldPos1t = this.billBLL.GetPos1t(new { id = objPos1t.id });
            var flagList = this.billBLL.checkbody_qc(objPos1t, body, oldPos1t);
            if (flagList != null && flagList.Count > 0)
            {
                flag_dcdp = true;
                var lines1 = EntityUtil.Mapper<Line, Td_Pos_2t>(flagList);
                foreach (var item in flagList)
                {
                    // Each flagged row is matched to its mapped Line by id. It then takes product
                    // name, category, spec, system product id and the no-points and no-discount
                    // flags from the product record.
                    var line_qc = lines1.FirstOrDefault(t => t.id == item.id);
                    if (line_qc != null)
                    {
                        var sp = this.spBLL.GetItem(new { id = line_qc.id_sp });
                        if (sp == null)
                        {
                            Log.Info("FrmTable.AutoPrintDoc 商品数据异常" + line_qc.mc + "(" + line_qc.id_sp + ")" + "...");
                            // A line whose product record is missing is logged and printed without
                            // those product fields.
                            continue;
                        }
                        line_qc.mc = sp.mc;
                        line_qc.id_spfl = sp.id_spfl;
                        line_qc.gg = sp.gg;
                        line_qc.xh = item.xh;
                        line_qc.id_xtsp = sp.id_xtsp;
                        line_qc.flag_nojf = sp.flag_nojf;
                        line_qc.flag_nozk = sp.flag_nozk;

                        //从json_str里面抓取非数据库字段
                        Td_Pos_2_Ext json_item = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);

                        if (json_item != null)
                        {
                            line_qc.flag_zddj = json_item.flag_zddj;
                            line_qc.flag_zk = json_item.flag_zk;
                            line_qc.flag_dj = json_item.flag_dj;
                            line_qc.flag_cc = json_item.flag_cc;
                            line_qc.flag_teaseat = json_item.flag_teaseat;
                        }
                    }
                }

                // Keys the printer reads: an optional _title, the bill head and the lines.
                var printLines1 = new Hashtable
                    {
                       { "_title", "起菜单" },
                       { "_head", pos1Query.head },
                        { "_lines", lines1 }
                    };

                Log.Info("FrmTable.AutoPrintDoc 起菜 开始 Print_Cf...");
                this.printBLL.Print_Cf(printLines1);
                Log.Info("FrmTable.AutoPrintDoc  起菜 结束 Print_Cf...");
            }


            var flagList2 = this.billBLL.checkbody_tc(objPos1t, body, oldPos1t);
            if (flagList2 != null && flagList2.Count > 0)
            {
                flag_dcdp = true;
                var lines1 = EntityUtil.Mapper<Line, Td_Pos_2t>(flagList2);
                foreach (var item in flagList2)
                {
                    var line_tc = lines1.FirstOrDefault(t => t.id == item.id);
                    if (line_tc != null)
                    {
                        var sp = this.spBLL.GetItem(new { id = line_tc.id_sp });
                        if (sp == null)
                        {
                            Log.Info("FrmTable.AutoPrintDoc 商品数据异常" + line_tc.mc + "(" + line_tc.id_sp + ")" + "...");
                            continue;
                        }
                        line_tc.mc = sp.mc;
                        line_tc.id_spfl = sp.id_spfl;
                        line_tc.gg = sp.gg;
                        line_tc.xh = item.xh;
                        line_tc.id_xtsp = sp.id_xtsp;
                        line_tc.flag_nojf = sp.flag_nojf;
                        line_tc.flag_nozk = sp.flag_nozk;
                    }
                }

                var printLines2 = new Hashtable
                    {
                       { "_title", "【退菜】厨打单" },
                       { "_head", pos1Query.head },
                        { "_lines", lines1 }
                    };

                Log.Info("FrmTable.AutoPrintDoc 退菜 开始 Print_Cf...");
                this.printBLL.Print_Cf(printLines2);
                Log.Info("FrmTable.AutoPrintDoc  退菜 结束 Print_Cf...");
            }
            // Add returns the lines that still need a kitchen ticket. When there are none, the
            // method ends here, after any 起菜 or 退菜 tickets were already printed.
            var list = this.billBLL.Add(objPos1t, body, flag_dcdp);
            if (list == null || list.Count <= 0)
            {
                return;
            }
            Log.Info("FrmTable.AutoPrintDoc 有数据需要处理...");
            var lines = EntityUtil.Mapper<Line, Td_Pos_2t>(list);
            foreach (var item in list)
            {
                var line = lines.FirstOrDefault(t => t.id == item.id);
                if (line != null)
                {
                    var sp = this.spBLL.GetItem(new { id = line.id_sp });
                    if (sp == null)
                    {
                        Log.Info("FrmTable.AutoPrintDoc 商品数据异常" + line.mc + "(" + line.id_sp + ")" + "...");
                        continue;
                    }
                    line.mc = sp.mc;
                    line.id_spfl = sp.id_spfl;
                    line.gg = sp.gg;
                    line.xh = item.xh;
                    line.id_xtsp = sp.id_xtsp;
                    line.flag_nojf = sp.flag_nojf;
                    line.flag_nozk = sp.flag_nozk;


                    Td_Pos_2_Ext json_item = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);

                    if (json_item != null)
                    {
                        line.flag_zddj = json_item.flag_zddj;
                        line.flag_zk = json_item.flag_zk;
                        line.flag_dj = json_item.flag_dj;
                        line.flag_cc = json_item.flag_cc;
                        line.flag_teaseat = json_item.flag_teaseat;
                    }
                }
            }
            var priceFactory = new PriceFactory();
            // The same price rule runs twice, with its last argument false and then true, over the
            // same lines, changing them through ref.
            priceFactory.Create().Execute(member, ref lines, true, false); //满群减
            priceFactory.Create().Execute(member, ref lines, true, true); //满群赠
            // Packaging is the sum of quantity times dj_dabao, rounded. Example: line je_ys 50 and
            // 30 plus packaging 3.00 give je_ys2 = 83. The subtracted term is zero, so je_ze and
            // head.je_ys are 83, while je_ys_mxtotal is 80.
            var je_zh2 = lines.Sum(s => s.sl * s.dj_dabao).Digit(_je_digit);
            var je_ys2 = lines.Sum(t => t.je_ys) + je_zh2;
            var je_ze = je_ys2 - (0 * je_ys2).Digit(_je_digit);
            // The head discount equals the sum of line discounts, because je_ys2 - je_ze is zero.
            var je_yh_mxtotal = lines.Sum(t => t.je_yh_total) + (je_ys2 - je_ze);
            pos1Query.head.je_yh_total = je_yh_mxtotal;
            pos1Query.head.je_ys_mxtotal = lines.Sum(t => t.je_ys);
            pos1Query.head.je_ys = je_ze;
            pos1Query.head.je_yh_mxtotal = lines.Sum(t => t.je_yh_total);
            pos1Query.head.je_mxtotal = lines.Sum(t => t.je);

            var printLines = new Hashtable
            {
                { "_head", pos1Query.head },
                { "_lines", lines }
            };
            Log.Info("新增菜品行数:" + lines.Count());
            Log.Info("FrmTable.AutoPrintDoc 开始 Print_Cf...");
            this.printBLL.Print_Cf(printLines);
            Log.Info("FrmTable.AutoPrintDoc 结束 Print_Cf...");

            // Prints the pre-settlement slip when the print_yjd local setting is absent, empty or
            // "1".
            var printyjd = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == TsLocalType.print_yjd.ToString())?.value;
            if (string.IsNullOrEmpty(printyjd) || printyjd == "1")
            {
                Log.Info("FrmTable.AutoPrintDoc 开始 自动打印预结单...");
                this.printBLL.Print_Yjd(printLines);
                Log.Info("FrmTable.AutoPrintDoc 结束 自动打印预结单...");
            }
            Log.Info("FrmTable.AutoPrintDoc 结束");
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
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
        /// Builds the layout: the area strip and table grid on top, and a bottom bar with state
        /// buttons, refresh, search and pager. It wires btnArea to area paging, Next and Previous
        /// to table paging, the state labels and their badges to the state filter, and Load to
        /// FrmTables_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTable));
            this.rightPanel = new Panel();
            this.btnArea = new Label();
            this.NotData = new Label();
            this.flpTables = new FlowLayoutPanel();
            this.rightBottom = new Panel();
            this.btnRefresh = new XLabel();
            this.textBox1 = new TextBox();
            this.page = new XPanel();
            this.pageline = new Label();
            this.Next = new Label();
            this.Previous = new Label();
            this.search = new XPanel();
            this.lblSearch = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Label();
            this.stateBack = new Panel();
            this.btnClean = new Label();
            this.cleannum = new Label();
            this.btnUsed = new Label();
            this.usednum = new Label();
            this.btnNormal = new Label();
            this.normalnum = new Label();
            this.btnAll = new Label();
            this.flpArea = new FlowLayoutPanel();
            this.rightPanel.SuspendLayout();
            this.rightBottom.SuspendLayout();
            this.page.SuspendLayout();
            this.search.SuspendLayout();
            this.stateBack.SuspendLayout();
            this.btnClean.SuspendLayout();
            this.btnUsed.SuspendLayout();
            this.btnNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // rightPanel
            // 
            this.rightPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rightPanel.BackColor = Color.Transparent;
            this.rightPanel.Controls.Add(this.btnArea);
            this.rightPanel.Controls.Add(this.NotData);
            this.rightPanel.Controls.Add(this.flpTables);
            this.rightPanel.Controls.Add(this.rightBottom);
            this.rightPanel.Controls.Add(this.flpArea);
            this.rightPanel.Location = new Point(0, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new Size(954, 723);
            this.rightPanel.TabIndex = 2;
            // 
            // btnArea
            // 
            this.btnArea.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnArea.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnArea.ForeColor = Color.FromArgb(67, 67, 67);
            this.btnArea.Image = Resources.down;
            this.btnArea.Location = new Point(901, 12);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new Size(38, 38);
            this.btnArea.TabIndex = 0;
            this.btnArea.TextAlign = ContentAlignment.MiddleCenter;
            this.btnArea.Visible = false;
            this.btnArea.Click += new EventHandler(this.AreaPage_MouseDown);
            // 
            // NotData
            // 
            this.NotData.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.NotData.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.NotData.ForeColor = Color.FromArgb(174, 174, 174);
            this.NotData.Image = Resources.not_data;
            this.NotData.Location = new Point(87, 246);
            this.NotData.Name = "NotData";
            this.NotData.Size = new Size(780, 210);
            this.NotData.TabIndex = 1;
            this.NotData.TextAlign = ContentAlignment.BottomCenter;
            // 
            // flpTables
            // 
            this.flpTables.AccessibleName = "nolang";
            this.flpTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpTables.BackColor = Color.Transparent;
            this.flpTables.Location = new Point(0, 50);
            this.flpTables.Name = "flpTables";
            this.flpTables.Size = new Size(954, 613);
            this.flpTables.TabIndex = 1;
            this.flpTables.Click += new EventHandler(this.flpTables_Click);
            // 
            // rightBottom
            // 
            this.rightBottom.BackColor = Color.FromArgb(249, 249, 249);
            this.rightBottom.Controls.Add(this.btnRefresh);
            this.rightBottom.Controls.Add(this.textBox1);
            this.rightBottom.Controls.Add(this.page);
            this.rightBottom.Controls.Add(this.search);
            this.rightBottom.Controls.Add(this.stateBack);
            this.rightBottom.Dock = DockStyle.Bottom;
            this.rightBottom.Location = new Point(0, 663);
            this.rightBottom.Name = "rightBottom";
            this.rightBottom.Size = new Size(954, 60);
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
            this.btnRefresh.Location = new Point(386, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(71, 38);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(425, 24);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(32, 21);
            this.textBox1.TabIndex = 7;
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
            this.page.Location = new Point(849, 7);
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
            this.Next.Image = Resources.page_down;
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
            this.Previous.Image = Resources.page_up;
            this.Previous.Location = new Point(1, 1);
            this.Previous.Name = "Previous";
            this.Previous.Size = new Size(43, 36);
            this.Previous.TabIndex = 1;
            this.Previous.MouseDown += new MouseEventHandler(this.TablePage_MouseDown);
            // 
            // search
            // 
            this.search._BackColor = Color.Transparent;
            this.search._Border = 1;
            this.search._BorderColor = Color.FromArgb(204, 204, 204);
            this.search._Radius = 10;
            this.search.BackColor = Color.Transparent;
            this.search.Controls.Add(this.lblSearch);
            this.search.Controls.Add(this.txtSearch);
            this.search.Controls.Add(this.btnSearch);
            this.search.Location = new Point(488, 7);
            this.search.Name = "search";
            this.search.Size = new Size(151, 38);
            this.search.TabIndex = 0;
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = Color.Transparent;
            this.lblSearch.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblSearch.Location = new Point(9, 3);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(110, 30);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "搜索桌台号";
            this.lblSearch.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new EventHandler(this.Label_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = Color.White;
            this.txtSearch.BorderStyle = BorderStyle.None;
            this.txtSearch.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new Point(8, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(100, 22);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.Visible = false;
            this.txtSearch.TextChanged += new EventHandler(this.Text_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.Image = Resources.search;
            this.btnSearch.Location = new Point(114, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(36, 36);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // stateBack
            // 
            this.stateBack.BackColor = Color.FromArgb(228, 228, 228);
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
            this.cleannum.ForeColor = Color.Transparent;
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
            this.usednum.BackColor = Color.Transparent;
            this.usednum.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.usednum.ForeColor = Color.Transparent;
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
            this.normalnum.BackColor = Color.Transparent;
            this.normalnum.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.normalnum.ForeColor = Color.Transparent;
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
            this.btnAll.ForeColor = Color.FromArgb(67, 67, 67);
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
            this.flpArea.BackColor = Color.Transparent;
            this.flpArea.Location = new Point(0, 0);
            this.flpArea.Name = "flpArea";
            this.flpArea.Size = new Size(893, 50);
            this.flpArea.TabIndex = 1;
            // 
            // FrmTable
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(954, 723);
            this.Controls.Add(this.rightPanel);
            this.Name = "FrmTable";
            this.Text = "桌台";
            this.Load += new EventHandler(this.FrmTables_Load);
            this.rightPanel.ResumeLayout(false);
            this.rightBottom.ResumeLayout(false);
            this.rightBottom.PerformLayout();
            this.page.ResumeLayout(false);
            this.search.ResumeLayout(false);
            this.search.PerformLayout();
            this.stateBack.ResumeLayout(false);
            this.btnClean.ResumeLayout(false);
            this.btnUsed.ResumeLayout(false);
            this.btnNormal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel rightPanel;
        private Label NotData;
        private FlowLayoutPanel flpTables;
        private Panel rightBottom;
        private FlowLayoutPanel flpArea;
        private XPanel page;
        private Label pageline;
        /// <summary>
        /// Next and Previous share TablePage_MouseDown, which tells them apart by comparing the
        /// sender with Previous.
        /// </summary>
        private Label Next;
        private Label Previous;
        private XPanel search;
        private Label btnSearch;
        private XLabel btnRefresh;
        private Panel stateBack;
        private Label btnClean;
        private Label btnUsed;
        private Label btnNormal;
        private Label btnAll;
        private TextBox txtSearch;
        private Label lblSearch;
        /// <summary>
        /// The count badges sit inside the state labels. RefreshTable and RefreshTableWork rewrite
        /// their text on every refresh.
        /// </summary>
        private Label normalnum;
        private Label cleannum;
        private Label usednum;
        private Label btnArea;
        private TextBox textBox1;
    }
}

/*
 * Drives the table-side order screen. The right side pages through dining areas and through tables
 * filtered by state. The left side shows the bill of the selected busy table as a paged cart, with
 * per-line and whole-order actions. Picking a busy table runs BindData, which loads the stored
 * head and lines into _head and _lines; BindTable reprices and redraws them, and AsyncData writes
 * them back together with the state of every linked table. Line edits go through the local
 * UpdateLine (reprice, redraw, sync, in that order), and payment paths end in UpdateTableInfo and
 * ClearAuto, which release the tables and return to the table list.
 */
using BLL;
using BLL.Tran;
using log4net;
using Model;
using Model.Enums;
using Model.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Order;

namespace UI
{
    public partial class FrmTableOrder : FormBase
    {
        #region 全局变量区

        /// <summary>
		/// 左边栏每页数量
		/// </summary>
		private int _pagesize;
        /// <summary>
        /// 左边栏页索引
        /// </summary>
        private int _pageindex;
        /// <summary>
        /// 筛选状态
        /// </summary>
        private int _flag_state;
        /// <summary>
        /// 区域数量
        /// </summary>
        private int _areaCount;
        /// <summary>
        /// 区域页大小
        /// </summary>
        private int _areaSize;
        /// <summary>
        /// 区域页索引
        /// </summary>
        private int _areaIndex;
        /// <summary>
        /// 桌台数量
        /// </summary>
        private int _tableCount;
        /// <summary>
        /// 桌台页大小
        /// </summary>
        private int _tableSize;
        /// <summary>
        /// 桌台页索引
        /// </summary>
        private int _tableIndex;

        /// <summary>
        /// Order type copied from the loaded head, defaulting to 1. The value 2 makes BindTable and
        /// AsyncData add the head's je_dabao_total into je_ys. The seat-fee adjustment in
        /// btnTableEdit_Click applies only when this is 1.
        /// </summary>
        private int _flag_type = 1;

        private string _dh = string.Empty;
        /// <summary>
        /// Whole-order remark. It is set from the loaded head in BindData and by the remark dialog.
        /// AsyncData copies it into _head.bz only when it is not empty, so clearing it leaves the
        /// head's stored remark as it was.
        /// </summary>
        private string _bz = string.Empty;

        /// <summary>
        /// Member attached to the order. BindData resets it to null and refills it from the head's
        /// id_hy. It is passed to both pricing passes and to the integral calculation in AsyncData.
        /// </summary>
        private Model.Member _member;
        /// <summary>
        /// Staff record loaded from the head's id_jbr. It is shown in lblWaiter and saved back as
        /// id_jbr by AsyncData.
        /// </summary>
        private Tb_User _user;
        /// <summary>
        /// 区域
        /// </summary>
        private string _areaId = string.Empty;

        /// <summary>
        /// Head of the stored order for the current table. BindTable recomputes its je_ys and
        /// AsyncData fills its totals before saving, so both need BindData to have loaded it first.
        /// </summary>
        private Td_Pos_1 _head;
        /// <summary>
        /// Raw body rows from the last load. BindData maps them into _lines and then enriches each
        /// mapped line from the product record.
        /// </summary>
        private List<Td_Pos_2_Query> _body;
        /// <summary>
        /// Line the user is acting on. It is found by matching xh against flpCart.TabIndex, and
        /// UpdateLine replaces it after each accepted edit.
        /// </summary>
        private Line _line = new Line();
        /// <summary>
        /// 左边栏所有数据
        /// </summary>
        private List<Line> _lines = new List<Line>();
        /// <summary>
        /// 当前桌台
        /// </summary>
        private Tb_Dinnertable_Query _table;
        /// <summary>
        /// 厨打单
        /// </summary>
        private PrinterBLL printerBLL = new PrinterBLL();
        /// <summary>
        /// Creates and refills the cart row controls. Build runs once on load; Fill redraws one
        /// page of _lines into the existing rows.
        /// </summary>
        private BuildLineControls buildLine;
        /// <summary>
        /// Permission checks used by every guarded action. A failure whose Level is 给他们权限 opens
        /// FrmGrant, and the action continues only if that dialog returns OK. Any other failure
        /// shows its first message and stops the action.
        /// </summary>
        private GrantBLL grantBLL = new GrantBLL();

        /// <summary>
        /// 重新结账的单
        /// </summary>
        private Td_Ls_1c _reCheckOutOrder = null;

        /// <summary>
        /// Shared instance used by btnPaymemt_Click to read the stored order through Get_pos_jz
        /// before payment.
        /// </summary>
        private Td_Pos_1tBLL td_Pos_1TBLL=new Td_Pos_1tBLL();

        /// <summary>
        /// 销售接口
        /// </summary>
        private BLL.ITb_Shopsp_SelloutBLL _ItbSelloutBLL;

        #endregion 全局变量区
        #region 窗体权限
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmTableOrder()
        {
            InitializeComponent();
            // Replaces the Name that InitializeComponent set for this form.
            Name = "FrmTable";
            buildLine = new BuildLineControls();
            // NotLine sits at the same location as flpCart; raising it puts the empty-cart tip
            // above the cart rows in the z-order.
            NotLine.BringToFront();
            // Key is the caption shown; value becomes the label Name, which MemuLabel_Click
            // switches on.
            var itemlist = new[]
            {
                new { key = "转    台", value = "ZT" },
                new { key = "并    台", value = "BT" },
                new { key = "取消开台", value = "QXKT" },
                new { key = "整单取消", value = "ZDQX" },
                new { key = "整单备注", value = "ZDBZ" },
                new { key = "押金", value = "YJ" },
                new { key = "补厨打单", value = "BCDD" },
                new { key = "打预结单", value = "DYJD" },
            }.ToList();
            // Read once at construction. The YJ label stays hidden unless this parameter is "1",
            // and MemuLabel_Click reads the parameter again before opening FrmYJ.
            var yjFunction = new Ts_ParmBLL().Get("yj");
            foreach (var item in itemlist)
            {
                // Colours follow Skin.skin_theme: the black theme gets a dark background with
                // white text, and any other theme gets white with grey text.
                var lab = new XLabel
                {
                    _Radius = 8,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(228, 228, 228),
                    _BackColor = Skin.skin_theme == "black" ? Color.FromArgb(6, 23, 47) : Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Skin.skin_theme == "black" ? Color.White : Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = item.value.ToString(),
                    Size = new Size(82, 40),
                    Text = item.key.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                if (item.value == "YJ" && yjFunction != "1") lab.Visible = false;

                // Added after the designer's btnOrder, so these buttons flow below it inside
                // flpTableMenu.
                flpTableMenu.Controls.Add(lab);
                lab.Click += MemuLabel_Click;
            }
            // Top padding separates the bottom menu's buttons from the thin divider panel2, which
            // is already the first child of flpMenu.
            flpMenu.Padding = new Padding(0, 15, 0, 0);
            // This caption goes through LangUtil while the upper menu captions are fixed text. The
            // Name QC is what Memu_Click checks.
            var itemlist1 = new[] {
                new { key = LangUtil.GetLanguageText("起菜"), value = "QC" }
            }.ToList();
            foreach (var item in itemlist1)
            {
                var lab = new XLabel
                {
                    _Radius = 8,
                    _BackColor = Skin.skin_theme == "black" ? Color.FromArgb(6, 23, 47) : Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Skin.skin_theme == "black" ? Color.White : Color.FromArgb(81, 81, 81),
                    Margin = new Padding(5),
                    Name = item.value.ToString(),
                    Size = new Size(82, 40),
                    Text = item.key.ToString(),
                    TextAlign = ContentAlignment.MiddleCenter
                };
                flpMenu.Controls.Add(lab);
                lab.Click += Memu_Click;
            }
            // Implementation created by SelloutFactory. It runs Check_Sellout for taste and weight
            // edits and CancelLsdd when the whole order is cancelled.
            _ItbSelloutBLL = new BLL.SelloutFactory().Create();
        }

        private void Memu_Click(object sender, EventArgs e)
        {
            // QC is the only item handled here. It opens FrmTableQc for the current table after
            // that form refreshes its own table data.
            if (((Control)sender).Name.Equals("QC"))
            {
                // Guards only against a null list; an empty list still proceeds to the next
                // screen.
                if (_lines == null)
                {
                    using (var m = new Messages("当前还没有点餐", false))
                        m.ShowDialog();
                    return;
                }

                // A new FrmTableQc is stored in the static NavbarController slot before the
                // redirect, so each click shows a fresh instance.
                var controller = new NavbarController();
                NavbarController._FrmTableQc = new FrmTableQc();
                controller.FrmMain.Redirect(controller.FrmTableQc);
                if (controller.FrmTableQc is FrmTableQc fo)
                {
                    fo.RefreshTable();
                    fo.BindData(this._table);
                }
            }
        }

        /// <summary>
        /// 菜单操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemuLabel_Click(object sender, EventArgs e)
        {
            // Built before the table check. The same head-and-lines map feeds the print calls in
            // the BCDD and DYJD branches, and the ZDQX completion later swaps different lines into
            // it.
            var ht = new Hashtable() { { "_head", _head }, { "_lines", _lines } };
            var clickBtn = ((Control)sender).Name;

            // Every menu action needs a selected table; with none, clicks do nothing.
            if (_table == null) return;
            // QXKT is allowed only while the table has no order number (dh_ls). It resets this
            // table and any linked tables to Normal with zero diners and zero amount, deletes the
            // stored temporary head, and returns to the table list.
            if (clickBtn.Equals("QXKT"))
            {
                if (!string.IsNullOrEmpty(_table.dh_ls))
                {
                    using (var m = new Messages("已下单不能取消开台", false))
                        m.ShowDialog();
                    return;
                }
                using (var m = new Messages("确定要取消开台吗？", flag_position: 5))
                {
                    if (m.ShowDialog(this) == DialogResult.OK)
                    {
                        this.DoWorkAsync((br) =>
                        {
                            var response = new Hashtable();
                            var states = new List<Tb_Dinnertable_State>
                            {
                               new Tb_Dinnertable_State
                                {
                                    id_masteruser=_table.id_masteruser,
                                    id_shop=_table.id_shop,
                                    dinnertable=_table.id,
                                    dinnerrs=0,
                                    rq_dinner=_table.rq_dinner,//修改桌台状态后,不重新计算就餐时长,故和当前桌台的就餐时间保持一致
                                    je_dinner=0,
                                    flag_state=(byte)Model.Enums.FlagTableState.Normal,
                                    dh_ls=null
                                }
                            };

                            // Linked tables are reset first, each with its own Update call. Only
                            // the result of the final call, the one for this table, reaches the
                            // completion delegate.
                            List<Tb_Dinnertable_Query> table = GetContactTable();
                            if (table.Count > 0)
                            {
                                foreach (var data in table)
                                {
                                    var states1 = new List<Tb_Dinnertable_State>
                                    {
                                        new Tb_Dinnertable_State
                                        {
                                            id_masteruser=data.id_masteruser,
                                            id_shop=data.id_shop,
                                            dinnertable=data.id,
                                            dinnerrs=0,
                                            rq_dinner=DateTime.Now,
                                            je_dinner=0,
                                            maindinnertable="",
                                            dh_ls=null,
                                            flag_state=(byte)Model.Enums.FlagTableState.Normal
                                        }
                                    };
                                    br = new Tb_Dinnertable_StateBLL().Update(states1, FlagTableType.warehouse);
                                }
                            }

                            br = new Tb_Dinnertable_StateBLL().Update(states, FlagTableType.UNUsedPos);
                            new Td_Pos_1tBLL().DeletePos1t(_head.id);
                            return br;
                        }, (br) =>
                        {
                            // On success, the head's dh goes to SetBuildBillDhNumber, the action
                            // is logged, and the form returns to the table list before the
                            // confirmation box shows. On failure, the first message is logged and
                            // shown.
                            if (br.Success)
                            {
                                new Td_Pos_1BLL().SetBuildBillDhNumber(_head.dh);
                                FrmBase.Log.Info(string.Format("取消开台  桌号ID:{0},桌号:{1},POST1_ID:{2},订单号:{3}", _table.mc, _table.id, _head.id, _head.dh));
                                using (var m1 = new Messages("操作成功", false))
                                {
                                    btnReturn_Click(null, null);
                                    m1.ShowDialog();
                                }
                            }
                            else
                            {
                                FrmBase.Log.Info(string.Format("取消开台失败  桌号ID:{0},桌号:{1},POST1_ID:{2},订单号:{3},消息:{4}", _table.mc, _table.id, _head.id, _head.dh, br.Message.FirstOrDefault()));
                                using (var m1 = new Messages(br.Message.FirstOrDefault(), false, false, "确定", "关闭", flag_position: 5))
                                    m1.ShowDialog(this);
                            }
                        });
                    }
                    else { return; }
                }
            }
            else if (clickBtn.Equals("ZDQX"))
            {
                // ZDQX needs an existing order number, the OrderCancel grant and a confirmation
                // before anything is written.
                if (string.IsNullOrEmpty(this._table.dh_ls))
                {
                    using (var m = new Messages("不能整单取消", false)) m.ShowDialog();
                    return;
                }
                var obr = grantBLL.IsGrant(BmFunction.OrderCancel);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(BmFunction.OrderCancel))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }
                using (var m = new Messages("确定要整单取消吗？", flag_position: 5))
                {
                    if (m.ShowDialog(this) == DialogResult.OK)
                    {
                        FrmBase.Log.Info("执行整单取消");
                        this.DoWorkAsync(br =>
                        {
                            var response = new Hashtable();
                            var newTable = new Tb_Dinnertable_State
                            {
                                id_masteruser = _table.id_masteruser,
                                id_shop = this._table.id_shop,
                                dinnertable = _table.id,
                                dinnerrs = 0,
                                rq_dinner = _table.rq_dinner,//修改桌台状态后,不重新计算就餐时长,故和当前桌台的就餐时间保持一致
                                je_dinner = 0,
                                flag_state = (byte)Model.Enums.FlagTableState.Normal,
                                dh_ls = null
                            };
                            var states = new List<Tb_Dinnertable_State> { newTable };

                            // Linked tables are reset using this table's id_masteruser and
                            // rq_dinner, then this table is reset; the br returned is the one from
                            // this table's update.
                            List<Tb_Dinnertable_Query> table = GetContactTable();
                            if (table.Count > 0)
                            {
                                foreach (var data in table)
                                {
                                    var states1 = new List<Tb_Dinnertable_State>
                                    {
                                        new Tb_Dinnertable_State
                                        {
                                            id_masteruser=_table.id_masteruser,
                                            id_shop=data.id_shop,
                                            dinnertable=data.id,
                                            dinnerrs=0,
                                            rq_dinner=_table.rq_dinner,
                                            je_dinner=0,
                                            maindinnertable="",
                                            dh_ls=null,
                                            flag_state=(byte)Model.Enums.FlagTableState.Normal,
                                        }
                                    };
                                    br = new Tb_Dinnertable_StateBLL().Update(states1, FlagTableType.UNUsedPos);
                                }
                            }
                            br = new Tb_Dinnertable_StateBLL().Update(states, FlagTableType.UNUsedPos);

                            // The order lines are cancelled through the selling-check object only
                            // after the state update succeeds. Then the temporary head is deleted
                            // and AddPosLsZdqx is called with the head id.
                            if (br.Success)
                            {
                                Hashtable ht1 = new Hashtable();
                                ht1.Add("id_bill", _head.id);
                                ht1.Add("id_billmx", "");
                                _ItbSelloutBLL.CancelLsdd(ht1);
                                BLL.Td_Pos_1tBLL td_Pos_1TBLL = new BLL.Td_Pos_1tBLL();
                                td_Pos_1TBLL.DeletePos1t(_head.id);
                                td_Pos_1TBLL.AddPosLsZdqx(_head.id);
                            }

                            return br;
                        }, (br) =>
                        {
                            if (br.Success)
                            {
                                FrmBase.Log.Info(string.Format("整单取消成功  桌号ID:{0},桌号:{1},POST1_ID:{2},订单号:{3}", _table?.mc, _table?.id, _head?.id, _head?.dh));
                                // The cancellation ticket reuses ht, which already holds _head,
                                // under a new title.
                                ht.Add("_title", "【整单退菜】厨打单");
                                // Negates sl on the live lines themselves; a line with sl 2
                                // becomes -2.
                                foreach (var line in _lines)
                                {
                                    line.sl = -line.sl;
                                }
                                // The mapped entries then get sl_tuicai = -sl, so that 2-portion
                                // line prints with sl -2 and sl_tuicai 2. This list replaces
                                // _lines in ht for printing.
                                var copyList = Utility.EntityUtil.Mapper<Line, Line>(_lines);
                                foreach (var line in copyList)
                                {
                                    line.sl_tuicai = -line.sl;
                                }
                                ht["_lines"] = copyList;
                                Print(1, ht);

                                using (var m1 = new Messages("操作成功", false))
                                {
                                    // Returns to the table list first; the confirmation box shows
                                    // afterwards.
                                    btnReturn_Click(null, null);
                                    m1.ShowDialog();
                                }
                            }
                            else
                            {
                                FrmBase.Log.Info(string.Format("整单取消失败  桌号ID:{0},桌号:{1},POST1_ID:{2},订单号:{3},消息:{4}", _table?.mc, _table?.id, _head?.id, _head?.dh, br.Message.FirstOrDefault()));
                                using (var m1 = new Messages(br.Message.FirstOrDefault(), false, false, "确定", "关闭", flag_position: 5))
                                {
                                    m1.ShowDialog(this);
                                }
                            }
                        });
                    }
                    else { return; }
                }
            }
            else if (clickBtn.Equals("ZDBZ"))
            {
                // ZDBZ needs an order number. The dialog starts from lblRemark's text with its
                // prefix removed. Its callback stores the remark in _bz and _head.bz, redraws from
                // page 0, and syncs.
                if (string.IsNullOrEmpty(_table.dh_ls))
                {
                    using (var m = new Messages("不能进行备注", false)) m.ShowDialog();
                    return;
                }
                using (var frm = new FrmAllRemark(this.lblRemark.Text.Replace("整单备注:", "")))
                {
                    frm.TransfEvent += new FrmAllRemark.TransfDelegate(str =>
                    {
                        _bz = str;
                        // An empty result clears the label; otherwise the label gets the
                        // translated prefix followed by the remark.
                        if (string.IsNullOrEmpty(str)) { this.lblRemark.Text = string.Empty; }
                        else { this.lblRemark.Text = Utility.LangUtil.GetLanguageText("整单备注") + ":" + str; }
                        _head.bz = str;
                        BindTable(true);
                        AsyncData();
                    });
                    frm.ShowDialog(this);
                }
            }
            else if (clickBtn.Equals("BCDD"))
            {
                // BCDD reprints the kitchen ticket for all current lines, under the
                // OrderSuppKitchenPrinting grant.
                var obr = grantBLL.IsGrant(BmFunction.OrderSuppKitchenPrinting);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(BmFunction.OrderSuppKitchenPrinting))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }

                ht.Add("_title", "补厨打单");
                Print(1, ht);
            }
            else if (clickBtn.Equals("DYJD"))
            {
                // DYJD prints with type 2, and does nothing when the bill has no lines.
                if (_lines.Count() > 0)
                {
                    Print(2, ht);
                }
            }
            else if (clickBtn.Equals("ZT"))
            {
                // ZT hands the current table to FrmTableTurn after its grant check. The target
                // refreshes its own table list before BindData receives the table.
                var obr = grantBLL.IsGrant(BmFunction.OrderChangeTable);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(BmFunction.OrderChangeTable))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }

                var controller = new NavbarController();
                NavbarController._FrmTableTurn = controller.FrmTableTurn;
                controller.FrmMain.Redirect(controller.FrmTableTurn);
                if (controller.FrmTableTurn is FrmTableTurn fo)
                {
                    fo.RefreshTable();
                    fo.BindData(this._table);
                }
            }
            else if (clickBtn.Equals("BT"))
            {
                var obr = grantBLL.IsGrant(BmFunction.OrderTogetherTable);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(BmFunction.OrderTogetherTable))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }

                // BT is refused for a table that already has a main table, and for a table that
                // GetTableDetailIsMain returns entries for. Only a table in neither position
                // reaches FrmTableMerge.
                if (_table.maindinnertable != null && _table.maindinnertable != "")
                {
                    using (var m = new Messages("已并副台不能操作", false)) { m.ShowDialog(); }
                    return;
                }
                if ((new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_table.id)).Count > 0)
                {
                    using (var m = new Messages("已并主台不能操作", false)) { m.ShowDialog(); }
                    return;
                }
                var controller = new NavbarController();
                NavbarController._FrmTableMerge = controller.FrmTableMerge;
                controller.FrmMain.Redirect(controller.FrmTableMerge);
                if (controller.FrmTableMerge is FrmTableMerge fo)
                {
                    fo.RefreshTable();
                    fo.BindData(this._table);
                }
            }
            else if (clickBtn.Equals("YJ"))
            {
                // The yj parameter is read again at click time, so a value changed since
                // construction takes effect here.
                if (new Ts_ParmBLL().Get("yj") == "1")
                {
                    using (var frm = new FrmYJ(_table))
                    {
                        frm.ShowDialog(this);
                    }
                }
                else
                {
                    using (var m = new Messages("未开通押金业务", false)) { m.ShowDialog(); }
                    return;
                }
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="type">1:厨房打印，2:预结单打印，其他:两者都打印 </param>
        private void Print(int type = 0, Hashtable ht = null)
        {
            // Type 1 calls Print_Cf, type 2 calls Print_Yjd, and any other value calls both in
            // that order with the same ht. Each result's first message is logged. The completion
            // delegate does nothing, so results reach only the log.
            this.DoWorkAsync((br) =>
            {
                if (type == 1)
                {
                    br = printerBLL.Print_Cf(ht);
                    FrmBase.Log.Info("厨房打印 " + br.Message.FirstOrDefault());
                }
                else if (type == 2)
                {
                    br = printerBLL.Print_Yjd(ht);
                    FrmBase.Log.Info("预结单打印 " + br.Message.FirstOrDefault());
                }
                else
                {
                    br = printerBLL.Print_Cf(ht);
                    FrmBase.Log.Info("厨房打印 " + br.Message.FirstOrDefault());
                    br = printerBLL.Print_Yjd(ht);
                    FrmBase.Log.Info("预结单打印 " + br.Message.FirstOrDefault());
                }
                return br;
            }, (br) =>
            {

            }, loading: true);
        }

        /// <summary>
        /// 点菜项目点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Handles a press on any label inside a cart row. The row panel is the label's
            // grandparent, and that panel's parent holds all row panels.
            if (sender is Label label)
            {
                // pre is the row panel whose height and action strip are toggled below.
                var pre = label.Parent.Parent;

                //其他控件归位

                foreach (var item in pre.Parent.Controls)
                {
                    // Every other row collapses to item_height and hides its action strip, so only
                    // one row is open at a time.
                    if (item is FlowLayoutPanel fp && !fp.Equals(pre))
                    {
                        fp.Height = BuildLineControls.item_height;
                        fp.Controls.Find("action", true).FirstOrDefault().Visible = false;
                        pre.Controls.Find("meal", true).FirstOrDefault().Visible = false;
                    }
                }

                // Rows without an action strip are ignored. The strip's buttons are rebuilt from
                // scratch on every press.
                var actionControl = pre.Controls.Find("action", true).FirstOrDefault();
                if (actionControl == null) return;
                actionControl.Controls.Clear();

                var mealPanel = pre.Controls.Find("meal", true).FirstOrDefault();
                // meallen is the number of set-meal detail rows under this line, or 0 when the row
                // has no meal panel.
                int meallen = mealPanel == null ? 0 : mealPanel.Controls.Count;

                // A collapsed row is item_height high, or item_height plus 20 per meal row; either
                // height opens it to item_height + 80 + 20 * meallen. For example, a row of height
                // h with 2 meal rows grows to h + 120. Any other height collapses it back to h.
                if (pre.Height == BuildLineControls.item_height || pre.Height == BuildLineControls.item_height + 20 * meallen)
                {
                    pre.Height = BuildLineControls.item_height + 80 + 20 * meallen;
                    actionControl.Visible = true;
                    mealPanel.Visible = meallen > 0;
                }
                else
                {
                    pre.Height = BuildLineControls.item_height;
                    actionControl.Visible = false;
                    mealPanel.Visible = false;
                }

                // Captions are translated; the values are the Names that MemuLabel_MouseClick
                // switches on.
                var memuItem = new[] {
                    new { key = LangUtil.GetLanguageText("做法"), value = "ZF" },
                    new { key = LangUtil.GetLanguageText("改价"), value = "GJ" },
                    new { key = LangUtil.GetLanguageText("打折"), value = "DZ" },
                    new { key = LangUtil.GetLanguageText("退菜"), value = "TC" },
                    new { key = LangUtil.GetLanguageText("催菜"), value = "CC" },
                    new { key = LangUtil.GetLanguageText("赠送"), value = "ZS" },
                    new { key = LangUtil.GetLanguageText("厨打"), value = "CD" },
                    new { key = LangUtil.GetLanguageText("重量"), value = "ZL" },
                }.ToList();

                //操作对应行后显示操作菜单
                _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);

                //将不可操作的菜单灰色化
                foreach (var item in memuItem)
                {
                    // Each action gets a new XLabel. A greyed item keeps its caption but loses its
                    // MouseClick handler, so clicking it does nothing. The row acted on is the one
                    // whose xh equals flpCart.TabIndex.
                    var lab = new XLabel
                    {
                        _Radius = 8,
                        _BorderColor = Color.FromArgb(228, 228, 228),
                        _ForeColor = BuildLineControls.ForeColor,
                        Font = new Font(PublicUtil.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                        Size = new Size(67, 31),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Padding = new Padding(0, 10, 0, 10),
                        Margin = new Padding(8, 6, 0, 0),
                        _BackColor = this.BackColor,
                        Text = item.key,
                        Name = item.value
                    };
                    actionControl.Controls.Add(lab);
                    lab.MouseClick += MemuLabel_MouseClick;
                    // TC is disabled for seat-fee lines (flag_teaseat 1) when the product's entry
                    // has flag_nottc 1 and either the quantity equals the table's diner count or
                    // flag_peoplecount is "0".
                    if (item.value == "TC")
                    {
                        if (_line.flag_teaseat == 1)
                        {
                            var list = new BLL.Tb_Shopsp_TeaseatBLL().GetList();
                            if (list.Count > 0)
                            {
                                var model = list.FirstOrDefault(a => a.id_sp == _line.id_sp);//菜品的加收餐位费
                                if (model != null && ((decimal)_table.dinnerrs == _line.sl || (decimal)_table.dinnerrs != _line.sl && model.flag_peoplecount == "0") && model.flag_nottc == 1)
                                {
                                    lab._ForeColor = Color.FromArgb(204, 204, 204);
                                    lab.MouseClick -= MemuLabel_MouseClick;
                                }
                            }



                        }
                    }
                    else if (item.value == "ZL")
                    {
                        // ZL stays active only for lines with flag_czfs 1, the same test
                        // MemuLabel_MouseClick applies before opening the weight dialog.
                        if (_line.flag_czfs != 1)
                        {
                            lab._ForeColor = Color.FromArgb(204, 204, 204);
                            lab.MouseClick -= MemuLabel_MouseClick;
                        }
                    }
                    else if (item.value == "ZF")
                    {
                        // ZF, CC and CD are disabled for lines with flag_czfs 3; GJ, DZ and ZS are
                        // never greyed here.
                        if (_line.flag_czfs == 3)
                        {
                            lab._ForeColor = Color.FromArgb(204, 204, 204);
                            lab.MouseClick -= MemuLabel_MouseClick;
                        }
                    }
                    else if (item.value == "GJ")
                    {
                    }
                    else if (item.value == "DZ")
                    {
                    }
                    else if (item.value == "CC")
                    {
                        if (_line.flag_czfs == 3)
                        {
                            lab._ForeColor = Color.FromArgb(204, 204, 204);
                            lab.MouseClick -= MemuLabel_MouseClick;
                        }
                    }
                    else if (item.value == "ZS")
                    {
                    }
                    else if (item.value == "CD")
                    {
                        if (_line.flag_czfs == 3)
                        {
                            lab._ForeColor = Color.FromArgb(204, 204, 204);
                            lab.MouseClick -= MemuLabel_MouseClick;
                        }
                    }
                }
                // When the bill fills at least one page and this row's TabIndex is a multiple of
                // _pagesize, the cart scrolls down by one cart height; otherwise it scrolls to the
                // top. AutoScrollPosition reports a negative Y when scrolled, so subtracting it
                // adds the current offset.
                if (_lines.Count >= _pagesize && pre.TabIndex % _pagesize == 0)
                {
                    Point p = new Point(0, flpCart.Height - flpCart.AutoScrollPosition.Y);
                    flpCart.AutoScrollPosition = p;
                }
                else
                {
                    Point p = new Point(0, 0);
                    flpCart.AutoScrollPosition = p;
                }
            }
        }

        private void MemuLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Line actions work only while the current table is Busy.
            if (_table.flag_state != (int)FlagTableState.Busy) return;

            // Starts at the enum's default value. Only ZS, GJ and DZ choose a grant function
            // before the check below.
            var function = new BmFunction();
            var itemEnum = ((Control)sender).Name.ToUpper();
            switch (itemEnum)
            {
                case "ZS": function = BmFunction.OrderNeitherMoney; break;
                case "GJ": function = BmFunction.OrderChangePrice; break;
                case "DZ": function = BmFunction.OrderDiscount; break;
            }
            if (function != BmFunction.None)
            {
                var obr = grantBLL.IsGrant(function);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(function))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }
            }
            if (((Control)sender).Name.Equals("QK") && _lines.Count > 0)
            {
                using (var m = new Messages("确定要清空菜品吗？", false, false, "确定", "取消", flag_position: 5))
                {
                    if (m.ShowDialog(this) == DialogResult.OK)
                    {
                        _lines = new List<Line>();
                        buildLine.Fill(flpCart, _lines, null, _pagesize, cutTotal: false, flag_type: _flag_type, editTake: false);
                        _pageindex = 0;
                    }
                }
                return;
            }
            // Resolves the target line from flpCart.TabIndex again. A missing match, or an empty
            // bill, stops here with a message.
            if (_lines != null && _lines.Count > 0)
            {
                _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                if (_line == null)
                {
                    using (var m = new Messages("请选择修改的行", false)) m.ShowDialog();
                    return;
                }
            }
            else
            {
                using (var m = new Messages("当前还没有点餐", false)) m.ShowDialog();
                return;
            }
            var remark = Utility.JsonConvert.DeserializeObject<Tastes>(_line?.taste);
            // ZF is refused for lines with sl 0. Set-meal lines (non-empty taocan) reopen the meal
            // picker. Other lines need a second product row or a taste group, and free lines (dj
            // 0) are refused.
            if (((Control)sender).Name.Equals("ZF"))
            {
                if (_line.sl == 0)
                {
                    using (var m = new Messages("已退菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else if (!string.IsNullOrEmpty(_line.taocan))
                {
                    ShowMealList(_line);
                }
                else
                {
                    panelMeal.Visible = false;
                    List<Tb_Shopsp> shopsps = new Tb_ShopspBLL().GetList(new { id_xtsp = _line.id_xtsp });
                    List<Tb_Taste_Group> tastes_Groups = new BLL.Tb_Sp_Taste_GroupBLL().GetGroupList(_line.id_xtsp, 0);
                    // Fewer than two product rows for the id_xtsp and no taste group leave nothing
                    // to choose in FrmTaste.
                    if (shopsps.Count < 2 && tastes_Groups.Count < 1)
                    {
                        using (var m = new Messages("该菜品无口味/加料数据", false)) { m.ShowDialog(); }
                    }
                    else if (_line.dj == 0)
                    {
                        using (var m = new Messages("赠送菜品不允许修改", false)) { m.ShowDialog(); }
                    }
                    else
                    {
                        using (var m = new FrmTaste(_line, shopsps))
                        {
                            m.TransfEvent += new FrmTaste.TransfDelegate(res =>
                            {
                                // When is_shopsp_guqing is "1", the edited line goes through
                                // Check_Sellout before UpdateLine. Otherwise the work delegate
                                // marks success and the change is applied.
                                this.DoWorkAsync(br =>
                                {
                                    if (BLL.SelloutFactory.is_shopsp_guqing == "1")
                                    {
                                        var list = new List<Model.Line>();
                                        list.Add(res);
                                        br = _ItbSelloutBLL.Check_Sellout(list, null, false);
                                    }
                                    else
                                        br.Success = true;
                                    return br;
                                }, br =>
                                {
                                    // Shows the checker's first message, or a default text when
                                    // there is none, and drops the edit without touching _lines.
                                    if (false == br.Success)
                                    {
                                        string str = "菜品数量不足";
                                        if (br.Message.FirstOrDefault() != null)
                                            str = br.Message.FirstOrDefault();

                                        using (var frmmm = new Messages(str, true, false, null, flag_position: 5))
                                        { frmmm.ShowDialog(this); }
                                        return;
                                    }

                                    UpdateLine(res);
                                }
                                , true);
                            });
                            m.ShowDialog(this);
                        }
                    }
                }
            }
            else if (((Control)sender).Name.Equals("ZS"))
            {
                // ZS opens FrmGive for any line with a non-zero quantity and applies the returned
                // line through UpdateLine.
                if (_line.sl == 0)
                {
                    using (var m = new Messages("已退菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else
                {
                    using (var m = new FrmGive(_line))
                    {
                        m.TransfEvent += new FrmGive.TransfDelegate(res =>
                        {
                            UpdateLine(res);
                        });
                        m.ShowDialog(this);
                    }
                }
            }
            else if (((Control)sender).Name.Equals("GJ"))
            {
                // GJ checks, in order: flag_nozk, returned (sl 0), free (dj 0), then special price
                // (dj_tj_cx above 0). Only a line passing all four reaches FrmPrice.
                if (_line.flag_nozk == 1)
                {
                    using (var m = new Messages("该菜品不允许改价", false)) { m.ShowDialog(); }
                }
                else if (_line.sl == 0)
                {
                    using (var m = new Messages("已退菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else if (_line.dj == 0)
                {
                    using (var m = new Messages("赠送菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else
                {
                    if (_line.dj_tj_cx > 0)
                    {
                        using (var m = new Messages("特价菜品不允许改价", false)) m.ShowDialog(this);
                        return;
                    }
                    using (var m = new FrmPrice(_line))
                    {
                        m.TransfEvent += new FrmPrice.TransfDelegate(res =>
                        {
                            UpdateLine(res);
                        });
                        m.ShowDialog(this);
                    }
                }
            }
            else if (((Control)sender).Name.Equals("DZ"))
            {
                // DZ applies the same four refusals as GJ, with the returned-line test first,
                // before FrmDiscount.
                if (_line.sl == 0)
                {
                    using (var m = new Messages("已退菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else if (_line.flag_nozk == 1)
                {
                    using (var m = new Messages("此菜品不允许打折", false)) { m.ShowDialog(); }
                    return;
                }
                else if (_line.dj == 0)
                {
                    using (var m = new Messages("赠送菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else
                {
                    if (_line.dj_tj_cx > 0)
                    {
                        using (var m = new Messages("特价菜品不允许打折", false)) m.ShowDialog(this);
                        return;
                    }
                    using (var m = new FrmDiscount(_line))
                    {
                        m.TransfEvent += new FrmDiscount.TransfDelegate(res =>
                        {
                            UpdateLine(res);
                        });
                        m.ShowDialog(this);
                    }
                }
            }
            else if (((Control)sender).Name.Equals("BZ"))
            {
                using (var m = new FrmRemark(_line))
                {
                    m.TransfEvent += new FrmRemark.TransfDelegate(res =>
                    {
                        UpdateLine(res);
                    });
                    m.ShowDialog(this);
                }
            }
            else if (((Control)sender).Name.Equals("TC"))
            {
                // TC requires the OrderReturns grant and refuses free lines (dj 0) before
                // FrmRetreat opens.
                var obr = grantBLL.IsGrant(BmFunction.OrderReturns);
                if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                {
                    using (var frm = new FrmGrant(BmFunction.OrderReturns))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK) return;
                    }
                }
                else if (!obr.Success)
                { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }

                if (_line.dj == 0)
                {
                    using (var m = new Messages("赠送菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else
                {
                    using (var m = new FrmRetreat(_line))
                    {
                        m.TransfEvent += new FrmRetreat.TransfDelegate(br =>
                        {
                            // Any line whose id_th equals the returned line's id is removed first;
                            // then the callback's line replaces the selected one.
                            var tcline = _lines.FirstOrDefault(t => t.id_th == br.id);
                            if (tcline != null)
                            {
                                _lines.Remove(tcline);
                            }
                            UpdateLine(br);
                            // With a returned quantity, the ticket shows the line with sl =
                            // -sl_tuicai under one title; otherwise it shows sl = sl_tuicai_qx
                            // under another. For example, sl_tuicai 1 prints the line with sl -1.
                            if (br.sl_tuicai > 0)
                            {
                                var newlist = Utility.EntityUtil.Mapper<Line, Line>(new List<Line>() { br });
                                foreach (var a in newlist)
                                {
                                    a.sl = -a.sl_tuicai;
                                }
                                Hashtable ht = new Hashtable { { "_head", _head }, { "_lines", newlist } };
                                ht.Add("_title", "【退菜】厨打单");
                                Print(1, ht);
                            }
                            else
                            {
                                var newlist = Utility.EntityUtil.Mapper<Line, Line>(new List<Line>() { br });
                                foreach (var a in newlist)
                                {
                                    a.sl = a.sl_tuicai_qx;
                                }
                                Hashtable ht = new Hashtable { { "_head", _head }, { "_lines", newlist } };
                                ht.Add("_title", "【取消退菜】厨打单");
                                Print(1, ht);
                            }
                        });
                        m.ShowDialog(this);
                    }
                }
            }
            else if (((Control)sender).Name.Equals("CC"))
            {
                // CC sets flag_cc to 1 once. A line already marked, or one with a returned
                // quantity and sl 0, is refused.
                if (_line.sl_tuicai > 0 && _line.sl == 0)
                {
                    using (var m = new Messages("已退菜品不允许修改", false)) { m.ShowDialog(); }
                }
                else if (_line.flag_cc == 1)
                {
                    using (var m = new Messages("该菜品已在催菜状态！", false)) { m.ShowDialog(); }
                }
                else
                {
                    _line.flag_cc = 1;
                    UpdateLine(_line);
                }
            }
            else if (((System.Windows.Forms.Control)sender).Name.Equals("CD"))
            {
                // CD prints a kitchen ticket holding just the selected line, matched by reference
                // against _lines.
                Hashtable ht = new Hashtable() {
                    { "_title", "补厨打单" }
                    , { "_head", _head }
                    , { "_lines", this._lines.Where(t=> t==_line).ToList() }
                };

                Print(1, ht);
            }
            else if (((System.Windows.Forms.Control)sender).Name.Equals("ZL"))
            {
                // ZL edits the weight of lines with flag_czfs 1 through FrmQuantity.
                if (_line.flag_czfs != 1) { using (var m = new Messages("非称重菜品不能修改重量", false)) { m.ShowDialog(); } }
                else
                {
                    // The old weight is kept in dou so a failed stock check can restore it. For
                    // example, changing 1.5 to 2.0 and failing sets sl back to 1.5.
                    decimal dou = _line.sl;
                    using (var frm = new FrmQuantity(dou))
                    {
                        frm.TransfEvent += new FrmQuantity.TransfDelegate(str =>
                        {
                            _line.sl = str;
                            if (BLL.SelloutFactory.is_shopsp_guqing != "1" && false == _ItbSelloutBLL.Check_Sellout(this._lines, this._line, true).Success)
                            {
                                using (var m = new Messages("菜品数量不足", true, false, null, flag_position: 5)) { m.ShowDialog(this); }
                                _line.sl = dou;
                                return;
                            }

                            UpdateLine(_line);
                        });
                        frm.ShowDialog(this);
                    }
                }
            }
            return;

            //菜品修改完后复用
            void UpdateLine(Line res)
            {
                // The edited line takes the selected line's xh, replaces the old line with that
                // xh, and the list is re-sorted by xh.
                res.xh = _line.xh;
                var oldLine = _lines.FirstOrDefault(t => t.xh == res.xh);
                _lines.Remove(oldLine);
                _lines.Add(res);
                _line = res;
                _lines = _lines.OrderBy(t => t.xh).ToList();

                //[系统参数]最大订单金额
                decimal sz_max = 0;
                // sz_max is read on every edit. An unreadable value or one of 0 or less skips the
                // limit.
                decimal.TryParse((new ParamController().GetParam("sz_max")), out sz_max);
                if (sz_max > 0)
                {
                    // If the new total of je exceeds the limit, the swap is undone and a message
                    // shows the limit. For example, with a 1000 limit and a 950 bill, an edit
                    // adding 80 gives 1030 and is rejected.
                    if (_lines.Sum(t => t.je) > sz_max)
                    {
                        _lines.Remove(res);
                        _lines.Add(oldLine);
                        _line = oldLine;
                        using (var m = new Messages("超过系统最大值" + string.Format("{0:N}", sz_max), true, false, flag_position: 5)) { m.ShowDialog(this); }
                        return;
                    }
                }

                // Accepted edits jump to the first page, redraw, then sync the order and table
                // state.
                _pageindex = 0;
                this.BindTable();
                this.AsyncData();
            }
        }

        #endregion 窗体权限

        #region View

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmTableOrder_Load(object sender, EventArgs e)
        {
            //加载左侧
            this.ActiveControl = flpCart;

            #region 购物车布局
            // AutoScroll is switched off; both scroll bars are disabled, hidden and given a zero
            // maximum; then AutoScroll is switched on again. This is a common WinForms sequence
            // for keeping scroll bars hidden while code still scrolls the panel, as
            // Label_MouseDown does.
            this.flpCart.AutoScroll = false;
            this.flpCart.HorizontalScroll.Enabled = false;
            this.flpCart.HorizontalScroll.Visible = false;
            this.flpCart.HorizontalScroll.Maximum = 0;
            this.flpCart.VerticalScroll.Enabled = false;
            this.flpCart.VerticalScroll.Visible = false;
            this.flpCart.VerticalScroll.Maximum = 0;
            this.flpCart.AutoScroll = true;
            #endregion

            // Rows per cart page is the cart height divided by the row height, rounded down; a
            // 444-pixel cart with 60-pixel rows gives 7. It is computed once, so later resizing
            // does not change it.
            _pagesize = flpCart.Height / BuildLineControls.item_height;
            // Page buttons refill the cart from _lines. Previous stops at page 0.
            linePrevious.Click += (_o, _e) =>
            {
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, cutTotal: false, flag_type: _flag_type, editTake: false);
            };
            lineNext.Click += (_o, _e) =>
            {
                // Page count rounds up. For example, 23 lines at 7 per page give (23 + 6) / 7 = 4
                // pages, so Next stops at index 3.
                int pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
                if (_pageindex == pagecount - 1)
                {
                    return;
                }
                _pageindex++;
                buildLine.Fill(flpCart, _lines, _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList(), _pagesize, cutTotal: false, flag_type: _flag_type, editTake: false);
            };

            //加载右边区域,桌台
            BindArea();
            // Row controls are created once here; later redraws in BindTable and ViewMeal only
            // Fill them.
            buildLine.Build(flpCart, _pagesize);

            #region 页面布局
            // The black theme recolours the bottom bar, side menus, filter buttons and total
            // labels; other themes keep the designer colours.
            if (Skin.skin_theme == "black")
            {
                this.rightBottom.BackColor = Color.FromArgb(6, 23, 47);
                this.flpTableMenu.BackColor = Color.FromArgb(38, 60, 81);
                this.flpMenu.BackColor = Color.FromArgb(38, 60, 81);
                this.BackColor = Color.FromArgb(6, 23, 47);
                this.page._BackColor = Color.FromArgb(6, 23, 47);

                this.btnAll.ForeColor = this.btnNormal.ForeColor = this.btnClean.ForeColor = this.btnUsed.ForeColor = Color.White;
                this.btnNormal.BackColor = this.btnClean.BackColor = this.btnUsed.BackColor = Color.FromArgb(6, 23, 47);

                this.lineTotal.BackColor = this.lblDabao.BackColor = this.lblYhTotal.BackColor = Color.FromArgb(54, 85, 116);
                this.lineTotal.ForeColor = this.lblDabao.ForeColor = this.lblYhTotal.ForeColor = Color.White;
                this.stateBack.BackColor = Color.White;
            }

            #endregion

            #region 多语言
            // btnScanPay loses its icon for any language setting other than "1".
            if (LangUtil.Lang != "1") { this.btnScanPay.Image = null; }
            #endregion
        }
        #endregion

        #region 区域

        /// <summary>
        /// 绑定区域和桌台
        /// </summary>
        public void BindArea(string areaId = null, string tableId = null)
        {
            // Build creates the area slots and returns how many fit; that count serves as the area
            // page size.
            _areaSize = new BuildAreaControls().Build(this.flpArea);
            var BLL = new Tb_DinnerareaBLL();
            var datas = BLL.GetList();
            _areaCount = datas.Count;
            var list = datas.Skip(_areaIndex * _areaSize).Take(_areaSize).ToList();
            // The page-cycling button appears only when the areas do not fit on one page.
            if (_areaCount > _areaSize)
            {
                btnArea.Visible = true;
            }
            // Slots beyond the current page's data are hidden.
            for (int i = 0; i < flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea data = null;
                if (list.Count > i)
                {
                    data = list[i];
                }
                var control = flpArea.Controls[i] as Panel;
                if (data == null)
                {
                    control.Visible = false;
                    continue;
                };
                control.Visible = true;
                control.Tag = data;

                var label = control.Controls.Find<Label>(true).FirstOrDefault();
                label.Text = data?.mc;
                label.Tag = data;
                // Removing the handler before adding it keeps exactly one handler per label across
                // repeated calls.
                label.MouseDown -= new MouseEventHandler(Area_MouseDown);
                label.MouseDown += new MouseEventHandler(Area_MouseDown);
                // A slot is selected in three cases. It is the first slot and no area is chosen
                // yet; or it holds the current area and no areaId was passed; or it holds the
                // passed areaId. && binds tighter than ||, so the second case needs both parts.
                if ((i == 0 && string.IsNullOrEmpty(_areaId)) || _areaId == data.id && string.IsNullOrEmpty(areaId) || areaId == data.id)
                {
                    // Selecting resets the table page and rebinds tables, paging toward tableId
                    // when given. Then the highlight moves from the panel with the selected back
                    // colour to this slot.
                    _tableIndex = 0;
                    _areaId = data.id;
                    BindTables(tableId);
                    var preControl = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildAreaControls.select_BackColor);
                    preControl.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildAreaControls.ForeColor;
                    preControl.BackColor = BuildAreaControls.BackColor;

                    label.ForeColor = BuildAreaControls.select_ForeColor;
                    label.Parent.BackColor = BuildAreaControls.select_BackColor;
                }
            }
        }

        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            //把之前点击的背景色和字体颜色变成原来的

            var p = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == BuildAreaControls.select_BackColor);
            // The previously highlighted panel is found only by its BackColor equal to
            // select_BackColor.
            p.Controls.Find<Label>(true).FirstOrDefault().ForeColor = BuildAreaControls.ForeColor;
            p.BackColor = BuildAreaControls.BackColor;

            var label = (Label)sender;
            label.ForeColor = BuildAreaControls.select_ForeColor;
            label.Parent.BackColor = BuildAreaControls.select_BackColor;
            // Labels without a Tag only change colour. A tagged area becomes current, and its
            // tables load from page 0.
            if (label.Tag != null)
            {
                var data = label.Tag as Tb_Dinnerarea;
                _areaId = data.id;
                this._tableIndex = 0;
                BindTables();
            }
        }

        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            // Advances while another page exists, else wraps to the first. For example, 10 areas
            // at 4 per page step through pages 0, 1, 2 and back to 0, since (2 + 1) * 4 = 12 is
            // not below 10.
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

        #endregion 区域

        #region 桌台

        /// <summary>
        /// 绑定桌台
        /// </summary>
        private void BindTables(string tableId = null)
        {
            // Hides any open set-meal picker. Build returns how many table tiles fit, which is
            // used as the page size.
            panelMeal.Visible = false;
            _tableSize = new BuildTableControls().Build(flpTables, false);

            var parms = new Hashtable();

            // An empty area id or "0" lists the tables of all areas.
            if (!string.IsNullOrEmpty(_areaId) && _areaId != "0")
            {
                parms.Add("a.id_area", _areaId);
            }

            // Filter 0 adds no state condition; 1 also matches tables with no state row (NULL);
            // any other value must equal flag_state exactly.
            if (_flag_state == 0)
            {
                if (parms.ContainsKey("b.flag_state"))
                {
                    parms.Remove("b.flag_state");
                }
            }
            else if (_flag_state == 1)
            {
                parms.Add("__", SCBuild.Text("(b.flag_state=" + _flag_state + " or b.flag_state IS NULL)"));
            }
            else
            {
                parms.Add("b.flag_state", _flag_state.ToString());
            }
            // Stopped and deleted tables are left out, and the joined state row must be undeleted
            // or absent.
            parms.Add("a.flag_stop", 0);
            parms.Add("a.flag_delete", 0);
            parms.Add("___", Model.SCBuild.Text("(b.flag_delete=0 or b.flag_delete is NULL)"));
            var page = new PageParameters
            {
                PageIndex = _tableIndex,
                PageSize = _tableSize,
                OrderBy = "sort_id"
            };
            // The temporary order heads are fetched with the page so that busy tiles without a
            // stored amount can still show one.
            var br = new Tb_DinnertableBLL().GetPage(page, parms);
            var posList = new Td_Pos_1tBLL().GetList();
            var tabledatas = new List<Tb_Dinnertable_Query>();

            // A failed query returns early and leaves the tiles as they were.
            if (!br.Success) return;

            // PageCount is kept in _tableCount and bounds TablePage_MouseDown.
            _tableCount = br.PageCount;
            tabledatas = br.Data;
            // When tableId is given and is not on this page, the method moves to the next page and
            // calls itself. It stops when the table is found or the last page is reached.
            if (!string.IsNullOrEmpty(tableId) && tabledatas.FirstOrDefault(t => t.id == tableId) == null && _tableIndex < _tableCount - 1)
            {
                this._tableIndex += 1;
                BindTables(tableId);
                return;
            }
            // An empty page shows the no-data tip.
            if (tabledatas == null || tabledatas.Count <= 0) { notDatatips.Visible = true; }
            else { notDatatips.Visible = false; }

            for (int i = 0; i < flpTables.Controls.Count; i++)
            {
                Tb_Dinnertable_Query data = null;
                var control = flpTables.Controls[i];
                if (tabledatas.Count > i)
                {
                    data = tabledatas[i];
                }
                if (data == null)
                {
                    control.Visible = false;
                    continue;
                };
                control.Visible = true;
                //加载桌台数据
                var mc = control.Controls.Find("table_name", true).FirstOrDefault();
                var seat = control.Controls.Find("table_seat", true).FirstOrDefault();
                var state = control.Controls.Find("table_state", true).FirstOrDefault();
                var amount = control.Controls.Find("table_amount", true).FirstOrDefault();
                var time = control.Controls.Find("table_time", true).FirstOrDefault();
                var selected = control.Controls.Find("table_selected", true).FirstOrDefault();
                var maintable = control.Controls.Find("table_Merge", true).FirstOrDefault();
                var refresh = control.Controls.Find("table_refresh", true).FirstOrDefault();

                // Seat text is diners over capacity, for example 3/6.
                seat.Text = string.Format("{0}/{1}", data.dinnerrs, data.rs);
                mc.Text = data.mc;
                amount.Text = time.Text = string.Empty;
                // Merge caption: a secondary table shows its main table's name, searched only
                // among tables on this page; a main table shows its own name; other tiles hide the
                // caption.
                if (!string.IsNullOrEmpty(data.maindinnertable))
                {
                    var maindata = tabledatas.Where(a => a.id == data.maindinnertable).ToList();
                    if (maindata.Count > 0)
                    {
                        maintable.Text = LangUtil.GetLanguageText("并副") + maindata[0].mc;
                        maintable.Visible = true;
                    }
                }
                else if (tabledatas.Where(a => a.maindinnertable != "").ToList().Where(a => a.maindinnertable == data.id).ToList().Count() > 0)
                {
                    maintable.Text = LangUtil.GetLanguageText("并主") + data.mc;
                    maintable.Visible = true;
                }
                else
                {
                    maintable.Text = "";
                    maintable.Visible = false;
                }
                // fled tiles show the refresh control and the clean-up images; tiles in the final
                // else branch hide the refresh control.
                if (data.flag_state == (int)Model.Enums.FlagTableState.fled)
                {
                    refresh.Visible = true;
                    control.BackgroundImage = Properties.Resources.table_clear;
                    state.BackgroundImage = Properties.Resources.table_clean;
                }
                else if (data.flag_state == (int)Model.Enums.FlagTableState.Busy)
                {
                    control.BackgroundImage = Properties.Resources.table_used;
                    state.BackgroundImage = null;
                    amount.Visible = time.Visible = true;

                    // When je_dinner is 0, the amount comes from the temporary head whose id
                    // equals id_bill, else from the newest head for this table by rq, each as
                    // je_ys + je_dabao_total; with neither, 0 is shown. A non-zero je_dinner
                    // always wins.
                    if (data.je_dinner == 0)
                    {
                        var tposData = posList.Where(a => a.id == data.id_bill).FirstOrDefault();
                        if (tposData != null)
                        {
                            amount.Text = string.Format("¥{0}", (tposData.je_ys + tposData.je_dabao_total).Digit(_je_digit));
                        }
                        else
                        {
                            var tposData1 = posList.Where(a => a.id_table == data.id).OrderByDescending(a => a.rq).FirstOrDefault();
                            if (tposData1 != null)
                            {
                                amount.Text = string.Format("¥{0}", (tposData1.je_ys + tposData1.je_dabao_total).Digit(_je_digit));
                            }
                            else
                            {
                                amount.Text = string.Format("¥{0}", data.je_dinner.Digit(_je_digit));
                            }
                        }
                    }
                    if (data.je_dinner != 0)
                    {
                        amount.Text = string.Format("¥{0}", data.je_dinner.Digit(_je_digit));
                    }

                    // Elapsed time comes from rq_dinner.Value, so busy tables must carry a start
                    // time.
                    time.Text = Utility.DateTimeUtil.DateDiff(data.rq_dinner.Value).ToString();
                    // Busy tiles with no amount get the refresh control, tagged with the table, so
                    // Table_refresh_MouseDown can rebuild the stored state.
                    if (data.je_dinner == 0 && refresh != null)
                    {
                        refresh.Visible = true;
                        refresh.Tag = data;
                        refresh.BringToFront();
                        refresh.MouseDown -= new MouseEventHandler(Table_refresh_MouseDown);
                        refresh.MouseDown += new MouseEventHandler(Table_refresh_MouseDown);
                    }
                    else { refresh.Visible = false; }
                }
                else
                {
                    refresh.Visible = false;
                    control.BackgroundImage = Properties.Resources.table_normal;
                    state.BackgroundImage = Properties.Resources.table_add;
                }
                // The amount and time labels carry the table data, and pressing either runs
                // Table_state_MouseDown.
                amount.Tag = time.Tag = data;
                amount.MouseDown -= new MouseEventHandler(Table_state_MouseDown);
                amount.MouseDown += new MouseEventHandler(Table_state_MouseDown);
                time.MouseDown -= new MouseEventHandler(Table_state_MouseDown);
                time.MouseDown += new MouseEventHandler(Table_state_MouseDown);
                maintable.MouseDown += new MouseEventHandler(Table_state_MouseDown);

                // The selection mark shows only on the current table, and only while it is Busy.
                if (_table != null && data.id == _table.id && _table.flag_state == (int)FlagTableState.Busy)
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
        /// 点击桌台信息
        /// </summary>
        private void Table_state_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control control)
            {
                // Tag is the Tb_Dinnertable_Query set by BindTables; senders without one do
                // nothing.
                var table = control.Tag as Tb_Dinnertable_Query;
                if (table != null)
                {
                    var controller = new NavbarController();
                    // The branch follows the state captured at the last bind, not a fresh read.
                    switch ((FlagTableState)table.flag_state)
                    {
                        case FlagTableState.fled:
                            //检查是否有清台权限
                            var obr = grantBLL.IsGrant(BmFunction.OrderClearTable);
                            if (!obr.Success && obr.Level == ErrorLevel.给他们权限)
                            {
                                using (var frm = new FrmGrant(BmFunction.OrderClearTable))
                                {
                                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                                }
                            }
                            else if (!obr.Success)
                            { new Messages(obr.Message.FirstOrDefault(), false).ShowDialog(); return; }
                            using (var m = new Messages("确定要清台吗？", false, false, "确定", "取消", flag_position: 5))
                            {
                                if (m.ShowDialog(this) == DialogResult.OK)
                                {
                                    FrmBase.Log.Info("手动清台 id" + table.id);
                                    this.DoWorkAsync((br) =>
                                    {
                                        var response = new Hashtable();

                                        var states1 = new List<Tb_Dinnertable_State>
                                        {
                                            new Tb_Dinnertable_State
                                            {
                                                id_masteruser=table.id_masteruser,
                                                id_shop=table.id_shop,
                                                dinnertable=table.id,
                                                dinnerrs=0,
                                                rq_dinner=DateTime.Now,
                                                je_dinner=0,
                                                flag_state=(byte)Model.Enums.FlagTableState.Normal,
                                                dh_ls=String.Empty,
                                                id_bill = String.Empty
                                            }
                                        };

                                        // Clearing needs the OrderClearTable grant and a
                                        // confirmation. When IsCanClearTable refuses, nothing is
                                        // written, but the result still counts as success, so the
                                        // list refreshes and reports success.
                                        if (new Tb_Dinnertable_StateBLL().IsCanClearTable(table.id_bill, table.id))
                                        {
                                            br = new Tb_Dinnertable_StateBLL().Update(states1, FlagTableType.UNUsedPos);
                                        }
                                        else
                                        {
                                            br.Success = true;
                                        }

                                        return br;
                                    }, (br) =>
                                    {
                                        if (br.Success)
                                        {
                                            RefreshTable();
                                            using (var m1 = new Messages("操作成功", false)) { m1.ShowDialog(); }
                                        }
                                        else
                                        {
                                            using (var m1 = new Messages(br.Message.FirstOrDefault(), false)) { m1.ShowDialog(); }
                                        }
                                    }
                                        );
                                }
                            }

                            break;

                        case FlagTableState.Normal:
                            //检查是否有开台权限
                            var rsrbr = grantBLL.IsGrant(BmFunction.OrderOpeningTable);
                            // A Normal table opens FrmTableOpen in new-table mode after the
                            // OrderOpeningTable grant check.
                            if (!rsrbr.Success && rsrbr.Level == ErrorLevel.给他们权限)
                            {
                                using (var frm = new FrmGrant(BmFunction.OrderOpeningTable))
                                {
                                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                                }
                            }
                            else if (!rsrbr.Success)
                            { new Messages(rsrbr.Message.FirstOrDefault(), false).ShowDialog(); return; }

                            using (var addtable = new FrmTableOpen(table, false))
                            {
                                addtable.ShowDialog(this);
                            }
                            break;

                        case FlagTableState.Busy:
                            // Busy: the visible selection mark moves to the pressed tile's panel,
                            // then the table's order loads into the left side.
                            var control1 = flpTables.Controls.Find("table_selected", true).FirstOrDefault(t => t.Visible == true);
                            if (control1 != null)
                            {
                                control1.Visible = false;
                            }
                            if (sender is Label label)
                            {
                                var control2 = label.Parent.Controls.Find("table_selected", true).FirstOrDefault();
                                if (control2 != null)
                                {
                                    control2.Visible = true;
                                }
                            }
                            BindData(table);
                            Utility.FrmBase.Log.Info(string.Format("选中桌台  桌台名:{0} 桌台ID:{1} id_bill:{2},金额:{3}", table.mc, table.id, table.id_bill, table.je_dinner));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 桌台翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {
            // Previous stops at page 0 and Next at _tableCount - 1; both rebind without a tableId.
            if (sender == Previous)
            {
                if (_tableIndex < 1)
                {
                    return;
                }
                _tableIndex--;
            }
            else
            {
                if (_tableIndex == _tableCount - 1)
                {
                    return;
                }
                _tableIndex++;
            }
            BindTables();
        }

        #endregion 桌台

        #region 订单
        /// <summary>
        /// 绑定桌台信息
        /// </summary>
        /// <param name="table"></param>
        public void BindData(Tb_Dinnertable_Query table, bool b = true, bool isloading = true)
        {
            // Clears the member, adopts the table and fills the header labels at once; the order
            // itself loads inside DoWorkAsync. b is passed on to BindTable (true resets the cart
            // to page 0), and isloading is passed to DoWorkAsync.
            _member = null;
            this._table = table;
            lblTable.Text = Utility.LangUtil.GetLanguageText("桌台") + _table.mc;
            lblArea.Text = _table.mc_area == null ? "" : _table.mc_area;
            // DateDiff runs on rq_dinner.Value, so the table must carry a start time.
            lblTime.Text = Utility.DateTimeUtil.DateDiff(_table.rq_dinner.Value) == null ? "" : Utility.DateTimeUtil.DateDiff(_table.rq_dinner.Value);
            lblSeat.Text = string.Format("{0}/{1}", _table.dinnerrs, _table.rs);
            this.DoWorkAsync((br) =>
            {
                // Loads the temporary order stored under the table's id_bill.
                br = new Td_Pos_1tBLL().Get(table.id_bill, false, "-1");
                if (br.Success)
                {
                    var model = (Td_Pos_1_Query)br.Data;
                    if (model.head?.id_hy != "")
                    {
                        MemberBLL mb = new MemberBLL();
                        var baseinfo = mb.GetItem(model.head?.id_hy);
                        if (baseinfo != null)
                        {
                            _member = new Member { baseinfo = baseinfo };
                        }
                    }
                    _head = model.head;
                    _body = model.body;
                    var tshopspBLL = new Tb_ShopspBLL();
                    // Lines are mapped from the body and then refreshed from the product table. A
                    // line whose product is missing is logged and keeps its stored values.
                    _lines = EntityUtil.Mapper<Line, Td_Pos_2_Query>(_body);
                    //成份主键可能为空，赋值为实际的主键
                    foreach (var item in _body)
                    {
                        var line = _lines.FirstOrDefault(t => t.id == item.id);
                        if (line != null)
                        {
                            var shopsp = tshopspBLL.GetItem(new { id = line.id_sp });
                            if (shopsp == null)
                            {
                                FrmBase.Log.Info("商品数据异常" + line.mc + "(" + line.id_sp + ")");
                                continue;
                            }
                            line.mc = shopsp.mc;
                            line.id_spfl = shopsp.id_spfl;
                            line.gg = shopsp.gg;
                            // xh comes from the stored sort_id unless that is 0, in which case the
                            // mapped xh stays.
                            line.xh = item.sort_id == 0 ? line.xh : item.sort_id;
                            line.id_xtsp = shopsp.id_xtsp;
                            line.flag_nojf = shopsp.flag_nojf;
                            line.flag_nozk = shopsp.flag_nozk;
                            line.flag_czfs = shopsp.flag_czfs;
                            line.id_spjs_rule = shopsp.id_spjs_rule;
                            line.dj_hy2 = shopsp.dj_hy2;
                            line.dj_hy3 = shopsp.dj_hy3;
                            // Extra flags live as JSON in json_str; AsyncData writes the same five
                            // flags back.
                            var ext = Utility.JsonConvert.DeserializeObject<Td_Pos_2_Ext>(item?.json_str);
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
                    // The order type falls back to 1 when the head has none.
                    _flag_type = _head?.flag_type ?? 1;
                    if (!string.IsNullOrEmpty(_head?.id_jbr))
                    {
                        _user = new Tb_UserBLL().GetItem(new { id = _head?.id_jbr });
                    }
                }
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    // With no head loaded, nothing is drawn.
                    if (_head == null) return;
                    BindTable(b);
                }
                else
                {
                    using (var m1 = new Messages("查询桌台信息失败:" + br.Message?.FirstOrDefault(), true, false, null, flag_position: 5)) { m1.ShowDialog(this); }
                }
            }, isloading);
        }

        /// <summary>
        /// 绑定订单
        /// </summary>
        private void BindTable(bool b = true)
        {
            try
            {
                // b true returns to the first page; RefreshTable passes false to keep the current
                // one.
                if (b)
                {
                    _pageindex = 0;
                }

                // Two pricing passes run over _lines by ref, the second with the extra flags true,
                // false; being by ref, either pass can replace the list object.
                var pricefactory = new PriceFactory();
                var line = pricefactory.Create();
                line.Execute(_member, ref _lines, false);

                var dabao = pricefactory.Create();
                dabao.Execute(_member, ref _lines, true, false);

                // The head total is the sum of line je_ys. For flag_type 2 the head's
                // je_dabao_total is added, so 88 + 6 gives 94.
                _head.je_ys = _lines.Sum(t => t.je_ys);

                if (_flag_type == 2) _head.je_ys += _head.je_dabao_total;

                lblMember.Text = _member == null ? "" : Utility.LangUtil.GetLanguageText("会员") + ":" + _member?.baseinfo?.name;
                lblWaiter.Text = _user == null ? "" : Utility.LangUtil.GetLanguageText("服务员") + ":" + _user?.name;
                lblAmount.Text = string.Format("¥{0}", _head.je_ys.Digit(_je_digit));
                lblRemark.Text = string.IsNullOrEmpty(_head.bz) ? "" : Utility.LangUtil.GetLanguageText("整单备注:") + _head.bz;
                this.lblSeat.Text = string.Format("{0}/{1}", this._table.dinnerrs, this._table.rs);

                // Only the current page's slice is drawn; Fill also receives the full list and the
                // selected line.
                List<Line> lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

                buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, _line, cutTotal: false, flag_type: _flag_type);

                #region 绑定订单菜

                //绑定菜菜单操作
                foreach (var child in flpCart.Controls)
                {
                    // Every label inside every row gets Label_MouseDown once. Removing the handler
                    // first stops handlers from piling up across redraws.
                    if (child is FlowLayoutPanel panel)
                    {
                        //_tablelist 为每一行数据
                        foreach (var _tablelist in panel.Controls)
                        {
                            foreach (var label_item in ((Control)_tablelist).Controls)
                            {
                                ((Control)label_item).MouseDown -= new MouseEventHandler(Label_MouseDown);
                                ((Control)label_item).MouseDown += new MouseEventHandler(Label_MouseDown);
                            }
                        }
                    }

                }

                #endregion 绑定订单菜
            }
            catch (Exception e)
            {
                // Any exception is only logged, leaving the panel as far as it was drawn.
                FrmBase.Log.Error("FrmTableOrder.BindTable" + e.Message + e.StackTrace);

            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// 刷新桌台状态
        /// </summary>
        public void RefreshTable(bool isReCheckOut = false, BaseResult br_1 = null)
        {
            // isloading is true only when no result is handed in. A caller-supplied br_1 replaces
            // the state query.
            var isloading = br_1 == null;
            this.DoWorkAsync(br =>
            {
                try
                {
                    if (br_1 == null) br = new BLL.Tb_Dinnertable_StateBLL().Get();
                    else br = br_1;
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.RefreshTable.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    try
                    {
                        // Counts per state feed the badges on the filter buttons.
                        if (br.Data is List<Tb_Dinnertable_State> data)
                        {
                            this.usednum.Text = data.Where(t => t.flag_state == (int)FlagTableState.Busy).Count().ToString();
                            this.normalnum.Text = data.Where(t => t.flag_state == (int)FlagTableState.Normal).Count().ToString();
                            this.cleannum.Text = data.Where(t => t.flag_state == (int)FlagTableState.fled).Count().ToString();

                            List<Td_Pos_1t> posList = new Td_Pos_1tBLL().GetList();
                            if (false == (posList is null) && posList.Count > 0)
                            {
                                List<Tb_Dinnertable_State> listTableUse = data.Where(a => a.flag_state == (int)FlagTableState.Busy).ToList();
                                if (false == (listTableUse is null))
                                    posList = posList.Where(a => listTableUse.All(t => a.id.Equals(t.id_bill) == false)).ToList();
                            }
                            //更新桌态
                            if (this._table != null)
                            {
                                // When the stored state of the current table differs, its
                                // flag_state is updated; unless it is still Busy, the cart list is
                                // emptied.
                                var state = data.Where(a => a.dinnertable == _table.id).FirstOrDefault();
                                if (state != null && state.flag_state != _table.flag_state)
                                {
                                    this._table.flag_state = state.flag_state;
                                    if (this._table.flag_state != (int)FlagTableState.Busy)
                                    {
                                        this._lines = new List<Line>();
                                    }
                                }
                            }
                        }
                        // Tables rebind on their current page, then the current table's order
                        // reloads without resetting the cart page.
                        BindTables(null);
                        BindData(_table, false, isloading);
                        //重新结账刷新时间源桌台
                        if (_reCheckOutOrder != null & isReCheckOut)
                        {
                            // For a ReCheckOut call, the order's table is loaded by id_table and
                            // bound, and its area is selected with the page holding that table.
                            var table = new Tb_DinnertableBLL().GetTableDetail(_reCheckOutOrder.id_table);
                            if (table != null)
                            {
                                this.BindData(table);
                                this.BindArea(table.id_area, table.id);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FrmBase.Log.Error("FrmTableOrder.RefreshTable.WorkAsyncComplate" + ex.Message + ex.StackTrace);

                    }

                }
            }, false, 10);
        }
        #endregion 订单

        /// <summary>
        /// 筛选桌台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Normalnum_Click(object sender, EventArgs e)
        {
            // Pressing a count badge acts as pressing the filter button that contains it.
            TableState_Click(((Control)sender).Parent, e);
        }

        private void TableState_Click(object sender, EventArgs e)
        {
            // All filter buttons and their badges get the form's background, then the pressed one
            // gets the highlight colour.
            foreach (var item in this.stateBack.Controls.Find<Label>(false).ToList())
            {
                item.BackColor = this.BackColor;
                var itemPanel = item.Controls.Find<Label>(false).FirstOrDefault();
                if (itemPanel != null)
                {
                    itemPanel.BackColor = item.BackColor;
                }
            }
            if (sender is Label label)
            {
                label.BackColor = ColorTranslator.FromHtml("#3489FB");
                var parentLable = label.Controls.Find<Label>(false).FirstOrDefault();
                if (parentLable != null)
                {
                    parentLable.BackColor = label.BackColor;
                }

                // Button-to-filter mapping: btnAll 0, btnNormal 1, btnUsed 2, btnClean 3.
                // BindTables reads these values.
                if (label.Equals(btnAll))
                {
                    _flag_state = 0;
                }
                else if (label.Equals(btnUsed))
                {
                    _flag_state = 2;
                }
                else if (label.Equals(btnNormal))
                {
                    _flag_state = 1;
                }
                else if (label.Equals(btnClean))
                {
                    _flag_state = 3;
                }
            }
            // Changing the filter always restarts at table page 0.
            this._tableIndex = 0;
            BindTables(null);
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Goes back to the table list and refreshes it. Most completed actions in this form
            // end here too.
            var controller = new NavbarController();
            NavbarController._FrmTable = controller.FrmTablelist;
            controller.FrmMain.Redirect(controller.FrmTable);
            if (controller.FrmTable is FrmTable fo)
            {
                fo.RefreshTable();
            }
        }

        /// <summary>
        /// 点菜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            //这里先执行一次桌态更新,刷下桌态
            if (_table.flag_state != (Int32)FlagTableState.Busy)
            {
                // Before ordering, a table not marked Busy is reloaded. If _table.flag_state is
                // still not Busy, the user is warned and sent back to the table list.
                BindData(_table);
                if (_table.flag_state != (Int32)FlagTableState.Busy)
                {
                    using (var frm = new Messages("该桌台状态已变更为空闲,请确认该单是否已在其他设备结账或整单取消!", true, false, flag_position: 5))
                        frm.ShowDialog();
                    this.btnReturn_Click(null, null);
                    return;
                }
            }

            // Ordering continues in a new FrmOrderTable built with the current table, member,
            // staff record and order type.
            var controller = new NavbarController();
            NavbarController._FrmTable = new FrmOrderTable(_table, _member, _user, null, _flag_type);
            controller.FrmMain.Redirect(controller.FrmTable);
        }

        /// <summary>
        /// 修改桌台信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTableEdit_Click(object sender, EventArgs e)
        {
            // FrmTableOpen in edit mode returns the member, staff record, diner count and order
            // type through its callback.
            using (FrmTableOpen frm = new FrmTableOpen(_table, true))
            {
                frm.TransfEvent += new FrmTableOpen.TransfDelegate((member, user, rs, flag_type) =>
                {
                    this._member = member;
                    // With a member, each line drops one discount flag: flag_zk when the member's
                    // flag_yhlx is 1, flag_dj otherwise.
                    if (_member != null && _lines != null)
                    {
                        foreach (var line in _lines)
                        {
                            if (((int?)_member.baseinfo.flag_yhlx) == 1)
                                line.flag_zk = 0;
                            else
                                line.flag_dj = 0;
                        }
                    }
                    this._user = user;
                    this._flag_type = flag_type;
                    // Applies when the diner count changes on a type 1 order and flag_teaseatfee
                    // is "1". Seat-fee lines follow the new count if their product entry has
                    // flag_peoplecount "1", their sl equals the old count, and they have no
                    // return. For example, dj 5 with 4 diners going to 6 gives sl 6 and je 30.
                    if (_flag_type == 1 && _table.dinnerrs != rs)
                    {
                        if (new Ts_ParmBLL().Get("flag_teaseatfee") == "1")
                        {
                            var list = new BLL.Tb_Shopsp_TeaseatBLL().GetList();
                            if (list.Count > 0)
                            {
                                foreach (var item in list)
                                {
                                    var line = _lines.FirstOrDefault(a => a.id_sp == item.id_sp && a.flag_teaseat == 1);//菜品的加收餐位费
                                    if (line != null && (item.flag_peoplecount == "1") && line.sl == _table.dinnerrs && line.sl_tuicai == 0)
                                    {
                                        line.sl = rs;
                                        line.je = (line.dj * line.sl).Digit(_je_digit);
                                    }
                                }
                            }
                        }
                    }

                    // The new count is stored after the comparison above; then the bill is redrawn
                    // and synced.
                    this._table.dinnerrs = rs;
                    BindTable();
                    AsyncData();
                });
                frm.ShowDialog(this);
            }
        }

        private void AsyncData()
        {
            this.DoWorkAsync((br) =>
            {
                // Builds the rows to save from _lines. A line with an empty id gets a new Guid,
                // written back to _lines too, so later syncs reuse it.
                var lines = Utility.EntityUtil.Mapper<Td_Pos_2_Query, Line>(_lines);
                foreach (var item in lines)
                {
                    var line = _lines.FirstOrDefault(t => t.id == item.id);
                    item.id = item.id == "" ? Guid.NewGuid().ToString() : item.id;
                    line.id = item.id;
                    item.rq_create = line.rq_create;
                    item.id_bill = _head.id;
                    item.id_shop = _head.id_shop;
                    // sort_id stores xh, which BindData reads back on the next load.
                    item.sort_id = line.xh;
                    item.json_str = Utility.JsonConvert.SerializeObject(new Td_Pos_2_Ext { flag_cc = line.flag_cc, flag_dj = line.flag_dj, flag_zddj = line.flag_zddj, flag_zk = line.flag_zk, flag_teaseat = line.flag_teaseat });
                }
                // Head fields take the table, staff, member and order type.
                _head.rs_table = _table.dinnerrs;
                _head.id_table = _table.id;
                _head.paihao = _table.mc;
                _head.id_jbr = _user?.id;
                _head.id_hy = _member?.baseinfo.id;
                _head.flag_type = _flag_type;
                //整单台位费
                _head.je_ys_mxtotal = lines.Sum(t => t.je_ys) - _head.je_ys_tf;
                // Detail totals subtract the head's table-fee amounts. For example, line
                // je_yh_total summing 12 with je_ys_tf 0 gives 12 for both je_yh_mxtotal and
                // je_yh_total.
                _head.je_yh_mxtotal = lines.Sum(t => t.je_yh_total) - _head.je_ys_tf;
                _head.je_yh_total = _head.je_yh_mxtotal;
                _head.je_mxtotal = lines.Sum(t => t.je) - _head.je_tf;
                _head.bz = string.IsNullOrEmpty(_bz) ? _head.bz : _bz;
                decimal jf_api = 0;
                // Integral is computed over _lines by ref; the jf_api it returns is added into the
                // head's jf_yd total.
                new MemberBLL().CalculationIntegral(_member, ref _lines, ref jf_api);
                _head.jf_sp_mxtotal = _lines.Sum(t => t.jf_sp);
                _head.jf_yd_mxtotal = _lines.Sum(t => t.jf_sp) - _head.je_ys_tf + jf_api;
                // Per-line jf values, and je_dabao for flag_type 2, are copied into the save rows
                // by id.
                foreach (var item in lines)
                {
                    item.jf_sp = _lines.Where(a => a.id == item.id).FirstOrDefault().jf_sp;
                    item.jf_yd = _lines.Where(a => a.id == item.id).FirstOrDefault().jf_yd;

                    if (_head.flag_type == 2)
                        item.je_dabao = _lines.Where(a => a.id == item.id).FirstOrDefault().je_dabao;
                }
                // For flag_type 2, the head's je_dabao_total is the sum of row je_dabao, and je_ys
                // includes it.
                if (_head.flag_type == 2)
                {
                    _head.je_dabao_total = lines.Sum(a => a.je_dabao);
                    _head.je_ys = lines.Sum(t => t.je_ys + t.je_dabao);
                }
                decimal je_dblist = 0;
                if (_head.flag_type == 2)
                {
                    je_dblist = _head.je_dabao_total;
                }
                // The current table is written Busy with je_dinner equal to the head total,
                // keeping its start time. id_bill and dh_ls fall back to the table's values when
                // the head's are empty.
                var states = new List<Tb_Dinnertable_State>
                {
                    new Tb_Dinnertable_State
                    {
                        id_masteruser=_table.id_masteruser,
                        id_shop=_table.id_shop,
                        dinnertable=_table.id,
                        dinnerrs=_table.dinnerrs,
                        rq_dinner=_table.rq_dinner,//修改桌台状态后,不重新计算就餐时长,故和当前桌台的就餐时间保持一致
                        je_dinner=_head.je_ys,
                        maindinnertable=_table.maindinnertable,
                        flag_state=(byte)Model.Enums.FlagTableState.Busy,
                         id_bill=(_head.id!=string.Empty)?_head.id :_table.id_bill,
                         dh_ls=(_head.dh!=string.Empty)?_head.dh:_table.dh_ls,
                    }
                };

                // Only writes a log entry; the upload below still runs.
                if (_table.id_bill=="" || _table.id == null) 
                {
                    Utility.FrmBase.Log.Info("AsyncData,上传桌台数据失败,单头ID值为空");
                }
                // Linked tables are added as Busy rows for the same bill. Their je_dinner adds
                // je_dblist, which is the head's je_dabao_total for flag_type 2 and 0 otherwise.
                List<Tb_Dinnertable_Query> table = GetContactTable();
                if (table.Count > 0)
                {
                    foreach (var data in table)
                    {
                        states.Add(new Tb_Dinnertable_State
                        {
                            id_masteruser = _table.id_masteruser,
                            id_shop = _table.id_shop,
                            dinnertable = data.id,
                            dinnerrs = _table.dinnerrs,
                            rq_dinner = _table.rq_dinner,//修改桌台状态后,不重新计算就餐时长,故和当前桌台的就餐时间保持一致
                            je_dinner = _head.je_ys + je_dblist,
                            flag_state = (byte)Model.Enums.FlagTableState.Busy,
                            id_bill = _head.id,
                            dh_ls = _head.dh,
                            maindinnertable = data.maindinnertable,
                        });
                    }
                }
                // The head, the rows and all table states go to a single
                // AddPosLsAndUpdateFoodTableState call.
                br = new Td_Pos_1tBLL().AddPosLsAndUpdateFoodTableState(states, FlagTableType.UsedPos, _head, lines);

                return br;
            }, (br) =>
            {
                // Failure shows the first message; success redraws the bill from page 0.
                if (!br.Success)
                {
                    using (var m1 = new Messages("单据同步失败" + br.Message.FirstOrDefault(), true, false, null, flag_position: 5)) { m1.ShowDialog(); }
                }
                else if (br.Success)
                {
                    BindTable();
                }
            }, false);
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaymemt_Click(object sender, EventArgs e)
        {
            //这里先执行一次桌态更新,刷下桌态
            if (_table.flag_state != (Int32)FlagTableState.Busy)
            {
                // Same Busy recheck as btnOrder_Click before payment starts.
                BindData(_table);
                if (_table.flag_state != (Int32)FlagTableState.Busy)
                {
                    using (var frm = new Messages("该桌台状态已变更为空闲,请确认该单是否已在其他设备结账或整单取消!", true, false, flag_position: 5))
                        frm.ShowDialog();
                    this.btnReturn_Click(null, null);
                    return;
                }
            }
            this.DoWorkAsync((br) =>
            {
                try
                {
                    // Get_pos_jz reads the stored order. Any entry in its sks list turns the
                    // result into a failure, with a message naming the table.
                    br = td_Pos_1TBLL.Get_pos_jz(_table.id_bill);
                    if (br.Success && br.Data is Td_Pos_1_Query)
                    {
                        var data = (Td_Pos_1_Query)br.Data;
                        if (data != null && data.sks != null && data.sks.Count > 0)
                        {
                            br.Success = false;
                            br.Message.Clear();
                            br.Message.Add("桌台" + this._table.mc + "订单已经结账.");

                            return br;
                        }
                    }
                    br.Success = true;
                }
                catch (Exception ex)
                {
                    // An exception in that check is logged, and payment still proceeds.
                    br.Success = true;
                    FrmBase.Log.Error("FrmTableOrder.btnPaymemt_Click.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            }, (br) =>
            {
                try
                {
                    //检查是否有结账权限
                    var robr = grantBLL.IsGrant(BmFunction.OrderAccounts);
                    // The OrderAccounts grant is checked only after the stored-order check has
                    // finished.
                    if (!robr.Success && robr.Level == ErrorLevel.给他们权限)
                    {
                        using (var frm = new FrmGrant(BmFunction.OrderAccounts))
                        {
                            if (frm.ShowDialog(this) != DialogResult.OK) { return; }
                        }
                    }
                    else if (!robr.Success)
                    { new Messages(robr.Message.FirstOrDefault(), false).ShowDialog(); return; }
                    // After a failed check the user must confirm. On yes, ClearAuto(true) clears
                    // the table at once and the form returns to the list.
                    if (!br.Success)
                    {
                        FrmBase.Log.Info("桌台" + this._table.mc + "订单已经结账");
                        using (var msg = new Messages("请确认桌台" + this._table.mc + "订单是否已经结账？", false, false, "是", "否", flag_position: 5))
                        {
                            if (msg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) { return; }
                        }
                        this.ClearAuto(true);
                        this.btnReturn_Click(null, null);
                        return;
                    }
                    string cardno = string.Empty;

                    // A table with a non-empty maindinnertable pays through its main table's
                    // record.
                    var table = this._table;
                    if (_table.maindinnertable != "")
                    {
                        table = new BLL.Tb_DinnertableBLL().GetTableDetail(_table.maindinnertable);
                    }

                    // flag_channel 0 is sent as 1, and istable marks a table payment.
                    using (var m = new FrmPayment(_head,
                        _lines
                        , _member
                        , _user
                        , cardno
                        , _flag_type
                        , _bz
                        , table
                        , _head.flag_channel == 0 ? 1 : _head.flag_channel
                        , istable: true))
                    {
                        // When the payment form reports a member, discount flags are adjusted as
                        // in btnTableEdit_Click, then the bill is repriced and synced.
                        m.TransfEvent += new FrmPayment.TransfDelegate(member =>
                        {
                            try
                            {
                                Utility.FrmBase.Log.Info("回调刷新绑定桌台");
                                this._member = member;
                                if (_member != null && _lines != null)
                                {
                                    foreach (var line in _lines)
                                    {
                                        if (((int?)_member.baseinfo.flag_yhlx) == 1)
                                            line.flag_zk = 0;
                                        else
                                            line.flag_dj = 0;
                                    }
                                }

                                this.BindTable();
                                this.AsyncData();
                            }
                            catch (Exception ex)
                            {
                                FrmBase.Log.Error("关闭支付页面，回调刷新绑定桌台异常" + ex.Message + ex.StackTrace);
                            }
                        });
                        m.TransfEventSks += new FrmPayment.TransfDelegateSks((head, body, sks) =>
                        {
                            // Before upload, body rows lacking sort_id take their xh.
                            var body_1 = Utility.EntityUtil.Mapper<Td_Pos_2_Query, Td_Pos_2>(body);
                            foreach (var line in body_1)
                            {
                                if (line.sort_id == 0)
                                    line.sort_id = line.xh;
                            }

                            new Td_Pos_1BLL().Upload(head, body_1, sks);
                        });

                        // A cancelled payment reloads the order; OK releases the table through
                        // UpdateTableInfo.
                        if (m.ShowDialog(this) != DialogResult.OK)
                        {
                            this.BindData(_table);
                            return;
                        }
                        this.UpdateTableInfo();
                    }
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.btnPaymemt_Click.DoWorkComplate" + ex.Message + ex.StackTrace);
                }
            }, false);
        }

        private void UpdateTableInfo()
        {
            this.DoWorkAsync((br) =>
            {
                try
                {
                    FrmBase.Log.Info("UpdateTableInfo begin");
                    //判断是否自动清台
                    int desk_clear_auto = 0;
                    // desk_clear_auto 0 sets the table straight to Normal with UNUsedPos. Any
                    // other value leaves it fled with UsedPos, so ClearAuto can release it later.
                    int.TryParse((new ParamController().GetParamShop("desk_clear_auto")), out desk_clear_auto);
                    byte flag_table_state = (byte)Model.Enums.FlagTableState.fled;
                    var flag_table_type = Model.Enums.FlagTableType.UsedPos;
                    if (desk_clear_auto == 0)
                    {
                        flag_table_state = (byte)Model.Enums.FlagTableState.Normal;
                        flag_table_type = Model.Enums.FlagTableType.UNUsedPos;
                    }

                    var response = new Hashtable();
                    var states = new List<Tb_Dinnertable_State>
                        {
                            new Tb_Dinnertable_State
                            {
                                id_masteruser=_table.id_masteruser,
                                id_shop=_table.id_shop,
                                dinnertable=_table.id,
                                dinnerrs=0,
                                rq_dinner=DateTime.Now,
                                je_dinner=0,
                                maindinnertable="",
                                flag_state=flag_table_state
                            }
                        };
                    // The main table is updated first. The linked tables follow, and the first
                    // failing linked update ends the loop with that result.
                    br = new Tb_Dinnertable_StateBLL().Update(states, flag_table_type);

                    //整桌时-更新并台桌态
                    List<Tb_Dinnertable_Query> table = GetContactTable();
                    if (table.Count > 0)
                    {
                        foreach (var data in table)
                        {
                            var states1 = new List<Tb_Dinnertable_State>
                             {
                                 new Tb_Dinnertable_State
                                 {
                                     id_masteruser=data.id_masteruser,
                                     id_shop=data.id_shop,
                                     dinnertable=data.id,
                                     dinnerrs=0,
                                     rq_dinner=DateTime.Now,
                                     je_dinner=0,
                                     maindinnertable="",
                                    flag_state=flag_table_state
                                }
                            };
                            br = new Tb_Dinnertable_StateBLL().Update(states1, flag_table_type);
                            if (false == br.Success)
                            {
                                return br;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.UpdateTableInfo.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return br;
            },
            (br) =>
            {
                try
                {
                    // A failure only shows a message; ClearAuto and the return to the table list
                    // run either way.
                    if (false == br.Success)
                    {
                        using (var frm = new Messages(_table.mc + "已买单，桌台状态异常请联系管理员", true, false, flag_position: 5))
                            frm.ShowDialog(this);
                    }
                    //自动清理桌台
                    ClearAuto();
                    //跳到桌台页面,需要重新刷一下桌台图标
                    btnReturn_Click(null, null);
                    FrmBase.Log.Info("UpdateTableInfo end");
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.UpdateTableInfo.DoWorkComplate" + ex.Message + ex.StackTrace);
                }
            }, false);
        }

        /// <summary>
        /// 扫码枪支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanPay_Click(object sender, EventArgs e)
        {
            //这里先执行一次桌态更新,刷下桌态
            if (_table.flag_state != (Int32)FlagTableState.Busy)
            {
                BindData(_table);
                if (_table.flag_state != (Int32)FlagTableState.Busy)
                {
                    using (var frm = new Messages("该桌台状态已变更为空闲,请确认该单是否已在其他设备结账或整单取消!", true, false, flag_position: 5))
                        frm.ShowDialog();
                    this.btnReturn_Click(null, null);
                    return;
                }
            }
            // Scan payment needs at least one line and a positive sum of je_ys; a zero or negative
            // bill is refused with a message.
            if (_lines == null || _lines.Count == 0)
            {
                using (var m = new Messages("未选菜品不能结账", false)) { m.ShowDialog(); }
                return;
            }
            if (_lines.Sum(t => t.je_ys) <= 0)
            {
                using (var m = new Messages("请使用现金收款", false)) { m.ShowDialog(); }
                return;
            }
            //检查是否有结账权限
            var robr = grantBLL.IsGrant(BmFunction.OrderAccounts);
            if (!robr.Success && robr.Level == ErrorLevel.给他们权限)
            {
                using (var frm = new FrmGrant(BmFunction.OrderAccounts))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!robr.Success)
            { new Messages(robr.Message.FirstOrDefault(), false).ShowDialog(); return; }
            // Unlike btnPaymemt_Click, this passes the current table itself, not its main table.
            using (var m = new FrmPaymentScan(_lines, _member, _user, _table.mc, _flag_type, _bz, this._table
                , flag_channel: _head.flag_channel == 0 ? 1 : _head.flag_channel))
            {
                m.TransfEventSks += new FrmPaymentScan.TransfDelegateSks((head, body, sks) =>
                {
                    var body_1 = Utility.EntityUtil.Mapper<Td_Pos_2_Query, Td_Pos_2>(body);
                    foreach (var line in body_1)
                    {
                        if (line.sort_id == 0)
                            line.sort_id = line.xh;
                    }
                    new Td_Pos_1BLL().Upload(head, body_1, sks);
                });
                // Only an OK result releases the table.
                if (m.ShowDialog(this) == DialogResult.OK)
                {
                    this.UpdateTableInfo();
                }
            }
        }

        /// <summary>
        /// 自动清台
        /// </summary>
        private void ClearAuto(bool isManual = false)
        {
            this.DoWorkAsync((res) =>
            {
                try
                {
                    int desk_clear_auto = 0;
                    int.TryParse((new ParamController().GetParamShop("desk_clear_auto")), out desk_clear_auto);
                    // Runs when desk_clear_auto is positive or the caller forces it. The single |
                    // evaluates both sides, which are plain values.
                    if (desk_clear_auto > 0 | isManual)
                    {
                        var response = new Hashtable();
                        var states = new List<Tb_Dinnertable_State>
                        {
                            new Tb_Dinnertable_State
                            {
                                id_masteruser=_table.id_masteruser,
                                id_shop=_table.id_shop,
                                dinnertable=_table.id,
                                dinnerrs=0,
                                rq_dinner=DateTime.Now,
                                je_dinner=0,
                                flag_state=(byte)Model.Enums.FlagTableState.Normal,
                                dh_ls=string.Empty,
                                id_bill =string.Empty
                            }
                        };
                        // Automatic clearing copies id_bill and id, waits desk_clear_auto seconds
                        // (30 means 30000 ms), and clears only if IsCanClearTable still allows it
                        // for that bill. Manual clearing skips both the wait and the check.
                        if (!isManual)
                        {
                            FrmBase.Log.Info(string.Format("{0}秒后自动清理桌台", desk_clear_auto));
                            string id_bill = _table.id_bill;
                            string id_dinnerbale = _table.id;
                            Thread.Sleep(desk_clear_auto * 1000);

                            if (!new Tb_Dinnertable_StateBLL().IsCanClearTable(id_bill, id_dinnerbale)) { res.Success = true; return res; }
                        }
                        // Resets the main table, then each linked table, to Normal with empty
                        // dh_ls and id_bill.
                        new Tb_Dinnertable_StateBLL().Update(states, FlagTableType.UNUsedPos);

                        var table = GetContactTable();
                        if (table.Count > 0)
                        {
                            foreach (var data in table)
                            {
                                FrmBase.Log.Info("开始自动清理桌台 桌台id" + data.id);

                                var states1 = new List<Tb_Dinnertable_State>
                            {
                                new Tb_Dinnertable_State
                                {
                                    id_masteruser=data.id_masteruser,
                                    id_shop=data.id_shop,
                                    dinnertable=data.id,
                                    dinnerrs=0,
                                    rq_dinner=DateTime.Now,
                                    je_dinner=0,
                                    flag_state=(byte)Model.Enums.FlagTableState.Normal,
                                    dh_ls=string.Empty,
                                    id_bill =string.Empty
                                }
                            };
                                new Tb_Dinnertable_StateBLL().Update(states1, FlagTableType.UNUsedPos);
                            }
                        }
                        FrmBase.Log.Info("自动清理桌台结束");
                    }
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.ClearAuto.DoWorkAsync" + ex.Message + ex.StackTrace);
                }
                return res;
            }, (res) =>
            {
                try
                {
                    // The refresh goes to the table list form when the navbar's current form is a
                    // FrmTable, and to this form otherwise.
                    var controller = new NavbarController();
                    if (controller.FrmTable is FrmTable fo)
                    {
                        fo.RefreshTable();
                    }
                    else
                    {
                        RefreshTable();
                    }
                }
                catch (Exception ex)
                {
                    FrmBase.Log.Error("FrmTableOrder.ClearAuto.WorkAsyncComplate" + ex.Message + ex.StackTrace);
                }
            });
        }

        #region 套餐

        private void ShowMealList(Line model)
        {
            panelMeal.Controls.Clear();
            // The meal counts as sold out if any group has a required product with flag_gq 1, or
            // fewer flag_gq 0 products than its select_2. For example, select_2 of 2 with one
            // available product blocks the meal.
            List<MealGroupInfoVM> datas = new Tb_Sp_Tc_GroupBLL().GetList(model.id_sp);
            if (datas.Any(s => s.products.Any(p => p.flag_gq == 1 && p.flag_must == 1) || s.products.Count(p => p.flag_gq == 0) < s.select_2))
            {
                using (var m1 = new Messages("菜品(" + model.mc + ")已售罄", true, false, null, flag_position: 5))
                { m1.ShowDialog(this); }
                return;
            }
            panelMeal.Visible = true;
            // The meal control fills panelMeal. Back hides it, Select asks for tastes, and
            // Complate hides it and stores the chosen items on the line.
            var meal = new Utility.Controls.Order.UcMeals(model, datas);
            meal.Dock = DockStyle.Fill;
            meal.BackEvent += new Utility.Controls.Order.UcMeals.BackDelegate(() =>
            {
                panelMeal.Visible = false;
            });
            meal.SelectEvent += new Utility.Controls.Order.UcMeals.SelectDelegate((res) =>
            {
                SelectMeals(res);
            });
            meal.ComplateEvent += new Utility.Controls.Order.UcMeals.ComplateDelegate((res) =>
            {
                panelMeal.Visible = false;
                ViewMeal(model, res);
            });
            panelMeal.Controls.Add(meal);
            panelMeal.Visible = true;
        }

        private void SelectMeals(MealProductInfoVM model)
        {
            // Only selecting a product, not clearing it, can open the taste dialog.
            if (!model.isSelected) return;

            //判断是否有口味
            new Tb_ShopspBLL().GetList(new { id_xtsp = model.id_xtsp });
            // Reads taste groups of type 1; with none, the product keeps its tastes.
            List<Tb_Taste_Group> tastes_Groups = new Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp, 1);
            if (tastes_Groups != null && tastes_Groups.Count > 0)
            {
                // A temporary Line carries the product ids and current tastes into FrmTasteMeal.
                // The dialog's result taste is written back to the product.
                Model.Line line = new Line();
                line.id_shopsp = model.id;
                line.id_xtsp = model.id_xtsp;
                line.id_sp = model.id_sp;
                line.taste = model.tastes;
                using (var frm = new FrmTasteMeal(line))
                {
                    frm.TransfEvent += new FrmTasteMeal.TransfDelegate(res =>
                    {
                        model.tastes = res.taste;
                    });
                    frm.ShowDialog(this);
                }
            }
        }

        private void ViewMeal(Line line, List<MealItem> items)
        {
            // The chosen items are stored as JSON in taocan.
            line.taocan = Utility.JsonConvert.SerializeObject(items, "");
            // A line not yet in _lines is appended with xh one above the current maximum (or 1), a
            // new id, and this table's name and id; then the list is sorted.
            if (_lines.FirstOrDefault(t => t.id == line.id) == null)
            {
                if (line != null && _lines.Count > 0)
                {
                    line.xh = _lines.Max(t => t.xh) + 1;
                }
                else
                {
                    line.xh = 1;
                }
                line.paihao = _table.mc;
                line.id_table = _table.id;
                line.id = Guid.NewGuid().ToString();
                _lines.Add(line);
                _lines = _lines.OrderBy(t => t.xh).ToList();
            }

            // Same two pricing passes as BindTable.
            var pricefactory = new PriceFactory();

            var pf_line = pricefactory.Create();
            pf_line.Execute(_member, ref _lines, false);

            var pf_dabao = pricefactory.Create();
            pf_dabao.Execute(_member, ref _lines, true, false);

            int pagecount = (_lines.Count + _pagesize - 1) / _pagesize;
            _pageindex = pagecount - 1;
            List<Line> lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();

            buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, line, cutTotal: false, flag_type: _flag_type);
        }

        #endregion 套餐

        /// <summary>
        /// 重新结账开台菜品查询
        /// </summary>
        /// <param name="order"></param>
        public void ReCheckOut(Td_Ls_1c order)
        {
            // Stores the order for RefreshTable, whose completion then opens that order's table
            // and area.
            _reCheckOutOrder = order;
            this.RefreshTable(true);
        }

        /// <summary>
        /// 获取相连桌台
        /// </summary>
        /// <returns></returns>
        private List<Tb_Dinnertable_Query> GetContactTable()
        {
            // For a table with a main table, returns what GetTableDetailIsMain gives for that main
            // id, plus the main table itself. Otherwise it returns what GetTableDetailIsMain gives
            // for this table's id. A null result becomes an empty list, so callers can test Count.
            List<Tb_Dinnertable_Query> table = new List<Tb_Dinnertable_Query>();

            //并台(整桌结账)
            if (_table.maindinnertable != ""
               && _table.maindinnertable != null)
            {
                //主台
                table = new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_table.maindinnertable);
                Tb_Dinnertable_Query tableMain = new BLL.Tb_DinnertableBLL().GetTableDetail(_table.maindinnertable);
                if (table == null)
                {
                    table = new List<Tb_Dinnertable_Query>();
                }
                table.Add(tableMain);
            }
            else
            {
                //如果结账的桌台是主台那就要结算副台
                table = new BLL.Tb_DinnertableBLL().GetTableDetailIsMain(_table.id);
                if (table == null)
                {
                    table = new List<Tb_Dinnertable_Query>();
                }
            }
            return table;
        }

        /// <summary>
        /// 效验桌号是否包含
        /// </summary>
        /// <param name="arr1"></param>
        /// <param name="arr2"></param>
        /// <returns></returns>
        public static bool compareArr(string[] arr1, string[] arr2)
        {
            // Join pairs each arr1 entry with every equal arr2 entry. True needs equal lengths and
            // as many pairs as arr1 has entries. {"1","2"} against {"2","1"} gives 2 pairs and
            // true; against {"1","3"} it gives 1 pair and false. Order does not matter, and
            // repeated entries add one pair per match.
            IEnumerable<string> stringArrayIntersect = arr1.Join(arr2, a => (a), b => (b), (a, b) => (a));
            if (arr1.Length != arr2.Length || stringArrayIntersect.Count() != arr1.Length)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 开台状态转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Table_refresh_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control control)
            {
                var table = control.Tag as Tb_Dinnertable_Query;
                if (table != null)
                {
                    // With no amount, the order is fetched with the flags true, "0", and the list
                    // is refreshed.
                    if (table.je_dinner == 0)
                    {
                        var br = new Td_Pos_1tBLL().Get(table.id_bill, true, "0");
                        RefreshTable();
                    }


                    // When the table lacks dh_ls or id_bill, the newest temporary head for this
                    // table by rq supplies them, each falling back to the table's own value when
                    // empty. With no such head, nothing is written.
                    if (table.dh_ls == "" || table.id_bill == "")
                    {

                        List<Td_Pos_1t> posList = new Td_Pos_1tBLL().GetList().Where(a => a.id_table == table.id).ToList();
                        if (posList == null || posList.Count <= 0) return;
                        posList = posList.OrderByDescending(a => a.rq).ToList();
                        List<Tb_Dinnertable_State> states = new List<Tb_Dinnertable_State>
                 {new Tb_Dinnertable_State
                   {        id_masteruser=table.id_masteruser,
                            id_shop=table.id_shop,
                            dinnertable=table.id,
                            dinnerrs=table.dinnerrs,
                            rq_dinner=table.rq_dinner,
                            je_dinner=table.je_dinner,
                            maindinnertable=table.maindinnertable,
                            flag_state=(byte)Model.Enums.FlagTableState.Busy,
                            id_bill = posList.FirstOrDefault().id == null || posList.FirstOrDefault().id == "" ? table.id_bill : posList.FirstOrDefault().id,
            dh_ls = posList.FirstOrDefault().dh == null || posList.FirstOrDefault().dh == "" ? table.dh_ls : posList.FirstOrDefault().dh
                        } };
                        // The Busy state is written with FlagTableType.None only when an id_bill
                        // resulted, and the list refreshes again.
                        if (!string.IsNullOrEmpty(states[0].id_bill) && table.id != null)
                        {
                            Utility.FrmBase.Log.Info("Table_refresh,上传桌台");
                            new Tb_Dinnertable_StateBLL().Update(states, FlagTableType.None);
                            RefreshTable();
                        }
                    }
                }
            }
        }
    }
}

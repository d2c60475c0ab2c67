/*
 * Opens a free table, or edits the opening details of a table that is already open. The
 * constructor fills the form from `_table`; in edit mode it also reads the bill header to restore
 * the waiter, the dining mode and the member. Confirm checks the head count. In edit mode it only
 * hands the values back through `TransfEvent`; otherwise it calls `Open`. `Open` works on a
 * background thread through `DoWorkAsync`: it rechecks the table, builds the header and lines,
 * saves them together with the table state, and prints and marks sell-outs when dishes were passed
 * in. The UI callback then writes the new state into the shared `_table` object and, when no dish
 * list was given, redirects to ordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Enums;
using Utility;

namespace UI
{
    /// <summary>
    /// 开台：为空闲桌台填写就餐人数、服务员、会员、就餐方式，生成桌台单据并把桌台置为占用
    /// （开启茶位费时按人数加收茶位商品；从点餐界面带入的菜品一并下单、厨打），不带菜品时开台后进入点菜。
    /// 修改开台信息（isEdit）时只把填写的内容通过 TransfEvent 返回给桌台单据界面
    /// </summary>
    public partial class FrmTableOpen : FormBase
    {
        /// <summary>
        /// The caller's table object, not a copy. After a successful open the completion callback
        /// writes the state, head count, time, amount, bill id and `dh_ls` into it, so the caller
        /// sees the table as opened without reloading it.
        /// </summary>
        private Tb_Dinnertable_Query _table;
        private bool _isEdit;
        private Member _member;
        /// <summary>
        /// 1 means dine-in and 2 means takeaway; a 0 passed in is stored as 1.
        /// </summary>
        private int _flag_type;
        /// <summary>
        /// 随开台下单的菜品（点餐界面带入），null 表示开台后进入点菜
        /// </summary>
        private List<Line> _lines;
        /// <summary>
        /// Same order as the `cmbWaiter` items, shifted by one, because combo index 0 is the
        /// "unspecified" entry added before the users.
        /// </summary>
        private List<Tb_User> _users;

        /// <summary>
        /// Arguments are the member (possibly null), the waiter (null when unspecified), the head
        /// count and the dining mode (1 or 2).
        /// </summary>
        public delegate void TransfDelegate(Member member, Tb_User user, int rs, int flag_type);

        /// <summary>
        /// 数据传送事件（修改开台信息）
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// 开台
        /// </summary>
        /// <param name="table">桌台</param>
        /// <param name="isEdit">修改开台信息</param>
        /// <param name="member">会员</param>
        /// <param name="flag_type">就餐方式 1堂食 2外带</param>
        /// <param name="lines">随开台下单的菜品</param>
        public FrmTableOpen(Tb_Dinnertable_Query table, bool isEdit, Member member = null, int flag_type = 1, List<Line> lines = null)
        {
            InitializeComponent();
            _Radius = 15;
            _table = table;
            _isEdit = isEdit;
            _member = member;
            // An unset mode of 0 is treated as dine-in.
            _flag_type = flag_type == 0 ? 1 : flag_type;
            _lines = lines;

            string id_jbr = string.Empty;
            // A new opening defaults the head count to the table's seat count, or to 1 when the
            // seat count is 0 or negative.
            int rs = _table.rs > 0 ? _table.rs : 1;
            if (_isEdit)
            {
                lblTitle.Text = LangUtil.GetLanguageText("修改开台信息");
                btnConfirm.Text = LangUtil.GetLanguageText("确定");
                // Edit mode shows the current diner count instead. It is not clamped, so a 0 here
                // shows as 0 and confirm then rejects it.
                rs = _table.dinnerrs;
                //桌台单据上的开台信息
                Td_Pos_1t head = new Td_Pos_1tBLL().GetPos1t(new { id = _table.id_bill });
                if (head != null)
                {
                    id_jbr = head.id_jbr;
                    // The header's mode overrides the passed one unless the header holds 0.
                    _flag_type = head.flag_type == 0 ? _flag_type : head.flag_type;
                    // A member passed by the caller wins; the header's member is loaded only when
                    // none was passed.
                    if (_member == null && !string.IsNullOrEmpty(head.id_hy))
                    {
                        Baseinfo baseinfo = new MemberBLL().GetItem(head.id_hy);
                        if (baseinfo != null)
                        {
                            _member = new Member { baseinfo = baseinfo };
                        }
                    }
                }
            }
            // The label always shows the seat count `rs`, even in edit mode where the text box
            // holds the diner count.
            lblTable.Text = string.Format("{0}  {1}    {2}：{3}", _table.mc_area, _table.mc, LangUtil.GetLanguageText("座位数"), _table.rs);
            txtRs.Text = rs.ToString();
            txtRs.KeyPress += TextBoxKeyPress;

            // A null from `GetAll` becomes an empty list, so the `FindIndex` below and the index
            // lookup in confirm still work.
            _users = new Tb_UserBLL().GetAll() ?? new List<Tb_User>();
            cmbWaiter.Items.Add(LangUtil.GetLanguageText("不指定"));
            foreach (Tb_User user in _users)
            {
                cmbWaiter.Items.Add(user.name);
            }
            // `FindIndex` gives -1 when no user has the id, so the +1 selects index 0,
            // "unspecified". If the waiter is the third user (index 2), the combo selects 3.
            cmbWaiter.SelectedIndex = _users.FindIndex(t => t.id == id_jbr) + 1;

            // Any mode other than 2 selects dine-in.
            rdoWd.Checked = _flag_type == 2;
            rdoTs.Checked = !rdoWd.Checked;
            BindMember();
        }

        private void BindMember()
        {
            // Both the member and its `baseinfo` must be present to show name and phone; otherwise
            // the button shows the prompt text.
            btnMember.Text = _member?.baseinfo == null ? LangUtil.GetLanguageText("选择会员") : _member.baseinfo.name + " " + _member.baseinfo.phone;
        }

        /// <summary>
        /// 选择会员
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            // If the member dialog closes without raising `TransfEvent`, `_member` keeps its
            // previous value.
            using (FrmMember frm = new FrmMember(_member))
            {
                frm.TransfEvent += member =>
                {
                    _member = member;
                };
                frm.ShowDialog(this);
            }
            // The button is refreshed after the dialog closes, whatever the dialog's result.
            BindMember();
        }

        /// <summary>
        /// 人数加减
        /// </summary>
        private void Count_Click(object sender, EventArgs e)
        {
            // Text that does not parse gives 0, so minus gives -1 and plus gives 1, and the clamp
            // below shows 1 in both cases. From "3", plus gives 4 and minus gives 2.
            int.TryParse(txtRs.Text.Trim(), out int rs);
            rs = sender == btnRsAdd ? rs + 1 : rs - 1;
            txtRs.Text = (rs < 1 ? 1 : rs).ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Rejects text that is not an int (including values past the int range), 0 and
            // negatives.
            if (!int.TryParse(txtRs.Text.Trim(), out int rs) || rs <= 0)
            {
                using (Messages m = new Messages("请输入就餐人数", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Combo index k (k ≥ 1) maps to `_users[k-1]`; index 0 means no waiter.
            Tb_User user = cmbWaiter.SelectedIndex > 0 ? _users[cmbWaiter.SelectedIndex - 1] : null;
            int flag_type = rdoWd.Checked ? 2 : 1;

            // Edit mode saves nothing here; the `TransfEvent` subscriber applies the values.
            if (_isEdit)
            {
                TransfEvent?.Invoke(_member, user, rs, flag_type);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            Open(rs, user, flag_type);
        }

        /// <summary>
        /// 开台：生成桌台单据（随带菜品、茶位费），上传并把桌台置为占用
        /// </summary>
        private void Open(int rs, Tb_User user, int flag_type)
        {
            // An empty list counts as not ordered: there is no printing and no `dh_ls`. Because it
            // is not null, there is also no redirect to ordering at the end.
            bool ordered = _lines != null && _lines.Count > 0;
            Td_Pos_1 head = null;
            // One timestamp serves the table state, the line creation times and the write-back to
            // `_table`.
            DateTime rq_dinner = DateTime.Now;
            string dh_ls = string.Empty;
            // Disabled while the work runs to stop a second submit; the completion callback
            // re-enables it on every outcome.
            btnConfirm.Enabled = false;
            this.DoWorkAsync(br =>
            {
                // Rechecked on the worker because the table may have been opened elsewhere since
                // the table list was loaded; in that case nothing is saved.
                if (!new Tb_Dinnertable_StateBLL().IsCanOpen(_table.id))
                {
                    br.Success = false;
                    br.Message.Add("该桌台已开台，请刷新桌台后再试");
                    return br;
                }
                Td_Pos_1tBLL td_Pos_1tBLL = new Td_Pos_1tBLL();
                head = new Td_Pos_1
                {
                    id = Guid.NewGuid().ToString(),
                    id_table = _table.id,
                    paihao = _table.mc,
                    rs_table = rs,
                    flag_type = flag_type,
                    flag_channel = 1,
                    id_hy = _member?.baseinfo?.id ?? string.Empty,
                    id_jbr = user?.id ?? string.Empty,
                    bz = string.Empty
                };
                // The bill number is read once and written straight back to the same property
                // before the header is used; keep this read-then-write pair together.
                head.dh = td_Pos_1tBLL.BuildBillNumber;
                td_Pos_1tBLL.BuildBillNumber = head.dh;
                string now = rq_dinner.ToString("yyyy-MM-dd HH:mm:ss");

                // Works on a copy, so tea-seat lines are never added to the caller's `_lines`.
                // Kitchen printing and sell-out below use `_lines` (dishes only); the preliminary
                // bill uses `lines`, which includes tea-seat items.
                List<Line> lines = _lines == null ? new List<Line>() : _lines.ToList();
                //茶位费：堂食开台按人数加收茶位商品
                if (flag_type == 1 && new Ts_ParmBLL().Get("flag_teaseatfee") == "1")
                {
                    Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
                    foreach (Tb_Shopsp_Teaseat item in new Tb_Shopsp_TeaseatBLL().GetList())
                    {
                        // Skips a tea-seat product that already came in as a tea-seat line, so it
                        // is not charged twice.
                        if (lines.Any(t => t.id_sp == item.id_sp && t.flag_teaseat == 1))
                        {
                            continue;
                        }
                        Tb_Shopsp shopsp = shopspBLL.GetItem(new { id_sp = item.id_sp });
                        // A configured tea-seat product with no product record is logged and
                        // skipped; the table still opens.
                        if (shopsp == null)
                        {
                            FrmBase.Log.Info("茶位商品数据异常(" + item.id_sp + ")");
                            continue;
                        }
                        Line line = EntityUtil.Mapper<Line, Tb_Shopsp>(shopsp);
                        // The new line's `xh` is one past the current maximum: with `xh` 1, 2 and
                        // 5 it becomes 6, and it is 1 on an empty list.
                        line.xh = lines.Count == 0 ? 1 : lines.Max(t => t.xh) + 1;
                        // With `flag_peoplecount` "1" the quantity is the head count (4 diners →
                        // 4); otherwise it is 1.
                        line.sl = item.flag_peoplecount == "1" ? rs : 1;
                        line.zk = 1;
                        line.dj_ls = shopsp.dj_ls;
                        line.dj = shopsp.dj_ls;
                        line.id_shopsp = shopsp.id;
                        line.dw = shopsp.dw;
                        // The amount is price × quantity rounded to `_je_digit`, for example 2.00
                        // × 4 = 8.00. With `zk` 1 the discounted and receivable amounts equal it.
                        line.je = (line.dj * line.sl).Digit(_je_digit);
                        line.je_zk = line.je;
                        line.je_ys = line.je;
                        line.flag_teaseat = 1;
                        line.bz = string.Empty;
                        line.rq_create = now;
                        lines.Add(line);
                    }
                }

                List<Td_Pos_2_Query> body = new List<Td_Pos_2_Query>();
                // Lines are sorted by their `xh` and renumbered 1..n, so gaps such as 1, 2, 6
                // become 1, 2, 3; `sort_id` follows the new number.
                foreach (Line line in lines.OrderBy(t => t.xh))
                {
                    Td_Pos_2_Query item = EntityUtil.Mapper<Td_Pos_2_Query, Line>(line);
                    item.id = Guid.NewGuid().ToString();
                    // A line keeps its own creation time when it has one; otherwise it gets the
                    // opening time.
                    item.rq_create = string.IsNullOrEmpty(line.rq_create) ? now : line.rq_create;
                    item.id_bill = head.id;
                    item.id_shop = _table.id_shop;
                    item.xh = body.Count + 1;
                    item.sort_id = item.xh;
                    // The per-line flags travel in `json_str` as a serialized `Td_Pos_2_Ext`.
                    item.json_str = JsonConvert.SerializeObject(new Td_Pos_2_Ext()
                    {
                        flag_cc = line.flag_cc,
                        flag_dj = line.flag_dj,
                        flag_zddj = line.flag_zddj,
                        flag_zk = line.flag_zk,
                        flag_teaseat = line.flag_teaseat
                    });
                    body.Add(item);
                }
                head.je_mxtotal = body.Sum(t => t.je);
                head.je_ys_mxtotal = body.Sum(t => t.je_ys);
                head.je_yh_mxtotal = body.Sum(t => t.je_yh_total);
                head.je_yh_total = head.je_yh_mxtotal;
                // Packaging is counted only for takeaway.
                head.je_dabao_total = flag_type == 2 ? body.Sum(t => t.je_dabao) : 0;
                // For example, line receivables of 88 plus takeaway packaging of 2 give 90;
                // dine-in gives 88.
                head.je_ys = head.je_ys_mxtotal + head.je_dabao_total;

                // The bill number goes into the table state only when dishes were ordered with the
                // opening.
                dh_ls = ordered ? head.dh : string.Empty;
                List<Tb_Dinnertable_State> states = new List<Tb_Dinnertable_State>()
                {
                    new Tb_Dinnertable_State
                    {
                        id_masteruser = _table.id_masteruser,
                        id_shop = _table.id_shop,
                        dinnertable = _table.id,
                        dinnerrs = rs,
                        rq_dinner = rq_dinner,
                        je_dinner = head.je_ys,
                        flag_state = (byte)FlagTableState.Busy,
                        id_bill = head.id,
                        dh_ls = dh_ls,
                        maindinnertable = _table.maindinnertable
                    }
                };
                // The header, the lines and the table state go through one BLL call; `br` is
                // replaced by its result, and a failure stops before any printing.
                br = td_Pos_1tBLL.AddPosLsAndUpdateFoodTableState(states, FlagTableType.Open, head, body);
                if (!br.Success)
                {
                    return br;
                }

                if (ordered)
                {
                    //随开台下单的菜品：厨打、预结单、估清
                    PrinterBLL printBLL = new PrinterBLL();
                    // Kitchen tickets are printed from `_lines`, so tea-seat lines are never sent
                    // to the kitchen.
                    printBLL.Print_Cf(new Hashtable { { "_head", head }, { "_lines", _lines } });
                    // The preliminary bill prints unless the local setting `print_yjd` is "0"; a
                    // missing setting also prints.
                    if (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "print_yjd")?.value != "0")
                    {
                        printBLL.Print_Yjd(new Hashtable { { "_head", head }, { "_lines", lines } });
                    }
                    // Sell-out is recorded against the new bill id for the passed dishes only.
                    new SelloutFactory().Create().Sellout(_lines, head.id);
                }
                return br;
            }, br =>
            {
                // Re-enabled on failure so the user can retry; on success the form closes right
                // after.
                btnConfirm.Enabled = true;
                if (!br.Success)
                {
                    // Falls back to a generic message when the result carries none.
                    using (Messages m = new Messages(br.Message.FirstOrDefault() ?? "开台失败", false))
                    {
                        m.ShowDialog(this);
                    }
                    return;
                }
                FrmBase.Log.Info($"开台  桌台名:{_table.mc} 桌台ID:{_table.id} 单号:{head.dh} 人数:{rs}");
                // The shared table object is updated only after a successful save, with the same
                // values that were stored.
                _table.flag_state = (int)FlagTableState.Busy;
                _table.dinnerrs = rs;
                _table.rq_dinner = rq_dinner;
                _table.je_dinner = head.je_ys;
                _table.id_bill = head.id;
                _table.dh_ls = dh_ls;
                DialogResult = DialogResult.OK;
                // The form closes before the redirect, so the ordering screen is shown only after
                // this dialog has closed.
                Close();
                // Only a null dish list leads to ordering; an empty or filled list stays on the
                // caller's screen.
                if (_lines == null)
                {
                    //开台后进入点菜
                    NavbarController nav = new NavbarController();
                    // The static ordering form must be set before `Redirect` shows `nav.FrmTable`.
                    NavbarController._FrmTable = new FrmOrderTable(_table, _member, user, null, flag_type);
                    nav.FrmMain.Redirect(nav.FrmTable);
                }
            });
        }
    }
}

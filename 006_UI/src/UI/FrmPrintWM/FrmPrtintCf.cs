/*
 * Lists sales orders for one date and an optional search text, shows the chosen order's lines, and
 * reprints either a receipt or a kitchen ticket for it, depending on the print type passed to the
 * constructor. BindData builds a Hashtable filter and search_th runs the query off the UI thread.
 * When nothing is found locally, search_th falls back to an online lookup by keyword;
 * GetLsdataByZd instead pages online data for a chosen terminal. Either result lands in headList,
 * and FillHead pours one page into fixed row panels that BuildHead made once. FillHead
 * auto-selects the first row, loading its lines into bodyList and its payments into sksList, and
 * FillBody renders the lines. Row clicks reselect through Head_MouseClick, and the print handlers
 * map _selectedOrder, bodyList and sksList into print models for PrinterBLL.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;
using Utility.Common;
namespace UI
{
    /// <summary>
    /// 外卖单补打小票或补厨打单
    /// </summary>
    public partial class FrmPrtintCf : FormBase
    {
        /// <summary>
        /// Date text copied from the picker on each BindData call.
        /// </summary>
        private string datetime = string.Empty;
        /// <summary>
        /// Set only by GetPosLsListByXchf, which also stores the deserialized result here.
        /// </summary>
        private Model.TableOrderData _tableOrder;
        /// <summary>
        /// Order whose lines are shown. Both print handlers return early while it is null, and
        /// FillBody only clears the detail pane in that case. Searches and switching to local data
        /// reset it to null.
        /// </summary>
        private Model.Td_Ls_1c _selectedOrder;
        /// <summary>
        /// Orders from the last query. In local mode it holds every match and paging slices it; in
        /// terminal mode it holds only the page the server returned.
        /// </summary>
        private List<Model.Td_Ls_1c> headList = new List<Model.Td_Ls_1c>();
        /// <summary>
        /// Lines of the selected order. FillBody stores the list it receives here before appending
        /// its fee and total rows to a separate copy, so the print handlers read the real lines.
        /// </summary>
        private List<Model.Td_Ls_2c> bodyList = new List<Model.Td_Ls_2c>();
        /// <summary>
        /// Lines from the last online lookup for all returned orders; a selected online order takes
        /// its rows by matching id_bill.
        /// </summary>
        private List<Model.Td_Ls_2c> bodyList_online = new List<Model.Td_Ls_2c>();
        /// <summary>
        /// Payment rows of the selected order, read by both print handlers when building the "_sks"
        /// entry.
        /// </summary>
        private List<Model.Td_Ls_Skc> sksList = new List<Model.Td_Ls_Skc>();
        /// <summary>
        /// Payment rows from the last online lookup, filtered by id_bill like bodyList_online.
        /// </summary>
        private List<Model.Td_Ls_Skc> sksList_online = new List<Model.Td_Ls_Skc>();
        BLL.GrantBLL grantBLL = new BLL.GrantBLL();
        /// <summary>
        /// Field used by FillHead's refund checks and by the async queries. Several methods declare
        /// a local with the same name, which hides this field inside those methods.
        /// </summary>
        BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();
        BLL.Td_Ls_SkcBLL skBLL = new BLL.Td_Ls_SkcBLL();
        /// <summary>
        /// "re_print_xp" shows the receipt button and keeps every order whose bm_djlx is not
        /// "LS090". "re_print_cf" shows the kitchen button. Any other value shows neither button,
        /// and the search keeps only "LS010" orders.
        /// </summary>
        private string _print_type = string.Empty;
        /// <summary>
        /// Zero-based page index into the order list. It is static, so every instance of the form
        /// shares it and it keeps its value between openings until a search, source change or
        /// terminal pick resets it.
        /// </summary>
        public static int _headindex = 0;
        /// <summary>
        /// Rows per page, set by BuildHead as head.Height / 70; with head's laid-out height of 437
        /// this is 6.
        /// </summary>
        public static int _headsize;
        public static int _bodytotal = 0;
        public static int _bodyindex = 0;
        /// <summary>
        /// Set by BuildBody and FillBody as body.Height / 44 - 2; with body's laid-out height of
        /// 539 this is 12 - 2 = 10.
        /// </summary>
        public static int _bodysize;

        /// <summary>
        /// Builds the UI shell only. No orders are loaded until the Load event calls BindData.
        /// </summary>
        public FrmPrtintCf(string print_type = null)
        {
            InitializeComponent();
            _print_type = print_type;
            // Both buttons start hidden in the layout, so a print type other than these two leaves
            // both hidden.
            if (print_type == "re_print_xp")
            {
                btnPrintTicket.Visible = true;
                btnPrintkitchen.Visible = false;
            }
            else if (print_type == "re_print_cf")
            {
                btnPrintTicket.Visible = false;
                btnPrintkitchen.Visible = true;
            }
            // Row panels must exist before any FillHead call, because FillHead only fills and
            // hides panels that are already there.
            BuildHead(head);
            headPrevious.Click += (o, e) =>
            {
                // Already on the first page, so there is nothing earlier to show.
                if (_headindex < 1)
                {
                    return;
                }
                _headindex--;
                // In online terminal mode the server returns one page per request, so the
                // decremented index is sent back as a new query. Otherwise the previous page is
                // cut from the full headList held in memory.
                if (cb_ordersource.SelectedValue?.ToString() == "2" && lbl_selectLszd.Tag is Model.Ts_Lszd prevLszd)
                {
                    GetLsdataByZd(prevLszd.id);
                    return;
                }
                // The slice is passed as filterlist; it holds at most _headsize rows, so FillHead
                // does not slice it again.
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            headNext.Click += (o, e) =>
            {
                if (cb_ordersource.SelectedValue?.ToString() == "2" && lbl_selectLszd.Tag is Model.Ts_Lszd nextLszd)
                {
                    // The server reports no total, so a page shorter than _headsize counts as the
                    // last one. Example: _headsize 6 and a page of 4 rows stops here, while a full
                    // page of 6 allows another request, which may come back empty.
                    if (headList.Count < _headsize)
                    {
                        return;
                    }
                    _headindex++;
                    GetLsdataByZd(nextLszd.id);
                    return;
                }
                // Ceiling division gives the page count. Example: 13 orders with _headsize 6 gives
                // (13 + 5) / 6 = 3 pages, so index 2 is the last.
                int size = (headList.Count + _headsize - 1) / _headsize;
                if (_headindex == size - 1)
                {
                    return;
                }
                _headindex++;
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };
            // Adds the three-column header; FillBody later rebuilds it each time it redraws.
            BuildBody(body);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the form; the static paging fields keep their values afterwards.
            this.Close();
        }

        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            // Runs before the source combo gets its items, so this first query sees a null
            // SelectedValue, and the paging handlers treat that as local mode.
            BindData();

            // Shown text is translated, while the values "1" (local) and "2" (online) are what
            // every handler compares against.
            Dictionary<string, string> data_cbx = new Dictionary<string, string> { { LangUtil.GetLanguageText("本地数据"), "1" },
                { LangUtil.GetLanguageText("联网数据"), "2" } };
            cb_ordersource.DataSource = new BindingSource(data_cbx, null);
            cb_ordersource.DisplayMember = "Key";
            cb_ordersource.ValueMember = "Value";
        }

        private void BindData()
        {
            // Picker text comes in its custom "yyyy-MM-dd" format, which the range below relies on
            // when it appends a time of day.
            datetime = date_b.Text;
            BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();
            Hashtable ht = new Hashtable();
            // Picker text D becomes a range from "D 00:00:00" to "D 23:59:59"; empty text adds no
            // date filter at all.
            if (!string.IsNullOrEmpty(datetime))
            {
                ht.Add("rq", Model.SCBuild.Between(datetime + " 00:00:00", datetime + " 23:59:59"));
            }
            string keyword = txtSearch.Text.Trim();
            // A blank or whitespace-only keyword adds no "dh" filter, and search_th then skips the
            // online fallback.
            if (!string.IsNullOrEmpty(keyword))
            {
                ht.Add("dh", Model.SCBuild.Like(keyword));
            }
            search_th(keyword, ht);
        }

        /// <summary>
        /// Also wired to the date picker's ValueChanged. It clears the selection and returns to
        /// page 0 so an old page index cannot point past the new results.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            _selectedOrder = null;
            _headindex = 0;
            BindData();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            // Clearing the text also brings the placeholder back through Text_TextChanged before
            // the search reruns.
            txtSearch.Text = string.Empty;
            btnSearch_Click(null, null);
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a search, and it is handled on key release.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
        }
         
        private void Tab_Click(object sender, EventArgs e)
        {
            // Reloads with the current date and keyword without resetting the page or the
            // selection.
            BindData();
        }

        #region 单据、单据明细查询展示
        /// <summary>
        /// 加载单据
        /// </summary>
        /// <param name="container"></param>
        public void BuildHead(FlowLayoutPanel container)
        {
            // Makes the method idempotent: rows are built only once, and later calls leave the
            // existing panels alone.
            if (container.Controls.Count > 0)
            {
                return;
            }
            container.Controls.Clear();
            // Rows are a fixed 70 px tall, so the page size depends on the container height when
            // this runs.
            _headsize = container.Height / 70;
            for (int cc = 1; cc <= _headsize; cc++)
            {
                // Every row panel is named "content". FillHead and Head_MouseClick find rows by
                // this name plus the highlight color, and panels start hidden until FillHead gives
                // them data.
                Panel ct = new Panel { Name = "content", BackColor = Color.Transparent, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(350, 70), Visible = false };
                container.Controls.Add(ct);
                // The child names "rq", "table", "je", "hy" and "dh" are looked up with
                // Controls.Find in FillHead; renaming one leaves that field blank.
                Label rq = new Label { Name = "rq", Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(27, 27, 27), Location = new Point(10, 15), Size = new Size(150, 20), TextAlign = ContentAlignment.BottomLeft };
                ct.Controls.Add(rq);

                Label table = new Label { Name = "table", Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(107, 107, 107), Location = new Point(260, 40), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight };
                ct.Controls.Add(table);

                Label je = new Label { Name = "je", Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(27, 27, 27), Location = new Point(260, 15), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight };
                ct.Controls.Add(je);

                // The crown image sits at the left of the label, which is why FillHead pads the
                // member name with leading spaces.
                Label hy = new Label { Name = "hy", Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(107, 107, 107), Size = new Size(100, 20), AutoEllipsis = true, Location = new Point(160, 15), Image = Properties.Resources.crown, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, AutoSize = false, Padding = new Padding(0), Margin = new Padding(0) };
                ct.Controls.Add(hy);

                Label dh = new Label { Name = "dh", Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(107, 107, 107), Location = new Point(10, 40), Size = new Size(190, 20), TextAlign = ContentAlignment.TopLeft };
                ct.Controls.Add(dh);


                //类型图标
                XLabel ico_th = new XLabel { Name = "ico_th", _BackColor = Color.White, _Radius = 10, _Border = 1, _BorderColor = Color.FromArgb(243, 150, 26), _ForeColor = Color.FromArgb(243, 150, 26), Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(107, 107, 107), Location = new Point(200, 40), Size = new Size(50, 20), TextAlign = ContentAlignment.MiddleCenter,Text= LangUtil.GetLanguageText("已退货") };
                ct.Controls.Add(ico_th);

                // One-pixel separator at y 69, the last pixel row of the 70 px panel.
                Label line = new Label { Location = new Point(0, 69), Name = "line", Size = new Size(ct.Width, 1), BackColor = Color.FromArgb(228, 228, 228) };
                ct.Controls.Add(line);
                // Children receive the handler as well so a press anywhere in the row selects it;
                // Head_MouseClick maps a child back to its parent panel.
                foreach (Control control in ct.Controls)
                {
                    control.MouseDown += new MouseEventHandler(Head_MouseClick);
                }
                ct.MouseDown += new MouseEventHandler(Head_MouseClick);
            }
        }

        /// <summary>
        /// Shows one page of orders in the prebuilt rows, hides the unused rows, stores each order
        /// in its row's Tag, and auto-selects the first row. The first row's lines come from the
        /// local tables, or from the online lists when isonline is true.
        /// </summary>
        public void FillHead(FlowLayoutPanel container, List<Model.Td_Ls_1c> list, List<Model.Td_Ls_1c> filterlist = null, bool isonline = false)
        {
            List<Model.Td_Ls_1c> _list = list != null ? list : new List<Model.Td_Ls_1c>();
            BLL.MemberBLL memberBLL = new BLL.MemberBLL();
            // filterlist, when given, replaces list completely, even if it is empty.
            if (filterlist != null)
            {
                _list = filterlist;
            }
            // Slices only when there is more than one page. Example: 13 orders, _headindex 1 and
            // _headsize 6 give orders 6 to 11. A caller's ready-made slice is never longer than a
            // page, so it passes through unchanged.
            if (_list.Count > _headsize)
            {
                _list = _list.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }
            // With no rows to show, the detail pane is redrawn from an empty line list so lines
            // from the previous selection disappear.
            if (_list.Count == 0)
            {
                FillBody(body, new List<Model.Td_Ls_2c>());
            }
            // Walks the existing row panels, so at most _headsize orders are ever shown.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Model.Td_Ls_1c data = null;
                if (_list.Count > i)
                {
                    data = _list[i];
                }
                Control control = container.Controls[i];
                if (data == null)
                {
                    control.Visible = false;
                    continue;
                }
                control.Visible = true;
                Control je = control.Controls.Find("je", true).FirstOrDefault();
                if (je != null)
                {
                    // Amount is rounded with the form's _je_digit precision.
                    je.Text = "¥" + data.je_ys.Digit(_je_digit).ToString();
                }
                Control rq = control.Controls.Find("rq", true).FirstOrDefault();
                if (rq != null)
                {
                    rq.Text = Convert.ToDateTime(data.rq).ToString("yyyy-MM-dd HH:mm:ss");
                }
                Control dh = control.Controls.Find("dh", true).FirstOrDefault();
                if (dh != null)
                {
                    dh.Text = data.dh;
                }
                Control hy = control.Controls.Find("hy", true).FirstOrDefault();
                // Member name is fetched per row; a missing member record leaves only the padding
                // spaces.
                if (hy != null && !string.IsNullOrEmpty(data.id_hy))
                {
                    Model.Baseinfo vipInfo = memberBLL.GetItem(data.id_hy);
                    hy.Text = "    " + vipInfo?.name;
                    hy.Visible = true;
                }

                // Rows without a member hide the label, because a reused panel may still show the
                // previous order's member.
                if (string.IsNullOrEmpty(data.id_hy))
                {
                    hy.Visible = false;
                }
                Control ico_th = control.Controls.Find("ico_th", true).FirstOrDefault();
                if (ico_th != null)
                {
                    // A partial refund shows the default "已退货" badge. Otherwise, an order that
                    // IsAlreadyLS090 reports as false shows "反结账". The badge stays hidden only
                    // when neither case holds.
                    ico_th.Visible = false;
                    ico_th.Text = LangUtil.GetLanguageText("已退货");
                    var isRefund = BLL.IsAlreadyRefund(data.id);//是否已经部分退货
                    if (!isRefund)//没有退货则判断是否已经反结账
                    {
                        isRefund = !BLL.IsAlreadyLS090(data.id);
                        if (isRefund)
                        {
                            ico_th.Text =LangUtil.GetLanguageText("反结账");
                        }
                    }
                    ico_th.Visible = isRefund;
                }
                Control paihao = control.Controls.Find("table", true).FirstOrDefault();
                if (paihao != null)
                {
                    paihao.Text = data.paihao;
                }
                // Selection is marked only by the background color 222,236,250. The old highlight
                // is found by that exact color, so it must match the one used in Head_MouseClick.
                if (i == 0)
                {
                    Control ctl = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
                    if (ctl != null)
                    {
                        ctl.BackColor = Color.White;
                    }
                    control.BackColor = Color.FromArgb(222, 236, 250);
                    _selectedOrder = data;
                    // Local orders load their lines and payments from the local tables; online
                    // orders filter the lists kept from the last online lookup.
                    if (!isonline)
                    {
                        bodyList = new BLL.Td_Ls_2cBLL().GetList(data.id);
                        sksList = skBLL.GetList(data.id);
                    }
                    else
                    {
                        bodyList = bodyList_online.Where(a => a.id_bill == data.id).ToList();
                        sksList = sksList_online.Where(a => a.id_bill == data.id).ToList();
                    }
                    FillBody(body, bodyList);
                }
                // The order is stored in Tag so a later click on the row can recover it.
                control.Tag = data;
            }
        }

        /// <summary>
        /// Selects the clicked row: it resolves the row panel, moves the highlight, and loads that
        /// order's lines and payments. Local tables are tried first, and the online lists are used
        /// only when the local query returns no rows.
        /// </summary>
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            Panel gd = null;
            // A Panel sender is the row itself; any other control is taken to be a child whose
            // parent is the row.
            if (sender is Panel)
            {
                gd = (Panel)sender;
            }
            else if (sender is Control)
            {
                if (((Control)sender).Parent is Panel parent)
                {
                    gd = parent;
                }
            }
            // Searches the row's container for the row still carrying the highlight color and
            // clears it.
            Control cl = gd.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
            if (cl != null)
            {
                cl.BackColor = Color.White;
            }
            gd.BackColor = Color.FromArgb(222, 236, 250);
            if (gd.Tag is Model.Td_Ls_1c data)
            {
                _selectedOrder = data;
                bodyList = new BLL.Td_Ls_2cBLL().GetList(data.id);
                if (bodyList.Count <= 0)
                {
                    bodyList = bodyList_online.Where(a => a.id_bill == data.id).ToList();
                }
                // Line paging restarts at zero for the newly selected order.
                _bodyindex = 0;
                FillBody(body, bodyList);
                // Payments are reloaded after the lines are drawn; FillBody does not read sksList.
                sksList = new BLL.Td_Ls_SkcBLL().GetList(data.id);
                if (sksList.Count <= 0)
                {
                    sksList = sksList_online.Where(a => a.id_bill == data.id).ToList();
                }
            }
        }

        /// <summary>
        /// 加载单据明细
        /// </summary>
        /// <param name="container"></param>
        public void BuildBody(FlowLayoutPanel body)
        {
            // Same build-once guard as BuildHead.
            if (body.Controls.Count > 0)
            {
                return;
            }
            body.Controls.Clear();

            int header_height = 45;//表头高度	
            int bodyitem_height = 44;//单据明细高度	
            int body_width = body.Width;
            _bodysize = body.Height / bodyitem_height - 2;//单据明细可以容纳的数量（计算）	 

            var headers = new[] { new { key = LangUtil.GetLanguageText("菜品名称"), val = "body01" }, new { key = LangUtil.GetLanguageText("数量"), val = "body02" }, new { key = LangUtil.GetLanguageText("小计"), val = "body03" } };
            FlowLayoutPanel _header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(body_width, header_height),
            };
            foreach (var data in headers)
            {
                Label lab = new Label
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = bodyitem_height,
                    Text = data.key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                if (data.val == "body01")
                {
                    lab.Width = (int)(body_width * 0.4);
                }
                else if (data.val == "body02")
                {
                    lab.Width = (int)(body_width * 0.3);
                }
                else if (data.val == "body03")
                {
                    lab.Width = body_width - (int)(body_width * 0.7);
                }
                _header.Controls.Add(lab);
            }
            body.Controls.Add(_header);
        }

        /// <summary>
        /// Redraws the detail pane for _selectedOrder. It fills in product names and specs, drops
        /// rows with id "0", and appends fee rows "-1" and "-2" plus a total row "0". Each line is
        /// drawn as a three-column row whose height grows with its extra labels.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Model.Td_Ls_2c> list, List<Model.Td_Ls_2c> filterlist = null)
        {
            // Clears the real body field, so the container argument only receives the new rows
            // further down.
            body.Controls.Clear();
            if (_selectedOrder == null)
            {
                return;
            }
            if (list == null)
            {
                list = new List<Model.Td_Ls_2c>();
            }
            // bodyList takes the caller's list object; the filtered copy made below, with its
            // synthetic rows, is never stored back.
            bodyList = list;

            int header_height = 45;//表头高度	
            int bodyitem_height = 44;//单据明细高度	
            int body_width = body.Width;
            _bodysize = body.Height / bodyitem_height - 2;//单据明细可以容纳的数量（计算）	 

            // Header texts here are not passed through LangUtil, unlike those built in BuildBody.
            var headers = new[] { new { key = "菜品名称", val = "body01" }, new { key = "数量", val = "body02" }, new { key = "小计", val = "body03" } };
            FlowLayoutPanel _header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(body_width, header_height),

            };
            foreach (var data in headers)
            {
                Label lab = new Label
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = bodyitem_height,
                    Text = data.key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                if (data.val == "body01")
                {
                    lab.Width = (int)(body_width * 0.4);
                }
                else if (data.val == "body02")
                {
                    lab.Width = (int)(body_width * 0.3);
                }
                else if (data.val == "body03")
                {
                    lab.Width = body_width - (int)(body_width * 0.7);
                }
                _header.Controls.Add(lab);
            }
            body.Controls.Add(_header);

            BLL.Tb_ShopspBLL _shopspBLL = new BLL.Tb_ShopspBLL();
            // For takeout-platform orders the first column shows bz instead of mc, and the remark
            // line further down is suppressed.
            var isPlatform=_shopspBLL.IsTakeoutPlatform(_selectedOrder.bm_djlx_origin);
            BLL.Tb_ShopspBLL shopspBLL = new BLL.Tb_ShopspBLL();
            foreach (var item in list)
            {
                // Lines whose id_sp and id_shopsp are both "0" get a translated placeholder name
                // and unit. Other lines copy mc and gg from the product lookup, which become null
                // when no product matches.
                if (item.id_sp == "0" && item.id_shopsp == "0")
                {
                    item.mc = LangUtil.GetLanguageText("无码商品");
                    item.gg = LangUtil.GetLanguageText("个"); 
                }
                else
                {
                    var bm = shopspBLL.GetList(new { id = item.id_sp }).ToList().FirstOrDefault();
                    item.mc = bm?.mc;
                    item.gg = bm?.gg;
                }
            }
            // Afterwards the only row with id "0" is the total appended below. Every later check
            // treats id "0" as the total: bold text, a "¥" prefix, no separator and no extra
            // labels.
            list = list.Where(a => a.id != "0").ToList();
            // Fee rows have sl 0, so their quantity cell stays blank and they add nothing to the
            // total quantity.
            if (_selectedOrder.je_dabao_total > 0)
            {
                list.Add(new Model.Td_Ls_2c { id = "-1", mc = LangUtil.GetLanguageText("打包费"), sl = 0, je_ys = _selectedOrder.je_dabao_total });
            }
            if (_selectedOrder.je_fwf > 0)
            {
                list.Add(new Model.Td_Ls_2c { id = "-2", mc = LangUtil.GetLanguageText("服务费"), sl = 0, je_ys = _selectedOrder.je_fwf });
            }
            // The total sums sl over real lines and je_ys - je_yh_fp over every row in the copy,
            // fee rows included. Example: two lines with je_ys 20 and 10 and je_yh_fp 2 and 0, and
            // no fees, give a total of 28.
            list.Add(new Model.Td_Ls_2c
            {
                id = "0",
                mc = LangUtil.GetLanguageText("合计"),
                sl = list.Sum(s => s.sl),
                je_ys = list.Sum(a => a.je_ys - a.je_yh_fp)
            });//合计
            foreach (var data in list)
            {
                //单据明细
                FlowLayoutPanel _item = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, 120),
                    Visible = true,
                };
                //分割显示面板
                FlowLayoutPanel _layout_head = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, 1),
                    Visible = true,
                };
                // Sums the label heights of the first column: name 30 (40 for the total), plus 20
                // for the spec line and 30 for each of discount, price change, remark and gift.
                // Example: a line with a spec and a discount is 30 + 20 + 30 = 80 px.
                int _itemlength = 0;
                FlowLayoutPanel _layout1 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(body.Width * 0.4), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };
                var _headitem_01 = new Label
                {
                    Name = "lab_productName",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    Font = data.id == "0" ? new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = data.id == "0" ? 40 : 30,
                    AutoSize = false,
                    Width = _layout1.Width,
                    Text = isPlatform? data.bz: data.mc,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                _itemlength += _headitem_01.Height;
                _layout1.Controls.Add(_headitem_01);

                #region 套餐配料特殊要求
                // Builds the spec line. The product's gg is used only when the line has no taocan;
                // meal items become "name*qty" joined by commas; taste kw and jl entries follow,
                // each group led by ";". Example: kw texts A and B and jl C with sl 2 give
                // ";A;B;C*2".
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(data.id_sp))
                {
                    string gg = _shopspBLL.GetItem(new { id = data.id_sp })?.gg;
                    if (!string.IsNullOrEmpty(gg)&& string.IsNullOrEmpty(data.taocan))
                    {
                        sb.Append(gg);
                    }
                    // A null taocan is passed as an empty string, and only a non-null result is
                    // appended.
                    var taocan = Utility.JsonConvert.DeserializeObject<List<Model.MealItem>>(data.taocan ?? "");
                    if (taocan != null)
                    {
                        string mealName = string.Join(",", taocan.Select(s => s.name + "*" + s.sl.Digit(0)).ToArray());
                        sb.Append(mealName);
                    }
                }
                if (!string.IsNullOrEmpty(data.taste))
                {
                    var peiliao = Utility.JsonConvert.DeserializeObject<Model.Tastes>(data.taste);
                    if (peiliao != null)
                    {
                        if (peiliao.kw.Any())
                        {
                            sb.Append(";");
                            string kw = string.Join(";", peiliao.kw.Select(s => s.text).ToArray());
                            sb.Append(kw);
                        }
                        if (peiliao.jl.Any())
                        {
                            sb.Append(";");
                            string ingredientsName = string.Join(";", peiliao.jl.Select(s => s.text + "*" + (Convert.ToInt32(s.sl)).ToString()).ToArray());
                            sb.Append(ingredientsName);
                        }
                    }
                }
                // The spec label is a single 20 px line with ellipsis, so long text is cut off
                // visually.
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    var _headitem_03 = new Label
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 20,
                        Text = sb.ToString(),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Width = _layout1.Width,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    _itemlength += _headitem_03.Height;
                    _layout1.Controls.Add(_headitem_03);
                }
                #endregion

                #region 折扣
                // Shown only for zk strictly between 0 and 1, so 0 and 1 both mean no discount
                // here; the total row never gets one.
                if (data.zk > 0 && data.zk < 1 && data.id != "0")
                {
                    var _headitem_02 = new Label
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("折扣")  + "：" + data.zk.Digit(_zk_digit),
                        AutoSize = false,
                        Width = _layout1.Width,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    _itemlength += _headitem_02.Height;
                    _layout1.Controls.Add(_headitem_02);
                }
                #endregion


                #region 改价
                // Shown when dj is positive and differs from both dj_ls and dj_hy; the text shows
                // je, not dj.
                if (data.dj_ls != data.dj && data.dj != data.dj_hy && data.dj > 0 && data.id != "0")
                {
                    var _headitem_025 = new Label
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("改价") + "：" + data.je.Digit(_je_digit),
                        AutoSize = false,
                        Width = _layout1.Width,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    _itemlength += _headitem_025.Height;
                    _layout1.Controls.Add(_headitem_025);
                }
                #endregion


                #region 备注
                // Platform orders already show bz as the name, so the remark label is skipped for
                // them; it also needs je above 0.
                if (!string.IsNullOrEmpty(data.bz) && data.je > 0 && data.id != "0"&&!isPlatform)
                {
                    var _headitem_05 = new Label
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text =LangUtil.GetLanguageText("备注") + "：" + data.bz,
                        AutoSize = false,
                        Width = _layout1.Width,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    _itemlength += _headitem_05.Height;
                    _layout1.Controls.Add(_headitem_05);
                }
                #endregion

                #region 赠送
                // A line with je 0 and a positive quantity is labelled as a gift, and bz is
                // appended to the label text.
                if (data.je == 0 && data.sl > 0 && data.id != "0")
                {
                    var _headitem_06 = new Label
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text =LangUtil.GetLanguageText("赠送") + "：" + data.bz,
                        AutoSize = false,
                        Width = _layout1.Width,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    _itemlength += _headitem_06.Height;
                    _layout1.Controls.Add(_headitem_06);
                }
                #endregion
                // The row and both remaining columns take the first column's height so the cells
                // line up.
                _layout1.Height = _itemlength;
                _item.Height = _layout1.Height;
                _item.Controls.Add(_layout1);
                FlowLayoutPanel _layout2 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(body.Width * 0.3), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };
                // Quantity is left blank when sl is not positive, which covers the fee rows.
                var _headitem_2 = new Label
                {
                    Name = "lab_sl",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    Font = data.id == "0" ? new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    AutoSize = false,
                    Width = _layout2.Width,
                    Text = data.sl > 0 ? data.sl.Digit(_sl_digit).ToString() : "",
                    TextAlign = ContentAlignment.MiddleCenter
                };
                _layout2.Height = _layout1.Height;
                _layout2.Controls.Add(_headitem_2);
                _item.Controls.Add(_layout2);

                FlowLayoutPanel _layout3 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(body.Width * 0.2), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };
                // Subtotal is je_ys minus je_yh_fp, with "¥" only on the total row.
                var _headitem_3 = new Label
                {
                    Name = "lab_xj",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = _layout3.Width,
                    Font = data.id == "0" ? new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    Text = (data.id == "0" ? "¥" : "") + (data.je_ys - data.je_yh_fp).Digit(_je_digit).ToString(),
                    TextAlign = ContentAlignment.MiddleRight
                };
                _layout3.Height = _layout1.Height;
                _layout3.Controls.Add(_headitem_3);
                _item.Controls.Add(_layout3);
                container.Controls.Add(_item);
                if (data.id != "0")
                {
                    container.Controls.Add(_layout_head);
                }
            }
            // Both reprint types stop here and keep the button visibility chosen in the
            // constructor; only other print types go on to evaluate order state.
            if (_print_type == "re_print_xp"|| _print_type == "re_print_cf")
            {
                return;
            }
            BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();
            var isRefundFp = BLL.IsAlreadyRefund1(_selectedOrder.id);
            var isaccount = BLL.IsAlreadyLS090(_selectedOrder.id);
            skBLL.GetPayTypesByBillId(_selectedOrder.id);
            // The kitchen button needs both IsAlreadyLS090 and IsAlreadyRefund1 to be true.
            if (!isaccount|| !isRefundFp)
            {
                btnPrintkitchen.Visible = false;
            }
            else
            {
                btnPrintkitchen.Visible = true;
            }
            if (string.IsNullOrEmpty(_print_type) || _print_type != "re_print_cf")
            {
                btnPrintkitchen.Visible = false;
            }
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reprints the selected order's receipt. Payments are re-read with GetListBeforeNotUpload
        /// and fall back to the online list when that returns none. Takeout-platform orders go to
        /// Print_Wmd with "real_pay_je" "0", and other orders to Print_Jzd.
        /// </summary>
        private void btnPrintTicket_Click(object sender, EventArgs e)
        {
            if (_selectedOrder == null)
            {
                return;
            }
            var head = _selectedOrder;
            BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();
            sksList = skBLL.GetListBeforeNotUpload(head.id);
            if (sksList.Count <= 0)
            {
                sksList = sksList_online.Where(a => a.id_bill == head.id).ToList();
            }
            Model.Td_Pos_1 _head = head.Mapper<Model.Td_Pos_1, Model.Td_Ls_1c>();
            // Rows "-1" and "0" are excluded before mapping so no fee or total rows are printed.
            List<Model.Line> _lines = bodyList.Where(s => (s.id != "-1" && s.id != "0")).ToList().Mapper<Model.Line, Model.Td_Ls_2c>();
            BLL.Tb_ShopspBLL shopspBLL = new BLL.Tb_ShopspBLL();
            foreach (var item in _lines)
            {
                var line = _lines.FirstOrDefault(t => t.id == item.id);
                if (line != null)
                {
                    // No-code lines get an untranslated placeholder, except on platform orders,
                    // where name and unit are set to null. Other lines are refreshed from the
                    // product table, including id_spfl.
                    if (line.id_sp == "0" && line.id_shopsp == "0")
                    {
                        if (!BLL.IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            line.mc = "无码商品";
                            line.gg = "个";
                        }
                        else
                        {
                            line.mc = null;
                            line.gg = null;

                        }

                    }
                    else
                    {
                        var y = shopspBLL.GetItem(new { id = line.id_sp });
                        line.mc = y?.mc;
                        line.id_spfl = y?.id_spfl;
                        line.gg = y?.gg;
                    }
                }
            }
            // PrinterBLL reads the order, lines, payments and title from this table under these
            // exact keys.
            Hashtable goods = new Hashtable();
            var _skds = sksList.Mapper<Model.Td_Pos_Sk, Model.Td_Ls_Skc>();
            goods.Add("_head", _head);
            goods.Add("_lines", _lines);
            goods.Add("_sks", _skds);
            BLL.PrinterBLL daBLL = new BLL.PrinterBLL();
            Model.BaseResult breulst;
            if (BLL.IsTakeoutPlatform(_head.bm_djlx_origin))
            {
                goods.Add("_title", "外卖单");
                goods.Add("real_pay_je", "0");
                breulst = daBLL.Print_Wmd(goods);
                FrmBase.Log.Info("外卖单打印 " + breulst.Message.FirstOrDefault());
            }
            else
            {
                goods.Add("_title", "结账单");
                breulst = daBLL.Print_Jzd(goods);
            }
            // Any non-empty first message is shown in a dialog, whether the print succeeded or
            // not.
            if (!string.IsNullOrEmpty(breulst.Message.FirstOrDefault()))
            {
                using (Utility.Messages msg = new Utility.Messages(breulst.Message.FirstOrDefault()))
                {
                    msg.ShowDialog();
                }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Clicking the placeholder label hands focus to the text box underneath it.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The placeholder is visible only while the box is empty.
                lblSearch.Visible = (txtSearch.Text.Length < 1);
            }
        }

        /// <summary>
        /// 补厨打单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintkitchen_Click(object sender, EventArgs e)
        {
            if (_selectedOrder == null)
            {
                return;
            }
            var head = _selectedOrder;
            BLL.Td_Ls_1cBLL BLL = new BLL.Td_Ls_1cBLL();
            Model.Td_Pos_1 _head = head.Mapper<Model.Td_Pos_1, Model.Td_Ls_1c>();
            List<Model.Line> _lines = bodyList.Where(s => (s.id != "-1" && s.id != "0")).ToList().Mapper<Model.Line, Model.Td_Ls_2c>();

            BLL.Tb_ShopspBLL shopspBLL = new BLL.Tb_ShopspBLL();
            foreach (var item in _lines)
            {
                var line = _lines.FirstOrDefault(t => t.id == item.id);
                if (line != null)
                {
                    if (line.id_sp == "0" && line.id_shopsp == "0")
                    {
                        if (!BLL.IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            line.mc = "无码商品";
                            line.gg = "个";
                        }
                        else
                        {
                            line.mc = "";
                            line.gg = "";

                        }

                    }
                    else
                    {
                        var y = shopspBLL.GetItem(new { id = line.id_sp });
                        line.mc = y?.mc;
                        line.id_spfl = y?.id_spfl;
                        line.gg = y?.gg;
                    }
                }
            }
            Hashtable goods = new Hashtable();
            var _skds = sksList.Mapper<Model.Td_Pos_Sk, Model.Td_Ls_Skc>();
            string print_title = string.Empty;
            goods.Add("_title", print_title + "补厨打单");
            goods.Add("_head", _head);
            goods.Add("_lines", _lines);
            goods.Add("_sks", _skds);
            BLL.PrinterBLL daBLL = new BLL.PrinterBLL();

            var breulst = daBLL.Print_Cf(goods);
            if (!string.IsNullOrEmpty(breulst.Message.FirstOrDefault()))
            {
                using (Utility.Messages msg = new Utility.Messages(breulst.Message.FirstOrDefault()))
                {
                    msg.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Worker: queries with the filter, keeps the orders allowed for the print type, and sorts
        /// them newest first. When nothing matches and the trimmed keyword has at least 6
        /// characters, it asks the online service instead, passing "1" for receipt reprints and "0"
        /// otherwise. Completion: shows an error, or refreshes headList, the rows and the count.
        /// </summary>
        private void search_th(string keyword, Hashtable ht)
        {
            // Captured by both lambdas: the worker sets it and the completion reads it, so it is
            // only meaningful when the completion runs after the worker.
            bool isonline = false;
            //获取单号单据数据
            AsyncExtension.DoWorkAsync(this,
                br =>
                {
                    var list = BLL.GetList(ht);
                    if (_print_type == "re_print_xp")
                    {
                        list = list.Where(a => a.bm_djlx != "LS090").OrderByDescending(t => t.rq).ToList();
                    }
                    else
                    {
                        list = list.Where(a => a.bm_djlx == "LS010").OrderByDescending(t => t.rq).ToList();
                    }
                    if (list.Count() > 0)
                    {
                        br.Success = true;
                        br.Data = list;
                    }
                    else if (keyword != "" && keyword.Length >= 6)
                    {
                        // The service result replaces br. Only a Td_Ls_Th_Packet is mapped; the
                        // online line and payment lists are replaced only when the packet carries
                        // them.
                        br = BLL.GetLsDataByTh(keyword, _print_type == "re_print_xp" ? "1" : "0");
                        if (br.Data is Model.Td_Ls_Th_Packet item)
                        {
                            br.Data = item.head.ToList().Mapper<Model.Td_Ls_1c, Model.Td_Ls_1>();
                            if (item.body != null)
                            {
                                bodyList_online = item.body.ToList().Mapper<Model.Td_Ls_2c, Model.Td_Ls_2>();
                            }
                            if (item.skdata != null)
                            {
                                sksList_online = item.skdata.ToList().Mapper<Model.Td_Ls_Skc, Model.Td_Ls_Sk>();
                            }
                        }
                        // Marks the result as online even when the service returned no packet.
                        isonline = true;
                    }
                    else
                    {
                        br.Success = true;
                        br.Data = new List<Model.Td_Ls_1c>();
                    }
                    return br;
                },
            br =>
            {
                if (!br.Success)
                {
                    var ss = br.Message.FirstOrDefault();
                    // An empty message is replaced with a default text before it is logged and
                    // shown.
                    ss = string.IsNullOrEmpty(ss) ? "查询单据失败" : ss;
                    FrmBase.Log.Info(string.Format(ss));
                    using (Utility.Messages msg = new Utility.Messages(ss,true))
                    {
                        msg.ShowDialog(this);
                    }
                }
                else
                {
                    // When Data is not an order list, headList keeps its previous contents and
                    // those are redrawn.
                    if (br.Data is List<Model.Td_Ls_1c> list)
                    {
                        headList = list;
                    }
                    // The whole list is passed, so FillHead cuts the current page itself.
                    FillHead(head, headList, null, isonline);
                    label1.Text = string.Format("{0}（{1}）", LangUtil.GetLanguageText("单据列表"), headList.Count());
                    // Scroll support is re-initialised on the detail pane after each refresh.
                    PanelScrollHelper.InitializePanelScroll(body);
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// Queries with the search text, deserializes br.Data as a string of TableOrderData, maps
        /// its data items into headList, and shows the current page slice.
        /// </summary>
        public void GetPosLsListByXchf()
        {
            AsyncExtension.DoWorkAsync(this,
                br =>
                {
                    br = BLL.GetPosLsListByXchf(txtSearch.Text);
                    return br;
                },
            br =>
            {
                if (br.Success)
                {
                    var _list = Utility.JsonConvert.DeserializeObject<Model.TableOrderData>(br.Data.ToString());
                    headList = _list.data.Mapper<Model.Td_Ls_1c, Model.DataItem>();
                    _tableOrder = _list;
                    FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// Any source change resets paging. Local mode greys the terminal picker, clears the
        /// selection and reloads. Online mode only enables the picker; its data arrives after a
        /// terminal is chosen.
        /// </summary>
        private void cb_ordersource_SelectedValueChanged(object sender, EventArgs e)
        {
            _headindex = 0;
            if (cb_ordersource.SelectedValue.ToString() == "1")
            {
                lbl_selectLszd.BackColor = Color.FromArgb(242, 242, 242);
                _selectedOrder = null;
                _headindex = 0;
                BindData();
                txtSearch.Text = "";
            }
            else if (cb_ordersource.SelectedValue.ToString() == "2")
            {
                lbl_selectLszd.BackColor = Color.White;
            }
        }

        private void label5_Click(object sender, EventArgs e)
        {
            // Terminal selection is ignored in local mode.
            if (cb_ordersource.SelectedValue.ToString() == "1")
            {
                return;
            }
            // The current terminal in Tag is passed in as the initial choice.
            using (FrmSelectLszd f = new FrmSelectLszd(lbl_selectLszd.Tag != null ? lbl_selectLszd.Tag as Model.Ts_Lszd : null))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    lbl_selectLszd.Text = f._tb_lszd.computer;
                    // Tag holds the chosen terminal; the paging handlers check it to decide
                    // whether to page through the server.
                    lbl_selectLszd.Tag = f._tb_lszd;
                    _headindex = 0;
                    GetLsdataByZd(f._tb_lszd.id);
                }
                else
                {
                    // Cancelling clears Tag, which sends the paging buttons back to in-memory
                    // paging of headList.
                    lbl_selectLszd.Text = LangUtil.GetLanguageText("请选择零售终端");
                    lbl_selectLszd.Tag = null;
                }
            }
        }

        /// <summary>
        /// Fetches one server page of orders for a terminal, filtered by keyword and the picker
        /// date, then shows it like search_th does. It returns early when both the terminal id and
        /// the keyword are empty.
        /// </summary>
        private void GetLsdataByZd(string id_lszd)
        {
            try
            {
                string keyword = txtSearch.Text.Trim();
                if (string.IsNullOrEmpty(id_lszd)&&string.IsNullOrEmpty(keyword))
                {
                    return;
                }
                bool isonline = true;
                //获取单据数据
                AsyncExtension.DoWorkAsync(this,
                    br =>
                    {
                        Hashtable ht = new Hashtable();
                        // The keyword is sent as-is, not wrapped in the Like filter used locally.
                        ht.Add("dh", keyword);
                        ht.Add("id_lszd", id_lszd);
                        // The same picker text is sent as both bounds, so one day is requested.
                        ht.Add("rq_begin", date_b.Text);
                        ht.Add("rq_end", date_b.Text);
                        // Sends the form's zero-based page index and its row-per-page count.
                        ht.Add("page", _headindex);
                        ht.Add("pageSize", _headsize);
                        br = BLL.GetPageLsDataList(ht);
                        if (br.Data is Model.Td_Ls_Th_Packet item)
                        {
                            br.Data = item.head.ToList().Mapper<Model.Td_Ls_1c, Model.Td_Ls_1>();
                            if (item.body != null)
                            {
                                bodyList_online = item.body.ToList().Mapper<Model.Td_Ls_2c, Model.Td_Ls_2>();
                            }
                            if (item.skdata != null)
                            {
                                sksList_online = item.skdata.ToList().Mapper<Model.Td_Ls_Skc, Model.Td_Ls_Sk>();
                            }
                            isonline = true;
                        }
                        return br;
                    },
                br =>
                {
                    if (!br.Success)
                    {
                        var ss = br.Message.FirstOrDefault();
                        ss = string.IsNullOrEmpty(ss) ? "查询单据失败" : ss;
                        FrmBase.Log.Info(string.Format(ss));
                        using (Utility.Messages msg = new Messages(ss, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        if (br.Data is List<Model.Td_Ls_1c> list)
                        {
                            headList = list;
                        }
                        // The server page never exceeds _headsize rows, so FillHead shows it
                        // without slicing.
                        FillHead(head, headList, null, isonline);
                        // The count shown is the number of rows on this page, not a total.
                        label1.Text = string.Format("{0}（{1}）", LangUtil.GetLanguageText("单据列表"), headList.Count);
                        PanelScrollHelper.InitializePanelScroll(body);
                    }
                }, true, 0, null, true);
            }
            catch (Exception ex)
            {
                // Exceptions caught here are only logged, with no message shown to the user.
                FrmBase.Log.Info(ex.Message);
            }

        }
    }
}

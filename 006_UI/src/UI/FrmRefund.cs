/*
 * Shows a paged list of sales bills on the left and the selected bill's lines on the right, and
 * offers refund, ticket printing, kitchen printing or reverse checkout depending on the mode
 * string given to the constructor. The constructor picks the visible action button and tab row,
 * sizes the list slots through BuildHead and draws the detail header through BuildBody. Data flows
 * from BindData or GetPosLsListByXchf, through search_th or the table-order callback, into
 * FillHead, which selects the first row and calls FillBody; a click on a row takes the same path
 * through Head_MouseClick. The selected bill, its lines and its payment rows live in shared fields
 * that every action handler reads, so a row must be selected before any action does work.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;
using static Utility.Common.PanelScrollHelper;

namespace UI
{
    public partial class FrmRefund : FormBase
    {
        /// <summary>
        /// Text of the date picker at the last BindData call; when it is empty the date filter is
        /// left out of the query.
        /// </summary>
        private string datetime = string.Empty;
        /// <summary>
        /// Set only by the table-order load; FillHead and Head_MouseClick look up each bill's body
        /// and sks here by id while isTableOrder is true.
        /// </summary>
        private TableOrderData _tableOrder = null;

        /// <summary>
        /// Holds every bill of the current query, not just the visible page; the paging handlers
        /// and FillHead slice it by _headindex and _headsize.
        /// </summary>
        List<Td_Ls_1c> headList = new List<Td_Ls_1c>();
        /// <summary>
        /// Lines of the selected bill. FillBody reassigns it to the list it receives and fills in
        /// mc and gg on those items, and the print and refund handlers read it afterwards.
        /// </summary>
        List<Td_Ls_2c> bodyList = new List<Td_Ls_2c>();
        /// <summary>
        /// Lines and payment rows from the remote lookup in search_th, which can cover several
        /// bills; readers filter them by id_bill whenever the local query for a bill returns
        /// nothing.
        /// </summary>
        List<Td_Ls_2c> bodyList_online = new List<Td_Ls_2c>();        
        /// <summary>
        /// Payment rows of the selected bill, refreshed on selection and loaded again by the refund
        /// and ticket handlers before they use it.
        /// </summary>
        List<Td_Ls_Skc> sksList = new List<Td_Ls_Skc>();
        List<Td_Ls_Skc> sksList_online = new List<Td_Ls_Skc>();
        /// <summary>
        /// Bill whose slot is highlighted; while it is null FillBody returns right after clearing
        /// body and every action handler does nothing.
        /// </summary>
        Td_Ls_1c _selectedOrder = null;
        /// <summary>
        /// Mode string from the constructor: "re_print_xp", "re_print_cf", "reCheckOut", or
        /// anything else for refund mode. It sets the button set, the list filter in search_th and
        /// the flag sent to GetLsDataByTh.
        /// </summary>
        string _print_type = string.Empty;
        GrantBLL grantBLL = new GrantBLL();
        Td_Ls_1cBLL BLL = new Td_Ls_1cBLL();
        Td_Ls_SkcBLL skBLL = new Td_Ls_SkcBLL();

        /// <summary>
        /// 单据列表每页数量
        /// </summary>
        public static int _headindex = 0;
        /// <summary>
        /// Number of list slots, derived in BuildHead from the height of head. Like the other
        /// paging fields it is static, so every FrmRefund instance shares it, and _headindex keeps
        /// its last value until a search or tab click sets it back to 0.
        /// </summary>
        public static int _headsize = 0;
        public static int _bodytotal = 0;
        /// <summary>
        /// Set back to 0 whenever a row is clicked.
        /// </summary>
        public static int _bodyindex = 0;
        /// <summary>
        /// Recomputed in BuildBody and FillBody as body height divided by 44, minus 2; a 539-pixel
        /// body gives 12 - 2 = 10.
        /// </summary>
        public static int _bodysize = 0;

        /// <summary>
        /// print_type defaults to null, which falls to the final branch and shows only the refund
        /// button.
        /// </summary>
        public FrmRefund(string print_type = null)
        {
            InitializeComponent();
            _print_type = print_type;

            // Only this mode keeps the tab row for switching between sales records and table
            // orders; every other mode hides it and hands its 40 pixels to the list.
            if (print_type == "re_print_xp")
            {
                //补打小票
                btnPrintTicket.Visible = true;
                btnPrintkitchen.Visible = false;
                btnOrderBack.Visible = false;
                btnReCheckOut.Visible = false;
                tabBack.Visible = true;
            }
            else if (print_type == "re_print_cf")
            {
                //补打厨房
                btnPrintTicket.Visible = false;
                btnPrintkitchen.Visible = true;
                btnOrderBack.Visible = false;
                btnReCheckOut.Visible = false;
                tabBack.Visible = false;
                // Shrinking the top flow panel, moving head up by 40 and growing it by 40 keeps
                // its bottom edge in place. This has to happen before BuildHead so the extra
                // height is counted when the slots are created.
                this.flowLayoutPanel2.Height = 55;
                head.Location = new Point(head.Location.X, head.Location.Y - 40);
                head.Height += 40;
            }
            else if (print_type == "reCheckOut")
            {
                //反结账
                btnPrintTicket.Visible = false;
                btnPrintkitchen.Visible = false;
                btnOrderBack.Visible = false;
                btnReCheckOut.Visible = true;
                tabBack.Visible = false;
                this.flowLayoutPanel2.Height = 55;
                head.Location = new Point(head.Location.X, head.Location.Y - 40);
                head.Height += 40;
            }
            else
            {
                // Refund mode; FillBody later shows or hides btnOrderBack per bill.
                btnPrintTicket.Visible = false;
                btnPrintkitchen.Visible = false;
                btnOrderBack.Visible = true;
                btnReCheckOut.Visible = false;
                tabBack.Visible = false;
                this.flowLayoutPanel2.Height = 55;
                head.Location = new Point(head.Location.X, head.Location.Y - 40);
                head.Height += 40;
            }

            // Runs after the height changes above. With a head height of 486 the list gets 486 /
            // 70 = 6 slots, and with 446 it also gets 6.
            BuildHead(head);

            headPrevious.Click += (o, e) =>
            {
                // On the first page there is nothing earlier to show.
                if (_headindex < 1)
                    return;
                _headindex--;
                // The page slice goes in as the filter list; it is never longer than _headsize, so
                // FillHead does not slice it a second time.
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };

            headNext.Click += (o, e) =>
            {
                // Ceiling division: 13 bills with 6 slots gives (13 + 5) / 6 = 3 pages, so Next
                // stops once _headindex reaches 2.
                int pagetotal = (headList.Count + _headsize - 1) / _headsize;
                if (_headindex == pagetotal - 1)
                    return;

                _headindex++;
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };

            // Creates only the column header; FillBody clears body and rebuilds it each time a
            // bill is shown.
            BuildBody(body);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            // Loads sales records at start-up on whatever page the static _headindex currently
            // holds.
            BindData();
        }

        private void BindData()
        {
            // date_b uses the yyyy-MM-dd custom format, so a picked day D gives a range from "D
            // 00:00:00" to "D 23:59:59" under the "rq" key.
            datetime = date_b.Text;
            //查询已推送到后台的单据
            Td_Ls_1cBLL BLL = new Td_Ls_1cBLL();

            Hashtable ht = new Hashtable();

            if (!string.IsNullOrEmpty(datetime))
            {
                ht.Add("rq", (datetime + " 00:00:00").Between(datetime + " 23:59:59"));
            }

            // The trimmed text goes into the "dh" filter through Like and is also passed to
            // search_th, which uses it for the remote lookup when nothing matches locally.
            string keyword = txtSearch.Text.Trim();
            if (!string.IsNullOrEmpty(keyword))
                ht.Add("dh", keyword.Like());

            search_th(keyword, ht);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // In table-order mode the date and the local query do not apply; the list is reloaded
            // from the table-order call with the search text, starting at page 0.
            if (isTableOrder)
            {
                _headindex = 0;
                GetPosLsListByXchf();
                return;
            }
            // Because the selection is cleared before the reload, an empty result leaves the
            // detail area blank: FillBody clears body and then returns.
            _selectedOrder = null;
            _headindex = 0;
            BindData();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            // Setting the text also fires Text_TextChanged, which shows the placeholder label
            // again.
            txtSearch.Text = string.Empty;
            btnSearch_Click(null, null);
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            BindData();
        }

        #region 构建头部
        /// <summary>
        /// 构建头部列表
        /// </summary>
        /// <param name="container"></param>
        public void BuildHead(FlowLayoutPanel container)
        {
            // Slots are created only once; later calls keep the existing controls, so their
            // MouseDown handlers are not attached a second time.
            if (container.Controls.Count > 0)
                return;

            container.Controls.Clear();

            // Each slot is 70 pixels high and integer division drops the remainder, so a 446-pixel
            // list gets 6 slots and the spare 26 pixels stay empty.
            _headsize = container.Height / 70;

            //创建头
            for (int i = 1; i <= _headsize; i++)
            {
                // Slots start hidden and FillHead shows only those that receive a bill; the name
                // "content" is how FillHead and Head_MouseClick find them.
                Panel dataContent = new Panel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(350, 70),
                    Visible = false,
                };
                // Each child label below gets a Name ("rq", "table", "je", "hy", "dh", "ico_th")
                // that FillHead passes to Controls.Find, so these names must stay in step with the
                // lookups there.
                container.Controls.Add(dataContent);

                //日期
                Label lblRQ_head = new Label()
                {
                    Name = "rq",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new System.Drawing.Point(10, 15),
                    Size = new System.Drawing.Size(150, 20),
                    TextAlign = ContentAlignment.BottomLeft
                };
                dataContent.Controls.Add(lblRQ_head);

                //桌号
                Label lbltable_head = new Label()
                {
                    Name = "table",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new System.Drawing.Point(260, 40),
                    Size = new System.Drawing.Size(90, 20),
                    TextAlign = ContentAlignment.MiddleRight
                };
                dataContent.Controls.Add(lbltable_head);

                //金额
                Label lblJE_head = new Label()
                {
                    Name = "je",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new System.Drawing.Point(260, 15),
                    Size = new System.Drawing.Size(90, 20),
                    TextAlign = ContentAlignment.MiddleRight
                };
                dataContent.Controls.Add(lblJE_head);

                //会员
                Label lblvip_head = new Label()
                {
                    Name = "hy",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Size = new System.Drawing.Size(100, 20),
                    AutoEllipsis = true,
                    Location = new System.Drawing.Point(160, 15),
                    Image = Properties.Resources.crown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    Padding = new Padding(0),
                    Margin = new Padding(0)
                };
                // The crown image sits at the left edge of this label; FillHead puts four spaces
                // in front of the member name so the text clears the image.
                dataContent.Controls.Add(lblvip_head);

                //单号
                Label lblDH_head = new Label()
                {
                    Name = "dh",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new System.Drawing.Point(10, 40),
                    Size = new System.Drawing.Size(190, 20),
                    TextAlign = ContentAlignment.TopLeft
                };
                dataContent.Controls.Add(lblDH_head);

                //退标签
                XLabel iconth_head = new XLabel()
                {
                    Name = "ico_th",
                    _BackColor = Color.White,
                    _Radius = 10,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(243, 150, 26),
                    _ForeColor = Color.FromArgb(243, 150, 26),
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(107, 107, 107),
                    Location = new System.Drawing.Point(200, 40),
                    Size = new System.Drawing.Size(50, 20),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = LangUtil.GetLanguageText("已退货")
                };
                // One badge per slot is reused for two different texts; FillHead sets its text and
                // visibility for each bill.
                dataContent.Controls.Add(iconth_head);

                //分割线
                Label lblLine_back = new Label()
                {
                    Location = new System.Drawing.Point(0, 70 - 1),
                    Name = "line",
                    Size = new Size(dataContent.Width, 1),
                    BackColor = Color.FromArgb(228, 228, 228)
                };
                // A 1-pixel line at y 69 closes off the 70-pixel slot.
                dataContent.Controls.Add(lblLine_back);

                // MouseDown is hooked on every child and on the panel itself, so a press anywhere
                // in the slot selects it; Head_MouseClick climbs from a child to its parent panel.
                foreach (var item in dataContent.Controls)
                {
                    ((Control)item).MouseDown += new MouseEventHandler(Head_MouseClick);
                }
                dataContent.MouseDown += new MouseEventHandler(Head_MouseClick);
            }
        }

        /// <summary>
        /// 填充列表数据
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        public void FillHead(FlowLayoutPanel container, List<Td_Ls_1c> list, List<Td_Ls_1c> filterlist = null, bool isonline = false)
        {
            //绑定数据
            List<Td_Ls_1c> data = list ?? new List<Td_Ls_1c>();
            // One MemberBLL serves all slots in this pass for the member-name lookups.
            MemberBLL memberBLL = new MemberBLL();
            // A filter list takes the place of the full list. Callers pass either null, so
            // headList is paged here, or a page they have already sliced.
            if (filterlist != null)
            {
                data = filterlist;
            }
            // Only a list longer than one page is sliced here; for example 13 bills with
            // _headindex 2 and 6 slots gives Skip(12).Take(6), which is one bill.
            if (data.Count > _headsize)
            {
                data = data.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }
            // With no bills, FillBody clears the detail area; if _selectedOrder still holds a
            // bill, that bill's header, fee rows and total row are drawn again with no lines.
            if (data.Count == 0)
            {
                FillBody(body, new List<Td_Ls_2c>());
            }
            // Walks every slot, not only the data: slot i takes bill i of the page and any slot
            // past the end is hidden, so stale rows from a longer previous page disappear.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Td_Ls_1c item = null;
                if (data.Count > i)
                    item = data[i];

                Control ctlContent = container.Controls[i];
                if (item == null)
                {
                    ctlContent.Visible = false;

                }
                else
                {
                    ctlContent.Visible = true;
                    // Controls.Find searches recursively by Name; when it finds nothing, that
                    // field is left as it was.
                    Control ctlSum_head = ctlContent.Controls.Find("je", true).FirstOrDefault();
                    if (ctlSum_head != null)
                        ctlSum_head.Text = "¥" + item.je_ys.Digit(_je_digit);


                    Control ctlRq_head = ctlContent.Controls.Find("rq", true).FirstOrDefault();
                    if (ctlRq_head != null)
                        ctlRq_head.Text = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");

                    Control ctlDh_head = ctlContent.Controls.Find("dh", true).FirstOrDefault();
                    if (ctlDh_head != null)
                        ctlDh_head.Text = item.dh;

                    Control ctlhy_head = ctlContent.Controls.Find("hy", true).FirstOrDefault();
                    // The member line shows only for bills with id_hy and is hidden otherwise, so
                    // a slot reused from a member bill does not keep the old name.
                    if (ctlhy_head != null && !string.IsNullOrEmpty(item.id_hy))
                    {
                        var hyInfo = memberBLL.GetItem(item.id_hy);
                        ctlhy_head.Text = "    " + hyInfo?.name;
                        ctlhy_head.Visible = true;
                    }
                    if (string.IsNullOrEmpty(item.id_hy))
                        ctlhy_head.Visible = false;

                    // Badge rule: when IsAlreadyRefund is true the first text shows. Otherwise the
                    // "反结账" text shows when IsAlreadyLS090 is false, and the badge stays hidden
                    // when it is true.
                    Control ctlth_head = ctlContent.Controls.Find("ico_th", true).FirstOrDefault();
                    if (ctlth_head != null)
                    {
                        ctlth_head.Visible = false;
                        ctlth_head.Text = LangUtil.GetLanguageText("已退货");
                        bool b = BLL.IsAlreadyRefund(item.id);
                        if (!b)
                        {
                            b = !BLL.IsAlreadyLS090(item.id);
                            if (b)
                            {
                                ctlth_head.Text = LangUtil.GetLanguageText("反结账");
                            }
                        }
                        ctlth_head.Visible = b;
                    }

                    //桌台
                    Control ctltable_head = ctlContent.Controls.Find("table", true).FirstOrDefault();
                    if (ctltable_head != null)
                    {
                        ctltable_head.Text = item.paihao;
                    }

                    // The first bill of each page is selected automatically, which clears the
                    // previous highlight and loads that bill's lines into the detail area.
                    if (i == 0)
                    {
                        //先把之前选中的还原为之前的颜色
                        Control ctrls = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
                        if (ctrls != null)
                        {
                            ctrls.BackColor = Color.White;
                        }
                        ctlContent.BackColor = Color.FromArgb(222, 236, 250);
                        _selectedOrder = item;
                        // Lines and payments come from the cached table-order data, from the local
                        // database, or, after a remote lookup, from the online lists filtered by
                        // id_bill.
                        if (isTableOrder)
                        {
                            var order = _tableOrder.data.FirstOrDefault(b => b.id == item.id);
                            if (order != null)
                            {
                                bodyList = order.body;
                                sksList = order.sks;
                            }
                        }
                        else
                        {
                            if (!isonline)
                            {
                                bodyList = new Td_Ls_2cBLL().GetList(item.id);
                                sksList = skBLL.GetList(item.id);
                            }
                            else
                            {
                                bodyList = bodyList_online.Where(a => a.id_bill == item.id).ToList(); ;
                                sksList = sksList_online.Where(a => a.id_bill == item.id).ToList(); ;
                            }
                        }

                        FillBody(body, bodyList);//初始化第一行订单数据
                    }
                    // The bill is stored on the slot so Head_MouseClick can get it back from the
                    // Tag.
                    ctlContent.Tag = item;
                }
            }
        }

        //头部选中事件
        private void Head_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // sender is either the slot panel or one of its child controls; for a child, its
            // parent panel is used.
            Panel ctlmain = null;
            Panel ctlmain1;
            Control ctrls1;
            Panel Ppp;
            if ((ctlmain1 = sender as Panel) != null)
            {
                ctlmain = ctlmain1;
            }
            else if ((ctrls1 = sender as Control) != null)
            {
                if ((Ppp = ctrls1.Parent as Panel) != null)
                {
                    ctlmain = Ppp;
                }
            }


            // The search starts from the list container, so the previous highlight in any slot is
            // cleared before this slot gets it.
            Control ctrls = ctlmain.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
            if (ctrls != null)
            {
                ctrls.BackColor = Color.White;
            }

            ctlmain.BackColor = Color.FromArgb(222, 236, 250);
            // A slot that has never held a bill has a null Tag, and then only its colour changes.
            if (ctlmain.Tag is Td_Ls_1c data)
            {
                _selectedOrder = data;
                // In table-order mode, a bill missing from _tableOrder keeps the old lines and the
                // old detail view.
                if (isTableOrder)
                {
                    var order = _tableOrder.data.FirstOrDefault(b => b.id == data.id);
                    if (order != null)
                    {
                        bodyList = order.body;
                        sksList = order.sks;
                        _bodyindex = 0;

                        FillBody(body, bodyList);//初始化第一行订单数据
                    }
                }
                else
                {
                    // Local lines are tried first and an empty result falls back to the online
                    // lines of this bill. Payment rows use the same fallback but are loaded after
                    // FillBody, which reads payment types through its own query.
                    bodyList = new Td_Ls_2cBLL().GetList(data.id);
                    if (bodyList.Count <= 0)
                    {
                        bodyList = bodyList_online.Where(a => a.id_bill == data.id).ToList();
                    }
                    _bodyindex = 0;
                    FillBody(body, bodyList);//初始化第一行订单数据
                                             //获取支付方式
                    sksList = new Td_Ls_SkcBLL().GetList(data.id);
                    if (sksList.Count <= 0)
                    {
                        sksList = sksList_online.Where(a => a.id_bill == data.id).ToList();
                    }
                }
            }
        }
        #endregion

        #region 构建明细

        /// <summary>
        /// 创建商品明细容器
        /// </summary>
        /// <param name="body"></param>
        public void BuildBody(FlowLayoutPanel body)
        {
            // Runs only once; a body that already has controls is left as it is.
            if (body.Controls.Count > 0)
                return;

            body.Controls.Clear();

            //列头
            int headHeight = 45;
            int rowHeight = 44;

            int containerWidth = body.Width;

            _bodysize = body.Height / 44 - 2;


            // Three columns keyed body01 to body03; key is the text shown and val picks the width
            // rule below.
            var header = new[]
            {
                new { key = LangUtil.GetLanguageText("品名"), val = "body01" },
                new { key = LangUtil.GetLanguageText("数量"), val = "body02" },
                new { key = LangUtil.GetLanguageText("小计"), val = "body03" }
            };

            FlowLayoutPanel rowHead = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(containerWidth, headHeight)
            };

            foreach (var item in header)
            {
                Label lblHead = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = rowHeight,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                if (item.val == "body01")
                {
                    // Widths are integer thousandths of the container. For 601 pixels the name
                    // column gets 601*400/1000 = 240, quantity gets 180 and subtotal gets 601 -
                    // 420 = 181, so the last column takes the rounding remainder and the three add
                    // up to 601.
                    lblHead.Width = containerWidth * 001 * 400 / 1000;
                }
                else if (item.val == "body02")
                {
                    lblHead.Width = containerWidth * 001 * 300 / 1000;
                }
                else if (item.val == "body03")
                {
                    lblHead.Width = containerWidth - (containerWidth * 001 * 700 / 1000);
                }
                rowHead.Controls.Add(lblHead);
            }

            body.Controls.Add(rowHead);
        }

        /// <summary>
        ///  //创建商品明细
        /// </summary>
        /// <param name="container"></param>
        public void FillBody(FlowLayoutPanel container, List<Td_Ls_2c> list, List<Td_Ls_2c> filterlist = null)
        {
            // Everything in body is removed, including the header BuildBody made, so the header
            // below is drawn again on every call.
            body.Controls.Clear();
            if (_selectedOrder == null)
                return;
            if (list == null)
                list = new List<Td_Ls_2c>();
            // bodyList refers to the same list object, so the mc and gg set in the loop below are
            // visible to the print and refund handlers; the fee and total rows go into a separate
            // copy made further down.
            bodyList = list;

            //列头
            int headHeight = 45;
            int rowHeight = 44;

            int containerWidth = body.Width;

            _bodysize = body.Height / 44 - 2;


            var header = new[]
            {
                new { key = LangUtil.GetLanguageText("品名"), val = "body01" },
                new { key = LangUtil.GetLanguageText("数量"), val = "body02" },
                new { key = LangUtil.GetLanguageText("小计"), val = "body03" }
            };

            FlowLayoutPanel rowHead = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(containerWidth, headHeight)
            };

            foreach (var item in header)
            {
                Label lblHead = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = rowHeight,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                if (item.val == "body01")
                {
                    lblHead.Width = containerWidth * 001 * 400 / 1000;
                }
                else if (item.val == "body02")
                {
                    lblHead.Width = containerWidth * 001 * 300 / 1000;
                }
                else if (item.val == "body03")
                {
                    lblHead.Width = containerWidth - (containerWidth * 001 * 700 / 1000);
                }
                rowHead.Controls.Add(lblHead);
            }

            body.Controls.Add(rowHead);

            var tb_ShopspBLL = new Tb_ShopspBLL();
            // For takeout-platform bills the name column shows each line's bz instead of mc, and
            // the remark line below is not added.
            var isTakeoutPlatform = tb_ShopspBLL.IsTakeoutPlatform(_selectedOrder.bm_djlx_origin);

            var productBLL = new Tb_ShopspBLL();
            foreach (var item_product in list)
            {
                // Lines whose id_sp and id_shopsp are both "0" get a fixed name and the unit "个".
                // All other lines take mc and gg from the product found by id_sp, or null when no
                // product is found.
                if (item_product.id_sp == "0" && item_product.id_shopsp == "0")
                {
                    item_product.mc = LangUtil.GetLanguageText("无码商品");
                    item_product.gg = "个";
                }
                else
                {
                    var dish = productBLL.GetList(new { id = item_product.id_sp }).ToList().FirstOrDefault();
                    item_product.mc = dish?.mc;
                    item_product.gg = dish?.gg;
                }
            }
            // Any row with id "0" is dropped before a fresh total row is added, so the total is
            // never counted into itself.
            list = list.Where(a => a.id != "0").ToList();
            // Extra rows use ids "-1" and "-2" with sl 0, so they add to the money total but not
            // to the quantity total.
            if (_selectedOrder.je_dabao_total > 0)
                list.Add(new Td_Ls_2c() { id = "-1", mc = LangUtil.GetLanguageText("打包费"), sl = 0, je_ys = _selectedOrder.je_dabao_total });

            if (_selectedOrder.je_fwf > 0)
                list.Add(new Td_Ls_2c() { id = "-2", mc = LangUtil.GetLanguageText("服务费"), sl = 0, je_ys = _selectedOrder.je_fwf });

            // The money total subtracts je_yh_fp row by row: lines with je_ys 30 and 20 and
            // je_yh_fp 5 and 0 give 25 + 20 = 45, plus any fee rows.
            list.Add(new Td_Ls_2c() { id = "0", mc = LangUtil.GetLanguageText("合计"), sl = list.Sum(s => s.sl), je_ys = list.Sum(a => a.je_ys - a.je_yh_fp) });

            //创建商品明细

            foreach (var item in list)
            {
                //创建行
                FlowLayoutPanel rowData = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size(body.Width, 120),
                    Visible = true,
                };

                FlowLayoutPanel rowlblline = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size(body.Width, 1),
                    Visible = true
                };

                // rowheight adds up the heights of the labels in the name column; a line with a
                // name, an option line and a discount comes to 30 + 20 + 30 = 80 pixels, and the
                // total row comes to 40.
                int rowheight = 0;
                //第一列品名
                FlowLayoutPanel column01 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size((int)(body.Width * 0.4), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };

                Label lab_productName = new Label()
                {
                    Name = "lab_productName",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = item.id == "0" ? 40 : 30,
                    AutoSize = false,
                    Width = column01.Width,
                    Text = isTakeoutPlatform ? item.bz : item.mc,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                rowheight += lab_productName.Height;
                column01.Controls.Add(lab_productName);

                //商品口味做法
                StringBuilder sbsub = new StringBuilder();
                // gg is shown only when the line has no taocan; a taocan JSON list holding A with
                // quantity 2 and B with quantity 1 becomes "A*2,B*1".
                if (!string.IsNullOrEmpty(item.id_sp))
                {
                    var shopsp = tb_ShopspBLL.GetItem(new { id = item.id_sp });
                    if (!string.IsNullOrEmpty(shopsp?.gg) && string.IsNullOrEmpty(item.taocan))
                    {
                        sbsub.Append(shopsp?.gg);
                    }

                    //商品套餐
                    var mealItem = JsonConvert.DeserializeObject<List<MealItem>>(item.taocan ?? "");
                    if (mealItem != null)
                    {
                        var taocanStr = string.Join(",", mealItem.Select(s => s.name + "*" + s.sl.Digit(0)).ToArray());
                        sbsub.Append(taocanStr);
                    }
                }
                //商品做法
                if (!string.IsNullOrEmpty(item.taste))
                {
                    // Each taste group is prefixed with ";" and its entries are joined with ";",
                    // so kw text x and jl y with sl 1 append ";x;y*1".
                    var jzitem = JsonConvert.DeserializeObject<Tastes>(item.taste);
                    if (jzitem != null)
                    {
                        if (jzitem.kw.Any())
                        {
                            sbsub.Append(";");
                            sbsub.Append(string.Join(";", jzitem.kw.Select(s => s.text).ToArray()));
                        }
                        if (jzitem.jl.Any())
                        {
                            sbsub.Append(";");
                            sbsub.Append(string.Join(";", jzitem.jl.Select(s => s.text + "*" + Convert.ToInt32(s.sl)).ToArray()));
                        }
                    }
                }

                // The second line is added only when some option text was built; it is 20 pixels
                // high and cut off with an ellipsis.
                if (!string.IsNullOrEmpty(sbsub.ToString()))
                {
                    //口味和做法
                    Label lab_gg = new Label()
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 20,
                        Text = sbsub.ToString(),
                        AutoSize = false,
                        AutoEllipsis = true,
                        Width = column01.Width,
                        TextAlign = ContentAlignment.MiddleLeft
                    };

                    rowheight += lab_gg.Height;

                    column01.Controls.Add(lab_gg);
                }

                //折扣
                if (item.zk > 0 && item.zk < 1 && item.id != "0")
                {
                    Label lab_zk = new Label()
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("折扣") + "：" + item.zk.Digit(_zk_digit),
                        AutoSize = false,
                        Width = column01.Width,
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    rowheight += lab_zk.Height;
                    column01.Controls.Add(lab_zk);
                }

                //改价
                if (item.dj_ls != item.dj && item.dj != item.dj_hy && item.dj > 0 && item.id != "0")
                {
                    Label lab_gj = new Label()
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("改价") + "：" + item.je.Digit(_je_digit),
                        AutoSize = false,
                        Width = column01.Width,
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    rowheight += lab_gj.Height;
                    column01.Controls.Add(lab_gj);
                }

                //备注
                if (!string.IsNullOrEmpty(item.bz) && item.je > 0 && item.id != "0" && !isTakeoutPlatform)
                {
                    Label lab_bz = new Label()
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("备注") + "：" + item.bz,
                        AutoSize = false,
                        Width = column01.Width,
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    rowheight += lab_bz.Height;
                    column01.Controls.Add(lab_bz);
                }

                //赠送
                if (item.je == 0 && item.sl > 0 && item.id != "0")
                {
                    Label lab_bz = new Label()
                    {
                        Name = "lab_productName",
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 30,
                        Text = LangUtil.GetLanguageText("赠送") + "：" + item.bz,
                        AutoSize = false,
                        Width = column01.Width,
                        TextAlign = ContentAlignment.MiddleLeft
                    };
                    rowheight += lab_bz.Height;
                    column01.Controls.Add(lab_bz);
                }


                // Row height follows the name column, and the quantity and subtotal columns are
                // then set to that height so all three line up.
                column01.Height = rowheight;
                rowData.Height = column01.Height;//相互影响，想了个解决方法
                rowData.Controls.Add(column01);

                //第二列数量
                FlowLayoutPanel column02 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size((int)(body.Width * 0.3), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };

                Label lab_sl = new Label()
                {
                    Name = "lab_sl",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    AutoSize = false,
                    Width = column02.Width,
                    Text = item.sl > 0 ? item.sl.Digit(_sl_digit).ToString() : "",
                    TextAlign = ContentAlignment.MiddleCenter
                };
                column02.Height = rowData.Height;
                column02.Controls.Add(lab_sl);
                rowData.Controls.Add(column02);

                //第三列小计
                FlowLayoutPanel column03 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size((int)(body.Width * 0.2), 120),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown
                };

                // Only the total row gets a currency sign; every row shows je_ys minus je_yh_fp.
                Label lab_xj = new Label()
                {
                    Name = "lab_xj",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = column03.Width,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    Text = (item.id == "0" ? "¥" : "") + (item.je_ys - item.je_yh_fp).Digit(_je_digit),
                    TextAlign = ContentAlignment.MiddleRight
                };
                column03.Height = rowData.Height;

                column03.Controls.Add(lab_xj);
                rowData.Controls.Add(column03);

                container.Controls.Add(rowData);
                // A separator follows every row except the total row, which ends the list.
                if (item.id != "0")
                {
                    container.Controls.Add(rowlblline);
                }
            }

            // In the two print modes, the button set chosen by the constructor is kept as it is.
            if (_print_type == "re_print_xp" || _print_type == "re_print_cf")
                return;

            //查询当前的订单是不是已退款
            bool isRefund = BLL.IsAlreadyRefund1(_selectedOrder.id);
            // Refund button visibility follows IsAlreadyRefund1 for this bill; the button is
            // hidden again further down whenever _print_type is non-empty.
            btnOrderBack.Visible = isRefund;

            bool isAlreadyLS090 = BLL.IsAlreadyLS090(_selectedOrder.id);

            // Reverse checkout is offered when IsAlreadyLS090 is true, but it is greyed out and
            // disabled if any payment type of the bill has pay_flag_type 88.
            var sklist = skBLL.GetPayTypesByBillId(_selectedOrder.id);
            btnReCheckOut.Visible = isAlreadyLS090;
            if (sklist.Where(a => a.pay_flag_type == 88).Count() <= 0)
            {
                btnReCheckOut._BackColor = Color.FromArgb(243, 150, 26);
                btnReCheckOut.Enabled = true;
            }
            else
            {
                btnReCheckOut._BackColor = Color.FromArgb(104, 134, 154);
                btnReCheckOut.Enabled = false;
            }

            if (!isAlreadyLS090 || !isRefund)
                btnPrintkitchen.Visible = false;
            else
                btnPrintkitchen.Visible = true;

            if (!string.IsNullOrEmpty(_print_type))
            {
                btnOrderBack.Visible = false;
            }

            // The early return means _print_type cannot be "re_print_cf" at this point, so
            // btnPrintkitchen always ends up hidden in this path.
            if (string.IsNullOrEmpty(_print_type) || _print_type != "re_print_cf")
                btnPrintkitchen.Visible = false;
            // Net result: in reCheckOut mode only btnReCheckOut can show; with a null or empty
            // _print_type only btnOrderBack can show.
            if (_print_type != "reCheckOut")
                btnReCheckOut.Visible = false;
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackOrder_Click(object sender, EventArgs e)
        {
            // Needs a selected bill; an empty payment list falls back to this bill's online rows.
            if (_selectedOrder == null)
                return;
            if (sksList.Count <= 0)
            {
                sksList = sksList_online.Where(a => a.id_bill == _selectedOrder.id).ToList(); ;
            }
            this.DoWorkAsync(e1 =>
            {
                // If any payment row lacks dh_pay, payments are fetched again through
                // GetLsDataByTh and narrowed to this bill; otherwise the incoming result passes
                // through unchanged.
                if (sksList.Any(a => string.IsNullOrEmpty(a.dh_pay)))
                {
                    e1 = BLL.GetLsDataByTh(_selectedOrder.dh, _print_type == "re_print_xp" ? "1" : "0");
                    if (e1.Data is Td_Ls_Th_Packet data)
                    {
                        if (data.body != null && data.skdata != null)
                        {
                            var a1 = EntityUtil.Mapper<Td_Ls_Skc, Td_Ls_Sk>(data.skdata.ToList());
                            sksList = a1.Where(a => a.id_bill == _selectedOrder.id).ToList();
                        }
                    }
                }
                return e1;
            }, e1 =>
            {

                // A total row, if one is present, is removed so the refund dialog gets only the
                // real lines.
                Td_Ls_2c firstitem = bodyList.FirstOrDefault(a => a.id == "0" && a.mc == "合计");
                if (firstitem != null)
                    bodyList.Remove(firstitem);
                // The dialog receives the selected bill, its lines and its payments, and the using
                // block disposes it once ShowDialog returns.
                using (UI.Forms.Function.FrmRefundDetail frm = new UI.Forms.Function.FrmRefundDetail(_selectedOrder, bodyList, sksList))
                {
                    frm.TransfEvent += () =>
                    {
                        // After the dialog reports a change, the bill list is reloaded.
                        BindData();
                    };
                    frm.ShowDialog(this);
                }
            });



        }

        /// <summary>
        /// 补打小票：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintTicket_Click(object sender, EventArgs e)
        {
            if (_selectedOrder == null)
                return;
            var head = _selectedOrder;
            Td_Ls_1cBLL bLL = new Td_Ls_1cBLL();
            // Payment rows come from GetListBeforeNotUpload, with this bill's online rows as the
            // fallback.
            sksList = skBLL.GetListBeforeNotUpload(head.id);
            if (sksList.Count <= 0)
            {
                sksList = sksList_online.Where(a => a.id_bill == head.id).ToList();
            }
            // The printer takes Td_Pos_1, Line and Td_Pos_Sk shapes, so the bill, its lines
            // without the "-1" and "0" rows, and its payments are mapped first.
            var headModel = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(head);//Json是以Td_Pos_1为格式
            var bodyModel_LS090 = EntityUtil.Mapper<Line, Td_Ls_2c>(bodyList.Where(s => s.id != "-1" && s.id != "0").ToList());

            var tb_ShopspBLL = new Tb_ShopspBLL();
            foreach (var item_product in bodyModel_LS090)
            {
                var dish = bodyModel_LS090.FirstOrDefault(t => t.id == item_product.id);
                if (dish != null)
                {
                    // Lines with no product ids get the fixed name and unit, except on takeout
                    // bills, where both are set to null; all other lines take mc, id_spfl and gg
                    // from the product lookup.
                    if (dish.id_sp == "0" && dish.id_shopsp == "0")
                    {
                        if (!BLL.IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            dish.mc = "无码商品";
                            dish.gg = "个";
                        }
                        else
                        {
                            dish.mc = null;
                            dish.gg = null;
                        }
                    }
                    else
                    {
                        var shopsp = tb_ShopspBLL.GetItem(new { id = dish.id_sp });
                        dish.mc = shopsp?.mc;
                        dish.id_spfl = shopsp?.id_spfl;
                        dish.gg = shopsp?.gg;
                    }
                }
            }
            Hashtable ht = new Hashtable();
            var _SKdata = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(sksList);
            ht.Add("_head", headModel);
            ht.Add("_lines", bodyModel_LS090);
            ht.Add("_sks", _SKdata);
            PrinterBLL printerBLL = new PrinterBLL();
            BaseResult Result;
            // Takeout bills print through Print_Wmd with a "real_pay_je" of "0", and all others
            // through Print_Jzd; both use the same _head, _lines and _sks entries.
            if (BLL.IsTakeoutPlatform(head.bm_djlx_origin))
            {
                ht.Add("_title", "外卖单");
                ht.Add("real_pay_je", "0");
                Result = printerBLL.Print_Wmd(ht);
                Log.Info("外卖单打印 " + Result.Message.FirstOrDefault());
            }
            else
            {
                ht.Add("_title", "结账单");
                //打印小票
                Result = printerBLL.Print_Jzd(ht);
            }
            // The first message of the result is shown in a dialog when it is non-empty.
            if (!string.IsNullOrEmpty(Result.Message.FirstOrDefault()))
            {
                using (Utility.Messages msg = new Utility.Messages(Result.Message.FirstOrDefault(), false))
                {
                    msg.ShowDialog();
                }
            }


        }

        private void Label_Click(object sender, EventArgs e)
        {
            // lblSearch sits over the text box as a placeholder, so a click on it moves focus to
            // the box.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The placeholder shows only while the box is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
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
                return;
            var head = _selectedOrder;
            Td_Ls_1cBLL bLL = new Td_Ls_1cBLL();
            var headModel = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1c>(head);//Json是以Td_Pos_1为格式
            // Uses the same mapping as the ticket print, but relies on the sksList already loaded
            // and gives takeout no-code lines empty strings instead of null.
            var bodyModel_LS090 = EntityUtil.Mapper<Line, Td_Ls_2c>(bodyList.Where(s => s.id != "-1" && s.id != "0").ToList());


            var tb_ShopspBLL = new Tb_ShopspBLL();
            foreach (var item_product in bodyModel_LS090)
            {
                var dish = bodyModel_LS090.FirstOrDefault(t => t.id == item_product.id);
                if (dish != null)
                {
                    if (dish.id_sp == "0" && dish.id_shopsp == "0")
                    {
                        if (!BLL.IsTakeoutPlatform(head.bm_djlx_origin))
                        {
                            dish.mc = "无码商品";
                            dish.gg = "个";
                        }
                        else
                        {
                            dish.mc = "";
                            dish.gg = "";
                        }
                    }
                    else
                    {
                        var shopsp = tb_ShopspBLL.GetItem(new { id = dish.id_sp });
                        dish.mc = shopsp?.mc;
                        dish.id_spfl = shopsp?.id_spfl;
                        dish.gg = shopsp?.gg;
                    }
                }
            }
            Hashtable ht = new Hashtable();
            var _SKdata = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(sksList);
            var title = string.Empty;
            // title is empty, so the title entry is just the fixed text.
            ht.Add("_title", title + "补厨打单");
            ht.Add("_head", headModel);
            ht.Add("_lines", bodyModel_LS090);
            ht.Add("_sks", _SKdata);
            PrinterBLL printerBLL = new PrinterBLL();
            var Result = printerBLL.Print_Cf(ht);
            if (!string.IsNullOrEmpty(Result.Message.FirstOrDefault()))
            {
                using (Utility.Messages msg = new Utility.Messages(Result.Message.FirstOrDefault(), false))
                {
                    msg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 反结账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReCheckOut_Click(object sender, EventArgs e)
        {
            if (_selectedOrder == null)
                return;
            using (FrmReCheckOut frm = new FrmReCheckOut(_selectedOrder.id))
            {
                // On TransfEvent the list is reloaded and this form closes.
                frm.TransfEvent += () =>
                {
                    BindData();
                    this.Close();
                };
                frm.ShowDialog(this);
            }



        }

        //查询线上退货单据
        private void search_th(string keyword, Hashtable ht)
        {
            // isonline is set inside the first delegate and read in the second, where it tells
            // FillHead to take lines and payments from the online lists.
            bool isonline = false;
            this.DoWorkAsync(e =>
            {
                var list2 = BLL.GetList(ht);
                // re_print_xp keeps every bill whose bm_djlx is not "LS090", while other modes
                // keep only "LS010"; both sort newest first by rq.
                if (_print_type == "re_print_xp")
                {
                    list2 = list2.Where(a => a.bm_djlx != "LS090").OrderByDescending(t => t.rq).ToList();
                }
                else
                {
                    list2 = list2.Where(a => a.bm_djlx == "LS010").OrderByDescending(t => t.rq).ToList();
                }
                if (list2.Count() > 0)
                {
                    e.Success = true;
                    e.Data = list2;
                }
                else
                {
                    // The remote lookup needs at least 6 characters: "12345" yields an empty list
                    // with success, while "123456" calls GetLsDataByTh with "1" in re_print_xp
                    // mode and "0" otherwise.
                    if (keyword != "" && keyword.Length >= 6)
                    {
                        e = BLL.GetLsDataByTh(keyword, _print_type == "re_print_xp" ? "1" : "0");
                        if (e.Data is Td_Ls_Th_Packet td_Ls_Th_Packet)
                        {
                            // Remote heads become the result data, and the packet's lines and
                            // payments replace the online lists that other handlers use as a
                            // fallback.
                            e.Data = EntityUtil.Mapper<Td_Ls_1c, Td_Ls_1>(td_Ls_Th_Packet.head.ToList());
                            if (td_Ls_Th_Packet.body != null)
                            {
                                bodyList_online = EntityUtil.Mapper<Td_Ls_2c, Td_Ls_2>(td_Ls_Th_Packet.body.ToList());
                            }

                            if (td_Ls_Th_Packet.skdata != null)
                            {
                                sksList_online = EntityUtil.Mapper<Td_Ls_Skc, Td_Ls_Sk>(td_Ls_Th_Packet.skdata.ToList());

                            }
                        }
                        isonline = true;
                    }
                    else
                    {
                        e.Success = true;
                        e.Data = new List<Td_Ls_1c>();
                    }
                }
                return e;
            }, e =>
            {
                // On failure, the first message is logged and shown, or the fixed fallback text
                // when no message is given.
                if (!e.Success)
                {
                    var message = e.Message.FirstOrDefault();
                    message = string.IsNullOrEmpty(message) ? "查询单据失败" : message;
                    Log.Info(string.Format(message));
                    using (Messages msg = new Messages(message, true, false, null, null, 5))
                    {
                        msg.ShowDialog(this);
                    }
                }
                else
                {
                    List<Td_Ls_1c> list = new List<Td_Ls_1c>();
                    // headList is replaced only when Data is a List<Td_Ls_1c>; otherwise the
                    // previous list is shown again.
                    if (e.Data is List<Td_Ls_1c> data)
                    {
                        headList = data;
                    }
                    FillHead(head, headList, null, isonline);
                    // The count in the header covers all bills, not just the current page.
                    label1.Text = string.Format("{0}（{1}）", LangUtil.GetLanguageText("单据列表"), headList.Count());
                    body.InitializePanelScroll();
                }
            }, true);
        }
        /// <summary>
        /// 标记全局历史订单或桌台订单
        /// </summary>
        bool isTableOrder = false;
        /// <summary>
        /// 历史订单、堂吃订单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ls_Click(object sender, EventArgs e)
        {
            // Switching tabs always goes back to page 0; the pressed tab gets the blue colours and
            // the other one white.
            _headindex = 0;
            if (sender.Equals(btn_ls))
            {
                btn_ls.BackColor = Color.FromArgb(85, 155, 225);
                btn_ls.ForeColor = Color.White;
                btn_tableorder.BackColor = Color.White;
                btn_tableorder.ForeColor = Color.FromArgb(107, 107, 107);
                // Sales records are filtered by date, so the picker is shown; table orders hide it
                // and show the note label instead.
                date_b.Visible = true;
                label3.Visible = false;
                isTableOrder = false;
                BindData();
            }
            else
            {
                btn_tableorder.BackColor = Color.FromArgb(85, 155, 225);
                btn_tableorder.ForeColor = Color.White;
                btn_ls.BackColor = Color.White;
                btn_ls.ForeColor = Color.FromArgb(107, 107, 107);
                date_b.Visible = false;
                label3.Visible = true;

                GetPosLsListByXchf();
                isTableOrder = true;
            }
        }

        /// <summary>桌台订单</summary>
        public void GetPosLsListByXchf()
        {
            this.DoWorkAsync(e =>
            {
                // The search box text goes to the table-order call as it is, with no length rule.
                e = BLL.GetPosLsListByXchf(txtSearch.Text);
                return e;
            }, e =>
            {
                if (e.Success)
                {
                    // The result data is JSON text. The whole payload is kept in _tableOrder so a
                    // selection can find each bill's body and sks by id, and headList is rebuilt
                    // from its data.
                    var tableOrder = Utility.JsonConvert.DeserializeObject<TableOrderData>(e.Data.ToString());
                    headList = EntityUtil.Mapper<Td_Ls_1c, DataItem>(tableOrder.data);
                    _tableOrder = tableOrder;
                    FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
                }
            }, true);
        }
    }
}

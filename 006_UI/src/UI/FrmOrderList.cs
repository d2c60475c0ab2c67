/*
 * Shows a paged list of online orders on the left and the selected order's line items on the
 * right, and lets the user accept the selected order. Load fills the status filter, sets today's
 * date range and builds fixed pools of row controls through BuildHead and BuildBody, which must
 * run before any fill because they set the page sizes. BindData loads and enriches orders through
 * DoWorkAsync, and its second delegate hands them to FillHead, which shows the current page,
 * selects the first row and calls FillBody for its items. Paging, searching, the date tabs and the
 * status filter all change shared page indexes or filters and then rebind. btnGet_Click records an
 * acceptance, then rebinds and prints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BLL;

using Model;

using UI.Properties;

using Utility;

namespace UI
{
    public partial class FrmOrderList : FormBase
    {
        /// <summary>
        /// Wires the four paging labels, because the designer gives them no Click handlers; the
        /// head buttons reload from BindData, while the body buttons only re-slice the items
        /// already held in _head.body.
        /// </summary>
        public FrmOrderList()
        {
            InitializeComponent();
            this.headPrevious.Click += (o, e) =>
            {
                // Stops at the first page so that _headindex never goes below zero.
                if (_headindex < 1) return;

                _headindex--;
                this.BindData();
            };
            this.headNext.Click += (o, e) =>
            {
                // Only an exact match with the last page index (_headcount - 1) blocks the step,
                // and _headcount is set by the last BindData.
                if (_headindex == _headcount - 1) return;

                _headindex++;
                this.BindData();
            };

            this.bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1) return;

                _bodyindex--;
                // Passes a slice of the items as filterlist, so FillBody shows it. For example,
                // with _bodysize 7 and _bodyindex 1, Skip(7).Take(7) shows items 8 to 14.
                this.FillBody(body, _head.body, _head.body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            this.bodyNext.Click += (o, e) =>
            {
                // Number of body pages, rounded up. For 15 items and _bodysize 7 this is (15 + 6)
                // / 7 = 3, so valid indexes are 0 to 2.
                int len = (_head.body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == len - 1) return;

                _bodyindex++;
                this.FillBody(body, _head.body, _head.body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }

        #region 变量

        /// <summary>
        /// The order picked in the head list; FillBody takes its totals from it, and btnGet_Click
        /// accepts and prints it.
        /// </summary>
        private Td_Ls_Dd_1_Query _head;
        /// <summary>
        /// Query range bounds, built as "yyyy-MM-dd HH:mm:ss" strings and passed as they are to
        /// GetList. Load sets them to today, and DateTab_Click changes them.
        /// </summary>
        private string _rq_begin = "";
        private string _rq_end = "";
        /// <summary>
        /// The orders last returned by GetList, after BindData has enriched them and sorted them
        /// newest first by rq.
        /// </summary>
        private List<Td_Ls_Dd_1_Query> _heads;
        /// <summary>
        /// These paging fields are static, so all instances of this form share them. _headindex is
        /// the zero-based order page sent to GetList.
        /// </summary>
        private static int _headindex;
        /// <summary>
        /// Number of order rows that BuildHead creates, and so the page size sent to GetList.
        /// </summary>
        private static int _headsize;
        /// <summary>
        /// Page count reported by the last GetList call; headNext uses it to stop.
        /// </summary>
        private static int _headcount;
        /// <summary>
        /// Zero-based page of items within the selected order; it is reset to 0 when a new order is
        /// clicked.
        /// </summary>
        private static int _bodyindex;
        /// <summary>
        /// Number of item rows that BuildBody creates below its header strip.
        /// </summary>
        private static int _bodysize;

        #endregion

        #region 控件事件
        /// <summary>
        /// lblSearch sits over txtSearch as a placeholder, so a click on it passes focus to the
        /// text box underneath.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // Shows the placeholder only while the box is empty. Clean_Click clears the text,
                // which raises this event and brings the placeholder back.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }
        private void Clean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
        }

        private void FrmOrderList_Load(object sender, EventArgs e)
        {
            // The keys are translated display texts and the values are the status codes that
            // BindData passes to GetList. Two identical translations would throw on the duplicate
            // dictionary key.
            Dictionary<string, string> orderStatus = new Dictionary<string, string>() {
                { LangUtil.GetLanguageText("全部"), "all" },
                { LangUtil.GetLanguageText("未接单"), "nojd" },
                { LangUtil.GetLanguageText("已接单"), "jd" }
            };
            // Binding a dictionary yields KeyValuePair items, which is why DisplayMember and
            // ValueMember are "Key" and "Value".
            cb_order_status.DataSource = new System.Windows.Forms.BindingSource(orderStatus, null);
            cb_order_status.DisplayMember = "Key";
            cb_order_status.ValueMember = "Value";
            //默认选中未接单
            cb_order_status.SelectedIndex = 1;
            // The handler is attached only after the default index is set, so setting the default
            // does not start a BindData before the date range and the row pools exist.
            cb_order_status.SelectedIndexChanged += cb_order_status_SelectedIndexChanged;

            _rq_begin = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            _rq_end = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            // BuildHead and BuildBody set _headsize and _bodysize, which BindData and FillHead
            // need, so they must run first.
            this.BuildHead(head);
            this.BuildBody(body);
            this.BindData();
        }
        public void BindData()
        {
            Log.Info("开始读取网上订单列表");

            long dataCount = 0;
            // The search text and status value are read here, before DoWorkAsync, so its first
            // delegate works from these locals and not from the controls.
            string search_word = this.txtSearch.Text.TrimEnd();
            string orderstutas = this.cb_order_status.SelectedValue.ToString();

            this.DoWorkAsync(br =>
            {
                BLL.Td_Ls_Dd_UpdateBLL bLL = new Td_Ls_Dd_UpdateBLL();
                BLL.Tb_ShopspBLL bll2 = new Tb_ShopspBLL();
                var bll = new BLL.Td_Ls_Dd_1BLL();
                // GetList is paged by the server with _headindex and _headsize and filtered by
                // search text, date range and status. The false argument is passed as it stands.
                PageData page = bll.GetList(_headindex, _headsize, search_word, false, _rq_begin, _rq_end, orderstutas);

                _headcount = page.PageCount;
                dataCount = page.TotalCount;

                // page.Data + "" turns a null Data into an empty string before deserializing.
                var list = JsonConvert.DeserializeObject<List<Td_Ls_Dd_1_Query>>(page.Data + "");
                // When deserialization yields null, the previous _heads is kept and sorted again.
                if (list != null)
                {
                    _heads = list;
                }
                _heads = (_heads ?? new List<Td_Ls_Dd_1_Query>()).OrderByDescending((t) => t.rq).ToList();
                //查询订单是否已接单，如果接单，更新订单接单状态
                foreach (var head in _heads)
                {
                    // An order already recorded in the update table is marked as accepted both in
                    // storage (bll.Update) and on this object, so the list shows it as accepted.
                    if (bLL.GetCount(head.id)>0)
                    {
                        Log.Info("订单已经接单,订单状态未更新，单号id_bill="+head.id);
                        Log.Info("开始更新此订单状态，单号id_bill=" + head.id);
                        bll.Update(head.id);
                        head.flag_procstate = "50";
                    }
                    // Fills paihao from the dinner table name; when no table matches, paihao
                    // becomes null.
                    var tableinfo = new BLL.Tb_DinnertableBLL().GetItem(new { id = head?.id_table });
                    head.paihao = tableinfo?.mc;

                    var baseinfo = new BLL.MemberBLL().GetItem(head?.id_hy);

                    // The member's name and phone are used only when the order has no receiver
                    // name of its own.
                    if (string.IsNullOrEmpty(head.shr) && baseinfo != null)
                    {
                        head.shr = baseinfo?.name;
                        head.shr_phone = baseinfo?.phone;
                    }
                    if (head.body != null)
                    {
                        foreach (var t in head.body)
                        {
                            // Item names are looked up by id_sp on every load, and an unknown
                            // product leaves mc null.
                            var info = bll2.GetItem(new { id_sp = t.id_sp });
                            t.mc = info?.mc;
                            //兼容处理
                            if (!string.IsNullOrEmpty(t.bz) && t.bz.Contains("{\""))
                            {
                                t.taste = t.bz;
                                t.bz = "";
                            }
                        }

                        // Packing and delivery fees are added as extra item lines, so they appear
                        // in the item list and are counted by FillBody's totals.
                        if (head.je_dabao_total > 0)
                        {
                            head.body.Add(new Td_Ls_Dd_2() { mc = LangUtil.GetLanguageText("打包费"), je = head.je_dabao_total });
                        }
                        if (head.je_fy_ps > 0)
                        {
                            head.body.Add(new Td_Ls_Dd_2() { mc = LangUtil.GetLanguageText("配送费"), je = head.je_fy_ps });
                        }
                    }
                }

                return br;
            }, br =>
            {
                // The title shows TotalCount for the whole query, not the number of rows on this
                // page.
                this.label1.Text = $"{LangUtil.GetLanguageText("订单列表")}（{dataCount}）";

                // The tips panels are added before the lists in the designer, so they lie on top.
                // With no data they cover the lists, and FillHead is not called, so the old rows
                // stay under them.
                if (dataCount > 0)
                {
                    this.FillHead(this.head, _heads);
                    this.tipsHead.Visible = this.tipsBody.Visible = false;
                }
                else
                {
                    this.tipsHead.Visible = this.tipsBody.Visible = true;
                }

                // The head paging buttons appear only when the total exceeds one page of rows.
                if (dataCount <= _headsize)
                    this.headNext.Visible = this.headPrevious.Visible = false;
                else
                    this.headNext.Visible = this.headPrevious.Visible = true;
            }, true);
        }

        /// <summary>
        /// Builds the fixed pool of order rows once; a second call returns at once because the
        /// container already has children.
        /// </summary>
        private void BuildHead(FlowLayoutPanel container)
        {
            if (container.Controls.Count > 0) return;

            container.Controls.Clear();

            int height = 120;
            // Rows are 120 px tall, so the row count is the container height divided by 120. At
            // the designer height of 509 this is 4.
            FrmOrderList._headsize = container.Height / height;
            int w = 420;
            for (int i = 1; i <= _headsize; i++)
            {
                // Each row panel is named "content", and selection is found by looking up
                // "content" panels with the highlight colour.
                Panel content = new Panel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point((0), 1),
                    Size = new Size(w, height),
                };
                container.Controls.Add(content);

                // The child names ctl1 to ctl7 and "order_status" are the keys FillHead uses with
                // Controls.Find, so renaming one here breaks the fill. The texts set here are
                // placeholders that FillHead replaces.
                Label ctl1 = new Label()
                {
                    Name = "ctl1",
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(52, 137, 251),
                    Location = new Point(0, 0),
                    Size = new Size(60, 89),
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Image = Resources.online_order_type,
                    Text = "堂食",
                };
                content.Controls.Add(ctl1);

                // Children are placed left to right from the previous control's bounds: ctl1 spans
                // 0 to 60, ctl2 starts at 63 and is 100 wide, ctl3 starts at 163 and is 125 wide,
                // and ctl4 starts at 285 and ends at 415, inside the 420 px row.
                Label ctl2 = new Label()
                {
                    Name = "ctl2",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl1.Width + ctl1.Location.X + 3, 20),
                    Size = new Size(100, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "    " + "A0001",
                    Image = Resources.online_order_user
                };
                content.Controls.Add(ctl2);

                Label ctl3 = new Label()
                {
                    Name = "ctl3",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl2.Width + ctl2.Location.X, 20),
                    Size = new Size(125, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "   " + "13800000000",
                    Image = Resources.online_order_phone
                };
                content.Controls.Add(ctl3);

                Label ctl4 = new Label()
                {
                    Name = "ctl4",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl3.Width + ctl3.Location.X - 3, 0),
                    Size = new Size(130, 40),
                    TextAlign = ContentAlignment.BottomRight,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "¥100.00"
                };
                content.Controls.Add(ctl4);

                Label ctl5 = new Label()
                {
                    Name = "ctl5",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl1.Width + ctl1.Location.X, ctl2.Location.Y + ctl2.Height + 5),
                    Size = new Size(220, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "单号：",
                };
                content.Controls.Add(ctl5);

                Label ctl6 = new Label()
                {
                    Name = "ctl6",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl5.Width + ctl5.Location.X, ctl2.Location.Y + ctl2.Height + 5),
                    Size = new Size(135, 20),
                    TextAlign = ContentAlignment.MiddleRight,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "2021-03-22 10:09"
                };
                content.Controls.Add(ctl6);

                Label ctl7 = new Label()
                {
                    Name = "ctl7",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(ctl1.Width + ctl1.Location.X, ctl5.Location.Y + ctl5.Height),
                    Size = new Size(300, 50),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "备注：",
                };
                content.Controls.Add(ctl7);

                // The status badge sits in the bottom right corner at (420 - 53, 120 - 33), which
                // is (367, 87).
                XLabel ctl8 = new XLabel()
                {
                    Name = "order_status",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(w - 50 - 3, height - 30 - 3),
                    Size = new Size(50, 30),
                    TextAlign = ContentAlignment.MiddleRight,
                    _BackColor = Color.FromArgb(90, 157, 224),
                    _ForeColor = Color.FromArgb(54, 141, 251),
                    AutoEllipsis = true,
                    _Radius = 20,
                    Text = "未接单"
                };
                content.Controls.Add(ctl8);

                // A 1 px divider on the last pixel row of each 120 px panel.
                Label split = new Label()
                {
                    Location = new Point(0, height - 1),
                    Size = new Size(w, 1),
                    BackColor = Color.FromArgb(228, 228, 228),
                };
                content.Controls.Add(split);

                // Only the child controls get Head_MouseClick, not the panel itself, so a click on
                // bare panel space selects nothing.
                foreach (var item in content.Controls)
                {
                    if (item is Control ctl)
                    {
                        ctl.MouseClick += Head_MouseClick;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the prebuilt rows in order from the given orders and hides rows with no order. The
        /// optional filterlist takes the place of list.
        /// </summary>
        private void FillHead(FlowLayoutPanel container, List<Td_Ls_Dd_1_Query> list, List<Td_Ls_Dd_1_Query> filterlist = null)
        {
            var src = list ?? new List<Td_Ls_Dd_1_Query>();
            var tshopsp = new Tb_ShopspBLL();
            if (filterlist != null)
            {
                src = filterlist;
            }

            // A list longer than one page is sliced with _headindex. A list of at most _headsize
            // orders, which is what a GetList page holds, is shown as it is.
            if (src.Count > FrmOrderList._headsize)
            {
                src = src.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }

            if (src.Count == 0)
            {
                // With no orders, FillBody is called with an empty list, so every item line is
                // hidden.
                this.FillBody(body, new List<Td_Ls_Dd_2>());
            }

            for (int i = 0; i < container.Controls.Count; i++)
            {
                Td_Ls_Dd_1_Query rec = null;
                if (src.Count > i)
                    rec = src[i];

                Control content = container.Controls[i];


                if (rec == null)
                {
                    content.Visible = false;
                }
                else
                {
                    content.Visible = true;

                    // The lookups rely on the names set in BuildHead; a missing name would give
                    // null here.
                    Control ctl1 = content.Controls.Find("ctl1", true).FirstOrDefault();
                    Label ctl2 = content.Controls.Find("ctl2", true).FirstOrDefault() as Label;
                    Label ctl3 = content.Controls.Find("ctl3", true).FirstOrDefault() as Label;
                    Control ctl4 = content.Controls.Find("ctl4", true).FirstOrDefault();
                    Control ctl5 = content.Controls.Find("ctl5", true).FirstOrDefault();
                    Control ctl6 = content.Controls.Find("ctl6", true).FirstOrDefault();
                    Control ctl7 = content.Controls.Find("ctl7", true).FirstOrDefault();
                    Control ctl8 = content.Controls.Find("order_status", true).FirstOrDefault();
                    // flag_type 1 shows the dine-in text and any other value shows the take-away
                    // text; a takeout-platform order then shows the delivery text instead.
                    ctl1.Text = rec.flag_type == 1 ? LangUtil.GetLanguageText("堂食") : LangUtil.GetLanguageText("打包");

                    if (tshopsp.IsTakeoutPlatform(rec.bm_djlx))
                    {
                        ctl1.Text = LangUtil.GetLanguageText("外卖");
                    }

                    if (!tshopsp.IsTakeoutPlatform(rec.bm_djlx))
                    {
                        // Rows are reused, so for a non-platform order whose flag_type is neither
                        // 1 nor 2, ctl2 and ctl3 keep whatever the previous order left in them.
                        if (rec.flag_type == 1)
                        {
                            ctl2.Text = "    " + rec.mc_table;
                            ctl2.Image = rec.flag_type == 1 ? Resources.online_order_table : Resources.online_order_paihao;
                            ctl3.Text = "";
                            ctl3.Image = null;
                        }
                        if (rec.flag_type == 2)
                        {
                            ctl2.Text = "    " + rec.shr;
                            ctl2.Image = Resources.online_order_user;
                            ctl3.Image = Resources.online_order_phone;
                            ctl3.Text = string.IsNullOrEmpty(rec.shr_phone) ? "" : ("   " + rec.shr_phone);
                        }
                    }
                    else
                    {
                        ctl2.Text = "    " + rec.shr;
                        ctl2.Image = Resources.online_order_user;
                        ctl3.Image = Resources.online_order_phone;
                        ctl3.Text = string.IsNullOrEmpty(rec.shr_phone) ? "" : ("   " + rec.shr_phone);
                    }

                    // The amount shows je_pay plus je_yh, rounded to _je_digit places by Digit;
                    // label9 in FillBody shows the same sum.
                    ctl4.Text = $"¥{((rec.je_pay + rec.je_yh).Digit(_je_digit))}";
                    ctl5.Text = LangUtil.GetLanguageText("单号") + "：" + rec.dh;
                    ctl6.Text = Convert.ToDateTime(rec.rq).ToString("yyyy-MM-dd HH:mm"); ;
                    if (tshopsp.IsTakeoutPlatform(rec.bm_djlx))
                    {
                        Td_Ls_Dd_Wm wm = null;
                        try
                        {
                            // For platform orders bz holds JSON describing the delivery. A parse
                            // failure is logged and leaves wm null, so only the address label is
                            // shown.
                            wm = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(rec.bz);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("FrmOrderList.FillHead" + rec.bz + " " + ex.Message);
                        }

                        ctl7.Text = string.IsNullOrEmpty(rec.bz) ? "" : LangUtil.GetLanguageText("地址") + "：" + wm?.shr_address;
                    }
                    else
                    {
                        // A remark that looks like JSON, because it contains {", is hidden rather
                        // than shown raw.
                        ctl7.Text = string.IsNullOrEmpty(rec.bz) ? "" : (rec.bz.Contains("{\"") ? "" : LangUtil.GetLanguageText("备注") + "：" + rec.bz);
                    }

                    // The badge style follows flag_procstate: one style for "0", another for "50".
                    // Any other value leaves the badge as the previous order or BuildHead left it.
                    if (rec.flag_procstate == "0")
                    {
                        if (ctl8 is XLabel xctl8)
                        {
                            xctl8.Text = LangUtil.GetLanguageText("未接单");
                            xctl8._BackColor = Color.FromArgb(225, 238, 255);
                            xctl8._ForeColor = Color.FromArgb(37, 126, 251);
                        };
                    }
                    if (rec.flag_procstate == "50")
                    {
                        if (ctl8 is XLabel xctl8)
                        {
                            xctl8.Text = LangUtil.GetLanguageText("已接单");
                            xctl8._BackColor = Color.FromArgb(242, 242, 242);
                            xctl8._ForeColor = Color.FromArgb(134, 134, 134);
                        }
                    }

                    // The first visible row becomes the selection: the highlight is moved to it
                    // and its items are shown. The colour 222, 236, 250 is the selection marker,
                    // so it must match the one in Head_MouseClick.
                    if (i == 0)
                    {
                        //重置选中
                        var sel = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
                        if (sel != null)
                        {
                            sel.BackColor = Color.White;
                        }

                        content.BackColor = Color.FromArgb(222, 236, 250);
                        this._head = rec;
                        this.FillBody(body, _head.body);
                    }

                    // Tag keeps the order so that Head_MouseClick can get it back from the row.
                    content.Tag = rec;
                }
            }
        }
        /// <summary>
        /// The sender is a child label, so its Parent is the row panel and that panel's Parent is
        /// the head container, which is searched for the old highlight.
        /// </summary>
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender is Control ctl)
            {
                if (ctl.Parent is Panel ptl)
                {
                    //重置选中
                    var sel = ptl.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(222, 236, 250));
                    if (sel != null)
                    {
                        sel.BackColor = Color.White;
                    }

                    //设置选中
                    ptl.BackColor = Color.FromArgb(222, 236, 250);
                    if (ptl.Tag is Td_Ls_Dd_1_Query rec)
                    {
                        _head = rec;
                        _bodyindex = 0;
                        // Passes the full item list; FillBody can fill only _bodysize lines, so
                        // this shows the first page, in line with the index being reset to 0.
                        this.FillBody(body, _head.body);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the item area once: control index 0 is a header strip and indexes 1 to _bodysize
        /// are hidden item lines, and FillBody depends on this order.
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0) return;
            body.Controls.Clear();

            int height = 64;
            int headerheight = 61;
            int w = body.Width;

            // One row height (61) is taken away for the header and one more as a margin. At the
            // designer height of 563, 563 / 61 = 9, minus 2 gives 7 lines.
            _bodysize = body.Height / headerheight - 2;

            var lst = new[] { new { key = LangUtil.GetLanguageText("菜品"), val = "body01" }, new { key = LangUtil.GetLanguageText("数量"), val = "body02" }, new { key = LangUtil.GetLanguageText("小计"), val = "body03" } };
            FlowLayoutPanel header = new FlowLayoutPanel()
            {
                BackColor = Color.White,
                Margin = new Padding(0),
                Location = new Point((0), 1),
                Size = new Size(w, height),
            };

            foreach (var item in lst)
            {
                Label ctl = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = headerheight - 2,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleCenter,
                };

                if (item.val == "body01")
                {
                    // Column widths are 40% and 30% of w, and the third gets w minus (int)(w *
                    // 0.7). For w = 503 this gives 201, 150 and 151.
                    ctl.Width = (int)(w * 0.4);
                }
                else if (item.val == "body02")
                {
                    ctl.Width = (int)(w * 0.3);
                }
                else if (item.val == "body03")
                {
                    ctl.Width = (w) - (int)(w * 0.7);
                }

                header.Controls.Add(ctl);
            }
            var split = new Label()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Height = 2,
                Width = w,
            };
            header.Controls.Add(split);

            body.Controls.Add(header);

            for (int i = 1; i <= _bodysize; i++)
            {
                var line = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point((0), 1),
                    Size = new Size((body.Width), height),
                    Visible = false
                };

                foreach (var item in lst)
                {
                    // The names body01 to body03 are the keys that FillBody looks up.
                    Label ctl = new Label()
                    {
                        Name = item.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = 40,
                        TextAlign = ContentAlignment.MiddleCenter,
                    };
                    if (item.val == "body01")
                    {
                        ctl.Width = (int)(w * 0.4);
                        ctl.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (item.val == "body02")
                    {
                        ctl.Width = (int)(w * 0.3);
                    }
                    else if (item.val == "body03")
                    {
                        ctl.Width = (w) - (int)(w * 0.7);
                        ctl.TextAlign = ContentAlignment.MiddleRight;
                    }

                    line.Controls.Add(ctl);
                }
                //less
                {
                    // A full-width line under the three columns, filled by FillBody with tastes,
                    // add-ons and remark. Each line totals 64 px: 40 for the columns, 22 plus a 1
                    // px margin here, and the 1 px divider.
                    var less = new Label()
                    {
                        Name = "body04",
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = 22,
                        Width = w,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = "",
                    };

                    {
                        line.Controls.Add(less);
                    }

                }

                {
                    var split2 = new Label()
                    {
                        BackColor = Color.FromArgb(228, 228, 228),
                        Height = 1,
                        Width = w,
                    };
                    line.Controls.Add(split2);

                    body.Controls.Add(line);
                }

            }
        }
        /// <summary>
        /// Fills item lines in order from src; line i goes in control i + 1 because index 0 is the
        /// header.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Td_Ls_Dd_2> list, List<Td_Ls_Dd_2> filterlist = null)
        {
            var src = list ?? new List<Td_Ls_Dd_2>();
            if (filterlist != null)
            {
                src = filterlist;
            }

            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Td_Ls_Dd_2 rec = null;
                if (src.Count > i)
                    rec = src[i];

                Control content = container.Controls[i + 1];

                if (rec == null)
                {
                    content.Visible = false;
                }
                else
                {
                    content.Visible = true;

                    Control body01 = content.Controls.Find("body01", true).FirstOrDefault();
                    Control body02 = content.Controls.Find("body02", true).FirstOrDefault();
                    Control body03 = content.Controls.Find("body03", true).FirstOrDefault();
                    Control body04 = content.Controls.Find("body04", true).FirstOrDefault();

                    if (body01 != null)
                    {
                        body01.Text = rec.mc;
                    }
                    if (body02 != null)
                    {
                        body02.Text = rec.sl + "";
                    }
                    if (body03 != null)
                    {
                        body03.Text = "¥" + rec.je.Digit(_je_digit);
                    }
                    if (body04 != null)
                    {
                        // Builds the detail text from the taste JSON: each kw entry as its text,
                        // each jl entry as text*quantity, then the remark, all joined by "；". For
                        // kw [A], jl [B with sl 2] and remark C the result is "A；B*2；C".
                        Model.Tastes ss = JsonConvert.DeserializeObject<Model.Tastes>(rec.taste);
                        StringBuilder sb = new StringBuilder();
                        // JSON that yields null is replaced by an empty Tastes before its kw and
                        // jl lists are walked.
                        ss = ss ?? new Model.Tastes();
                        foreach (var item in ss.kw)
                        {
                            sb.Append("；");
                            sb.Append(item.text);
                        }
                        foreach (var item in ss.jl)
                        {
                            sb.Append("；");
                            sb.Append(item.text);
                            sb.Append("*");
                            sb.Append(item.sl.Digit(0));
                        }

                        if (!string.IsNullOrEmpty(rec.bz))
                        {
                            sb.Append("；");
                            sb.Append(rec.bz);
                        }
                        if (sb.Length > 0)
                        {
                            // Each part is written with a leading separator, so the first
                            // character is removed to drop the extra one.
                            sb.Remove(0, 1);
                        }
                        body04.Text = sb.ToString();
                    }
                }

            }
            // The totals come from _head, not from list, so they cover the whole order whatever
            // slice is shown. The fee lines count toward the portion sum.
            this.label8.Text = $"{LangUtil.GetLanguageText("共")} {_head.body.Sum(t => t.sl).Digit(0)} {LangUtil.GetLanguageText("份")}";
            this.label9.Text = $"{((_head.je_pay + _head.je_yh).Digit(_je_digit))}";
            // Tag keeps the list that was passed in, not the filtered slice.
            container.Tag = list;
        }

        #endregion

        #region 业务逻辑

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts again from the first page of results.
            _headindex = 0;
            this.BindData();
        }
        private void btnGet_Click(object sender, EventArgs e)
        {
            if (_head == null) return;

            // Holds FrmMain.lock_obj while checking whether the order was already accepted and
            // while asking the user to confirm.
            lock (FrmMain.lock_obj)
            {
                var ddUpdate = new Td_Ls_Dd_UpdateBLL();
                //查询订单是否已接单，如果接单，则提示并不执行接单操作
                if (ddUpdate.GetCount(_head.id)>0 || _head.flag_procstate!= "0")
                {
                    using (var d = new Messages("此订单已接单，请勿重复接单", true, true, "确定", "取消", 5))
                    {
                        d.ShowDialog(this);
                    }
                    return;
                }
                using (var d2 = new Messages("确认要接单吗？", false, false, "确定", "取消", 5))
                {
                    if (d2.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                Log.Info("开始手动接单:" + _head?.dh);
                this.DoWorkAsync(br =>
                {
                    // SaveOnline saves the order first; the acceptance is written to the update
                    // table and to the order only when that save succeeds.
                    br = new SaveBillBLL().SaveOnline(this._head);
                    if (!br.Success)
                    {
                        return br;
                    }
                    ddUpdate.Add(_head.id);
                    new Td_Ls_Dd_1BLL().Update(_head.id);
                    return br;
                }, br =>
                {
                    string locp = string.Empty;
                    if (br.Success)
                    {
                        locp = "接单成功";
                        // On success the list is reloaded, the main window's count is refreshed,
                        // and printing starts when the result carries print data.
                        this.BindData();
                        new NavbarController().FrmMain.RefreshCount();

                        if (br.Data is Td_Ls_Dd_1_Print prt)
                        {
                            this.Print(prt, _head.real_pay_je);
                        }
                    }
                    else
                    {
                        // On failure the first message from the result is shown.
                        locp = br.Message.FirstOrDefault();
                    }
                    using (var dtl = new Messages(locp, true, false))
                    {
                        dtl.ShowDialog(this);
                    }
                });
            }
        }
        private void Print(Model.Td_Ls_Dd_1_Print print, decimal real_pay_je)
        {
            this.DoWorkAsync(br =>
            {
                Tb_ShopspBLL shopspbll = new BLL.Tb_ShopspBLL();
                // Maps the print lines to Line objects and then fills name, category and spec from
                // the product table, matching each line by id.
                List<Model.Line> lines = Utility.EntityUtil.Mapper<Model.Line, Model.Td_Pos_2>(print.body);
                foreach (var hline in print.body)
                {
                    Model.Line line = lines.FirstOrDefault(t => t.id == hline.id);
                    if (line != null)
                    {
                        var sp = shopspbll.GetItem(new { id_sp = line.id_sp });
                        line.mc = sp?.mc;
                        line.id_spfl = sp?.id_spfl;
                        line.gg = sp?.gg;
                    }
                }

                //外卖厨房单接单时候打印为正常
                if (print.head.flag_type == 2)
                {
                    // flag_type 2 is changed to 3 before the kitchen print, as the comment above
                    // says, so that the kitchen slip prints as a normal one.
                    print.head.flag_type = 3;
                }

                var printerbll = new BLL.PrinterBLL();

                // The keys _head, _lines and _sks, and later _title and real_pay_je, are the names
                // the PrinterBLL print methods read from this table.
                Hashtable para = new Hashtable
                {
                    { "_head", print.head },
                    { "_lines", lines },
                    { "_sks", print.sks }
                };

                //厨房打印已经支持外卖厨房打印
                br = printerbll.Print_Cf(para);
                Log.Info("接单时厨房打印 " + br.Message.FirstOrDefault());

                // After the kitchen slip, a takeout-platform order gets a takeout slip that
                // includes the real paid amount; any other order gets a checkout slip.
                if (printerbll.IsTakeoutPlatform(print.head.bm_djlx_origin))
                {
                    //硬件打印外卖单需要实付金额 key为real_pay_je
                    para.Add("_title", "外卖单");
                    para.Add("real_pay_je", real_pay_je);
                    br = printerbll.Print_Wmd(para);
                    Log.Info("接单时外卖单打印 " + br.Message.FirstOrDefault());
                }
                else
                {
                    br = printerbll.Print_Jzd(para);
                    Log.Info("接单时结账单打印 " + br.Message.FirstOrDefault());
                }

                return br;
            }, br =>
            {
                // Nothing is done after printing; each result has already been logged.
                return;
            });
        }
        #endregion

        #region DatetimeTable
        private void DateTab_Click(object sender, EventArgs e)
        {
            var date = DateTime.Now;
            string mark = "Today";
            // All three tabs are reset to the dark colour, and then only the clicked one is turned
            // white.
            this.Toweek.ForeColor = this.Tomonth.ForeColor = this.Today.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                this.repDate.BackgroundImage = Resources.rep_date;
                mark = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                this.repDate.BackgroundImage = Resources.rep_date_2;
                mark = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                this.repDate.BackgroundImage = Resources.rep_date_3;
                mark = "Month";
            }
            (sender as Label).ForeColor = Color.White;

            // Only the date parts of the start and end are kept, and they are widened to 00:00:00
            // and 23:59:59. So "Week" covers eight calendar days: seven days back to today.
            _rq_begin = GetTimeStartByType(mark, date).ToString("yyyy-MM-dd") + " 00:00:00";
            _rq_end = GetTimeEndByType(mark, date).ToString("yyyy-MM-dd") + " 23:59:59";
            _headindex = 0;
            this.BindData();
        }

        /// <summary>
        /// Start of the range: seven days back for "Week", the first day of the month for "Month"
        /// (on day 15, adding -14 days reaches day 1), and otherwise now.
        /// </summary>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week": return now.AddDays(-7);
                case "Month": return now.AddDays(-now.Day + 1);
                default: return now;
            }
        }

        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            switch (TimeType)
            {
                case "Week": return now;
                // Moves one month ahead, steps back to the first of that month, then back one more
                // day, which gives the last day of the current month. On day 15 this goes to day
                // 15 of the next month, then to its day 1, then to the current month's last day.
                case "Month": return now.AddMonths(1).AddDays(-now.AddMonths(1).Day + 1).AddDays(-1);
                default: return now;
            }
        }

        #endregion

        private void cb_order_status_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the status filter reloads from the first page.
            _headindex = 0;
            this.BindData();
        }
    }
}

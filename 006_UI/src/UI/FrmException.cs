/*
 * Lists the point-of-sale bills flagged as exceptions, re-checks their payments, and lets the
 * operator either turn a confirmed retail bill into a sale or clear its exception record. On Load
 * the pay-type table is read. BindData then fetches the exception bills, queries the payment
 * service for their payment lines through DoWorkAsync, and fills the left-hand list (head) newest
 * first. Selecting a row, either automatically as the first row of a page or by mouse, sets _head;
 * for retail bills it also loads the detail lines into the right-hand grid (body) and the payment
 * lines into _sks. Both action buttons work on _head and reload the list on success, and the
 * paging state lives in static fields shared by every instance of the form.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class FrmException : FormBase
    {
        /// <summary>
        /// The bill currently selected in the list. FillHead sets it to the first row of the shown
        /// page, or to null when the page is empty, and Head_MouseClick sets it on a click. Both
        /// buttons act on it, and FillSk returns early while it is null.
        /// </summary>
        private Td_Pos_1 _head;
        /// <summary>
        /// Product catalogue, reloaded by every FillBody call and searched by id_sp for each line's
        /// product name.
        /// </summary>
        private List<Tb_Shopsp_Query> _tb_shopsps;
        /// <summary>
        /// These are static, so every FrmException instance shares them. _headindex is the
        /// zero-based page of the bill list, and BuildHead sets _headsize to the number of rows
        /// that fit.
        /// </summary>
        public static int _headtotal = 0, _headindex = 0, _headsize = 0;
        /// <summary>
        /// BuildBody sets _bodysize to the number of data rows that fit between the detail grid's
        /// header and footer; _bodyindex is the zero-based page of detail lines.
        /// </summary>
        public static int _bodytotal = 0, _bodyindex = 0, _bodysize = 0;
        /// <summary>
        /// BuildSk and FillSk set _sksize from the payment container's height.
        /// </summary>
        public static int _sktotal = 0, _skindex = 0, _sksize = 0;
        private IContainer components = null;
        private Label lblTitle;
        private Label btnExit;
        private Label label1;
        private Label label2;
        private FlowLayoutPanel head;
        private Panel panel3;
        private XLabel btnConfirm;
        private Panel panel5;
        private Label headPrevious;
        private Label headNext;
        private XPanel page;
        private Label pageline;
        private Label bodyNext;
        private Label bodyPrevious;
        private FlowLayoutPanel body;
        private XLabel btnSumbit;
        private string datetime = string.Empty;
        /// <summary>
        /// Bills that passed the payment check in BindData; the bill list pages over this list.
        /// </summary>
        private List<Td_Pos_1> headList = new List<Td_Pos_1>();
        /// <summary>
        /// Detail lines of the selected retail bill. The body paging buttons slice this list, and
        /// the footer sums all of it.
        /// </summary>
        private List<Td_Pos_2> _body = new List<Td_Pos_2>();
        /// <summary>
        /// Payment lines of the selected retail bill. btnPayment_Click walks them for coupon audits
        /// and refuses to run while the list is null.
        /// </summary>
        private List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>();
        private GrantBLL grantBLL = new GrantBLL();
        private string datebegin = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
        private string dateend = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
        private PaymentBLL _paymentBLL = new PaymentBLL();
        private Td_Pos_SkBLL _td_Pos_SkBLL = new Td_Pos_SkBLL();
        private Td_Pos_1BLL _td_pos_1BLL = new Td_Pos_1BLL();
        /// <summary>
        /// Exception bills as fetched, before any checking. The background step in BindData reads
        /// them and copies the accepted ones into headList.
        /// </summary>
        private List<Td_Pos_1> headList_tmp = new List<Td_Pos_1>();
        private Ts_ExceptionBLL _ts_ExceptionBLL = new Ts_ExceptionBLL();
        /// <summary>
        /// All pay types, loaded on Load. They map a payment line's id_pay to its flag_type and
        /// name, and lines with no matching type are skipped.
        /// </summary>
        private List<Tb_Pay> tb_pays = new List<Tb_Pay>();
        /// <summary>
        /// Builds the empty bill rows right after the designer layout, so their count follows
        /// head's designed height. It then wires the four paging labels; the data arrives later
        /// through FrmPreorder_Load.
        /// </summary>
        public FrmException()
        {
            InitializeComponent();
            datetime = DateTime.Now.ToString("yyyy-MM-dd");
            BuildHead(head);

            headPrevious.Click += (o, e) =>
            {
                // Already on the first page; stepping back would give a negative Skip.
                if (_headindex < 1) return;
                _headindex--;
                // The handler passes an already cut page as filterlist. Its count never exceeds
                // _headsize, so FillHead does not slice it again.
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };

            headNext.Click += (o, e) =>
            {
                // This is ceiling division. For example, 15 bills with 7 rows per page give (15 +
                // 6) / 7 = 3 pages, so the last index is 2.
                int maxPage = (headList.Count + _headsize - 1) / _headsize;
                // Stays on the last page instead of moving past the data.
                if (_headindex == maxPage - 1) return;
                _headindex++;
                FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };



            bodyPrevious.Click += (o, e) =>
            {
                // Already on the first page of detail lines.
                if (_bodyindex < 1) return;
                _bodyindex--;
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

            bodyNext.Click += (o, e) =>
            {
                // Uses the same ceiling rule as the bill list: 20 lines at 7 rows per page give
                // (20 + 6) / 7 = 3 pages.
                int maxPage = (_body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == maxPage - 1) return;
                _bodyindex++;
                // FillBody rebuilds the grid and shows this slice. Because _body is passed as the
                // full list, the footer total still covers every line, not just the page.
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Pay types must be loaded before BindData, because the background check looks up each
        /// payment line's type in tb_pays.
        /// </summary>
        private void FrmPreorder_Load(object sender, EventArgs e)
        {
            tb_pays = new Tb_PayBLL().GetAllList();
            BindData();
        }

        private void BindData()
        {
            // headList is replaced rather than cleared, and the page index is reset. FillHead
            // therefore starts from page 0 of the freshly checked bills.
            headList = new List<Td_Pos_1>();
            _headindex = 0;
            // This fetch runs before DoWorkAsync is called; only the payment checks below are
            // inside the work delegate.
            headList_tmp = _td_pos_1BLL.GetExceptionPos();
            // DoWorkAsync receives two delegates. The first runs the payment checks and returns
            // br, and the second receives that value and redraws the list.
            this.DoWorkAsync((br) =>
            {
                FrmBase.Log.Info("异常单据 - 开始调用支付订单结果确认接口");
                foreach (var item in headList_tmp)
                {
                    // Only LS010 bills, which FillHead labels 零售单, are checked. Other bill types
                    // are never added to headList, so they do not appear in the list.
                    if (item.bm_djlx != "LS010")
                        continue;
                    var payDetails = _td_Pos_SkBLL.GetList(new { Dh_Syd_1 = item.id });
                    foreach (var sk_item in payDetails)
                    {
                        // A payment line whose id_pay matches no pay type is ignored; it neither
                        // adds nor removes the bill.
                        var tb_pay = tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                        if (tb_pay == null)
                            continue;
                        // Lines with these flag_type values go to the payment-result query. Any
                        // other known type is treated as settled, and the else branch adds the
                        // bill at once.
                        if (tb_pay.flag_type == 4 || tb_pay.flag_type == 5 || tb_pay.flag_type == 10 || tb_pay.flag_type == 12 || tb_pay.flag_type == 66)
                        {
                            // The first query looks the payment up by dh_pay sent as
                            // transaction_id, with mch_id and bm_shop sent empty.
                            Hashtable hashtable = new Hashtable
                            {
                                { "mch_id", "" },
                                { "pay_type", tb_pay.flag_type },
                                { "transaction_id", sk_item.dh_pay },
                                { "bm_shop", "" }
                            };
                            br = _paymentBLL.QueryPayResult(hashtable);
                            var result = br.Data as PayResultQuery;
                            if (br.Success)
                            {
                                // On success, the line's dh_pay is replaced by the returned
                                // transaction_id and the bill is added. The Any check keeps a bill
                                // with several accepted lines from being listed twice.
                                sk_item.dh_pay = result.transaction_id;
                                if (!headList.Any(a => a.id == item.id))
                                    headList.Add(item);
                            }
                            else
                            {
                                if (!br.Success)
                                {
                                    // Only the "订单不存在" reply triggers a second query, which sends
                                    // the same dh_pay as out_trade_no instead of transaction_id.
                                    // Any other failure goes straight to the checks below.
                                    if (result?.msg == "订单不存在")
                                    {
                                        hashtable = new Hashtable
                                        {
                                            { "mch_id", "" },
                                            { "pay_type", tb_pay.flag_type},
                                            { "out_trade_no", sk_item.dh_pay },
                                            { "bm_shop", "" }
                                        };
                                        br = _paymentBLL.QueryPayResult(hashtable);
                                        result = br.Data as PayResultQuery;
                                        if (br.Success)
                                        {
                                            sk_item.dh_pay = result.transaction_id;
                                            if (!headList.Any(a => a.id == item.id))
                                                headList.Add(item);
                                        }
                                    }
                                }
                                // At this point br holds the latest failed reply, from either the
                                // first query or the retry.
                                if (!br.Success)
                                {
                                    // If trade_state or state is FAIL, the bill is marked through
                                    // updatets_exception_type and dropped from the list. The break
                                    // then skips the bill's remaining payment lines.
                                    if (result?.trade_state == "FAIL" || result?.state == "FAIL")
                                    {
                                        FrmBase.Log.Info("零售单据" + item.dh + "检查支付结果为-未支付,标记为作废");
                                        _td_pos_1BLL.updatets_exception_type(item.id);
                                        headList.Remove(item);
                                        break;
                                    }
                                }
                                if (!br.Success)
                                {
                                    FrmBase.Log.Info("零售单据" + item.dh + "检查支付结果为-未知");
                                    headList.Remove(item);
                                }
                            }
                        }
                        else
                        {
                            if (!headList.Any(a => a.id == item.id))
                                headList.Add(item);
                        }
                    }
                }
                FrmBase.Log.Info("异常单据 - 检查单据完成");
                // Returns the last reply seen, or the value DoWorkAsync passed in when no query
                // ran.
                return br;

            }, (br) =>
            {
                // Sorts newest first by rq parsed with Convert.ToDateTime, so every rq must parse
                // as a date.
                headList = headList.OrderByDescending(t => Convert.ToDateTime(t.rq)).ToList();
                // No filterlist is passed, so FillHead cuts page _headindex itself (0 after this
                // reload) and selects the first shown row.
                FillHead(head, headList);
                // The header count covers all checked bills, not only the visible page.
                label1.Text = string.Format("单据列表（{0}）", headList.Count());
            });
        }

        /// <summary>
        /// Creates the fixed pool of row panels for the bill list once. FillHead later only
        /// rewrites, shows or hides these rows, so paging never adds or removes controls.
        /// </summary>
        public void BuildHead(FlowLayoutPanel container)
        {
            // Returns when rows already exist, so a later call keeps the original row count even
            // if the container was resized.
            if (container.Controls.Count > 0) return;
            container.Controls.Clear();
            // Integer division by the 68-pixel row height: the designer height of 539 gives 7
            // rows, and the remaining 63 pixels stay empty.
            _headsize = container.Height / 68;
            for (int i = 1; i <= _headsize; i++)
            {
                // Every row panel is named "content". FillHead and Head_MouseClick search by this
                // name to find the highlighted row.
                Panel content = new Panel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(container.Width, 68),
                };
                container.Controls.Add(content);

                // The child labels are named rq, hy, dh, type and je, and FillHead finds each one
                // by that name with Controls.Find.
                Label lblrq = new Label()
                {
                    Name = "rq",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 10),
                    Size = new Size(150, 21),
                    TextAlign = ContentAlignment.BottomLeft
                };
                content.Controls.Add(lblrq);
                // The member label sits at the row's right edge: its left edge is the row width
                // minus a 10-pixel margin minus its own 100-pixel width.
                Label lbhy = new Label()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "hy",
                    Size = new Size(100, 21),
                    Image = Resources.crown,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(content.Width - 10 - 100, 35)
                };
                content.Controls.Add(lbhy);

                Label lbjh = new Label()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "dh",
                    Size = new Size(200, 21),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new Point(10, 35),
                };
                content.Controls.Add(lbjh);

                XLabel lbtype = new XLabel()
                {
                    AutoSize = true,
                    _Radius = 15,
                    _BackColor = Color.FromArgb(241, 250, 245),
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "type",
                    Size = new Size(70, 21),
                    _ForeColor = Color.FromArgb(80, 189, 131),
                    Location = new Point(165, 15),
                };

                content.Controls.Add(lbtype);

                Label lblje = new Label()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "je",
                    Size = new Size(100, 21),
                    Location = new Point(content.Width - 10 - 100, 10),
                    TextAlign = ContentAlignment.MiddleRight
                };
                content.Controls.Add(lblje);
                // Every label and the row panel itself send mouse-down to Head_MouseClick, which
                // resolves the row panel. Clicking anywhere on a row therefore selects it.
                lblrq.MouseDown += new MouseEventHandler(Head_MouseClick);
                lblje.MouseDown += new MouseEventHandler(Head_MouseClick);
                lbhy.MouseDown += new MouseEventHandler(Head_MouseClick);
                lblrq.MouseDown += new MouseEventHandler(Head_MouseClick);
                lbjh.MouseDown += new MouseEventHandler(Head_MouseClick);
                lbtype.MouseDown += new MouseEventHandler(Head_MouseClick);
                content.MouseDown += new MouseEventHandler(Head_MouseClick);
            }

        }

        /// <summary>
        /// Writes one page of bills into the pre-built rows. Rows beyond the data are hidden, each
        /// shown row carries its bill in Tag, and the first shown row becomes the selection.
        /// </summary>
        public void FillHead(FlowLayoutPanel container, List<Td_Pos_1> list, List<Td_Pos_1> filterlist = null)
        {
            // filterlist takes precedence when given; a null list counts as empty.
            var real = list ?? new List<Td_Pos_1>();
            if (filterlist != null)
                real = filterlist;
            // Only a list longer than a page is sliced here, using _headindex. For example, 15
            // bills on page 1 with 7 rows show items 7 to 13. Pages already cut by the paging
            // handlers pass through unchanged.
            if (real.Count > _headsize)
                real = real.Skip(_headindex * _headsize).Take(_headsize).ToList();
            // With nothing to show, the selection is cleared and the detail grid is rebuilt empty;
            // the loop below then hides every row.
            if (real.Count() == 0)
            {
                _head = null;
                FillBody(body, new List<Td_Pos_2>());
            }
            // The loop walks the row panels rather than the data, so a short last page hides the
            // rows left over.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Td_Pos_1 item = null;
                if (real.Count > i)
                    item = real[i];
                Control que = container.Controls[i];
                if (item == null)
                {
                    que.Visible = false;
                    continue;
                }
                else
                {
                    // Tag holds the bill, and Head_MouseClick reads it back to know which bill was
                    // clicked.
                    que.Tag = item;
                    que.Visible = true;
                }
                var rq = que.Controls.Find("rq", true).FirstOrDefault();
                var hy = que.Controls.Find("hy", true).FirstOrDefault();
                var je = que.Controls.Find("je", true).FirstOrDefault();
                var dh = que.Controls.Find("dh", true).FirstOrDefault();
                var type = que.Controls.Find("type", true).FirstOrDefault();
                if (rq != null)
                {
                    rq.Text = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (je != null)
                {
                    je.Text = string.Format("¥{0}", Utility.DecimalExtension.Digit(item.je_ys, _je_digit));
                }
                if (dh != null)
                {
                    dh.Text = item.dh ?? "";
                }

                // The member is looked up once for each visible row on every redraw.
                var memenr = new MemberBLL().GetItem(item.id_hy);
                if (hy != null && memenr != null)
                {
                    hy.Text = "    " + memenr?.name;
                }
                // Bills without a member id hide the member label.
                if (string.IsNullOrEmpty(item.id_hy))
                {
                    hy.Visible = false;
                }
                if (type != null)
                {
                    // A bm_djlx of "hy" reads 充值单, LS010 reads 零售单, and any other code reads 次卡购买.
                    type.Text = item.bm_djlx == "hy" ? "充值单" : item.bm_djlx == "LS010" ? "零售单" : "次卡购买";
                }
                // The first shown row becomes the selection. Its lines and payments are loaded
                // only when it is a retail bill.
                if (i == 0)
                {
                    _head = item;
                    // The highlight colour 222,236,250 doubles as the selection marker. Finding
                    // the row that currently has it and resetting it to white keeps a single row
                    // highlighted.
                    var wq = container.Controls.Find("content", true).Where(t => t.BackColor == Color.FromArgb(222, 236, 250)).FirstOrDefault();
                    if (wq != null)
                        wq.BackColor = Color.White;
                    que.BackColor = Color.FromArgb(222, 236, 250);
                    if (_head.bm_djlx == "LS010")
                    {
                        // FillBody is called without a filterlist, so it shows the bill's first
                        // lines.
                        _body = new Td_Pos_2BLL().GetList(new { Dh_Syd_1 = item.id });
                        FillBody(body, _body);
                        _sks = new Td_Pos_SkBLL().GetList(new { Dh_Syd_1 = item.id });
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the row panel from whatever was clicked: either the panel itself or a label
        /// whose parent is the row.
        /// </summary>
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            Panel panel = null;
            if (sender is Panel p)
            {
                panel = p;
            }
            else if (sender is Control c && c.Parent is Panel p2)
            {
                panel = p2;
            }
            // The search starts from the row's parent, the bill container, and clears the old
            // highlight before the clicked row is painted.
            var wq = panel.Parent.Controls.Find("content", true).Where(t => t.BackColor == Color.FromArgb(222, 236, 250)).FirstOrDefault();
            if (wq != null)
                wq.BackColor = Color.White;
            panel.BackColor = Color.FromArgb(222, 236, 250);
            if (panel.Tag is Td_Pos_1 item)
            {
                _head = item;
                // A newly picked bill starts its detail lines on page 0.
                _bodyindex = 0;
                // Only retail bills load lines and payments. For other types, _body, _sks and the
                // grid stay as they were.
                if (_head.bm_djlx == "LS010")
                {
                    _body = new Td_Pos_2BLL().GetList(new { Dh_Syd_1 = item.id });
                    FillBody(body, _body);
                    _sks = new Td_Pos_SkBLL().GetList(new { Dh_Syd_1 = item.id });
                }
            }
        }

        /// <summary>
        /// Disposes a control tree bottom-up, together with each label's font. Disposing a child
        /// removes it from its parent's Controls, which is what lets the while loop end.
        /// </summary>
        private void DisposeBodyControl(Control control)
        {
            while (control.Controls.Count > 0)
                DisposeBodyControl(control.Controls[0]);
            // The font is read before Dispose. BuildBody gives each label its own new Font, so
            // that font is freed together with its label.
            var font = control is Label ? control.Font : null;
            control.Dispose();
            font?.Dispose();
        }

        /// <summary>
        /// Rebuilds the whole detail grid on every call. Old controls are disposed, then one header
        /// row, _bodysize data rows and one footer row are added in that order; FillBody's indexing
        /// depends on that order.
        /// </summary>
        public void BuildBody(FlowLayoutPanel body)
        {
            while (body.Controls.Count > 0)
                DisposeBodyControl(body.Controls[0]);
            var _h1 = 56;
            var _h2 = 55;
            var _w = body.Width;
            // Rows that fit, less two for the header and footer: the designer height of 539 gives
            // 539 / 55 = 9, so 7 data rows.
            _bodysize = body.Height / _h2 - 2;
            // Column widths are fractions of the grid width; at 641 pixels they are 320, 64, 128
            // and 128, summing to 640. FillBody searches for the val names, and body04 is the
            // unit-price column while body03 is the subtotal.
            var lbs = new[]
            {
                new { key = "商品", val = "body01", width = _w / 2 },
                new { key = "数量", val = "body02", width = _w / 10 },
                new { key = "单价", val = "body04", width = _w / 5 },
                new { key = "小计", val = "body03", width = _w / 5 }
            };
            FlowLayoutPanel header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_w, _h1),
            };
            foreach (var item in lbs)
            {
                Label lb = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.FromArgb(222, 236, 250),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = _h2,
                    Width = item.width,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleCenter,
                    AutoEllipsis = true
                };
                if (item.key == "商品")
                {
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                }
                header.Controls.Add(lb);
            }
            body.Controls.Add(header);

            for (int i = 1; i <= _bodysize; i++)
            {
                // Each data row starts hidden; FillBody shows only the rows that receive a line.
                FlowLayoutPanel panel = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, _h1),
                    Visible = false
                };
                // Each row holds four main labels 55 pixels high, then four "bz" labels 27 pixels
                // high. Because the first set already fills the width, the flow panel wraps the
                // second set onto a line beneath it.
                foreach (var item in lbs)
                {
                    Label lb = new Label()
                    {
                        Name = item.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 55,
                        Width = item.width,
                        Padding = new Padding(0),
                        TextAlign = ContentAlignment.MiddleCenter,
                        AutoEllipsis = true
                    };
                    if (item.val == "body01")
                    {
                        lb.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    panel.Controls.Add(lb);
                }
                // The bz line fits inside the 56-pixel row only when the main labels shrink to 27:
                // 27 + 27 + 1 pixel of bottom margin = 55. FillBody applies that shrink when
                // body01bz has text.
                foreach (var item in lbs)
                {
                    Label lb = new Label()
                    {
                        Name = item.val + "bz",
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(255, 102, 00),
                        Padding = new Padding(0),
                        Height = 27,
                        Width = item.width,
                        TextAlign = ContentAlignment.MiddleRight,
                        AutoEllipsis = true
                    };
                    if (item == lbs.First())
                    {
                        lb.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (item.val == "body03")
                    {
                        // The bz label under the subtotal column gets a struck-out font.
                        lb.Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Strikeout, GraphicsUnit.Pixel);
                    }
                    panel.Controls.Add(lb);
                }
                body.Controls.Add(panel);
            }

            // The footer's body03footer label receives the total written by FillBody.
            FlowLayoutPanel footer = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_w, _h1),
            };
            foreach (var item in lbs)
            {
                Label lb = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    Padding = new Padding(0, 10, 0, 10),
                    Height = _h2,
                    Width = item.width,
                    Name = $"{item.val}footer",
                    TextAlign = ContentAlignment.MiddleCenter,
                    AutoEllipsis = true
                };
                if (item.val == "body01")
                {
                    lb.Text = "合计";
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                }
                footer.Controls.Add(lb);
            }
            body.Controls.Add(footer);
        }

        /// <summary>
        /// Rebuilds the grid, then writes up to _bodysize lines into the data rows. When filterlist
        /// is given it is the page to show, while list stays the full set that is kept in _body and
        /// Tag and summed in the footer.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Td_Pos_2> list, List<Td_Pos_2> filterlist = null)
        {
            BuildBody(container);
            var real = list ?? new List<Td_Pos_2>();
            _body = list;
            if (filterlist != null)
                real = filterlist;
            _tb_shopsps = new Tb_ShopspBLL().Search();
            // The controls are the header, the data rows and the footer, so Count - 2 equals
            // _bodysize and data row i sits at index i + 1. With 7 rows, Count is 9 and i runs
            // from 0 to 6.
            for (int i = 0; i < container.Controls.Count - 2; i++)
            {
                Td_Pos_2 item = null;
                if (real.Count > i)
                    item = real[i];
                Control que = container.Controls[i + 1];
                if (item == null)
                {
                    que.Visible = false;
                    continue;
                }
                // The product name comes from the catalogue by id_sp; a missing product leaves
                // only "xh." in the name cell.
                var sp = _tb_shopsps.Where(a => a.id_sp == item.id_sp).FirstOrDefault();
                que.Visible = true;
                var body01 = que.Controls.Find("body01", true).FirstOrDefault();
                var body02 = que.Controls.Find("body02", true).FirstOrDefault();
                var body03 = que.Controls.Find("body03", true).FirstOrDefault();
                var body04 = que.Controls.Find("body04", true).FirstOrDefault();
                var body01bz = que.Controls.Find("body01bz", true).FirstOrDefault();
                var body02bz = que.Controls.Find("body02bz", true).FirstOrDefault();
                var body03bz = que.Controls.Find("body03bz", true).FirstOrDefault();
                var body04bz = que.Controls.Find("body04bz", true).FirstOrDefault();

                if (body01 != null)
                {
                    body01.Text = $"{item.xh}.{sp?.mc}";
                }
                if (body02 != null)
                {
                    body02.Text = Utility.DecimalExtension.Digit(item.sl, _sl_digit).ToString();
                }
                if (body03 != null)
                {
                    body03.Text = $"¥" + Utility.DecimalExtension.Digit(item.je, _je_digit);
                }
                if (body04 != null)
                {
                    body04.Text = item.dj.ToString();
                }
                if (body01bz != null)
                {
                    // The bz line is shown only when body01bz has text. In that case the main
                    // labels drop from 55 to 27 pixels so that both lines fit in the row.
                    body01bz.Visible = body02bz.Visible = body03bz.Visible = body04bz.Visible = !string.IsNullOrEmpty(body01bz.Text) ? true : false;
                    body01.Height = body02.Height = body03.Height = body04.Height = string.IsNullOrEmpty(body01bz.Text) ? 55 : 27;
                }


            }

            var foot = container.Controls.Find("body03footer", true).FirstOrDefault();
            if (foot != null)
            {
                // The footer sums je_ys over all of _body, while the rows show je, so it covers
                // every page and can differ from the visible subtotals.
                foot.Text = "¥" + Utility.DecimalExtension.Digit(_body.Sum(t => t.je_ys), _je_digit);
            }
            // The full list, not the page, is kept in the container's Tag.
            container.Tag = list;
        }



        /// <summary>
        /// Builds the header of a payment grid only when the container is empty: three columns,
        /// each 30% of the width less the vertical scrollbar. _sksize becomes the number of
        /// 44-pixel rows that fit, less two.
        /// </summary>
        public void BuildSk(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0) return;
            body.Controls.Clear();
            var _h1 = 45;
            var _h2 = 44;
            var _w = body.Width - SystemInformation.VerticalScrollBarWidth;
            _sksize = body.Height / _h2 - 2;
            var lbs = new[]
            {
                new { key = "付款方式", val = "body01" },
                new { key = "支付单号", val = "body03" },
                new { key = "金额", val = "body02" }};
            FlowLayoutPanel header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(255, 247, 234),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_w, _h1),
            };
            foreach (var item in lbs)
            {
                Label lb = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = _h2,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                lb.Width = (int)(_w * .3);
                if (item.val == "body02")
                {
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                }
                header.Controls.Add(lb);
            }
            body.Controls.Add(header);
        }

        /// <summary>
        /// Appends a header and one row per payment line of the selected bill to the container,
        /// without clearing what is already there. When the bill has je_cl above zero, the change
        /// line is split into a 找零 row and a 存零 row.
        /// </summary>
        public void FillSk(FlowLayoutPanel container, List<Td_Pos_Sk> list, List<Td_Pos_Sk> filterlist = null)
        {
            if (_head == null) return;
            var real = list ?? new List<Td_Pos_Sk>();
            var _h1 = 45;
            var _h2 = 44;
            var _w = container.Width - SystemInformation.VerticalScrollBarWidth;
            _sksize = container.Height / _h2 - 2;
            var lbs = new[]
            {
                new { key = "付款方式", val = "body01" },
                new { key = "支付单号", val = "body03" },
                new { key = "付款金额", val = "body02" }};
            FlowLayoutPanel header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(222, 236, 250),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(_w, _h1),
            };
            foreach (var item in lbs)
            {
                Label lb = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = _h2,
                    Text = item.key,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                lb.Width = (int)(_w * .3);
                if (item.val == "body02")
                {
                    lb.TextAlign = ContentAlignment.MiddleRight;
                }
                header.Controls.Add(lb);
            }
            container.Controls.Add(header);
            var tb_shopsps = new Tb_ShopspBLL();

            var td_pos_1 = _head;

            _h1 = 30;
            // For example, a first flag_sk 2 line with je -10 and je_cl 3 becomes je 7, and a
            // flag_sk 3 line with je -3 and the same id_pay is appended. Because real is the list
            // passed in, the caller's list and line object are changed too.
            if (td_pos_1.je_cl > 0)
            {
                var sk = real.FirstOrDefault(a => a.flag_sk == 2);
                sk.je = Math.Abs(sk.je) - td_pos_1.je_cl;
                real.Add(new Td_Pos_Sk
                {
                    id_pay = sk.id_pay,
                    je = -_head.je_cl,
                    flag_sk = 3
                });
            }
            foreach (var item in real)
            {
                string productName = "";
                var tb_pay = tb_pays.Where(a => a.id == item.id_pay).FirstOrDefault();
                // Lines whose pay type is not found are not drawn.
                if (tb_pay == null)
                    continue;
                // flag_sk 2 lines read 找零 and are skipped when their amount is zero, flag_sk 3
                // lines read 存零, and every other line shows the pay type's name.
                if (item.flag_sk == 2)
                {
                    if (item.je == 0) continue;
                    productName = "找零";
                }
                else if (item.flag_sk == 3)
                {
                    productName = "存零";
                }
                else
                {
                    productName = tb_pay.mc;
                }

                FlowLayoutPanel panel = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(_w, _h1),
                    Visible = true
                };
                // A 1-pixel grey strip is added under each row as a separator, except for rows
                // whose id is "0".
                FlowLayoutPanel panel_line = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(_w, 1),
                    Visible = true
                };


                #region pro
                var height = 0;
                FlowLayoutPanel pro = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(_w * .3), _h1),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown,
                };
                // Rows whose id is "0" get a bold name label 40 pixels high instead of 30.
                Label labPro = new Label()
                {
                    Name = "lab_productName",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = item.id == "0" ? 40 : 30,
                    AutoSize = false,
                    Width = pro.Width,
                    Text = productName,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                height = labPro.Height;
                pro.Controls.Add(labPro);

                panel.Controls.Add(pro);
                #endregion

                #region 支付单号
                FlowLayoutPanel cz = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(_w * .3), _h1),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown,
                };
                Label labCz = new Label()
                {
                    Name = "lab_xj",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = cz.Width,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    Text = item.dh_pay,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // The payment-number and amount columns take pro's height of 30 pixels, so their
                // 40-pixel labels are bounded by the same row height.
                cz.Height = pro.Height;
                cz.Controls.Add(labCz);
                panel.Controls.Add(cz);
                #endregion


                #region je
                FlowLayoutPanel xj = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size((int)(_w * .3), _h1),
                    Visible = true,
                    FlowDirection = FlowDirection.TopDown,
                };
                Label labxj = new Label()
                {
                    Name = "lab_xj",
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = Color.White,
                    AutoSize = false,
                    Width = xj.Width,
                    Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 40,
                    Text = Utility.DecimalExtension.Digit(item.je, _je_digit).ToString(),
                    TextAlign = ContentAlignment.MiddleRight
                };
                xj.Height = pro.Height;
                xj.Controls.Add(labxj);
                panel.Controls.Add(xj);
                #endregion

                container.Controls.Add(panel);
                // The separator strip is added only for rows whose id is not "0".
                if (item.id != "0")
                {
                    container.Controls.Add(panel_line);
                }

            }



        }
        /// <summary>
        /// For a selected retail bill, and after the operator confirms, audits the bill's
        /// coupon-type payment lines and then turns it into a retail bill through
        /// SaveBillBLL().Transfer. Other bill types do nothing.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            // Both a selection and its payment lines are needed, and _sks is loaded only for
            // retail bills.
            if (_head == null || _sks == null)
            {
                using (Messages frm = new Messages("请选择单据", false))
                {
                    frm.ShowDialog();
                }
                return;
            }
            if (_head.bm_djlx == "LS010")
            {
                using (Messages frm = new Messages("确认前一定要核实此单据已经支付成功,是否要产生零售单？", false, false, "确定", "取消"))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Each line whose pay type has flag_type 44 is sent to
                        // DouyinBLL.AuditCoupon with the coupon id, bill id and number, member id
                        // (empty when there is none), a count of 1 and the line amount as text.
                        // The first failure shows its message and returns before Transfer.
                        foreach (var sk_item in _sks)
                        {
                            var tb_pay = tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                            if (tb_pay != null && tb_pay.flag_type == 44)
                            {
                                var hashtable = new Hashtable();
                                hashtable.Add("app_type", "0");
                                hashtable.Add("object_id", sk_item.id_yhq);
                                hashtable.Add("order_id", _head.id);
                                hashtable.Add("order_dh", _head.dh);
                                hashtable.Add("open_id", _head.id_hy ?? "");
                                hashtable.Add("audit_count", "1");
                                hashtable.Add("audit_amount", sk_item.je.ToString());
                                var douyin_result = new DouyinBLL().AuditCoupon(hashtable);
                                if (!douyin_result.Success)
                                {
                                    using (Messages frmMsg = new Messages("抖音券核销失败:" + douyin_result.Message.FirstOrDefault(), true))
                                    {
                                        frmMsg.ShowDialog(this);
                                        return;
                                    }
                                }
                            }
                        }
                        // Transfer runs only after every coupon audit has passed.
                        var res = new SaveBillBLL().Transfer(_head.id);
                        if (res.Success)
                        {
                            using (Messages frm1 = new Messages("补单成功", false))
                            {
                                frm1.ShowDialog();
                            }
                            // The bill number is handed to BuildBillDhNumber on a new Td_Pos_1BLL
                            // before the list is reloaded and re-checked.
                            new Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                            BindData();
                            FrmBase.Log.Info("异常订单-零售补单 ID:" + _head.id + " 单号:" + _head.dh);
                        }
                        else
                        {
                            // On failure, the first message from the result is both logged and
                            // shown.
                            FrmBase.Log.Info("异常订单-零售补单失败 ID:" + _head.id + " 单号:" + _head.dh + " " + res.Message.FirstOrDefault());
                            using (Messages frm1 = new Messages("补单失败:" + res.Message.FirstOrDefault(), true))
                            {
                                frm1.ShowDialog(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a selected retail bill, and after the operator confirms, deletes its exception
        /// record by bill id through Ts_ExceptionBLL. The list is reloaded only when Delete returns
        /// true; other bill types do nothing.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            if (_head == null)
            {
                using (Messages frm = new Messages("请选择单据", false))
                {
                    frm.ShowDialog();
                }
                return;
            }
            if (_head.bm_djlx == "LS010")
            {
                using (Messages frm = new Messages("请确认这张零售单是否已补单？", false, false, "确定", "取消"))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (_ts_ExceptionBLL.Delete(_head.id))
                        {
                            BindData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.head = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.btnSumbit = new Utility.XLabel();
            this.btnConfirm = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.headPrevious = new System.Windows.Forms.Label();
            this.headNext = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.page.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "交易异常";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(927, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "单据列表（0）";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.label2.Location = new System.Drawing.Point(325, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(662, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "单据详情";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.head.Location = new System.Drawing.Point(0, 106);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(310, 539);
            this.head.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.page);
            this.panel3.Controls.Add(this.btnSumbit);
            this.panel3.Controls.Add(this.btnConfirm);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(325, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(662, 607);
            this.panel3.TabIndex = 6;
            // 
            // page
            // 
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(10, 554);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 42);
            this.page.TabIndex = 6;
            // 
            // pageline
            // 
            this.pageline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(188)))), ((int)(((byte)(188)))));
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 6);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 30);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bodyNext
            // 
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = global::UI.Properties.Resources.page_down;
            this.bodyNext.Location = new System.Drawing.Point(46, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 40);
            this.bodyNext.TabIndex = 0;
            // 
            // bodyPrevious
            // 
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.page_up;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 40);
            this.bodyPrevious.TabIndex = 0;
            // 
            // btnSumbit
            // 
            this.btnSumbit._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(150)))), ((int)(((byte)(26)))));
            this.btnSumbit._Border = 0;
            this.btnSumbit._BorderColor = System.Drawing.Color.White;
            this.btnSumbit._ForeColor = System.Drawing.Color.White;
            this.btnSumbit._Radius = 10;
            this.btnSumbit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumbit.BackColor = System.Drawing.Color.Transparent;
            this.btnSumbit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSumbit.Location = new System.Drawing.Point(351, 554);
            this.btnSumbit.Name = "btnSumbit";
            this.btnSumbit.Size = new System.Drawing.Size(140, 42);
            this.btnSumbit.TabIndex = 3;
            this.btnSumbit.Text = "已补单";
            this.btnSumbit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSumbit.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.Location = new System.Drawing.Point(511, 554);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(140, 42);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "产生订单";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(10, 6);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(641, 539);
            this.body.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel5.Location = new System.Drawing.Point(310, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(15, 647);
            this.panel5.TabIndex = 7;
            // 
            // headPrevious
            // 
            this.headPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.headPrevious.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headPrevious.ForeColor = System.Drawing.Color.White;
            this.headPrevious.Location = new System.Drawing.Point(10, 654);
            this.headPrevious.Name = "headPrevious";
            this.headPrevious.Size = new System.Drawing.Size(145, 42);
            this.headPrevious.TabIndex = 8;
            this.headPrevious.Text = "上一页";
            this.headPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headNext
            // 
            this.headNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.headNext.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headNext.ForeColor = System.Drawing.Color.White;
            this.headNext.Location = new System.Drawing.Point(156, 654);
            this.headNext.Name = "headNext";
            this.headNext.Size = new System.Drawing.Size(144, 42);
            this.headNext.TabIndex = 8;
            this.headNext.Text = "下一页";
            this.headNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmException
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(987, 707);
            this.Controls.Add(this.headNext);
            this.Controls.Add(this.headPrevious);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.head);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmException";
            this.Text = "交易异常";
            this.Load += new System.EventHandler(this.FrmPreorder_Load);
            this.panel3.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

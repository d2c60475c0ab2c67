/*
 * Lets the operator refund some or all lines of an existing order. The constructor stores the
 * order head plus optional preloaded lines and payment rows, and FrmRefundDetail_Load fills
 * bodyList, the grid of reason phrases and the payment summary. Each UcRefundItem row reports back
 * through UcItem_ChekcedEvent, which keeps the whole-order box, the totals and the original-route
 * option in step with the selection. btnRefund_Click checks the input, builds a negated refund
 * head, lines and payment rows, and submits them only if the payment rows add up to the head's
 * je_ys; on success it saves, prints and raises TransfEvent.
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Forms.Others;
using UI.Forms.Printer;
using Utility;
using Utility.Controls.Order;

namespace UI.Forms.Function
{
    public partial class FrmRefundDetail : FormBase
    {
        /// <summary>
        /// Raised after a successful refund, once the success message is closed with OK and just
        /// before the form closes; a failed refund closes the form without raising it.
        /// </summary>
        public delegate void TransfDelegate();
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Working copy of the order lines; is_checked and refund_quantity on these objects hold
        /// the selection that the totals and btnRefund_Click read.
        /// </summary>
        List<OrderRefund> bodyList = new List<OrderRefund>();
        /// <summary>
        /// Lines passed in by the caller; when null or empty, FrmRefundDetail_Load uses the bill's
        /// lines read from storage instead.
        /// </summary>
        List<Td_Ls_2c> _ls_2 = new List<Td_Ls_2c>();
        /// <summary>
        /// Id of the order being refunded, taken from selectedOrder.id.
        /// </summary>
        string _id_bill;
        /// <summary>
        /// Number of reason phrases in _list, set by Fill and used by the next-page arrow.
        /// </summary>
        int _pagecount;
        /// <summary>
        /// Phrase slots per page, set by Build as columns times rows (2 × 2 = 4 here).
        /// </summary>
        int _pagesize;
        /// <summary>
        /// Zero-based page of reason phrases currently shown.
        /// </summary>
        int _pageindex;
        /// <summary>
        /// Order lines shown per page in flProducts.
        /// </summary>
        int _orderItemSize = 4;
        /// <summary>
        /// One-based page of order lines, kept between 1 and _orderItemToatalPage by the body
        /// paging buttons.
        /// </summary>
        int _orderItemIndex = 1;
        int _orderItemToatalPage = 1;
        /// <summary>
        /// Reason phrases shown as clickable labels in container.
        /// </summary>
        List<Tb_Sjzd> _list;

        Td_Ls_2cBLL _lscBLL = new Td_Ls_2cBLL();
        Td_Ls_SkcBLL _skcBLL = new Td_Ls_SkcBLL();
        /// <summary>
        /// Payment rows of the original order with pay_type_name and pay_flag_type filled in; read
        /// to decide whether original-route refund is offered and allowed.
        /// </summary>
        List<Td_Ls_Skc_Query> _payList;

        /// <summary>
        /// Payment rows passed by the caller; reloaded in btnRefund_Click when empty, and the
        /// source of the per-payment rows of a full original-route refund.
        /// </summary>
        List<Td_Ls_Skc> _ls_sk = new List<Td_Ls_Skc>();
        private Td_Ls_1c _selectedOrder;
        /// <summary>
        /// Only stores its arguments; data loading and control building wait for Load, so ls_2 and
        /// ls_sk may be null or empty here.
        /// </summary>
        public FrmRefundDetail(Td_Ls_1c selectedOrder, List<Td_Ls_2c> ls_2, List<Td_Ls_Skc> ls_sk)
        {
            InitializeComponent();
            _id_bill = selectedOrder.id;
            _selectedOrder = selectedOrder;
            _ls_2 = ls_2;
            _ls_sk = ls_sk;
        }


        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRefundDetail_Load(object sender, EventArgs e)
        {
            // Original-route refund starts off and disabled; UcItem_ChekcedEvent turns it on when
            // the selection allows it.
            ckbOriginalRfund.Checked = false;
            ckbOriginalRfund.Enabled = false;
            // The bill's lines are always read here, but used only when the caller passed no
            // lines.
            List<Td_Ls_2c> ls_2_bill = _lscBLL.GetList(_id_bill);
            if (_ls_2 != null && _ls_2.Count > 0)
            {
                bodyList = EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(_ls_2);
            }
            else
            {
                bodyList = EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(ls_2_bill);
            }
            // Creates the four empty phrase slots and sets _pagesize, so it must run before Fill;
            // Fill then only changes slot text and visibility.
            Build(container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(3);
            Fill();
            // With at most one page of phrases the arrows stay hidden; Fill shows them whenever
            // more than _pagesize phrases exist.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }

            lblPrevious.MouseClick += (_o, _e) =>
            {
                // Stops at page 0.
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                Fill();
            };
            lblNext.MouseClick += (_o, _e) =>
            {
                // Ceiling division: e.g. 9 phrases at 4 per page give (9 + 3) / 4 = 3 pages, so
                // index 2 is the last and a further click is ignored.
                int p2 = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == p2 - 1)
                {
                    return;
                }
                _pageindex++;
                Fill();
            };
            var p1 = bodyList.Count();
            // Page count of order lines, e.g. 9 lines at 4 per page give ceiling(2.25) = 3; it is
            // counted over every row of bodyList.
            _orderItemToatalPage = Convert.ToInt32(Math.Ceiling(p1 * 1.0 / _orderItemSize));

            // Each line's refund quantity starts at its full quantity sl, or at 1 when sl is below
            // 1, before the item controls are built from it.
            bodyList.ForEach(f => f.refund_quantity = f.sl < 1 ? 1 : f.sl);
            // _payList is filled by BindPayTypes here and only read later by the selection and
            // refund handlers.
            BindProducts();
            BindPayTypes();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tableLayoutPanel2_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {

        }

        /// <summary>
        /// Fills _payList and draws one name/amount row per payment in flpPayTypes. Rows passed by
        /// the caller are mapped and take pay_type_name and pay_flag_type from the Tb_Pay with the
        /// matching id_pay, or null when none matches; otherwise the payment types are read by bill
        /// id. Rows are appended to flpPayTypes on every call.
        /// </summary>
        private void BindPayTypes()
        {
            if (_ls_sk != null && _ls_sk.Count > 0)
            {
                _payList = EntityUtil.Mapper<Td_Ls_Skc_Query, Td_Ls_Skc>(_ls_sk);
                List<Tb_Pay> payLst = new Tb_PayBLL().GetAllList();
                foreach (var item in _payList)
                {
                    Tb_Pay payItem = payLst.FirstOrDefault(s => s.id == item.id_pay);

                    item.pay_type_name = payItem?.mc;
                    item.pay_flag_type = payItem?.flag_type;
                }
            }
            else
            {
                _payList = _skcBLL.GetPayTypesByBillId(_id_bill);
            }

            foreach (var item in _payList)
            {
                Panel panel = new Panel();
                Label labelPayTypeName = new Label();
                Label labelPayAmount = new Label();
                panel.Location = new Point(3, 3);
                panel.Name = "panelPayType";
                panel.Size = new Size(432, 31);
                panel.TabIndex = 0;
                labelPayTypeName.AutoSize = true;
                labelPayTypeName.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labelPayTypeName.Location = new Point(4, 6);
                labelPayTypeName.Name = "lblPayTypeName";
                labelPayTypeName.Size = new Size(61, 19);
                labelPayTypeName.TabIndex = 1;
                labelPayTypeName.Text = item.pay_type_name;
                labelPayAmount.AutoSize = true;
                labelPayAmount.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labelPayAmount.Location = new Point(355, 4);
                labelPayAmount.Name = "lblPayAmount";
                labelPayAmount.Size = new Size(52, 19);
                labelPayAmount.TabIndex = 2;
                // Amount shown with a currency sign after Digit(_je_digit).
                labelPayAmount.Text = string.Format("¥{0}", item.je.Digit(_je_digit));
                panel.Controls.Add(labelPayAmount);
                panel.Controls.Add(labelPayTypeName);
                flpPayTypes.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Redraws flProducts with the current page of lines whose sl is above 0, oldest rq_create
        /// first; page 2 at size 4 skips 4 and takes the next 4. Amounts and refund_quantity of
        /// those rows are normalized with Digit in place, and each UcRefundItem receives the
        /// bodyList object itself.
        /// </summary>
        private void BindProducts()
        {
            flProducts.Controls.Clear();
            foreach (var item in bodyList.Where(o => o.sl > 0).OrderBy(o => o.rq_create).Skip((_orderItemIndex - 1) * _orderItemSize).Take(_orderItemSize))
            {
                item.je = item.je.Digit(_je_digit);
                item.je_dabao = item.je_dabao.Digit(_je_digit);
                item.refund_quantity = item.refund_quantity.Digit(_sl_digit);
                var itemControl = new UcRefundItem(item);
                flProducts.Controls.Add(itemControl);
                // The handler is attached to each newly created control, since Clear discards the
                // previous page's controls.
                itemControl.ChekcedEvent += new UcRefundItem.ChekedDelegate(UcItem_ChekcedEvent);
            }
        }

        /// <summary>
        /// 选择单菜
        /// </summary>
        /// <param name="arg"></param>
        private void UcItem_ChekcedEvent(OrderRefund arg)
        {
            // Detached while ckbAll.Checked is assigned, so any change event its setter raises
            // cannot reach ckbAll_CheckedChangeEvent and re-mark every line; reattached at the
            // end.
            ckbAll.CheckedChangeEvent -= ckbAll_CheckedChangeEvent;
            // The whole-order box follows the selection: e.g. lines with sl 2 and 1, both checked
            // at full quantity, give 3 == 3 and tick it; lowering one quantity to 1 gives 3 != 2
            // and clears it.
            ckbAll.Checked = bodyList.Sum(s => s.sl) == bodyList.Where(s => s.is_checked).Sum(s => s.refund_quantity);
            // Each checked line contributes (je_ys − je_yh_fp + je_dabao) / sl × refund_quantity;
            // e.g. (30 − 3 + 3) / 3 × 2 = 20. Lines with sl 0 are left out, which also keeps the
            // division off zero.
            lblRefundTotal.Text = "￥" + bodyList.Where(s => s.is_checked && s.sl > 0).Sum(_item => ((_item.je_ys - _item.je_yh_fp + _item.je_dabao) / _item.sl * _item.refund_quantity)).Digit(_je_digit).ToString();
            lblTotalCount.Text = bodyList.Where(s => s.is_checked).Sum(s => s.refund_quantity).ToString();
            // A whole-order selection offers original-route refund unless some payment is of type
            // PayType.整单折扣 or 分单折扣; in that case only the payment list is shown.
            if (ckbAll.Checked)
            {
                if (_payList.Where(a => a.pay_flag_type == (int)PayType.整单折扣 || a.pay_flag_type == (int)PayType.分单折扣).Count() <= 0)
                {
                    ckbOriginalRfund.Enabled = true;
                    ckbOriginalRfund.Checked = true;
                    flpPayTypes.Visible = ckbAll.Checked;
                }
                else
                {
                    flpPayTypes.Visible = true;
                }
            }
            else
            {
                // A partial selection offers original-route refund only when the order has a
                // payment of type 支付宝, 微信, 聚合支付, 钱包 or POS, the same set btnRefund_Click checks
                // again before refunding.
                if (_payList.Where(a => a.pay_flag_type == (int)PayType.支付宝 || a.pay_flag_type == (int)PayType.微信 || a.pay_flag_type == (int)PayType.聚合支付 || a.pay_flag_type == (int)PayType.钱包 || a.pay_flag_type == (int)PayType.POS).Count() > 0)
                {
                    ckbOriginalRfund.Enabled = true;
                    ckbOriginalRfund.Checked = true;
                    flpPayTypes.Visible = false;
                }
                else
                {
                    ckbOriginalRfund.Enabled = false;
                    ckbOriginalRfund.Checked = false;
                    flpPayTypes.Visible = false;
                }
            }
            ckbAll.CheckedChangeEvent += ckbAll_CheckedChangeEvent;
        }

        #region 3、常用短语
        /// <summary>
        /// 3、常用短语
        /// </summary>
        /// <param name="container"></param>
        /// <param name="_xcount"></param>
        /// <param name="_ycount"></param>
        /// <param name="_margin"></param>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            // Runs once per container: if slots already exist it returns at once and _pagesize is
            // left unchanged.
            if (container.Controls.Count > 0)
            {
                return;
            }
            int op1 = container.Width;
            int op2 = container.Height;
            _pagesize = _xcount * _ycount;
            int p1 = (op1 - _xcount * _margin - _margin) / _xcount;
            for (int k = 1; k <= _pagesize; k++)
            {
                // Each slot has a fixed size and starts hidden; Fill shows it only when the
                // current page has a phrase for it.
                var _lblRemark = new XLabel
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(134, 134, 134),
                    _Radius = 5,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(134, 134, 134),
                    Location = new Point(61, 384),
                    Size = new Size(180, 42),
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false//先隐藏，需要使用时再显示
                };
                // Tick image found by the name "selected" in Fill, which hides it on every page
                // change.
                Label _lblSelected = new Label
                {
                    Name = "selected",
                    Image = Properties.Resources.selected,
                    Width = 23,
                    Height = 23,
                    BackColor = Color.Transparent,
                    Location = new Point(155, 15),
                    Visible = false
                };
                _lblRemark.Controls.Add(_lblSelected);
                _lblRemark.Click += SelectedRemark_Click;
                container.Controls.Add(_lblRemark);
            }
        }
        #endregion

        /// <summary>
        /// 填充常用短语
        /// </summary>
        private void Fill()
        {
            // Phrases are taken a page at a time: page index 1 at size 4 skips 4 and takes up to
            // 4, and slots past the end of that page are hidden.
            _pagecount = _list.Count;
            if (_pagecount > _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = true;
            }

            List<Tb_Sjzd> _row = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd _ent = null;
                if (_row.Count() > i)
                {
                    _ent = _row[i];
                }
                if (container.Controls[i] is XLabel)
                {
                    XLabel _lblRemark = container.Controls[i] as XLabel;
                    Control _selected = _lblRemark.Controls.Find("selected", false).FirstOrDefault();
                    if (_selected != null)
                        _selected.Visible = false;
                    if (_ent == null)
                    {
                        _lblRemark.Visible = false;
                    }
                    else
                    {
                        _lblRemark.Visible = true;
                        _lblRemark.Text = _ent.mc;
                    }
                }
            }
        }


        /// <summary>
        /// 常用短语点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedRemark_Click(object sender, EventArgs e)
        {
            string txt = txtValue.Text;
            XLabel lbl = sender as XLabel;
            // A phrase already contained in the text is not added again; otherwise it is appended
            // with a full-width semicolon, so two different clicks give "A；B；".
            if (!txt.Contains(lbl.Text))
            {
                txt += lbl.Text + "；";
            }
            txtValue.Text = txt;
            // A start beyond the text length puts the caret at the end of the text, ready for more
            // typing.
            txtValue.Select(txtValue.MaxLength, 0);
        }

        /// <summary>
        /// Label点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            // lblTips lies over txtValue as a placeholder, so a click on it passes focus to the
            // text box.
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        /// <summary>
        /// TextBox文本更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The placeholder shows only while the reason text is empty.
                lblTips.Visible = txtValue.Text.Length < 1;
            }
        }

        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Steps back one page of order lines and holds at page 1.
            _orderItemIndex--;
            if (_orderItemIndex <= 1)
            {
                _orderItemIndex = 1;
            }

            BindProducts();
        }

        private void lblRefundTotal_Click(object sender, EventArgs e)
        {

        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Steps forward one page and holds at _orderItemToatalPage.
            _orderItemIndex++;
            if (_orderItemIndex >= _orderItemToatalPage)
            {
                _orderItemIndex = _orderItemToatalPage;
            }
            BindProducts();
        }

        private void ckbAll_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Applies the whole-order box to every line with sl above 0; ticking also resets
            // refund_quantity to the full sl, while unticking keeps the quantities and only clears
            // is_checked.
            foreach (var item in bodyList)
            {
                if (item.sl <= 0) continue;
                item.is_checked = ckbAll.Checked;
                if (ckbAll.Checked)
                {
                    item.refund_quantity = item.sl.Digit(_sl_digit);
                }
            }
            // Only the current page's controls are refreshed; other pages show the new values when
            // BindProducts rebuilds them. The cast relies on flProducts holding only the
            // UcRefundItem controls BindProducts adds.
            foreach (var item in flProducts.Controls)
            {
                ((UcRefundItem)item).Reflesh();
            }
        }

        private void ckbOriginalRfund_CheckedChangeEvent(object sender, EventArgs e)
        {
            // The three refund methods act as one choice: checking any of them clears the other
            // two, and original-route also shows or hides the payment list.
            flpPayTypes.Visible = ckbOriginalRfund.Checked;
            if (ckbOriginalRfund.Checked)
            {
                ckbCashRefund.Checked = ckbStoredCard.Checked = false;
            }
        }

        private void ckbCashRefund_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (ckbCashRefund.Checked)
            {
                ckbOriginalRfund.Checked = ckbStoredCard.Checked = false;
            }
        }

        private void ckbStoredCard_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (ckbStoredCard.Checked)
            {
                ckbOriginalRfund.Checked = ckbCashRefund.Checked = false;
            }
        }

        //多品退单
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Steps in order: require a reason, a checked line and a refund method; compute
            // totals; build the negated head and lines; build payment rows for the chosen method;
            // check they add up; then submit in the background and save and print on success. Each
            // failed check shows a message and returns before anything is submitted.
            var refundReason = string.Empty;
            if (!string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                // Only the trimmed text box content forms the reason, so blank or whitespace-only
                // input is rejected below.
                refundReason += txtValue.Text.Trim();
            }
            if (string.IsNullOrEmpty(refundReason))
            {
                using (Messages ms = new Messages("请选择或填写退款原因", false))
                {
                    ms.ShowDialog();
                }
                return;
            }

            // Deferred query over bodyList, enumerated again at each use below, all within this
            // handler.
            var checkedsquery = bodyList.Where(s => s.is_checked);
            if (checkedsquery.Count() <= 0)
            {
                using (Messages ms = new Messages("请选择要退款的订单项", false))
                {
                    ms.ShowDialog();
                }
                return;
            }

            if (!ckbOriginalRfund.Checked && !ckbCashRefund.Checked && !ckbStoredCard.Checked)
            {
                using (Messages ms = new Messages("请选择退款方式", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            // New refund bill id and number; the number is written back to BuildBillDhNumber only
            // after a successful refund.
            string id = Guid.NewGuid().ToString();
            string trade_dh = new Td_Pos_1BLL().BuildBillDhNumber;
            string newrq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            bool isRefundAll = ckbAll.Checked;
            // A whole-order refund uses the order's own totals; otherwise each total sums per-unit
            // shares times refund_quantity, e.g. je_dabao 6 over sl 3 with 2 refunded adds 4 to
            // je_dabao_total.
            decimal je_ys = isRefundAll ? _selectedOrder.je_ys : checkedsquery.Sum(_item => ((_item.je_ys - _item.je_yh_fp + _item.je_dabao) / _item.sl * _item.refund_quantity)).Digit(_je_digit);
            decimal je_yh_mxtotal = isRefundAll ? _selectedOrder.je_yh_mxtotal : checkedsquery.Sum(_item => (_item.je_yh_total / _item.sl * _item.refund_quantity)).Digit(_je_digit);
            decimal je_dabao_total = isRefundAll ? _selectedOrder.je_dabao_total : checkedsquery.Sum(_item => (_item.je_dabao / _item.sl * _item.refund_quantity)).Digit(_je_digit);
            // Here each line's je_yh_fp is added to its je_yh_total before the share is taken.
            decimal je_yh_total = isRefundAll ? _selectedOrder.je_yh_total : checkedsquery.Sum(_item => ((_item.je_yh_total + _item.je_yh_fp) / _item.sl * _item.refund_quantity)).Digit(_je_digit);
            // The refund head copies the order's identity fields and stores every amount and
            // points total negated; je_cl and je_fwf are carried only for a whole-order refund and
            // are 0 otherwise, je_zh is 0, and je_ss equals je_ys.
            Td_Ls_1 modelHead = new Td_Ls_1
            {
                id_shop = _selectedOrder.id_shop,
                bm_djlx = FlagDjlx.退货.ToString(),
                dh = trade_dh,
                id_bill_origin = _selectedOrder.id,
                bm_djlx_origin = _selectedOrder.bm_djlx_origin,
                bz = refundReason,
                flag_type = _selectedOrder.flag_type,
                id = id,
                id_hy = _selectedOrder.id_hy,
                id_jbr = _selectedOrder.id_jbr,
                id_lszd = _selectedOrder.id_lszd,
                id_lsjb = _selectedOrder.id_lsjb,
                paihao = _selectedOrder.paihao,
                zk = _selectedOrder.zk,
                je_cl = -(isRefundAll ? _selectedOrder.je_cl : 0),
                je_yhzd = -(isRefundAll ? _selectedOrder.je_yhzd : checkedsquery.Sum(_item => _item.je_yh_fp / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                je_mxtotal = -(isRefundAll ? _selectedOrder.je_mxtotal : checkedsquery.Sum(_item => _item.je / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                je_ss = -je_ys,
                je_yh_mxtotal = -je_yh_mxtotal,
                je_yh_total = -je_yh_total,
                je_ys = -je_ys,
                je_ys_mxtotal = -(isRefundAll ? _selectedOrder.je_ys_mxtotal : checkedsquery.Sum(_item => _item.je_ys / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                je_zh = 0,
                rq = newrq,
                jf_sp_mxtotal = -(isRefundAll ? _selectedOrder.jf_sp_mxtotal : checkedsquery.Sum(_item => _item.jf_sp / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                jf_yd_mxtotal = -(isRefundAll ? _selectedOrder.jf_yd_mxtotal : checkedsquery.Sum(_item => _item.jf_yd / _item.sl * _item.refund_quantity).Digit(_je_digit)),
                id_table = _selectedOrder.id_table,
                rs_table = _selectedOrder.rs_table,
                flag_channel = _selectedOrder.flag_channel,
                je_dabao_total = -je_dabao_total,
                je_fwf = ckbAll.Checked ? -_selectedOrder.je_fwf : 0
            };

            // One negated line per checked line, linked to the head by id_bill; a whole-order
            // refund copies each line's amounts as they are, a partial one takes amount / sl ×
            // refund_quantity, and sl becomes minus the refunded quantity.
            List<Td_Ls_2> body = new List<Td_Ls_2>();
            foreach (var item in checkedsquery)
            {
                body.Add(new Td_Ls_2
                {
                    id = Guid.NewGuid().ToString(),
                    id_shop = item.id_shop,
                    id_sp = item.id_sp,
                    je_ys = -((isRefundAll ? item.je_ys : item.je_ys / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_yh_total = -((isRefundAll ? item.je_yh_total : item.je_yh_total / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_yh_fp = -((isRefundAll ? item.je_yh_fp : item.je_yh_fp / item.sl * item.refund_quantity).Digit(_je_digit)),
                    bz = item.bz,
                    dj = item.dj,
                    dj_hy = item.dj_hy,
                    dj_ls = item.dj_ls,
                    dj_tj = item.dj_tj,
                    dw = item.dw,
                    id_bill = modelHead.id,
                    id_billcx = item.id_billcx,
                    id_billcx_zsz = item.id_billcx_zsz,
                    id_shopsp = item.id_shopsp,
                    je = -((isRefundAll ? item.je : item.je / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_yh = -((isRefundAll ? item.je_yh : item.je_yh / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_yh_cx = -((isRefundAll ? item.je_yh_cx : item.je_yh_cx / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_yh_cx_zsz = -((isRefundAll ? item.je_yh_cx_zsz : item.je_yh_cx_zsz / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_zk = -((isRefundAll ? item.je_zk : item.je_zk / item.sl * item.refund_quantity).Digit(_je_digit)),
                    rq_create = newrq,
                    rulename_cx = item.rulename_cx,
                    rulename_cx_zsz = item.rulename_cx_zsz,
                    sl = -(isRefundAll ? item.sl : item.refund_quantity),
                    sl_cx = item.sl_cx,
                    zk = item.zk,
                    sl_cx_zsz = item.sl_cx_zsz,
                    xh = item.xh,
                    jf_sp = item.jf_sp,
                    jf_yd = -((isRefundAll ? item.jf_yd : item.jf_yd / item.sl * item.refund_quantity).Digit(_je_digit)),
                    sl_tuicai = 0,
                    je_tuicai = 0,
                    cause_tuicai = "",
                    taste = item.taste,
                    dj_jl = item.dj_jl,
                    dj_dabao = item.dj_dabao,
                    je_dabao = -((isRefundAll ? item.je_dabao : item.je_dabao / item.sl * item.refund_quantity).Digit(_je_digit)),
                    je_payyh_fp = -((isRefundAll ? item.je_payyh_fp : item.je_payyh_fp / item.sl * item.refund_quantity).Digit(_je_digit)),
                    taocan = item.taocan
                });
            }
            // Pay types used to resolve id_pay in the checks below and passed on to BillRefund and
            // BillRefund_Save.
            var payList = new Tb_PayBLL().Get().ToList();
            // When the caller passed no payment rows they are read for the order here, so the full
            // original-route and coupon checks have data.
            if (_ls_sk == null || _ls_sk.Count <= 0)
            {
                _ls_sk = new Td_Ls_SkcBLL().GetListBeforeNotUpload(_selectedOrder.id);
            }

            List<Td_Ls_Sk> sks = new List<Td_Ls_Sk>();

            string payTypeName = string.Empty;
            // Number given to the new cash and stored-card payment rows; an empty number stops the
            // refund whichever method is chosen.
            var dh_pay = new Td_Pos_1BLL().BuildBillNumber;

            string pay_pwd = string.Empty;
            // Sent to BillRefund and BillRefund_Save; it stays 0 on the partial original-route
            // path and is set by the full original-route, cash and stored-card paths.
            int? pay_type = 0;
            if (dh_pay == "")
            {
                using (Messages ms = new Messages("不能进行原路退款", false))
                {
                    ms.ShowDialog();
                }
                return;
            }
            if (ckbOriginalRfund.Checked)
            {
                // Partial or full is decided by quantity, not by ckbAll: lines with sl 2 and 1
                // refunded at 2 and 1 give 3 == 3 and take the full branch further down.
                if (bodyList.Sum(a => a.sl) != checkedsquery.Sum(a => a.refund_quantity))
                {
                    // A partial original-route refund needs exactly one payment of a mobile type
                    // in the original order, and the refund je_ys must not exceed that payment's
                    // je.
                    var payQuery = _payList.Where(a => a.pay_flag_type == (int)PayType.支付宝 || a.pay_flag_type == (int)PayType.微信 || a.pay_flag_type == (int)PayType.聚合支付 || a.pay_flag_type == (int)PayType.钱包 || a.pay_flag_type == (int)PayType.POS);
                    if (payQuery.Count() <= 0)
                    {
                        using (Messages ms = new Messages("原单未使用移动支付,不能进行部分原路退款", false))
                        {
                            ms.ShowDialog();
                        }
                        return;
                    }
                    else
                    {
                        if (payQuery.Count() > 1)
                        {
                            using (Messages ms = new Messages("原单使用多种移动支付,不能进行部分原路退款", false))
                            {
                                ms.ShowDialog();
                            }
                            return;
                        }
                        else
                        {
                            var payQueryItem = payQuery.FirstOrDefault();
                            if (je_ys > payQueryItem.je)
                            {
                                using (Messages ms = new Messages(string.Format("原单使用{0}¥{1}，\n本次退款金额¥{2}，\n原路退款仅支持少于等于原单移动支付金额！", payQueryItem.pay_type_name, payQueryItem.je, je_ys), true, false))
                                {
                                    ms.ShowDialog(this);
                                }
                                return;
                            }
                            else
                            {
                                // After the user confirms, a single row refunds modelHead.je_ys
                                // through that payment's dh_pay and id_pay.
                                using (Messages ms = new Messages(string.Format("原单使用{0}¥{1}，\n本次操作将原路退回¥{2}", payQueryItem.pay_type_name, payQueryItem.je, je_ys), false, false, btn_ok_text: "是", btn_no_text: "否"))
                                {
                                    if (ms.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                }
                                Td_Ls_Sk skm = new Td_Ls_Sk
                                {
                                    xh = 1,
                                    bm_yhq = string.Empty,
                                    id_yhq = string.Empty,
                                    dh_pay = payQueryItem.dh_pay,
                                    flag_sk = 1,
                                    id = Guid.NewGuid().ToString(),
                                    id_bill = modelHead.id,
                                    id_hy = modelHead.id_hy,
                                    id_pay = payQueryItem?.id_pay,
                                    je = modelHead.je_ys,//本次是全数原路退回
                                    id_shop = modelHead.id_shop,
                                    je_ye = 0,
                                    membercard = "",
                                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                };
                                sks.Add(skm);
                            }
                        }
                    }
                }
                else
                {
                    // A full original-route refund mirrors every original payment row with its
                    // amount negated; a row whose id_pay is missing from payList stops the refund.
                    if (_ls_sk.Count <= 0)
                    {
                        using (Messages ms = new Messages("不能进行原路退款", false))
                        {
                            ms.ShowDialog();
                        }
                        return;
                    }
                    List<int?> pay_type_list = new List<int?>();
                    if (_ls_sk != null && _ls_sk.Count > 0)
                    {
                        foreach (Td_Ls_Skc item in _ls_sk)
                        {
                            Tb_Pay pay = payList.FirstOrDefault(s => s.id == item.id_pay);
                            if (pay == null)
                            {
                                using (Messages ms = new Messages("该支付方式已被停用，请联系管理员进行处理!", false))
                                {
                                    ms.ShowDialog();
                                    return;
                                }
                            }
                            pay_type = pay?.flag_type;
                            if (!pay_type_list.Contains(pay_type))
                            {
                                pay_type_list.Add(pay_type);
                            }
                            Td_Ls_Sk skm = new Td_Ls_Sk
                            {
                                xh = 1,
                                bm_yhq = string.Empty,
                                id_yhq = string.Empty,
                                dh_pay = item.dh_pay,
                                flag_sk = 1,
                                id = Guid.NewGuid().ToString(),
                                id_bill = modelHead.id,
                                id_hy = modelHead.id_hy,
                                id_pay = pay?.id,
                                je = -item.je,//本次是部分原路退回
                                id_shop = modelHead.id_shop,
                                je_ye = 0,
                                membercard = "",
                                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                            };
                            sks.Add(skm);
                        }
                    }
                    // pay_type ends as the last row's type; when rows mix types, the first type
                    // that is not 现金, 优惠券 or 团购券 is used instead, which is null if none is left.
                    if (pay_type_list.Count > 1)
                    {
                        pay_type = pay_type_list.Where(s => s != (int)PayType.现金 && s != (int)PayType.优惠券 && s != (int)PayType.团购券).FirstOrDefault();
                    }


                    // A member-card payment needs a member: if the order has none the member
                    // picker is shown and its choice written to _selectedOrder.id_hy, then the
                    // trade password dialog must end with OK; otherwise the refund stops.
                    if (pay_type == (int)PayType.会员卡)
                    {
                        Member _member = null;
                        if (string.IsNullOrEmpty(_selectedOrder.id_hy))
                        {
                            using (FrmMember frmMember = new FrmMember(null))
                            {
                                frmMember.TransfEvent += (Member memberSelected) =>
                                {
                                    _member = memberSelected;
                                    _selectedOrder.id_hy = _member.baseinfo.id;
                                };
                                frmMember.ShowDialog(this);
                            }
                        }
                        if (_member == null && string.IsNullOrEmpty(_selectedOrder.id_hy))
                        {
                            return;
                        }

                        Member m = new Member();
                        m.baseinfo = new Baseinfo();
                        m.baseinfo.id = _selectedOrder.id_hy;
                        using (FrmMemberTradePwd frmPwd = new FrmMemberTradePwd(m))
                        {
                            frmPwd.TransfEvent += (string str) =>
                            {
                                pay_pwd = str;
                            };
                            if (frmPwd.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
            }
            // A cash refund of a whole order is refused when any original payment is of type 优惠券
            // or 抖音; otherwise one cash row carries the full modelHead.je_ys.
            if (ckbCashRefund.Checked)
            {
                if (ckbAll.Checked)
                {
                    if (_ls_sk != null && _ls_sk.Count > 0)
                    {
                        foreach (Td_Ls_Skc item in _ls_sk)
                        {
                            Tb_Pay pay = payList.FirstOrDefault(s => s.id == item.id_pay);
                            if (pay?.flag_type == (int)PayType.优惠券)
                            {
                                using (Messages ms = new Messages("该订单使用优惠券支付,请选择原路退款!", false, true))
                                {
                                    ms.ShowDialog();
                                    return;
                                }
                            }
                            if (pay?.flag_type == (int)PayType.抖音)
                            {
                                using (Messages ms = new Messages("该订单使用抖音券支付,请选择原路退款!", true, false))
                                {
                                    ms.ShowDialog(this);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Uses the first pay type flagged 现金; its name is shown in the success log and
                // message.
                Tb_Pay payModel = payList.FirstOrDefault(s => s.flag_type == (int)PayType.现金);
                payTypeName = payModel?.mc;
                pay_type = payModel.flag_type;
                Td_Ls_Sk skcM = new Td_Ls_Sk
                {
                    xh = 1,
                    bm_yhq = string.Empty,
                    id_yhq = string.Empty,
                    dh_pay = dh_pay,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = modelHead.id,
                    id_hy = modelHead.id_hy,
                    id_pay = payModel?.id,
                    je = modelHead.je_ys,//本次是全部现金退回
                    id_shop = modelHead.id_shop,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                sks.Add(skcM);
            }
            else if (ckbStoredCard.Checked)
            {
                // Same coupon checks as the cash path, applied only to whole-order refunds.
                if (ckbAll.Checked)
                {
                    if (_ls_sk != null && _ls_sk.Count > 0)
                    {
                        foreach (Td_Ls_Skc item in _ls_sk)
                        {
                            Tb_Pay pay = payList.FirstOrDefault(s => s.id == item.id_pay);
                            if (pay?.flag_type == (int)PayType.优惠券)
                            {
                                using (Messages ms = new Messages("该订单使用优惠券支付,请选择原路退款!", true, false))
                                {
                                    ms.ShowDialog(this);
                                    return;
                                }
                            }
                            if (pay?.flag_type == (int)PayType.抖音)
                            {
                                using (Messages ms = new Messages("该订单使用抖音券支付,请选择原路退款!", true, false))
                                {
                                    ms.ShowDialog(this);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Stored-card refunds are always sent as member-card type and need a member and an
                // accepted trade password, gathered the same way as in the member-card path above.
                pay_type = (int)PayType.会员卡;
                Member _member = null;
                if (string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    using (FrmMember frmMember = new FrmMember(null))
                    {
                        frmMember.TransfEvent += (Member memberSelected) =>
                        {
                            _member = memberSelected;
                            _selectedOrder.id_hy = _member.baseinfo.id;
                        };
                        frmMember.ShowDialog(this);
                    }
                }
                if (_member == null && string.IsNullOrEmpty(_selectedOrder.id_hy))
                {
                    return;
                }
                Member m = new Member();
                m.baseinfo = new Baseinfo();
                m.baseinfo.id = _selectedOrder.id_hy;
                using (FrmMemberTradePwd frmPwd = new FrmMemberTradePwd(m))
                {
                    frmPwd.TransfEvent += (string str) =>
                    {
                        pay_pwd = str;
                    };
                    if (frmPwd.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Copies the member id, which may have just been picked, onto the head before the
                // payment row is built from it.
                modelHead.id_hy = _selectedOrder.id_hy;
                Td_Ls_Sk skm = new Td_Ls_Sk
                {
                    xh = 1,
                    bm_yhq = string.Empty,
                    id_yhq = string.Empty,
                    dh_pay = dh_pay,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = modelHead.id,
                    id_hy = modelHead.id_hy,
                    id_pay = payList.FirstOrDefault(s => s.flag_type == (int)PayType.会员卡)?.id,
                    je = modelHead.je_ys,
                    id_shop = modelHead.id_shop,
                    je_ye = 0,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                sks.Add(skm);
            }

            // Payment rows must sum to the head's negative je_ys: e.g. an order with je_ys 20 paid
            // as 15 and 5 gives rows −15 and −5, summing to the head's −20, so it passes; any
            // mismatch stops here with nothing submitted.
            if (modelHead.je_ys != sks.Sum(a => a.je))
            {
                using (Messages ms = new Messages("退款失败,请尝试其他退款方式", true, false))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            // The first delegate submits the refund and returns its BaseResult; the second handles
            // that result.
            AsyncExtension.DoWorkAsync(this, br =>
            {
                br = new Td_Ls_1cBLL().BillRefund(modelHead, body, sks, pay_type, payList, _selectedOrder, pay_pwd);
                // When the submit fails and no row's dh_pay contains "yf", a Hashtable in the
                // result Data is used to poll the refund status up to 8 times with 5-second waits,
                // about 40 seconds at most, stopping on success or when the state is missing or
                // FAIL.
                if (!sks.Any(a => a.dh_pay.Contains("yf")) && !br.Success)
                {
                    Hashtable pay_ht = br.Data as Hashtable;
                    if (pay_ht != null)
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            System.Threading.Thread.Sleep(5000);
                            br = new PaymentBLL().QueryRefundResult(pay_ht);
                            if (br.Success) break;

                            PayResultQuery p = br.Data as PayResultQuery;
                            if (!br.Success && (p.trade_state == null || p.trade_state == "FAIL" || p.state == "FAIL")) break;
                        }
                    }
                }
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // Saving and printing happen only after a successful refund; both prints read
                    // the order again by _selectedOrder.id.
                    new Td_Ls_1cBLL().BillRefund_Save(modelHead, body, sks, pay_type, payList, pay_pwd);
                    PrintRefund();
                    PrintKitchen();

                    // Refreshes the main window's count and stores the refund number back into
                    // BuildBillDhNumber.
                    NavbarController frm = new NavbarController();
                    frm.FrmMain.RefreshCount();
                    new Td_Pos_1BLL().BuildBillDhNumber = modelHead.dh;
                    Log.Info(string.Format("退款明细：{0} ¥{1}", payTypeName, modelHead.je_ys));
                    using (Messages ms = new Messages("退款成功", string.Format("退款明细：{0} ¥{1}", payTypeName, modelHead.je_ys), true))
                    {
                        if (ms.ShowDialog(this) == DialogResult.OK)
                        {
                            // TransfEvent fires only if the success message is closed with OK.
                            TransfEvent?.Invoke();
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Shows the result's first message, or a fallback text when there is none; an
                    // OK closes the form without raising TransfEvent.
                    using (Messages ms = new Messages("退款失败：" + (br.Message.FirstOrDefault() ?? ("请联系供应商")), true, false))
                    {
                        if (ms.ShowDialog(this) == DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                    Log.Info("退款失败");
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// 打印退款
        /// </summary>
        private void PrintRefund()
        {
            // Runs only when checkBoxEx2 (ticked by default) is checked. It reloads the head,
            // lines and payment rows of _selectedOrder, drops lines with id "-1" or "0", fills
            // names and specs from Tb_ShopspBLL, and passes everything to Print_Jzd under the
            // _title, _head, _lines, _sks and _refund keys.
            if (checkBoxEx2.Checked)
            {
                if (_selectedOrder == null)
                {
                    return;
                }
                Td_Ls_1 head = new Td_Ls_1cBLL().GetItem(_selectedOrder.id);
                Td_Pos_1 newmodel = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1>(head);
                List<Td_Ls_Skc> skList = new Td_Ls_SkcBLL().GetListBeforeNotUpload(head.id);
                List<Line> line = EntityUtil.Mapper<Line, OrderRefund>(EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(new Td_Ls_2cBLL().GetOrderList(head.id)).Where(s => s.id != "-1" && s.id != "0").ToList());
                Tb_ShopspBLL tb_ShopsBLL = new Tb_ShopspBLL();
                foreach (var item in line)
                {
                    var item_group = line.FirstOrDefault(t => t.id == item.id);
                    if (item_group != null)
                    {
                        // Lines whose id_sp and id_shopsp are both "0" get a fixed name and spec
                        // instead of a product lookup; a failed lookup leaves mc, id_spfl and gg
                        // null.
                        if (item_group.id_sp == "0" && item_group.id_shopsp == "0")
                        {
                            item_group.mc = "无码商品";
                            item_group.gg = "个";
                        }
                        else
                        {
                            var sp = tb_ShopsBLL.GetItem(new { id = item_group.id_sp });
                            item_group.mc = sp?.mc;
                            item_group.id_spfl = sp?.id_spfl;
                            item_group.gg = sp?.gg;
                        }
                    }
                }

                Hashtable sp_ht = new Hashtable();
                List<Td_Pos_Sk> sks = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(skList);
                sp_ht.Add("_title", "退单结账单");
                sp_ht.Add("_head", newmodel);
                sp_ht.Add("_lines", line);
                sp_ht.Add("_sks", sks);
                sp_ht.Add("_refund", "退单");
                // 打印机 结账单
                PrinterBLL pBLL = new PrinterBLL();
                BaseResult br = pBLL.Print_Jzd(sp_ht);
                // Any printer message is shown to the user; the refund itself has already been
                // saved by this point.
                if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    using (Utility.Messages ms = new Utility.Messages(br.Message.FirstOrDefault(), false))
                    {
                        ms.ShowDialog();
                    }
                }
            }
        }

        private void PrintKitchen()
        {
            // Same data preparation as PrintRefund, gated by checkBoxEx3 (unticked by default) and
            // sent to Print_Cf without the _refund key.
            if (checkBoxEx3.Checked)//退单厨打单
            {
                if (_selectedOrder == null)
                {
                    return;
                }
                Td_Ls_1 head = new Td_Ls_1cBLL().GetItem(_selectedOrder.id);
                Td_Pos_1 newmodel = EntityUtil.Mapper<Td_Pos_1, Td_Ls_1>(head);
                List<Line> line = EntityUtil.Mapper<Line, OrderRefund>(EntityUtil.Mapper<OrderRefund, Td_Ls_2c>(new Td_Ls_2cBLL().GetOrderList(head.id)).Where(s => s.id != "-1" && s.id != "0").ToList());
                List<Td_Pos_Sk> sks = EntityUtil.Mapper<Td_Pos_Sk, Td_Ls_Skc>(new Td_Ls_SkcBLL().GetListBeforeNotUpload(head.id));
                Tb_ShopspBLL tb_ShopsBLL = new Tb_ShopspBLL();
                foreach (var item in line)
                {
                    var item_group = line.FirstOrDefault(t => t.id == item.id);
                    if (item_group != null)
                    {
                        if (item_group.id_sp == "0" && item_group.id_shopsp == "0")
                        {
                            item_group.mc = "无码商品";
                            item_group.gg = "个";
                        }
                        else
                        {
                            var sp = tb_ShopsBLL.GetItem(new { id = item_group.id_sp });
                            item_group.mc = sp?.mc;
                            item_group.id_spfl = sp?.id_spfl;
                            item_group.gg = sp?.gg;
                        }
                    }
                }
                Hashtable sp_ht = new Hashtable();
                sp_ht.Add("_title", "退单厨打单");
                sp_ht.Add("_head", newmodel);
                sp_ht.Add("_lines", line);
                sp_ht.Add("_sks", sks);
                // 打印机 厨打BLL
                PrinterBLL ppBLL = new PrinterBLL();
                BaseResult br = ppBLL.Print_Cf(sp_ht);
                if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    using (Utility.Messages ms = new Utility.Messages(br.Message.FirstOrDefault(), false))
                    {
                        ms.ShowDialog();
                    }
                }
            }
        }


    }
}

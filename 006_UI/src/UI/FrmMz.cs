/*
 * Lets the user pick the gift items for promotions the purchase has met, and separately marks
 * matching cart lines as gifts. On Load every product is fetched, then BuildBody draws one group
 * per PromoteLargess: a header, one row per gift item found among those products, and a footer
 * with selected and remaining counts. The plus and minus buttons, ticking the checkbox, search and
 * the keypad keys add or remove units through Click_Sl, which writes the quantity into the row's
 * LargessDetail and keeps each group's total within its allowance. Confirming turns every detail
 * with a positive quantity into a Line, passes the list to TransfEvent subscribers and closes with
 * OK or Cancel. Exec_Mz instead works on a caller's line list, zeroing the price of up to the
 * allowed number of units per promotion.
 */
using log4net;
using Model;
using Promote;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Common;
using BLL;

namespace UI
{
    public partial class FrmMz : FormBase
    {
        /// <summary>
        /// Promotions passed in by the caller; choosing gifts writes quantities into the sl of
        /// their LargessDetail objects, so those same objects carry the selection after the form
        /// closes.
        /// </summary>
        private List<PromoteLargess> _largesses;
        List<Line> _lines = new List<Line>();

        /// <summary>
        /// The gift rows are not built here but on Load; Exec_Mz reads only these promotions and
        /// touches no controls.
        /// </summary>
        public FrmMz(List<PromoteLargess> largesses)
        {
            _Radius = 15;
            InitializeComponent();
            _largesses = largesses;
            // Keeps the gift picker above other windows while it is open.
            this.TopMost = true;
        }

        /// <summary>
        /// Every product from Tb_ShopspBLL, filled on Load; used to resolve gift details to code,
        /// name and unit, to run searches and to build the confirmed lines.
        /// </summary>
        List<Tb_Shopsp_Query> list_sp;
        /// <summary>
        /// Row panel currently highlighted; null until BuildBody selects the first row, and the
        /// keyboard row actions do nothing while it is null.
        /// </summary>
        private FlowLayoutPanel _select_panel;

        private void FrmMz_Load(object sender, EventArgs e)
        {
            // From here body is sized by hand: its height is pinned to its client height, and
            // BuildBody sizes every row from body.Width.
            body.Dock = DockStyle.None;
            body.Width = body.Width;
            body.Height = body.ClientSize.Height;

            // Must be loaded before BuildBody, which skips any gift whose id_sp is not in this
            // list.
            list_sp = new Tb_ShopspBLL().Search();

            BuildBody(body);
            
            // Scroll handling is attached only after body holds all rows.
            PanelScrollHelper.InitializePanelScroll(body);
        }

        /// <summary>
        /// 促销群面板
        /// 每个促销一条，下面明细商品
        /// </summary>
        private void BuildBody(FlowLayoutPanel body)
        {
            // Guard so the rows are built only once; a body that already has children is left as
            // it is.
            if (body.Controls.Count > 0)
            {
                return;
            }

            body.Controls.Clear();

            //head
            int i_label_h = 68;
            //item
            int item_h = 67;

            // Usable row width is body width less a vertical scroll bar and 10 px, e.g. 764 - 17 -
            // 10 = 737 with a 17 px scroll bar. The row columns below are fractions of it adding
            // up to 0.99.
            int body_w = body.Width - SystemInformation.VerticalScrollBarWidth-10;

            // Running row index across all groups, not per group; rows become content_0, content_1
            // and so on for Up and Down navigation, and index 0 is selected first.
            int _sn = 0;

            foreach (var sps in _largesses)
            {

                // One auto-sized group per promotion holding its header, its rows and then its
                // footer; its Tag is set to the promotion further down.
                FlowLayoutPanel panel_group = new FlowLayoutPanel
                {
                    Name = "panel_group",
                    AutoSize = true,
                    Width = body_w,
                };

                // Header shows the rule name and id_sl_largess, the total number of gift units
                // that may be chosen across all rows of this group.
                Label headLable = new Label
                {
                    Name = "headLable",
                    Margin = new System.Windows.Forms.Padding(0),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(body_w, i_label_h),
                    Visible = true,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Text = string.Format("本次购买已满足促销活动：[{0}]，可任选赠品数量为：{1}", sps.ls_cx_rule_name, sps.id_sl_largess),
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                };

                panel_group.Controls.Add(headLable);

                var dirSps = sps.LargessDetails.Where((x, ii) => sps.LargessDetails.FindIndex(s => s.id_sp == x.id_sp) == ii).ToList();

                foreach (var Largesssp in sps.LargessDetails)
                {
                    // Each detail is matched to a product by id_sp; a detail with no product is
                    // skipped without using a row index, so the content_N names stay contiguous.
                    var sp = list_sp.FirstOrDefault(a => a.id_sp == Largesssp.id_sp);
                    if (sp == null)
                    {
                        continue;
                    }

                    //content panel
                    FlowLayoutPanel CotentPanel = new FlowLayoutPanel
                    {
                        Name = "content",
                        Margin = new System.Windows.Forms.Padding(0),
                        Location = new System.Drawing.Point(0, 1),
                        Size = new System.Drawing.Size(body_w, i_label_h),
                        Visible = true,
                        AccessibleName = "content_" + _sn,
                    };

                    // Checkbox mirrors whether the row quantity is above zero; Dhsl_TextChanged
                    // sets it, and clicking it adds one unit or clears the row.
                    CheckBox ck = new CheckBox
                    {
                        Name = "ck",
                        Size = new System.Drawing.Size((int)(body_w * 0.03), item_h),
                    };

                    Label lblId = new Label
                    {
                        Name = "bm",
                        Margin = new System.Windows.Forms.Padding(0),
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        Size = new System.Drawing.Size((int)(body_w * 0.2), item_h),
                        Text = sp.bm,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };

                    Label lblName = new Label
                    {
                        AccessibleName = "nolang",
                        Name = "mc",
                        Margin = new System.Windows.Forms.Padding(0),
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        Size = new System.Drawing.Size((int)(body_w * 0.28), item_h),
                        Text = sp.mc,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };

                    Label lblDw = new Label
                    {
                        Name = "dw",
                        Margin = new System.Windows.Forms.Padding(0),
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        Size = new System.Drawing.Size((int)(body_w * 0.12), item_h),
                        Text = sp.dw,
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };

                    // Price column shows the promotion's gift price id_dj_largess rounded to
                    // _dj_digit places, the same for every row in the group.
                    Label lblDj = new Label
                    {
                        Name = "je",
                        Margin = new System.Windows.Forms.Padding(0),
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        Size = new System.Drawing.Size((int)(body_w * 0.12), item_h),
                        Text = sps.id_dj_largess.Digit(this._dj_digit).ToString(),
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };

                    // Minus button starts grey; Dhsl_TextChanged turns it blue once the quantity
                    // is above zero.
                    XLabel xl_cutdown = new XLabel
                    {
                        _Radius = (int)(body_w * 0.06),
                        _BorderColor = System.Drawing.Color.FromArgb(188, 188, 188),
                        _Border = 1,
                        Name = "btn_cutdown",
                        Margin = new System.Windows.Forms.Padding(0, 13, 0, 5),
                        BackColor = System.Drawing.Color.Transparent,
                        Size = new System.Drawing.Size((int)(body_w * 0.06), (int)(body_w * 0.06)),
                        Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                        _ForeColor = System.Drawing.Color.FromArgb(188, 188, 188),
                        Text = "-",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };


                    // Quantity label; its text is the visible copy of LargessDetail.sl and is
                    // parsed back with int.Parse by Click_Sl and Dhsl_TextChanged, so it is only
                    // ever set from integers.
                    Label dhsl = new Label
                    {
                        Name = "dhsl",
                        Margin = new System.Windows.Forms.Padding(0),
                        BackColor = System.Drawing.Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                        Size = new System.Drawing.Size((int)(body_w * 0.12), item_h),
                        Text = "0",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };

                    XLabel xl_add = new XLabel
                    {
                        _Radius = (int)(body_w * 0.06),
                        _BorderColor = System.Drawing.Color.FromArgb(44, 143, 255),
                        _Border = 1,
                        Name = "btn_add",
                        Margin = new System.Windows.Forms.Padding(0, 13, 0, 5),
                        _BackColor = System.Drawing.Color.FromArgb(223, 241, 255),
                        Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                        _ForeColor = System.Drawing.Color.FromArgb(44, 143, 255),
                        Size = new System.Drawing.Size((int)(body_w * 0.06), (int)(body_w * 0.06)),
                        Text = "+",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                    };
                    // The 1 px full-width separator cannot fit beside the columns, so the row
                    // panel wraps it underneath: 67 px items plus the 1 px line give the 68 px row
                    // height.
                    Label btn_line = new Label
                    {
                        Name = "line",
                        Margin = new System.Windows.Forms.Padding(0),
                        Size = new System.Drawing.Size(body_w, 1),
                        BackColor = System.Drawing.Color.FromArgb(215, 215, 215)
                    };

                    // The names set above (ck, dhsl, btn_add, btn_cutdown) are how the handlers
                    // find sibling controls within a row via Controls.Find.
                    CotentPanel.Controls.Add(ck);
                    CotentPanel.Controls.Add(lblId);
                    CotentPanel.Controls.Add(lblName);
                    CotentPanel.Controls.Add(lblDw);
                    CotentPanel.Controls.Add(lblDj);
                    CotentPanel.Controls.Add(xl_cutdown);
                    CotentPanel.Controls.Add(dhsl);
                    CotentPanel.Controls.Add(xl_add);
                    CotentPanel.Controls.Add(btn_line);

                    panel_group.Controls.Add(CotentPanel);
                    body.Controls.Add(panel_group);

                    // The Tag links the row back to its LargessDetail; Click_Sl, Ck_Click and
                    // SearchSp reach the detail through it.
                    CotentPanel.Tag = Largesssp;

                    // Plus and minus share one handler that tells them apart by control name;
                    // clicking any text label only selects the row.
                    xl_cutdown.Click += Btn_DhSl_Click;
                    xl_add.Click += Btn_DhSl_Click;
                    // Wired before the pre-fill below, so setting dhsl.Text there already ticks
                    // the box and colours the minus button.
                    dhsl.TextChanged += Dhsl_TextChanged;
                    ck.Click += Ck_Click;
                    lblId.Click += Bm_Click;
                    lblName.Click += Bm_Click;
                    lblDw.Click += Bm_Click;
                    lblDj.Click += Bm_Click;
                    dhsl.Click += Bm_Click;

                    // A group with exactly one gift item at price 0 is pre-filled to its full
                    // allowance, e.g. an allowance of 2 sets both sl and the label to 2.
                    if (sps.LargessDetails.Count == 1 && (sps.id_dj_largess == 0))
                    {
                        Largesssp.sl = sps.id_sl_largess;
                        dhsl.Text = sps.id_sl_largess.ToString();
                    }
                    // Selects the first row of the whole list so keyboard actions have a target
                    // from the start.
                    if (_sn == 0)
                    {
                        Bm_Click(lblId, null);
                    }
                    _sn++;
                }

                // Footer flows right to left, so the first label added ends up rightmost; added as
                // remaining, caption, selected, caption, it reads left to right as the selected
                // count followed by the remaining count.
                FlowLayoutPanel footPanel = new FlowLayoutPanel
                {
                    Name = "footPanel",
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(body_w, i_label_h),
                    Visible = true,
                    FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft,
                };

                Label Lable1 = new Label
                {
                    Name = "Lable1",
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(140, i_label_h),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Visible = true,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Text = "已选赠品数量：",
                };

                Label Lable_yxsl = new Label
                {
                    Name = "Lable_yxsl",
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(40, i_label_h),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Visible = true,
                    ForeColor = System.Drawing.Color.FromArgb(44, 143, 255),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Text = "0",
                };

                Label Lable2 = new Label
                {
                    Name = "Lable2",
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(160, i_label_h),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Visible = true,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Text = "还可选择赠品数量：",
                };

                Label Lable_kxsl = new Label
                {
                    Name = "Lable_kxsl",
                    Margin = new System.Windows.Forms.Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(40, i_label_h),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    Visible = true,
                    ForeColor = System.Drawing.Color.FromArgb(44, 143, 255),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Text = sps.id_sl_largess.ToString(),
                };

                panel_group.Controls.Add(footPanel);

                body.Controls.Add(panel_group);


                footPanel.Controls.Add(Lable_kxsl);
                footPanel.Controls.Add(Lable2);
                footPanel.Controls.Add(Lable_yxsl);
                footPanel.Controls.Add(Lable1);
                // Click_Sl reaches the promotion through this Tag as the parent of a row panel.
                panel_group.Tag = sps;


                //只有一个赠品且单价为0时，自动选满数量
                if (sps.LargessDetails.Count == 1 && (sps.id_dj_largess == 0))
                {
                    // The footer has to agree with the pre-filled row: selected equals the
                    // allowance and nothing remains.
                    Lable_yxsl.Text = sps.id_sl_largess.ToString();
                    Lable_kxsl.Text = "0";
                }
            }
        }
        #region 内部业务事件


        /// <summary>
        /// 光标所在行 判断 选中
        /// </summary>
        private void Dhsl_TextChanged(object sender, EventArgs e)
        {
            var ctl = sender as Control;
            var xl_cutdown = ctl.Parent.Controls.Find("btn_cutdown", true).FirstOrDefault() as XLabel;
            var ck = ctl.Parent.Controls.Find("ck", true).FirstOrDefault() as CheckBox;
            // Keeps checkbox and minus button in step with the quantity: at 0 the minus goes grey
            // and the box clears, above 0 both become active. Setting Checked in code raises no
            // Click, so Ck_Click is not re-entered.
            if (int.Parse(ctl.Text) <= 0)
            {
                xl_cutdown._BackColor = Color.Transparent;
                xl_cutdown._ForeColor = Color.FromArgb(188, 188, 188);
                xl_cutdown._BorderColor = Color.FromArgb(188, 188, 188);
                ck.Checked = false;
                return;
            }
            xl_cutdown._BackColor = Color.FromArgb(223, 241, 255);
            xl_cutdown._ForeColor = Color.FromArgb(44, 143, 255);
            xl_cutdown._BorderColor = Color.FromArgb(44, 143, 255);
            ck.Checked = true;
        }

        /// <summary>
        /// 复选框 选中/取消
        /// </summary>
        private void Ck_Click(object sender, EventArgs e)
        {
            var ck = sender as CheckBox;
            var btnAdd = ck.Parent.Controls.Find("btn_add", true).FirstOrDefault() as XLabel;
            var dhsl = ck.Parent.Controls.Find("dhsl", true).FirstOrDefault() as Label;

            // Click has already toggled Checked, so true means the box was just ticked; one unit
            // is added through Click_Sl, and if the group allowance is used up the tick is undone.
            if (ck.Checked)
            {
                var result = this.Click_Sl(btnAdd);
                if (!result)
                {
                    ck.Checked = false;
                    return;
                }
            }
            else
            {
                // Unticking drops the row to zero; the resulting TextChanged greys the minus
                // button.
                dhsl.Text = "0";
                ((btnAdd.Parent.Tag) as LargessDetail).sl = 0;
            }
        }

        /// <summary>
        /// 兑换数量 + -
        /// </summary>
        private void Btn_DhSl_Click(object sender, EventArgs e)
        {
            // The success flag is only needed by Ck_Click and is dropped here.
            Click_Sl(sender);
        }

        /// <summary>
        /// 兑换数量 + -
        /// </summary>
        private bool Click_Sl(object sender)
        {
            // sender is a row's plus or minus control; its Parent is the row panel and the row's
            // Parent is the group panel.
            var ctl = sender as Control;
            var dhsl = ctl.Parent.Controls.Find("dhsl", true).FirstOrDefault();
            if (dhsl == null)
            {
                return false;
            }
            var panel_group = ctl.Parent.Parent as Panel;
            var psps = panel_group.Tag as PromoteLargess;
            var detail = ctl.Parent.Tag as LargessDetail;
            if (psps == null)
            {
                return false;
            }
            // The row is highlighted before the limit checks, so even a refused click moves the
            // selection to it.
            select_row_color(ctl.Parent);
            var hj = psps.id_sl_largess;
            // hj is the group allowance and yjsl the units already chosen across all its rows.
            var yjsl = psps.LargessDetails.Sum(a => a.sl);
            var _n = int.Parse(dhsl.Text);
            // Minus stops at 0; plus is refused once the group total reaches the allowance, e.g.
            // allowance 3 with rows at 1 and 2 gives yjsl 3, so no row can grow.
            if (ctl.Name == "btn_cutdown")
            {
                if (_n <= 0)
                {
                    return false;
                }
                _n -= 1;
            }
            else
            {
                if (hj <= yjsl)
                {
                    return false;
                }
                _n += 1;
            }
            // Model first, then label; the label change fires Dhsl_TextChanged, which updates the
            // checkbox.
            detail.sl = _n;
            dhsl.Text = _n.ToString();


            var Lable_yxsl = panel_group.Controls.Find("Lable_yxsl", true).FirstOrDefault() as Label;    //已选赠品数量
            var Lable_kxsl = panel_group.Controls.Find("Lable_kxsl", true).FirstOrDefault() as Label;    //还可选赠品数量


            // Footer is recomputed from the details: continuing the example, lowering the row at 2
            // gives selected 2 and remaining 3 - 2 = 1.
            Lable_yxsl.Text = psps.LargessDetails.Sum(a => a.sl).ToString();
            Lable_kxsl.Text = (hj - psps.LargessDetails.Sum(a => a.sl)).ToString();

            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter searches when the search box has focus and text, otherwise confirms; Enter,
            // Escape, F5 and the arrow keys then still fall through to the base handler.
            if (keyData == (Keys.Return))
            {
                if (txbFoodName.Focused && txbFoodName.Text.Length > 0)
                    SearchSp();
                else
                    btn_xf_Click(null, null);
            }
            else if (keyData == (Keys.Escape))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (keyData == (Keys.F5))
            {
                txbFoodName.Focus();
            }
            else if (keyData == (Keys.Up))
            {
                KeyDown_UpOrDown("up");
            }
            else if (keyData == (Keys.Down))
            {
                KeyDown_UpOrDown("down");
            }
            else if (keyData == (Keys.Space))
            {
                //空格 选中/不选
                KeyDown_Space();
                // Returning true consumes Space so the focused control does not act on it as well.
                return true;
            }
            else if (keyData == (Keys.Add))
            {
                // Keypad plus and minus act on the highlighted row through the same Click_Sl path
                // as the buttons, and do nothing when no row is selected.
                if (_select_panel == null) return true;
                var Btn_Add = _select_panel.Controls.Find("btn_add", true).FirstOrDefault();
                Click_Sl(Btn_Add);
                return true;
            }
            else if (keyData == (Keys.Subtract))
            {
                if (_select_panel == null) return true;
                var Btn_Add = _select_panel.Controls.Find("btn_cutdown", true).FirstOrDefault();
                Click_Sl(Btn_Add);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 光标所在行 事件
        /// </summary>
        private void Bm_Click(object sender, EventArgs e)
        {
            // sender is a label inside a row, so its Parent is the row to select.
            var ctl = sender as Control;
            select_row_color(ctl.Parent);
        }
        private void select_row_color(Control ctl)
        {
            var pn = ctl.Parent;
            //all
            var hisSelectPpp = body.Controls.Find("content", true).Where(a => a.BackColor == Color.FromArgb(223, 241, 255));
            foreach (var item in hisSelectPpp)
            {
                item.BackColor = Color.White;
            }
            ctl.BackColor = Color.FromArgb(223, 241, 255);
            // The as cast yields null for anything but a FlowLayoutPanel, which would leave the
            // keyboard row actions without a target.
            _select_panel = ctl as FlowLayoutPanel;  //selected
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing through the exit label ends as Cancel, the same as Escape.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        public delegate void TransfDelegate(List<Line> lines);

        /// <summary>
        /// Subscribers receive the confirmed gift lines, possibly an empty list, before the dialog
        /// result is set.
        /// </summary>
        public event TransfDelegate TransfEvent;

        private void btn_xf_Click(object sender, EventArgs e)
        {
            var lines = new List<Line>();
            var Str_ms = "";
            bool isZp = false;
            foreach (var sps in _largesses)
            {
                var dirSps = sps.LargessDetails.Where((x, ii) => sps.LargessDetails.FindIndex(s => s.id_sp == x.id_sp) == ii).ToList();

                // Only details with a positive quantity become lines; each product is copied into
                // a Line with the promotion's gift price, e.g. price 0.5 and sl 2 give je and
                // je_ys of 1.0.
                foreach (var detail in sps.LargessDetails.Where(a => a.sl > 0))
                {
                    var sp = list_sp.FirstOrDefault(a => a.id_sp == detail.id_sp);
                    var line = sp.Mapper<Line, Tb_Shopsp_Query>();
                    line.dj = sps.id_dj_largess.Digit(this._dj_digit);   //赠品单价
                    line.sl = detail.sl;
                    line.zk = 1;
                    line.id_shopsp = sp.id;
                    line.dw = sp.dw;
                    line.je = (line.dj * line.sl);
                    line.je_ys = (line.dj * line.sl);
                    // flag_dj is 1 when the gift price differs from the dj_ls value carried over
                    // from the product.
                    line.flag_dj =
                        line.dj != line.dj_ls ? 1 : 0;
                    // id_billcx ties the line to the promotion number ls_dh.
                    line.id_billcx = sps.ls_dh;
                    line.flag_zs_jj = true;
                    line.exec_cx = false;   //促销赠品不走执行
                    lines.Add(line);
                    Str_ms += line.mc + " " + line.bm + " | ";
                    isZp = true;
                }
            }
            FrmBase.Log.Info("选择赠品" + Str_ms);

            // Subscribers are called even when nothing was chosen.
            if (TransfEvent != null)
                TransfEvent(lines);

            // OK only if at least one gift line was produced; with every quantity at zero the
            // dialog ends as Cancel.
            if (isZp)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }

        private void searchClean1_Click(object sender, EventArgs e)
        {
            this.txbFoodName.Text = "";
        }

        /// <summary>
        /// 搜索商品
        /// </summary>
        private void SearchSp()
        {
            var ctls = this.body.Controls.Find("content", true);
            if (this.txbFoodName.Text == "") return;

            bool isZp = false;
            //查找
            var text = this.txbFoodName.Text;
            // Matching is exact on barcode, code bm or name mc, so partial input finds nothing.
            var lstSp = list_sp.Where(a => a.barcode == text || a.bm == text || a.mc == text).ToList();

            if (lstSp.Count <= 0)
            {
                using (var msg = new Messages("没有找到匹配商品."))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            // The first row whose gift matches any found product gets one more unit via the plus
            // path, which still honours the group allowance; the search text is then cleared and
            // the loop stops.
            foreach (var ctl in ctls)
            {
                var detail = ctl.Tag as LargessDetail;
                var sp = lstSp.FirstOrDefault(a => a.id_sp == detail.id_sp);
                if (sp != null)
                {
                    var xLabel_ADD = ctl.Controls.Find("btn_add", true).FirstOrDefault();
                    this.Btn_DhSl_Click(xLabel_ADD, null);
                    this.txbFoodName.Text = "";
                    isZp = true;
                    break;
                }
            }
            // Reached when the product exists but is not one of the gift rows shown.
            if (!isZp)
            {
                using (var msg = new Messages("该商品不属于赠品"))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
        }



        /// <summary>
        /// 上下按键
        /// </summary>
        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null) return;
            // The row index comes from the content_N AccessibleName set in BuildBody, e.g.
            // content_3 moves to content_2 on Up; stepping past the first or last row finds no
            // panel and keeps the selection.
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out int index))
            {
                if (CtlName == "up")
                    index = index - 1;
                else
                    index = index + 1;

                var ctl_next = body.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + index);
                if (ctl_next != null)
                {
                    select_row_color(ctl_next);
                }
            }
        }


        /// <summary>
        /// 空格按键
        /// </summary>
        private void KeyDown_Space()
        {
            if (_select_panel == null) return;

            var ck = _select_panel.Controls.Find<CheckBox>(true).FirstOrDefault();
            // Setting Checked in code raises no Click, so Ck_Click is called directly to apply the
            // same add-or-clear logic as a mouse click.
            ck.Checked = !ck.Checked;
            Ck_Click(ck, null);
        }


        #region 方法
        /// <summary>
        /// 买赠
        /// </summary>
        public void Exec_Mz(List<Line> lines)
        {
            // Ids of lines already turned into gifts, so a line is counted once even if several
            // details or promotions match it.
            List<string> regGuid = new List<string>();
            string Str_ms = "";
            foreach (var p in _largesses)
            {
                // n is the number of units still to give away for this promotion.
                var n = p.id_sl_largess;
                foreach (var detail in p.LargessDetails)
                {
                    var ls = lines.Where(a => a.id_sp == detail.id_sp);
                    // Once the allowance is used up, the remaining details of the promotion are
                    // skipped.
                    if (n <= 0)
                    {
                        break;
                    }

                    // Lines of the product are taken cheapest first by amount je.
                    foreach (var line in ls.OrderBy(a => a.je))
                    {
                        if (regGuid.Any(a => a == line.id)) continue;

                        // A line that fits wholly is made free; a larger one is split, the
                        // original keeping the surplus at its price and an appended copy holding
                        // the remaining n units for free. Example: n = 3 with lines of 2 and 5
                        // units gives 2 free (n = 1), then 4 paid plus a new free line of 1.
                        if (line.sl <= n)
                        {
                            line.dj = 0;
                            line.je = 0;
                            n -= line.sl;
                            line.bz = "促销赠送";
                            regGuid.Add(line.id);
                            Str_ms += line.bm + "." + line.mc + " 数量" + line.sl + " | ";

                        }
                        else if (n > 0)
                        {
                            line.sl = line.sl - n;
                            line.je = line.dj * line.sl;
                            var newline = line.Mapper<Line, Line>();
                            newline.sl = n;
                            newline.dj = 0;
                            newline.je = 0;
                            newline.bz = "促销赠送";
                            n -= newline.sl;
                            regGuid.Add(newline.id);
                            lines.Add(newline);
                            Str_ms += newline.bm + "." + newline.mc + " 数量" + newline.sl + " | ";
                        }
                    }
                }
                // Logs the gift lines described so far after each promotion.
                FrmBase.Log.Info("促销赠品:" + Str_ms);
            }
        }
        #endregion
    }
}

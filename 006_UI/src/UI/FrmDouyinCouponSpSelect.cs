/*
 * Lets a cashier choose the dishes inside a group-buy coupon package, then redeems the coupon.
 * Redemption saves it as a paid bill, audits it with the coupon service, transfers the bill and
 * prints. The Load handler builds one panel per option group and one card per product. A card's
 * border colour is its selection state, and its Tag holds the groupon_objects item whose sl is the
 * chosen quantity. Card clicks and the plus/minus buttons go through Click_Sl, which enforces each
 * group's option_count. Confirm checks the validity window and asks for confirmation; saveWork
 * then reads the selected cards back and compares their count with max_sl.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public partial class FrmDouyinCouponSpSelect : FormBase
    {
        /// <summary>
        /// The coupon being redeemed. Its groupon_object list drives the layout, and its title,
        /// validity window, object_id and market_price are used at confirm and save time.
        /// </summary>
        Model.douyinCoupon _coupons = new Model.douyinCoupon();

        /// <summary>
        /// Optional member. When it has a baseinfo id, saveWork computes points and records that id
        /// on the bill head and payment row.
        /// </summary>
        Model.Member _member;

        Model.Tb_User _tb_User;

        /// <summary>
        /// Optional dining table. When it is null, the bill gets one diner and uses _paihao as its
        /// number.
        /// </summary>
        Model.Tb_Dinnertable_Query _table;

        //可选
        decimal max_sl = 0;

        /// <summary>
        /// Product lookup shared by BindData, which skips unusable products, and saveWork, which
        /// reads each selected product again.
        /// </summary>
        Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();

        private string _paihao = "";

        /// <summary>
        /// Only stores its arguments. The layout is built later by the Load handler, so a null
        /// coupon leaves the list empty.
        /// </summary>
        public FrmDouyinCouponSpSelect(Model.douyinCoupon coupons, Model.Member member, Model.Tb_User tb_User, Model.Tb_Dinnertable_Query table, string paihao = "")
        {
            this.InitializeComponent();

            _coupons = coupons;
            _member = member;
            _tb_User = tb_User;
            _table = table;
            _paihao = paihao;
        }

        /// <summary>
        /// Shared by the close icon, the Cancel button and the Escape key.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter acts as Confirm and Escape as Close from anywhere on the form. The key is still
        /// passed to the base handler after either action.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 初始化加载界面数据
        /// <summary>
        /// Without a coupon nothing is bound, and the header keeps its designer text.
        /// </summary>
        private void FrmDouyinCouponSpSelect_Load(object sender, EventArgs e)
        {            
            if (_coupons == null)
            {
                return;
            }

            BindData();
        }

        /// <summary>
        /// Groups the coupon's items by group_name and adds, for each group, a FlowLayoutPanel
        /// holding a header label and one 180x100 card per available product. Click_Sl and
        /// Xpanel_Click depend on this nesting: card (XPanel), then footer FlowLayoutPanel, then
        /// button or quantity label. The card's Tag is its item and the group panel's Tag is the
        /// grouping. Any exception is logged, and the cards built before it stay on the form.
        /// </summary>
        private void BindData()
        {
            try
            {
                // Header labels and group panels are 30 pixels narrower than the scrolling list.
                int width = flowLayoutPanel1.Width - 30;
                lblTitle.Text = _coupons.title;
                var group_group = _coupons.groupon_object.GroupBy(a => a.group_name);
                foreach (var group in group_group)
                {
                    // Adds each group's option_count, read from its first item, so max_sl becomes
                    // the number of cards saveWork expects selected. For groups with option_count
                    // 2 and 1 it ends at 3.
                    max_sl += group.FirstOrDefault().option_count;
                    FlowLayoutPanel fpanel = new FlowLayoutPanel()
                    {
                        Name = "panel_group",
                        AutoSize = true,
                        Width = width
                    };

                    fpanel.Tag = group;

                    // Header text is the group key followed by total_count and option_count.
                    // Repeatable groups get an extra marker, and groups where every item is
                    // required use a fixed suffix instead.
                    string group_name = group.Key + " (" + group.FirstOrDefault().total_count.ToString("0.####") + "选" + group.FirstOrDefault().option_count.ToString("0.####") + ")";
                    if (group.FirstOrDefault().flag_allow_repeated_item == "1")
                    {
                        group_name = group.Key + " (" + group.FirstOrDefault().total_count.ToString("0.####") + "选" + group.FirstOrDefault().option_count.ToString("0.####") + " 可复选)";
                    }
                    else if (group.FirstOrDefault().total_count == group.FirstOrDefault().option_count)
                    {
                        group_name = group.Key + "(全部可选)";
                    }

                    Label lab = new Label()
                    {
                        TextAlign = ContentAlignment.MiddleLeft,
                        BackColor = Color.FromArgb(242, 242, 242),
                        Size = new Size(width, 35), 
                        Font = new Font("微软雅黑", 18, FontStyle.Bold, GraphicsUnit.Pixel), 
                        Text = group_name,
                        Margin = new Padding(0, 0, 0, 0)
                    };
                    fpanel.Controls.Add(lab);
                    flowLayoutPanel1.Controls.Add(fpanel);
                    int index = 0;
                    foreach (var item in group)
                    {
                        // Products that can't be found, are flagged deleted, or have flag_state 2
                        // get no card and don't advance index.
                        var gd = tb_ShopspBLL.GetItem(new { id_sp = item.id_sp });
                        if (gd == null || gd.flag_delete == 1 || gd.flag_state == 2 || gd.flag_state == 2)
                        {
                            continue;
                        }
                        // The product unit gg becomes dw_sp and is appended to the quantity text.
                        // Click_Sl strips it again before parsing, so both must stay in step. sl
                        // starts at the default sl_count.
                        item.dw_sp = gd.gg;
                        item.sl = item.sl_count;
                        // Border colour (228,228,228) means unselected and (85,155,225) means
                        // selected. Click_Sl, Xpanel_Click and saveWork compare against these
                        // exact values.
                        XPanel panel = new XPanel()
                        {
                            Name = "item_panel",
                            Margin = new Padding(5, 5, 5, 5),
                            _Radius = 8,
                            Size = new Size(180, 100),
                            _Border = 1,
                            _BorderColor = Color.FromArgb(228, 228, 228)
                        };

                        Label lblName = new Label()
                        {
                            BackColor = Color.Transparent,
                            Name = "lbl_name",
                            Location = new Point(5, 5),
                            AutoEllipsis = true,
                            TextAlign = ContentAlignment.TopLeft,
                            Size = new Size((panel.Width - 10), 45),
                            Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            Text = gd.mc,
                            Margin = new Padding(5, 5, 5, 5)
                        };
                        panel.Controls.Add(lblName);

                        //底部panel
                        FlowLayoutPanel fpanel_footer = new FlowLayoutPanel()
                        {
                            BackColor = Color.Transparent,
                            Size = new Size(panel.Width - 10, 32),
                            FlowDirection = FlowDirection.RightToLeft,
                            Location = new Point(5, (panel.Height - 35))
                        };

                        // The quantity buttons start hidden. Xpanel_Click shows them only when a
                        // card is selected and its add button is enabled.
                        XLabel btnCheckNum = new XLabel()//XLabel是一个自定义控件，重点是_Radius属性
                        {
                            _Radius = 30,
                            _BorderColor = Color.FromArgb(85, 155, 225),
                            _Border = 1,
                            Name = "btn_cutdown",
                            Margin = new Padding(0, 1, 0, 1),
                            _BackColor = Color.FromArgb(232, 251, 245),
                            Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(85, 155, 225),
                            Size = new Size(30, 30),
                            Text = "-",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Visible = false
                        };

                        XLabel btnPlus = new XLabel()//XLabel是一个自定义控件，重点是_Radius属性
                        {
                            _Radius = 30,
                            _BorderColor = Color.FromArgb(85, 155, 225),
                            _Border = 1,
                            Name = "btn_add",
                            Margin = new Padding(0, 1, 0, 1),
                            _BackColor = Color.FromArgb(232, 251, 245),
                            Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(85, 155, 225),
                            Size = new Size(30, 30),
                            Text = "+",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Visible = false
                        };

                        Label lblNum = new Label()
                        {
                            BackColor = Color.Transparent,
                            Name = "lbl_sl",
                            AutoSize = true,
                            TextAlign = ContentAlignment.MiddleRight,
                            Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            Text = item.sl_count.ToString("0.####") + gd.gg,
                            Margin = new Padding(8, 5, 8, 0)
                        };

                        // The footer flows right to left, so the controls appear as minus,
                        // quantity, plus from left to right.
                        fpanel_footer.Controls.Add(btnPlus);
                        fpanel_footer.Controls.Add(lblNum);
                        fpanel_footer.Controls.Add(btnCheckNum);

                        // Repeatable groups keep the buttons enabled. Otherwise a card starts
                        // selected when its group requires all items, or when it is the first
                        // shown card of the group. The remaining cards start unselected with
                        // disabled buttons.
                        if (item.flag_allow_repeated_item == "1")
                        {
                            btnPlus.Enabled = true;
                            btnCheckNum.Enabled = true;
                        }
                        else if (item.total_count == item.option_count)
                        {
                            panel._BorderColor = Color.FromArgb(85, 155, 225);
                            panel._BackColor = Color.FromArgb(244, 253, 252);
                            btnPlus.Enabled = false;
                            btnCheckNum.Enabled = false;
                        }
                        else if (index == 0)
                        {
                            panel._BorderColor = Color.FromArgb(85, 155, 225);
                            panel._BackColor = Color.FromArgb(244, 253, 252);
                            btnPlus.Enabled = false;
                            btnCheckNum.Enabled = false;
                        }
                        else
                        {
                            btnPlus.Enabled = false;
                            btnCheckNum.Enabled = false;
                        }
                        panel.Controls.Add(fpanel_footer);
                        fpanel.Controls.Add(panel);

                        //button
                        btnPlus.Click += Btn_add_Click;
                        // Plus and minus are not wired to Xpanel_Click, so pressing them changes
                        // the quantity without toggling selection.
                        btnCheckNum.Click += btn_cutdown_Click;

                        //添加标签
                        panel.Tag = item;
                        //事件
                        panel.Click += Xpanel_Click;
                        // Clicks on the footer and both labels are forwarded so the whole card
                        // toggles. Xpanel_Click walks back up to the card from whichever control
                        // fired.
                        fpanel_footer.Click += Xpanel_Click;
                        //商品名
                        lblName.Click += Xpanel_Click;
                        //数量
                        lblNum.Click += Xpanel_Click;
                        // Counts only cards actually added, so the preselected first card is the
                        // first available product.
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Both quantity buttons call Click_Sl with ischeck false. Click_Sl tells them apart by the
        /// sender's Name.
        /// </summary>
        private void btn_cutdown_Click(object sender, EventArgs e)
        {
            Click_Sl(sender, false);
        }

        private void Btn_add_Click(object sender, EventArgs e)
        {
            Click_Sl(sender, false);
        }

        /// <summary>
        /// Recalculates one card's quantity for a plus or minus action. It walks from the button to
        /// the footer, card and group panel, sums the sl of the group's selected cards into yx_sl,
        /// and caps additions at option_count. With ischeck true (a card toggle) it normally writes
        /// only g_obj.sl and leaves the label alone. Returning false vetoes the press or toggle.
        /// Example: option_count 3, another card selected at sl 1, this card showing 3; selecting
        /// it cuts dqsl to 2, clears ischeck and relabels it 2.
        /// </summary>
        private bool Click_Sl(object sender, bool ischeck = false)
        {
            Control xPanel = sender as Control;
            Control lblNum = xPanel.Parent.Controls.Find("lbl_sl", true).FirstOrDefault();
            if (lblNum == null)
            {
                return false;
            }
            // The button's third ancestor is the group FlowLayoutPanel, whose children include the
            // cards being summed.
            Panel panel_group = xPanel.Parent.Parent.Parent as Panel;

            Model.groupon_objects g_obj = xPanel.Parent.Parent.Tag as Model.groupon_objects;

            // Cards in groups where every item is required can't be deselected.
            if (ischeck && xPanel.Name == "btn_cutdown" && g_obj.option_count == g_obj.total_count)
            {
                return false;
            }
            decimal yx_sl = 0;

            decimal option_count = g_obj.option_count;
            // yx_sl includes this card when it is already selected, which is the case for plus and
            // minus presses.
            foreach (var item in panel_group.Controls)
            {
                XPanel o_p = item as XPanel;
                if (o_p != null && o_p._BorderColor == Color.FromArgb(85, 155, 225))
                {
                    Model.groupon_objects obj = o_p.Tag as Model.groupon_objects;
                    yx_sl += obj.sl;
                }
            }

            // Reads the current quantity from the label text after removing the unit. Here the
            // label, not g_obj.sl, is the source.
            decimal dqsl = decimal.Parse(string.IsNullOrEmpty(g_obj.dw_sp) ? lblNum.Text : lblNum.Text.Replace(g_obj.dw_sp, ""));
            if (xPanel.Name == "btn_cutdown")
            {
                // A plain minus press at zero does nothing, but a deselect still proceeds.
                if (dqsl <= 0 && !ischeck)
                {
                    return false;
                }
                // Decrements by sl_count and never goes below zero. On deselect the label keeps
                // its old text, so reselecting starts from the displayed value.
                dqsl -= g_obj.sl_count;
                if (dqsl < 0)
                {
                    dqsl = 0;
                }
            }
            else
            {
                // When the group has no room left, both a plus press and selecting another card
                // are refused.
                if (option_count <= yx_sl)
                {
                    return false;
                }
                // A card showing zero takes the plus-button path even when being selected. It
                // gains one sl_count step and its label is rewritten.
                if (dqsl == 0)
                {
                    ischeck = false;
                }
                // If this quantity would push the group past option_count, it is cut to the
                // remaining room and the label is updated. For example, option 2 with yx_sl 1
                // turns a displayed 3 into 1.
                if (option_count < (yx_sl + dqsl))
                {
                    dqsl = option_count - yx_sl;
                    ischeck = false;
                }
                else
                {
                    // A plain plus press adds one sl_count step, while a selection keeps the
                    // displayed quantity.
                    if (!ischeck)
                    {
                        dqsl += g_obj.sl_count;
                    }
                }
            }
            // For each selected card, saveWork multiplies this sl by the item's price.
            g_obj.sl = dqsl;
            if (ischeck)
            {
                return true;
            }
            lblNum.Text = dqsl.ToString("0.####") + g_obj.dw_sp;

            return true;
        }

        /// <summary>
        /// Toggles a card's selection. The sender may be the card, its footer or one of its two
        /// labels, so the card is the control itself, its parent or its grandparent; any other
        /// sender is ignored. Selecting asks Click_Sl through the add button and deselecting
        /// through the minus button. The border and background change only when Click_Sl returns
        /// true.
        /// </summary>
        private void Xpanel_Click(object sender, EventArgs e)
        {
            try
            {
                Control lab = sender as Control;

                XPanel xPanel = null;

                if (lab as XPanel != null)
                {
                    xPanel = lab as XPanel;
                }
                else if (lab as FlowLayoutPanel != null)
                {
                    xPanel = (lab as FlowLayoutPanel).Parent as XPanel;
                }
                else if (lab as Label != null)
                {
                    if (lab.Name == "lbl_name")
                    {
                        xPanel = (lab as Label).Parent as XPanel;
                    }
                    else if (lab.Name == "lbl_sl")
                    {
                        xPanel = (lab as Label).Parent.Parent as XPanel;
                    }
                }

                if (xPanel == null)
                {
                    return;
                }
                var btn_cutdown = xPanel.Controls.Find("btn_cutdown", true).FirstOrDefault();
                var btn_add = xPanel.Controls.Find("btn_add", true).FirstOrDefault();
                if (xPanel._BorderColor == Color.FromArgb(228, 228, 228))
                {
                    if (Click_Sl(btn_add, true))
                    {
                        xPanel._BorderColor = Color.FromArgb(85, 155, 225);
                        xPanel._BackColor = Color.FromArgb(244, 253, 252);
                        // Only repeatable groups have enabled buttons, so only their cards show
                        // plus and minus once selected.
                        if (btn_add.Enabled)
                        {
                            btn_cutdown.Visible = true;
                            btn_add.Visible = true;
                        }
                    }
                }
                else
                {
                    if (Click_Sl(btn_cutdown, true))
                    {
                        xPanel._BorderColor = Color.FromArgb(228, 228, 228);
                        xPanel._BackColor = Color.White;
                        // Hiding the buttons on deselect limits quantity edits to selected cards.
                        btn_cutdown.Visible = false;
                        btn_add.Visible = false;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Refuses outside the coupon's start/expire window, then asks for confirmation because
        /// redemption can't be undone. Only OK reaches Save.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var date = DateTime.Now;
            if (date < _coupons.start_time || date > _coupons.expire_time)
            {
                if (date > _coupons.start_time && date < _coupons.expire_time)
                {
                    return;
                }
                using (Messages frmMessages = new Messages("当前日期未在有效期内！", true,false))
                {
                    frmMessages.ShowDialog(this);
                }
                return;
            }
            using (Messages frmMessages = new Messages("确定核销吗?","注：团购券核销成功后，无法进行撤销。若订单产生退货，团购券不可退回。", false, false, "确定", "取消", 5))
            {
                if (frmMessages.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            Save();
        }

        /// <summary>
        /// saveWork builds and posts the bill and returns a BaseResult, and saveCompleted reports
        /// it to the user.
        /// </summary>
        private void Save()
        {
            this.DoWorkAsync(saveWork, saveCompleted);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.main = new System.Windows.Forms.Panel();
            this.btn_canel = new Utility.XLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConfirm = new Utility.XLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.main.SuspendLayout();
            this.SuspendLayout();
            // 
            // main
            // 
            this.main.Controls.Add(this.btn_canel);
            this.main.Controls.Add(this.flowLayoutPanel1);
            this.main.Controls.Add(this.btnConfirm);
            this.main.Controls.Add(this.panel1);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 50);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(825, 680);
            this.main.TabIndex = 2;
            // 
            // btn_canel
            // 
            this.btn_canel._BackColor = System.Drawing.Color.White;
            this.btn_canel._Border = 1;
            this.btn_canel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btn_canel._ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btn_canel._Radius = 12;
            this.btn_canel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_canel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_canel.ForeColor = System.Drawing.Color.White;
            this.btn_canel.Location = new System.Drawing.Point(490, 609);
            this.btn_canel.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btn_canel.Name = "btn_canel";
            this.btn_canel.Size = new System.Drawing.Size(150, 50);
            this.btn_canel.TabIndex = 32;
            this.btn_canel.Text = "取消";
            this.btn_canel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_canel.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 21);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(803, 566);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.White;
            this.btnConfirm._ForeColor = System.Drawing.Color.White;
            this.btnConfirm._Radius = 12;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(663, 609);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(5, 9, 0, 0);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(150, 50);
            this.btnConfirm.TabIndex = 24;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 1);
            this.panel1.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(775, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(825, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "团购详情";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmDouyinCouponSpSelect
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 730);
            this.Controls.Add(this.main);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmDouyinCouponSpSelect";
            this.Text = "FrmCoupon";
            this.Load += new System.EventHandler(this.FrmDouyinCouponSpSelect_Load);
            this.main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel main;
        private System.Windows.Forms.Panel panel1;
        private XLabel btnConfirm;
        /// <summary>
        /// Hosts the group panels. saveWork searches it for selected cards.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private XLabel btn_canel;


        #region 团购核销
        /// <summary>
        /// Turns the selected cards into a bill. Each selected card gives one line priced at price
        /// times sl, and the head's totals all equal the line sum. A single payment row of that
        /// amount uses the pay type with flag_type 44 and carries the coupon's object_id. After
        /// apportionment and member points come Save, the coupon audit and Transfer, and each
        /// returns early on failure. Printing runs last and its results are only logged, so the
        /// returned result is Transfer's.
        /// </summary>
        Model.BaseResult saveWork(Model.BaseResult br)
        {
            // The shop id comes from the local settings row whose bm is id_shop, and is null if no
            // such row exists.
            var id_shop = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;

            // The bill number is read here and written back to the same property only after
            // Transfer succeeds.
            string dh = new Td_Pos_1BLL().BuildBillDhNumber;

            string id = Guid.NewGuid().ToString();

            decimal market_price = _coupons.market_price;
            var lines = new List<Td_Pos_2>();
            int xh = 1;
            // Selection is read purely from border colour, so the selected colour here must match
            // BindData and Xpanel_Click.
            var listSelect = flowLayoutPanel1.Controls.Find<XPanel>(true).Where(a => a._BorderColor == Color.FromArgb(85, 155, 225)).ToList();
            List<Tb_Shopsp> spMains = new List<Tb_Shopsp>();
            foreach (var item in listSelect)
            {
                if (item.Tag != null)
                {
                    var g_obj = item.Tag as Model.groupon_objects;
                    if (g_obj != null)
                    {
                        var tb_sp = tb_ShopspBLL.GetItem(new { id_sp = g_obj.id_sp });
                        if (tb_sp == null)
                        {
                            // A missing product drops its line, which then makes the count check
                            // fail.
                            FrmBase.Log.Info($"抖音团购券核销 商品 {g_obj.mc_sp}状态异常");
                            continue;
                        }
                        spMains.Add(tb_sp);
                        // The line amount is price times sl rounded with Digit(_je_digit), so
                        // price 12.5 and sl 2 give 25. Discount and points fields start at zero.
                        lines.Add(new Td_Pos_2()
                        {
                            dw = "",
                            zk = 1,
                            bz = "团购券",
                            dj = g_obj.price,
                            dj_hy = g_obj.price,
                            dj_ls = g_obj.price,
                            dj_tj = 0,
                            id = Guid.NewGuid().ToString(),
                            id_bill = id,
                            id_shop = id_shop,
                            id_shopsp = tb_sp.id,
                            id_sp = tb_sp.id_sp,
                            id_timecard = "",
                            je = (g_obj.price * g_obj.sl).Digit(_je_digit),
                            je_yh = 0,
                            je_yh_cx = 0,
                            je_yh_cx_zsz = 0,
                            je_yh_fp = 0,
                            je_yh_total = 0,
                            je_ys = (g_obj.price *g_obj.sl).Digit(_je_digit),
                            je_zk = (g_obj.price * g_obj.sl).Digit(_je_digit),
                            jf_sp = 0,
                            jf_yd = 0,
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            sl = g_obj.sl,
                            xh = xh++,
                        });
                    }
                }
            }

            // Counts lines, not quantities. If the groups' option_count values sum to 3, exactly
            // three cards must be selected whatever their sl.
            if (max_sl != lines.Count())
            {
                br.Success = false;
                br.Message.Add("请选择完整套餐内容");
                return br;
            }

            decimal je_ys = lines.Sum(a => a.je);
            // The member id is the member's baseinfo id or empty. Diners default to 1, and the
            // bill number falls back to _paihao when there is no table.
            Td_Pos_1 head = new Td_Pos_1
            {
                id = id,
                dh = dh,
                id_jbr = _tb_User?.id,
                flag_type = 1,
                bm_djlx = Model.Enums.FlagDjlx.yw.ToString(),
                id_shop = id_shop,//门店id
                id_hy = _member != null ? _member?.baseinfo.id : "", //会员id
                bz = "团购券",
                softversion = VersionUtil.APIVERSION,
                rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                id_user = LogonModel.user.id,
                zk = 1,//卡券抵扣都是在账单
                je_yhzd = 0,
                je_yh_mxtotal = 0,
                je_yh_total = 0,
                je_ys_mxtotal = je_ys,
                je_mxtotal = je_ys,
                je_ys = je_ys,
                je_ss = je_ys,
                je_zh = 0,
                jf_sp_mxtotal = 0,
                jf_yd_mxtotal = 0,
                id_table = _table?.id,
                rs_table = _table?.dinnerrs ?? 1,
                paihao = _table?.mc ?? _paihao,
            };
            var pay_obj = new Tb_PayBLL().Get();
            // The payment method is the first pay type with flag_type 44.
            var pay = pay_obj.Where(a=>a.flag_type == 44).FirstOrDefault();
            List<Td_Pos_Sk> pos_Sks = new List<Td_Pos_Sk>
            {
                new Td_Pos_Sk
                {
                      bm_yhq = _coupons.object_id,
                    dh_pay = _coupons.object_id,
                    flag_sk = 1,
                    id = Guid.NewGuid().ToString(),
                    id_bill = head.id,
                    id_hy = head.id_hy,
                    id_pay = pay.id,
                    id_shop = head.id_shop,
                    id_yhq = "",
                    je = je_ys,
                    je_ye = je_ys,
                    membercard = "",
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    xh = 1,
                }
            };
            // linelist is mapped from lines for points and printing. It gets name, flag_czfs and
            // id_spfl from the products read earlier, matched by id_sp.
            List<Model.Line> linelist = Utility.EntityUtil.Mapper<Model.Line, Model.Td_Pos_2>(lines);
            foreach (var itme in linelist)
            {
                var sp = spMains.Where(a => a.id_sp == itme.id_sp).FirstOrDefault();
                itme.mc = sp.mc;
                itme.flag_czfs = sp.flag_czfs;
                itme.id_spfl = sp.id_spfl;
            }

            Utility.FrmBase.Log.Info("抖音使用优惠券消费成功，开始更新金额分摊");
            // The audit amount is the coupon's market_price, not the bill total.
            decimal je = market_price;

            // Runs payment apportionment on the bill id, total and lines before points are
            // computed and the bill is saved.
            br = new SaveBillBLL().UpdatePayyhFp(head.id, head.je_ys, lines);
            if (_member != null)
            {
                if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                {
                    decimal temp_jf_sp = 0;
                   
                    // Fills per-line jf_sp plus a bill-level extra in temp_jf_sp. A negative extra
                    // is logged and treated as zero, so lines worth 3 and 2 points with extra 1
                    // give jf_yd_mxtotal 6.
                    new MemberBLL().CalculationIntegral(_member, ref linelist, ref temp_jf_sp);

                    if (temp_jf_sp < 0)
                    {
                        Utility.FrmBase.Log.Info(string.Format("会员积分计算错误,积分:{0}", temp_jf_sp));
                        temp_jf_sp = 0;
                    }

                    head.jf_yd_mxtotal = linelist.Sum(t => t.jf_sp) + temp_jf_sp;

                    if (!string.IsNullOrEmpty(_member?.baseinfo?.id))
                    {
                        Utility.FrmBase.Log.Info(string.Format("会员id:{0} 应得积分:{1}", _member?.baseinfo?.id, linelist.Sum(t => t.jf_sp) + temp_jf_sp));
                    }
                }
            }
            
            // The bill is saved before the coupon audit, so an audit failure returns with the bill
            // already saved.
            br = new SaveBillBLL().Save(head, lines, pos_Sks);
            if (!br.Success)
            {
                return br;
            }

            // The audit request sends app_type 0, audit_count 1, the coupon's object_id, and the
            // bill id and number as the order.
            Hashtable ht = new Hashtable();
            ht.Add("app_type", "0");
            ht.Add("object_id", _coupons.object_id);
            ht.Add("order_id", head.id);
            ht.Add("order_dh", head.dh);
            ht.Add("open_id", "");
            ht.Add("audit_count", "1");
            ht.Add("audit_amount", je);
            br = new DouyinBLL().AuditCoupon(ht);
            if (!br.Success)
            {
                return br;
            }
            br = new SaveBillBLL().Transfer(head.id);
            if (!br.Success)
            {
                return br;
            }
            // Written back only after Transfer succeeds.
            new Td_Pos_1BLL().BuildBillDhNumber = head.dh;
            Hashtable htTemp = new Hashtable();
            // Print data holds no member, the bill head, the mapped lines with names, and the
            // payment row. The kitchen ticket prints first, then the receipt.
            htTemp.Add("member", null);
            htTemp.Add("title", "团购券");
            htTemp.Add("_head", head);
            htTemp.Add("_lines", linelist);
            htTemp.Add("_sks", pos_Sks);
            PrinterBLL printerBLL = new PrinterBLL();
            var bm = printerBLL.Print_Cf(htTemp);
            FrmBase.Log.Info("抖音券核销 - 厨房打印 " + bm.Message.FirstOrDefault());

            bm = printerBLL.Print_Jzd(htTemp);
            FrmBase.Log.Info("抖音券核销 - 小票打印 " + bm.Message.FirstOrDefault());          

            return br;
        }

        /// <summary>
        /// On success, shows a notice, sets DialogResult to OK and closes, so the caller can detect
        /// the redemption. On failure, shows the first message and leaves the form open for another
        /// try.
        /// </summary>
        void saveCompleted(Model.BaseResult br)
        {
            if (br.Success)
            {
                using (Messages frmMessages = new Messages("核销成功", true, false))
                {
                    if (frmMessages.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                using (Messages frmMessages = new Messages("核销失败 " + br.Message.FirstOrDefault(), true,false))
                {
                    frmMessages.ShowDialog(this);
                }
            }
        }

        #endregion

    }
}

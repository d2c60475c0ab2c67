/*
 * Shows a popup of coupons fetched for the current _head, _lines and _member, three cards per
 * page, lets the user search by coupon id with an on-screen keyboard, and raises TransfEvent with
 * the chosen coupon before closing. Load builds a fixed set of hidden card panels, wires the
 * paging buttons and calls BindData. BindData fetches the list into couponModels and then calls
 * Fill. Search and paging each put a slice into _coupons, and Fill maps that slice onto the cards
 * by index. _head, _lines and _member must be set before the form loads, because BindData passes
 * them on.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;

namespace UI
{
    public class FrmCoupon : FormBase
    {
        /// <summary>
        /// Subscribers receive the coupon picked on a card; it is raised just before the form
        /// closes.
        /// </summary>
        public delegate void TransfDelegate(CouponModel coupon);

        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Sets both the number of card panels Build creates and the number of coupons shown per
        /// page.
        /// </summary>
        private int _pagesize = 3;
        /// <summary>
        /// Full list from the last successful BindData; the paging handlers and the search read
        /// from this list.
        /// </summary>
        private List<CouponModel> couponModels = new List<CouponModel>();
        /// <summary>
        /// Slice of coupons that Fill renders, indexed the same way as the card panels in body.
        /// </summary>
        private List<CouponModel> _coupons = new List<CouponModel>();
        public List<Line> _lines;
        public Member _member;
        public Td_Pos_1 _head;
        private int _pageindex;
        /// <summary>
        /// Holds a count of coupons, not of pages; btnDN derives the page count from it, and Fill
        /// compares it with _pagesize.
        /// </summary>
        private int _pagecount;
        private System.ComponentModel.IContainer components;
        private Label lblTitle;
        private Label btnExit;
        private Panel main;
        private KeyboardXSmall keyboardXSmall1;
        private XPanel xPanel1;
        private Label lblTips1;
        private TextBox txtValue1;
        private XLabel btnBack;
        private PictureBox btnClean;
        private FlowLayoutPanel body;
        private Panel footer;
        private Label btnUP;
        private Label btnDN;

        public FrmCoupon()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }



        /// <summary>
        /// Hiding body and footer uncovers the keyboard and back button, which sit behind them
        /// inside main.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips1))
            {
                txtValue1.Focus();
                footer.Visible = body.Visible = false;
            }
        }

        /// <summary>
        /// The placeholder label shows only while the box is empty, and any edit hides the list
        /// area again.
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue1))
            {
                lblTips1.Visible = txtValue1.Text.Length < 1;
                footer.Visible = body.Visible = false;
            }
        }

        /// <summary>
        /// Setting Text raises Text_TextChanged, which brings the placeholder back.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            txtValue1.Text = "";
        }

        /// <summary>
        /// Shows the list area again and refetches, so couponModels returns to the full list;
        /// _pageindex keeps its current value.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            footer.Visible = body.Visible = true;
            BindData();
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter runs the search and Escape closes the form; the key is still passed to the base
        /// class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
                Search_Click();
            else if (keyData == Keys.Escape)
                btnExit_Click(null, null);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Matches the trimmed input exactly against couponId in couponModels and shows page 0 of
        /// the matches. _pagecount becomes the number of matches taken, at most _pagesize, so Fill
        /// does not switch the paging buttons on for a search result.
        /// </summary>
        private void Search_Click()
        {
            string txtValue = txtValue1.Text.Trim();
            if (string.IsNullOrEmpty(txtValue))
            {
                new Utility.Messages("请输入券号", false).ShowDialog();
                return;
            }
            footer.Visible = body.Visible = true;
            _pageindex = 0;
            _coupons = this.couponModels.Where(t => t.couponId == txtValue).Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            _pagecount = _coupons.Count;
            Fill();
        }

        /// <summary>
        /// The list area starts in its empty style, with the paging buttons hidden, until data
        /// arrives.
        /// </summary>
        private void FrmCoupon_Load(object sender, EventArgs e)
        {
            body.BackgroundImage = Properties.Resources.coupon_not;
            body.BackColor = footer.BackColor = System.Drawing.Color.White;
            btnUP.Visible = btnDN.Visible = false;

            // Build must run before BindData so that Fill has card panels to fill.
            Build();

            // Stops at page 0 and takes the previous slice from couponModels, not from a search
            // result.
            btnUP.Click += (_o, _e) =>
            {
                if (_pageindex < 1) return;
                _pageindex--;
                _coupons = this.couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                Fill();
            };
            btnDN.Click += (_o, _e) =>
            {
                // Ceiling division gives the number of pages. For example, 7 coupons with a page
                // size of 3 gives (7+2)/3 = 3 pages, indexes 0 to 2, so the button does nothing on
                // index 2.
                int _pages = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == _pages - 1) return;
                _pageindex++;
                _coupons = this.couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                Fill();
            };
            BindData();
        }
        /// <summary>
        /// The first delegate fetches the list and records the outcome in br. The second delegate
        /// reads br and calls Fill only on success. A null result sets Success to false and leaves
        /// couponModels and the cards unchanged.
        /// </summary>
        private void BindData()
        {
            this.DoWorkAsync(br =>
            {
                _coupons = new CouponController().GetList(_head, _lines, _member);
                if (_coupons == null)
                {
                    br.Success = false;
                    return br;
                }
                br.Data = _coupons;
                this.couponModels = _coupons;
                // _pagecount is taken from the full list here, so the paging buttons appear when
                // there are more than _pagesize coupons.
                _pagecount = _coupons.Count;
                br.Success = true;
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // Re-slices at the current _pageindex, so a refetch from btnBack stays on the
                    // same page number.
                    _coupons = this.couponModels.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                    Fill();
                }
            });
        }
        /// <summary>
        /// Creates _pagesize hidden card panels, each with six labels named label1 to label6. Fill
        /// looks these labels up by name, so the names must not change. Fill overwrites the sample
        /// texts set here.
        /// </summary>
        private void Build()
        {
            for (int i = 0; i < _pagesize; i++)
            {
                var panel = new System.Windows.Forms.Panel();
                var labl1 = new System.Windows.Forms.Label();
                var labl2 = new System.Windows.Forms.Label();
                var labl3 = new System.Windows.Forms.Label();
                var labl4 = new System.Windows.Forms.Label();
                var labl5 = new System.Windows.Forms.Label();
                var labl6 = new System.Windows.Forms.Label();

                panel.BackgroundImage = global::UI.Properties.Resources.coupon_bg;
                panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                panel.Location = new System.Drawing.Point(64, 10);
                panel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
                panel.Name = "couponBack";
                panel.Size = new System.Drawing.Size(322, 108);
                panel.TabIndex = 0;
                panel.Visible = false;
                // 
                // label1
                // 
                labl1.AutoSize = true;
                labl1.BackColor = System.Drawing.Color.Transparent;
                labl1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                labl1.ForeColor = System.Drawing.Color.Red;
                labl1.Location = new System.Drawing.Point(10, 24);
                labl1.Name = "label1";
                labl1.Size = new System.Drawing.Size(19, 21);
                labl1.TabIndex = 0;
                labl1.Text = "¥";
                // 
                // label2
                // 
                labl2.AutoSize = true;
                labl2.BackColor = System.Drawing.Color.Transparent;
                labl2.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                labl2.ForeColor = System.Drawing.Color.Red;
                labl2.Location = new System.Drawing.Point(23, 10);
                labl2.Name = "label2";
                labl2.Size = new System.Drawing.Size(55, 40);
                labl2.TabIndex = 0;
                labl2.Text = "100.00";
                // 
                // label3
                // 
                labl3.AutoSize = true;
                labl3.BackColor = System.Drawing.Color.Transparent;
                labl3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                labl3.ForeColor = System.Drawing.Color.Red;
                labl3.Location = new System.Drawing.Point(16, 51);
                labl3.Name = "label3";
                labl3.Size = new System.Drawing.Size(58, 17);
                labl3.TabIndex = 0;
                labl3.Text = "满50可用";
                // 
                // label4
                // 
                labl4.BackColor = System.Drawing.Color.Transparent;
                labl4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                labl4.ForeColor = System.Drawing.Color.Black;
                labl4.Location = new System.Drawing.Point(100, 25);
                labl4.Name = "label4";
                labl4.Size = new System.Drawing.Size(141, 42);
                labl4.TabIndex = 0;
                labl4.Text = "50-15优惠券(除话费/跨境等特殊商品)";
                labl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // label5
                // 
                labl5.BackColor = System.Drawing.Color.Transparent;
                labl5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                labl5.ForeColor = System.Drawing.Color.Black;
                labl5.Location = new System.Drawing.Point(244, 25);
                labl5.Name = "label5";
                labl5.Size = new System.Drawing.Size(50, 25);
                labl5.TabIndex = 0;
                labl5.Text = "使用";
                labl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // label6
                // 
                labl6.AutoSize = true;
                labl6.BackColor = System.Drawing.Color.Transparent;
                labl6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                labl6.ForeColor = System.Drawing.Color.DimGray;
                labl6.Location = new System.Drawing.Point(23, 80);
                labl6.Name = "label6";
                labl6.Size = new System.Drawing.Size(193, 17);
                labl6.TabIndex = 0;
                labl6.Text = "有效期：2021.06.16—2021.07.15";

                panel.Controls.Add(labl1);
                panel.Controls.Add(labl2);
                panel.Controls.Add(labl3);
                panel.Controls.Add(labl4);
                panel.Controls.Add(labl5);
                panel.Controls.Add(labl6);

                body.Controls.Add(panel);
                // Each card's select label is wired once; Fill delivers its coupon to the handler
                // through the label's Tag.
                labl5.Click += btnSelectCoupon_Click;
            }
        }
        /// <summary>
        /// Styles body as empty or populated, then pairs each card at index i with _coupons[i].
        /// Cards with no coupon are hidden.
        /// </summary>
        private void Fill()
        {
            if (_coupons.Count==0)
            {
                body.BackgroundImage = Properties.Resources.coupon_not;
                body.BackColor = footer.BackColor = System.Drawing.Color.White;
                btnUP.Visible = btnDN.Visible = false;
            }
            else
            {
                body.BackgroundImage = null;
                body.BackColor = footer.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
                // This branch only turns the paging buttons on; it never hides them.
                if (_pagecount > _pagesize)
                    btnUP.Visible = btnDN.Visible = true;
            }


            for (int i = 0; i < body.Controls.Count; i++)
            {
                CouponModel cm = null;
                if (_coupons.Count() > i)
                {
                    cm = _coupons[i];
                }
                // Only Panel children of body are filled, which are the ones Build added.
                if ((body.Controls[i] is Panel _panel))
                {
                    if (cm == null)
                    {
                        _panel.Visible = false;
                        continue;
                    }
                    else
                    {
                        _panel.Visible = true;
                        var label1 = _panel.Controls.Find("label1", false).FirstOrDefault();
                        var label2 = _panel.Controls.Find("label2", false).FirstOrDefault();
                        var label3 = _panel.Controls.Find("label3", false).FirstOrDefault();
                        var label4 = _panel.Controls.Find("label4", false).FirstOrDefault();
                        var label5 = _panel.Controls.Find("label5", false).FirstOrDefault();
                        var label6 = _panel.Controls.Find("label6", false).FirstOrDefault();

                        if (label1 != null)
                        {
                            // Only flag_type 1 shows the currency sign, because that type displays
                            // an amount rather than a discount.
                            label1.Text = cm.flag_type == 1 ? "¥" : "";
                        }
                        if (label2 != null)
                        {
                            // With "0.##", an amount of 15.50 shows as "15.5" and 20 shows as
                            // "20". Type 2 shows zk followed by 折. For any other flag_type, label2
                            // keeps whatever text it had before.
                            if (cm.flag_type == 1)
                                label2.Text = cm.je.ToString("0.##");
                            else if (cm.flag_type == 2)
                                label2.Text = cm.zk.ToString("0.##") + "折";
                        }
                        if (label3 != null)
                        {
                            // je_canUse uses the same "0.##" format, so 50 gives 满50可用.
                            label3.Text = "满" + cm.je_canUse.ToString("0.##") + "可用";
                        }
                        if (label4 != null)
                        {
                            label4.Text = cm.name.ToString();
                        }
                        if (label5 != null)
                        {
                            // The coupon object is stored on the select label so the click handler
                            // can hand it to TransfEvent.
                            label5.Tag = cm;
                        }
                        if (label6 != null)
                        {
                            // rq_b and rq_e pass through Convert.ToDateTime and are shown as
                            // yyyy.MM.dd, joined by a dash.
                            label6.Text = "有效期：" + Convert.ToDateTime(cm.rq_b).ToString("yyyy.MM.dd") + "—" + Convert.ToDateTime(cm.rq_e).ToString("yyyy.MM.dd");
                        }




                    }

                }
            }
        }


        /// <summary>
        /// Raises TransfEvent with the coupon from the label's Tag and then closes. A label whose
        /// Tag is not a CouponModel does nothing.
        /// </summary>
        private void btnSelectCoupon_Click(object sender, EventArgs e)
        {
            if (sender is Label label)
            {
                if (label.Tag is CouponModel cm)
                {
                    TransfEvent?.Invoke(cm);
                    this.Close();
                }
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.main = new System.Windows.Forms.Panel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.footer = new System.Windows.Forms.Panel();
            this.btnUP = new System.Windows.Forms.Label();
            this.btnDN = new System.Windows.Forms.Label();
            this.btnBack = new Utility.XLabel();
            this.keyboardXSmall1 = new Utility.Controls.Keyboard.KeyboardXSmall();
            this.xPanel1 = new Utility.XPanel();
            this.lblTips1 = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.PictureBox();
            this.txtValue1 = new System.Windows.Forms.TextBox();
            this.main.SuspendLayout();
            this.footer.SuspendLayout();
            this.xPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(450, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "优惠券";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(400, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 50);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // main
            // 
            this.main.Controls.Add(this.body);
            this.main.Controls.Add(this.footer);
            this.main.Controls.Add(this.btnBack);
            this.main.Controls.Add(this.keyboardXSmall1);
            this.main.Controls.Add(this.xPanel1);
            this.main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main.Location = new System.Drawing.Point(0, 50);
            this.main.Name = "main";
            this.main.Size = new System.Drawing.Size(450, 470);
            this.main.TabIndex = 2;
            // 
            // body
            // 
            this.body.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.body.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.body.Location = new System.Drawing.Point(0, 60);
            this.body.Name = "body";
            this.body.Padding = new System.Windows.Forms.Padding(64, 0, 0, 0);
            this.body.Size = new System.Drawing.Size(450, 360);
            this.body.TabIndex = 7;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.footer.Controls.Add(this.btnUP);
            this.footer.Controls.Add(this.btnDN);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 420);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(450, 50);
            this.footer.TabIndex = 8;
            // 
            // btnUP
            // 
            this.btnUP.BackColor = System.Drawing.Color.Transparent;
            this.btnUP.Image = global::UI.Properties.Resources.btn_up;
            this.btnUP.Location = new System.Drawing.Point(160, 0);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(50, 50);
            this.btnUP.TabIndex = 0;
            // 
            // btnDN
            // 
            this.btnDN.BackColor = System.Drawing.Color.Transparent;
            this.btnDN.Image = global::UI.Properties.Resources.btn_dn;
            this.btnDN.Location = new System.Drawing.Point(240, 0);
            this.btnDN.Name = "btnDN";
            this.btnDN.Size = new System.Drawing.Size(50, 50);
            this.btnDN.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnBack._Border = 0;
            this.btnBack._BorderColor = System.Drawing.Color.White;
            this.btnBack._ForeColor = System.Drawing.Color.White;
            this.btnBack._Radius = 15;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.Location = new System.Drawing.Point(125, 400);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(200, 42);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // keyboardXSmall1
            // 
            this.keyboardXSmall1.BackColor = System.Drawing.Color.White;
            this.keyboardXSmall1.Location = new System.Drawing.Point(33, 95);
            this.keyboardXSmall1.Name = "keyboardXSmall1";
            this.keyboardXSmall1.Size = new System.Drawing.Size(384, 265);
            this.keyboardXSmall1.TabIndex = 5;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.xPanel1._Radius = 8;
            this.xPanel1.Controls.Add(this.lblTips1);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtValue1);
            this.xPanel1.Location = new System.Drawing.Point(38, 5);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(374, 50);
            this.xPanel1.TabIndex = 4;
            // 
            // lblTips1
            // 
            this.lblTips1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips1.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips1.Location = new System.Drawing.Point(15, 2);
            this.lblTips1.Name = "lblTips1";
            this.lblTips1.Size = new System.Drawing.Size(355, 46);
            this.lblTips1.TabIndex = 0;
            this.lblTips1.Text = "请输入券号";
            this.lblTips1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips1.Click += new System.EventHandler(this.Label_Click);
            // 
            // btnClean
            // 
            this.btnClean.BackgroundImage = global::UI.Properties.Resources.txtclean;
            this.btnClean.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClean.Location = new System.Drawing.Point(340, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(30, 30);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // txtValue1
            // 
            this.txtValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue1.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue1.Location = new System.Drawing.Point(14, 10);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new System.Drawing.Size(319, 30);
            this.txtValue1.TabIndex = 0;
            this.txtValue1.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // FrmCoupon
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 520);
            this.Controls.Add(this.main);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmCoupon";
            this.Text = "FrmCoupon";
            this.Load += new System.EventHandler(this.FrmCoupon_Load);
            this.main.ResumeLayout(false);
            this.footer.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClean)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

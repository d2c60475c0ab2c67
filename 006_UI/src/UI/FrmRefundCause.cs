/*
 * Runs a modal dialog that refunds one sale item. The constructor loads the refund item, its order
 * and the matching payment method, then fills a paged grid of preset reason cards. A reason comes
 * from two radio options or from free text, and clicking a card appends its text to the free text.
 * btnRefund_Click sends the refund through Td_Ls_1cBLL.OrderBack for the PrivateMoney, Money and
 * Pos types, and through FrmRefundOnline for every other type. Build, Fill and the arrow handlers
 * share the paging fields, and Build must run before Fill because Fill only reuses the cards Build
 * created.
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
using UI.Properties;
using Utility;

namespace UI
{
    /// <summary>
    /// 退货弹框（单个）
    /// </summary>
    public class FrmRefundCause : FormBase
    {
        /// <summary>
        /// Refund item loaded by FillData from the bill id; while null no amount or payment type is
        /// shown and btnRefund_Click returns at once.
        /// </summary>
        Td_Ls_Skc _sk = null;

        /// <summary>
        /// Entry of Tb_PayBLL().Get() whose id equals _sk.id_pay; it stays null when none matches,
        /// and btnRefund_Click then shows the disabled-payment notice instead of refunding.
        /// </summary>
        Tb_Pay _pay = null;

        /// <summary>
        /// First record Td_Ls_1cBLL().GetList returns for the bill id, or null when there is none;
        /// it is passed to OrderBack and FrmRefundOnline and supplies id_hy for the password
        /// dialog.
        /// </summary>
        Td_Ls_1c _order = null;

        // 分页参数
        private int _pagecount = 0;
        /// <summary>
        /// Cards per page, set by Build to columns times rows, so 4 for the 2 by 2 grid FillData
        /// builds.
        /// </summary>
        private int _pagesize = 0;
        /// <summary>
        /// Zero-based page; the previous arrow stops at 0 and the next arrow stops at the last
        /// page.
        /// </summary>
        private int _pageindex = 0;

        /// <summary>
        /// Preset reasons from Tb_SjzdBLL().GetList(3); Fill shows one page of them at a time.
        /// </summary>
        List<Tb_Sjzd> _list;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label2;
        private XPanel hyborder;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private XPanel xPanel1;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPayAmount;
        private XLabel btnRefund;
        private XLabel xLabel1;
        private XLabel xLabel2;
        private UCRadioButton rdoOutStock;
        private UCRadioButton rdoWrong;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.FlowLayoutPanel container;

        public delegate void TransfDelegate();

        /// <summary>
        /// Raised just before the form closes, after a successful refund whose message the user
        /// confirmed with OK.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public FrmRefundCause(string id_bill)
        {
            // Must come before FillData, which writes into the labels and fills container.
            InitializeComponent();
            FillData(id_bill);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // lblTips covers the text box as a placeholder, so clicking it passes focus on to
            // txtValue.
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The placeholder shows only while the box is empty, and typed text unchecks both
                // radio options. Checking a radio option clears the text in turn, so the two kinds
                // of reason replace each other.
                lblTips.Visible = txtValue.Text.Length < 1;
                if (txtValue.Text.Length > 0)
                {
                    rdoOutStock.Checked = false;
                    rdoWrong.Checked = false;
                }
            }
        }

        /// <summary>
        /// 备注选框 点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickInput_Click(object sender, EventArgs e)
        {
            txtValue.Text = ((Control)sender).Text;
            // Puts the caret after the inserted text.
            txtValue.Select(txtValue.TextLength, 0);
        }

        private void FillData(string id_bill)
        {
            // Both lookups use the same bill id and run before anything else, because later steps
            // and btnRefund_Click depend on _sk and _order.
            _sk = new Td_Ls_SkcBLL().GetRefundItem(id_bill);
            Hashtable ht = new Hashtable();
            ht.Add("id",id_bill );
            _order = new Td_Ls_1cBLL().GetList(ht).FirstOrDefault();
            if (_sk != null)
            {
                lblPayAmount.Text =_sk.je.Digit(2).ToString();

                List<Tb_Pay> payList = new Tb_PayBLL().Get();
                _pay = payList.FirstOrDefault(s => s.id == _sk.id_pay);
                // Shows null here when no payment method matched.
                lblPayType.Text = _pay?.mc;
            }
            // Builds four hidden cards, two per row and two rows, with no margin.
            Build(container, 2, 2, 0);
            _list = new Tb_SjzdBLL().GetList(3);
            Fill();
            // The arrows stay hidden when every reason fits on one page; for example 3 reasons
            // against a page size of 4.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }
            // These handlers are attached once here, since FillData runs only from the
            // constructor.
            lblPrevious.MouseClick += (_o, _e) =>
            {
                if(_pageindex<1)
                    return;
                _pageindex--;
                Fill();
            };
            lblNext.MouseClick += (_o, _e) =>
            {
                // Ceiling division: 6 reasons with a page size of 4 give (6 + 3) / 4 = 2 pages, so
                // the next arrow stops at index 1.
                var maxpage = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == maxpage - 1)
                    return;
                _pageindex++;
                Fill();
            };

        }

        private void Selected_Click(object sender, EventArgs e)
        {
            string remark = txtValue.Text;
            XLabel xLbale = sender as XLabel;
            // Appends the card text plus "；" only if txtValue does not already contain it, so a
            // repeated click adds nothing; sender must be an XLabel.
            if (!remark.Contains(xLbale.Text))
            {
                remark += xLbale.Text + "；";
            }
            txtValue.Text = remark;
            txtValue.Select(txtValue.MaxLength, 0);
        }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes; every other key outside '1' to '9' is marked
            // handled and so is not entered.
            if (e.KeyChar == 8)
            {
                return;
            }
            else if (((TextBox)sender).Text.Length < 1 && e.KeyChar == '0')
            {
                e.Handled = true;
                return;
            }
            else if (!(e.KeyChar >= '1' && e.KeyChar <= '9'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 离开控件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCount_LostFocus(object sender, EventArgs e)
        {
            // A box left empty falls back to "1".
            if (string.IsNullOrEmpty(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "1";
            }
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Checks run in order: item present, payment method present, reason present; each
            // failure ends the click before any refund call.
            if (_sk == null)
            {
                return;
            }
            if (_pay == null)
            {
                using (Messages tip = new Messages("该支付方式已被停用，请联系管理员进行处理!", false))
                {
                    tip.ShowDialog();
                }
                return;
            }
            // The reason is rdoWrong.TextValue, then rdoOutStock.TextValue, then the trimmed free
            // text, joined with no separator.
            string remark = string.Empty;
            if (rdoWrong.Checked)
            {
                remark += rdoWrong.TextValue;
            }
            if (rdoOutStock.Checked)
            {
                remark += rdoOutStock.TextValue;
            }
            if (!string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                remark += txtValue.Text.Trim();
            }
            var bll = new Td_Ls_1cBLL();
            BaseResult result = null;
            if (string.IsNullOrEmpty(remark))
            {
                using (Messages tip = new Messages("请选择或填写退款原因", false))
                {
                    tip.ShowDialog();
                }
                return;
            }
            else
            {
                result = new BaseResult { Success = true };
                string pay_pwd = string.Empty;
                // For PrivateMoney, the password dialog gets a member built from _order.id_hy, and
                // its TransfEvent writes pay_pwd; any result other than OK cancels the refund.
                if (_pay.flag_type == (int)PayType.PrivateMoney)
                {
                    var member = new Model.Member();
                    member.baseinfo = new Baseinfo() { id = _order.id_hy };
                    using (var frmPwd = new FrmMemberTradePwd(member))
                    {
                        frmPwd.TransfEvent += str => pay_pwd = str;
                        if (frmPwd.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }

                // These three types refund here through OrderBack, with pay_pwd left empty unless
                // the password dialog filled it.
                if (_pay.flag_type == (int)PayType.PrivateMoney || _pay.flag_type == (int)PayType.Money || _pay.flag_type == (int)PayType.Pos)
                {
                    result = bll.OrderBack(_order, _sk, remark, _pay.flag_type, pay_pwd, "", "LS020");
                }
                else
                {
                    // Every other type is handled by FrmRefundOnline, which reports through
                    // TransfEvent; the result handling lives in that callback, and the return
                    // below skips the OrderBack result path.
                    using (var frm = new FrmRefundOnline(_sk, _order, _pay, remark, "LS020"))
                    {
                        frm.TransfEvent += rs =>
                        {
                            if (rs.Success)
                            {
                                using (Messages msg = new Messages("退款成功", string.Format("退款明细：{0} ¥{1}", _pay.mc, _sk.je.Digit(2)), true, false))
                                {
                                    // Logs the success with _order?.dh, the payment name and the
                                    // formatted value before asking for confirmation.
                                    FrmBase.Log.Info(string.Format("退款成功,单号:{0} , {1} ¥{2}", _order?.dh, _pay.mc, _sk.je.Digit(2)));
                                    if (msg.ShowDialog(this) == DialogResult.OK)
                                    {
                                        //前台收款界面刷新
                                        TransfEvent?.Invoke();
                                        this.Close();
                                    }
                                }
                            }
                            else
                            {
                                // Shows the first message from the result, or a fixed fallback
                                // text when Message has no entries.
                                using (Messages msg = new Messages("退款失败：" + (rs.Message.FirstOrDefault() ?? "服务不可用！"), true, false))
                                {
                                    if (msg.ShowDialog(this) == DialogResult.OK)
                                    {
                                        this.Close();
                                    }
                                }
                            }
                        };
                        frm.ShowDialog(this);
                    }
                    return;
                }

                // Here result comes from OrderBack; the form closes only when the user confirms
                // the message with OK.
                if (result.Success)
                {
                    using (Messages msg = new Messages("退款成功", string.Format("退款明细：{0} ¥{1}", _pay.mc, _sk.je.Digit(2)), true, false))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            //前台收款界面刷新
                            TransfEvent?.Invoke();
                            this.Close();
                        }
                    }
                }
                else
                {
                    // The fallback text here differs from the one in the online branch.
                    using (Messages msg = new Messages("退款失败：" + (result.Message.FirstOrDefault() ?? "请联系供应商"), true, false))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {

                            this.Close();
                        }
                    }
                }
            }

        }

        private void rdoOutStock_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Selecting this reason clears the free text, which fires Text_TextChanged and brings
            // the placeholder back.
            if (rdoOutStock.Checked)
            {
                txtValue.Text = "";
            }
        }

        private void rdoWrong_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (rdoWrong.Checked)
            {
                txtValue.Text = "";
            }
        }
        
        /// <summary>
        /// Returns early if container already has cards, so a second call adds no duplicates.
        /// Otherwise it creates _xcount * _ycount hidden XLabels, each wired to
        /// SelectedRemark_Click, and sets _pagesize.
        /// </summary>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0)
                return;
            int _w = container.Width, _h = container.Height;
            _pagesize = _xcount * _ycount;
            int _width = (_w - _xcount * _margin - _margin) / _xcount;
            for (int i = 1; i <= _pagesize; i++)
            {
                XLabel _label = new XLabel
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(215, 215, 215),
                    _ForeColor = Color.FromArgb(134, 134, 134),
                    _Radius = 5,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(134, 134, 134),
                    Location = new Point(61, 384),
                    Size = new Size(180, 42),
                    Margin = new Padding(5),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false,
                };
                // The child is named "selected" so Fill can find it by name and hide it on each
                // refill.
                Label _selected = new Label { Name = "selected", Image = Resources.selected, Width = 23, Height = 23, BackColor = Color.Transparent, Location = new Point(155, 15), Visible = false };
                _label.Controls.Add(_selected);
                _label.Click += this.SelectedRemark_Click;
                container.Controls.Add(_label);
            }
        }

        /// <summary>
        /// 备注选框 点击触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedRemark_Click(object sender, EventArgs e)
        {
            string remark = txtValue.Text;
            XLabel xLbale = sender as XLabel;
            if (!remark.Contains(xLbale.Text))
            {
                remark += xLbale.Text + "；";
            }
            txtValue.Text = remark;
            txtValue.Select(txtValue.MaxLength, 0);
        }
        /// <summary>
        /// Shows page _pageindex on the cards Build created. For example, index 1 with a page size
        /// of 4 and 6 reasons gives Skip(4).Take(2): cards 0 and 1 show reasons, and cards 2 and 3
        /// are hidden.
        /// </summary>
        private void Fill()
        {
            _pagecount = _list.Count;
            if (_pagecount > _pagesize)
            {
                // This only turns the arrows on; hiding them is done once in FillData.
                lblPrevious.Visible = lblNext.Visible = true;
            }
            var _temp = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd _vbase = null;
                if (_temp.Count() > i)
                {
                    _vbase = _temp[i];
                }
                if (container.Controls[i] is XLabel _card)
                {
                    // Clears any check mark left from the previous page.
                    var _selected = _card.Controls.Find("selected", false).FirstOrDefault();
                    if (_selected != null)
                        _selected.Visible = false;
                    if (_vbase == null)
                    {
                        _card.Visible = false;
                    }
                    else
                    {
                        _card.Visible = true;
                        _card.Text = _vbase.mc;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Frees the components container only when disposing from code, then lets the base
                // class clean up.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. The two radio options share the group "rdbReason", lblTips sits
        /// above txtValue inside hyborder, and the arrows sit on each side of container inside
        /// panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hyborder = new Utility.XPanel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.lblPayAmount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPayType = new System.Windows.Forms.Label();
            this.btnRefund = new Utility.XLabel();
            this.xLabel1 = new Utility.XLabel();
            this.xLabel2 = new Utility.XLabel();
            this.rdoOutStock = new Utility.UCRadioButton();
            this.rdoWrong = new Utility.UCRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.hyborder.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "退货";
            // 
            // btnExit
            // 
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(436, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // hyborder
            // 
            this.hyborder._BackColor = System.Drawing.Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = System.Drawing.Color.Transparent;
            this.hyborder.Controls.Add(this.lblTips);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new System.Drawing.Point(63, 114);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new System.Drawing.Size(370, 86);
            this.hyborder.TabIndex = 12;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.White;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(161, 161, 161);
            this.lblTips.Location = new System.Drawing.Point(17, 10);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(348, 67);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "其他退货原因";
            this.lblTips.Click += new System.EventHandler(this.Label_Click);
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new System.Drawing.Point(6, 7);
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(354, 73);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(65, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(177, 20);
            this.label3.TabIndex = 21;
            this.label3.Text = "（退货后将进行原路退款）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label4.Location = new System.Drawing.Point(49, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 21);
            this.label4.TabIndex = 22;
            this.label4.Text = "退货原因";
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.FromArgb(234, 242, 251);
            this.xPanel1.Controls.Add(this.lblPayAmount);
            this.xPanel1.Controls.Add(this.label6);
            this.xPanel1.Controls.Add(this.lblPayType);
            this.xPanel1.Location = new System.Drawing.Point(63, 395);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(370, 53);
            this.xPanel1.TabIndex = 30;
            // 
            // lblPayAmount
            // 
            this.lblPayAmount.AutoSize = true;
            this.lblPayAmount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayAmount.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblPayAmount.Location = new System.Drawing.Point(280, 15);
            this.lblPayAmount.Name = "lblPayAmount";
            this.lblPayAmount.Size = new System.Drawing.Size(57, 21);
            this.lblPayAmount.TabIndex = 25;
            this.lblPayAmount.Text = "￥0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label6.Location = new System.Drawing.Point(225, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 21);
            this.label6.TabIndex = 24;
            this.label6.Text = "已支付";
            // 
            // lblPayType
            // 
            this.lblPayType.AccessibleName = "nolang";
            this.lblPayType.AutoSize = true;
            this.lblPayType.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayType.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.lblPayType.Location = new System.Drawing.Point(13, 15);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(74, 21);
            this.lblPayType.TabIndex = 23;
            this.lblPayType.Text = "微信支付";
            // 
            // btnRefund
            // 
            this.btnRefund._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnRefund._Border = 0;
            this.btnRefund._BorderColor = System.Drawing.Color.White;
            this.btnRefund._ForeColor = System.Drawing.Color.White;
            this.btnRefund._Radius = 10;
            this.btnRefund.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefund.Location = new System.Drawing.Point(63, 492);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(370, 42);
            this.btnRefund.TabIndex = 26;
            this.btnRefund.Text = "退货退款";
            this.btnRefund.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.White;
            this.xLabel1._Border = 1;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 15;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.xLabel1.Location = new System.Drawing.Point(63, 310);
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.Size = new System.Drawing.Size(173, 48);
            this.xLabel1.TabIndex = 23;
            this.xLabel1.Text = "xLabel1";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xLabel2
            // 
            this.xLabel2._BackColor = System.Drawing.Color.White;
            this.xLabel2._Border = 1;
            this.xLabel2._BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.xLabel2._ForeColor = System.Drawing.Color.White;
            this.xLabel2._Radius = 15;
            this.xLabel2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel2.ForeColor = System.Drawing.Color.FromArgb(134, 134, 134);
            this.xLabel2.Location = new System.Drawing.Point(260, 310);
            this.xLabel2.Name = "xLabel2";
            this.xLabel2.Size = new System.Drawing.Size(173, 48);
            this.xLabel2.TabIndex = 24;
            this.xLabel2.Text = "xLabel2";
            this.xLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoOutStock
            // 
            this.rdoOutStock.Checked = false;
            this.rdoOutStock.GroupName = "rdbReason";
            this.rdoOutStock.Location = new System.Drawing.Point(273, 321);
            this.rdoOutStock.Name = "rdoOutStock";
            this.rdoOutStock.Size = new System.Drawing.Size(150, 27);
            this.rdoOutStock.TabIndex = 28;
            this.rdoOutStock.TextValue = "缺货";
            this.rdoOutStock.CheckedChangeEvent += new System.EventHandler(this.rdoOutStock_CheckedChangeEvent);
            // 
            // rdoWrong
            // 
            this.rdoWrong.Checked = false;
            this.rdoWrong.GroupName = "rdbReason";
            this.rdoWrong.Location = new System.Drawing.Point(80, 321);
            this.rdoWrong.Name = "rdoWrong";
            this.rdoWrong.Size = new System.Drawing.Size(150, 27);
            this.rdoWrong.TabIndex = 29;
            this.rdoWrong.TextValue = "算错";
            this.rdoWrong.CheckedChangeEvent += new System.EventHandler(this.rdoWrong_CheckedChangeEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNext);
            this.panel1.Controls.Add(this.lblPrevious);
            this.panel1.Controls.Add(this.container);
            this.panel1.Location = new System.Drawing.Point(4, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 148);
            this.panel1.TabIndex = 31;
            // 
            // lblNext
            // 
            this.lblNext.BackColor = System.Drawing.Color.Transparent;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Image = global::UI.Properties.Resources.page_right;
            this.lblNext.Location = new System.Drawing.Point(431, 22);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(49, 105);
            this.lblNext.TabIndex = 36;
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Transparent;
            this.lblPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrevious.Image = global::UI.Properties.Resources.page_left;
            this.lblPrevious.Location = new System.Drawing.Point(0, 22);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(49, 105);
            this.lblPrevious.TabIndex = 35;
            // 
            // container
            // 
            this.container.AccessibleName = "nolang";
            this.container.Location = new System.Drawing.Point(51, 22);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(380, 105);
            this.container.TabIndex = 34;
            // 
            // FrmRefundCause
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(497, 591);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnRefund);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.rdoWrong);
            this.Controls.Add(this.rdoOutStock);
            this.Controls.Add(this.xLabel2);
            this.Controls.Add(this.xLabel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmRefundCause";
            this.Text = "赠送";
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

/*
 * Shows the order lines and the paged pay-type buttons of the payment form, and handles its close,
 * member, stored-value and whole-order discount buttons. BuildBody creates a pool of hidden row
 * panels once, and FillBody writes the lines from the shared result list into those rows, merging
 * equal lines first when a local setting asks for it. BindPayType pages the filtered pay types
 * into the existing panels of PNLPAYTYPE and selects one through Label_MouseClick. That handler
 * stores the choice in _pay, resets shishou and zhaoling, and for several non-cash types goes
 * straight to btnConfirm_Click. Page_MouseDown moves _paytypeindex and rebinds, while the member
 * and discount handlers change state and then call BindControls(true).
 */
using BLL;
using Model;
using Model.Enums;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UI.Properties;
using Utility;
namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Creates the row panels once, sized to the panel height, so FillBody only has to show,
        /// hide and fill existing rows.
        /// </summary>
        public void BuildBody(FlowLayoutPanel body)
        {
            // A panel that already has rows is left as it is, so calling this again keeps the same
            // row pool.
            if (body.Controls.Count > 0) return;
            body.Controls.Clear();
            int itemheight = 42;
            int rowheight = 42 - 1;

            int bodywidth = body.Width;
            // Rows are 41 pixels apart, and integer division gives the count that fits; for
            // example, a height of 500 gives 500 / 41 = 12 rows.
            _bodysize = body.Height / rowheight;

            // The val names become label names that FillBody looks up with Controls.Find, and the
            // three widths add up to 372 pixels.
            var colarr = new[] { new { title = "菜品", val = "body01", width = 212 }, new { title = "数量", val = "body02", width = 80 }, new { title = "小计", val = "body03", width = 80 } };

            // Each row gets a top line of three 21-pixel labels and a second line of three
            // 20-pixel bz labels with a 1-pixel bottom margin, which together fill the 42-pixel
            // itemheight.
            for (int j = 1; j <= _bodysize; j++)
            {
                //表格行
                var bodyrow = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, itemheight),
                    Visible = false
                };
                //单元格
                foreach (var item in colarr)
                {
                    var label = new Label()
                    {
                        AutoEllipsis = true,
                        Name = item.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 21,
                        Width = item.width,
                        TextAlign = ContentAlignment.MiddleRight
                    };
                    // The name column is left-aligned and the quantity and amount columns are
                    // right-aligned.
                    if (item.val == "body01")
                    {
                        label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    bodyrow.Controls.Add(label);
                }
                foreach (var item in colarr)
                {
                    // The "bz" suffix gives the second-line names (body01bz and so on) that
                    // FillBody searches for.
                    var label = new Label()
                    {
                        AutoEllipsis = true,
                        Name = item.val + "bz",
                        Margin = new Padding(0, 0, 0, 1),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(255, 102,0),
                        Height = 20,
                        Width = item.width,
                        TextAlign = ContentAlignment.MiddleRight
                    };
                    if (item.val == "body01")
                    {
                        label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    if (item.val == "body03")
                    {
                        // FillBody puts je_tuicai or sl * dj_ls in this label, so that amount is
                        // drawn struck through.
                        label.Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Strikeout, GraphicsUnit.Pixel);
                       
                    }
                    bodyrow.Controls.Add(label);
                }
                body.Controls.Add(bodyrow);
            }
        }
        /// <summary>
        /// Row j shows line j of the list. Rows with no line are hidden, and lines beyond the row
        /// count are not shown.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Model.Line> list, List<Model.Line> filterlist = null)
        {
            // Lines are merged only when result is still empty and the local setting with bm
            // "mergextsp" has the value "1"; otherwise result becomes _lines.
            if (this.result.Count() <= 0 && new BLL.Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "mergextsp")?.value == "1")
            {//判断是否合并
                var _list = EntityUtil.Mapper<Model.Line, Model.Line>(list);
                // Each pass takes the first remaining line and folds into it every later matching
                // line, adding their sl, je and je_ys. Lines that don't match form the list for
                // the next pass. For example, A(sl 1), B matching A (sl 2) and C give A with sl 3,
                // followed by C.
                while (_list.Count > 0)
                {
                    var item = _list[0];
                    _list.RemoveAt(0);
                    var lookList = new List<Model.Line>();
                    foreach (var next in _list)
                    {
                        // Only the later line's taocan is checked, and a later line that has a
                        // taocan is never folded.
                        if (next.taocan == null || next.taocan == "")
                        {
                            // Lines match when they share id_sp, zk and bz and their taste is
                            // either empty on both or equal on both.
                            if (next.id_sp.Equals(item.id_sp) && ((next.taste == null || next.taste == "") && (item.taste == null || item.taste == "") || next.taste != null && item.taste != null && next.taste.Equals(item.taste)) && next.zk.Equals(item.zk) && string.Equals(next.bz, item.bz))
                            {
                                // Lines with a different dj stay separate even when every other
                                // field matches.
                                if (next.dj.Equals(item.dj))
                                {
                                    item.sl += next.sl;
                                    item.je += next.je;
                                    item.je_ys += next.je_ys;
                                    continue;
                                }
                            }
                        }
                        lookList.Add(next);
                    }
                    _list = lookList;
                    this.result.Add(item);
                }
            }
            else
                this.result = this._lines;
            var _actList = this.result ?? new List<Model.Line>();
            // Lines with a negative sl are left out of the display.
            _actList = _actList.Where(t => t.sl >= 0).ToList();

            // A filterlist replaces the whole list, including the sl filter just applied.
            if (filterlist != null)
            {
                _actList = filterlist;
            }
            for (int j = 0; j < container.Controls.Count; j++)
            {
                Line item = null;
                if (_actList.Count > j)
                {
                    item = _actList[j];
                }
                var panel = container.Controls[j];
                if (item == null)
                {
                    panel.Visible = false;
                    continue;
                }
                else
                {
                    panel.Visible = true;
                }

                // These labels are found by the names BuildBody gave them, searching the row's
                // child controls recursively.
                var label1 = panel.Controls.Find("body01", true).FirstOrDefault();
                var label2 = panel.Controls.Find("body02", true).FirstOrDefault();
                var label3 = panel.Controls.Find("body03", true).FirstOrDefault();
                var label4 = panel.Controls.Find("body01bz", true).FirstOrDefault();
                var label5 = panel.Controls.Find("body02bz", true).FirstOrDefault();
                var label6 = panel.Controls.Find("body03bz", true).FirstOrDefault();

                if (label1 != null)
                {
                    label1.Text = item.mc ?? "";
                }
                if (label2 != null)
                {
                    label2.Text = item.sl.Digit(this._sl_digit).ToString();
                }
                if (label3 != null)
                {
                    label3.Text = string.Format("{0}", item.je_ys.Digit(this._je_digit));
                }
                if (label4 != null)
                {
                    // 显示口味信息
                    var taste = item.taste.DeserializeObject<Tastes>();
                    var sb = new StringBuilder();
                    // gg is added only when taste deserializes and the line has no taocan. In
                    // every other case an empty Tastes takes its place, so the kw and jl loops run
                    // over that empty object instead.
                    if (taste != null && string.IsNullOrEmpty(item.taocan))
                    {
                        // Each part is written with a leading "；" separator, and the first one is
                        // cut off below; for example, gg "Large" plus kw "Spicy" gives
                        // "Large；Spicy".
                        sb.Append("；");
                        sb.Append(item.gg);
                    }
                    else
                    {
                        taste = new Tastes();
                    }
                    foreach (var item1 in taste.kw)
                    {
                        sb.Append("；");
                        sb.Append(item1.text);
                    }
                    foreach (var item1 in taste.jl)
                    {
                        sb.Append("；");
                        sb.Append(item1.text);
                        sb.Append("*");
                        sb.Append(item1.sl.Digit(0));
                    }
                    if (!string.IsNullOrEmpty(item.bz))
                    {
                        sb.Append("；");
                        sb.Append(item.bz);
                    }
                    var mealitems = (item.taocan ?? "").DeserializeObject<List<MealItem>>();
                    if (mealitems != null)
                    {
                        // Each meal item is written as name*sl, and the items are joined with
                        // commas.
                        var mealString = string.Join(",", mealitems.Select(s => s.name + "*" + s.sl.Digit(_sl_digit)).ToArray());
                        sb.Append(mealString);
                    }
                    if(sb.Length>0)
                        sb.Remove(0, 1);
                    label4.Text = sb.ToString();

                    // A line with sl_tuicai replaces the note with the returned reason and shows
                    // sl_tuicai and je_tuicai. Otherwise, a line with je 0 shows the bz reason
                    // with sl and sl * dj_ls; for example, sl 2 and dj_ls 15 show 30 struck
                    // through.
                    if (item.sl_tuicai > 0)
                    {
                        label4.Text = LangUtil.GetLanguageText("退菜原因") + "：" + item.cause_tuicai;
                        label5.Text = item.sl_tuicai.Digit(_sl_digit).ToString();
                        label6.Text = item.je_tuicai.Digit(_je_digit).ToString();
                    }
                    else if (item.je == 0 && item.sl_tuicai == 0)
                    {
                        label4.Text = LangUtil.GetLanguageText("赠送原因") + "：" + item.bz;
                        label5.Text = item.sl.Digit(this._sl_digit).ToString();
                        label6.Text = (item.sl * item.dj_ls).Digit(_je_digit).ToString();
                    }
                    // The second line is shown only when there is note text for it.
                    label6.Visible = label5.Visible = label4.Visible = !string.IsNullOrEmpty(label4.Text);

                    // With no second line, the top labels grow to 41 pixels so they fill the row.
                    label1.Height = label2.Height = label3.Height = string.IsNullOrEmpty(label4.Text) ? 41 : 21;
                }
            }
        }
        /// <summary>
        /// Fills the existing PNLPAYTYPE panels with one page of pay types. With init it selects
        /// the default type, and otherwise it selects _pay or the first panel.
        /// </summary>
        private void BindPayType(bool init = false, bool is_hand = false)
        {
            bool _hasinit = false;
            // _paytypetotal counts the unfiltered _list, and Page_MouseDown uses it for the page
            // count.
            this._paytypetotal = _list.Count;

            this._paytypesize = (_xcount) * (_ycount);
            // Only these flag_type values get a button, ordered by sort_id.
            var list = this._list.Where(t => t.flag_type == -1 || t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 3 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 9 || t.flag_type == 10 || t.flag_type == 12 || t.flag_type==106|| t.flag_type ==99|| t.flag_type ==100|| t.flag_type == 101 || t.flag_type ==102 || t.flag_type ==103 || t.flag_type ==104).OrderBy(t => t.sort_id).ToList().ToList(); ;
            var hasdefault = list.Any(a => a.flag_default == "1");
            // For a call with is_hand, outside init and with a chosen _pay, pages are searched
            // from 0 for the one holding _pay's flag_type. For example, with 8 buttons per page
            // and _pay at position 10, page 1 is shown. If no page has it, _paytypeindex ends at
            // the last page and list keeps every filtered type.
            if (_pay != null && !init && is_hand)
            {
                _paytypeindex = 0;
                while (true)
                {
                    var _list = list.Skip(_paytypeindex * this._paytypesize).Take(this._paytypesize).ToList();
                    if (_list == null || _list.Count <= 0)
                    {
                        _paytypeindex -=1;
                        break;
                    }
                    if (_list.Where(a => a.flag_type == _pay.flag_type).Count() > 0)
                    {
                        list = _list;
                        break;
                    }
                    _paytypeindex++;
                }
            }
            else
                list = list.Skip(_paytypeindex * this._paytypesize).Take(this._paytypesize).ToList();
            for (int j = 0; j < PNLPAYTYPE.Controls.Count; j++)
            {
                Tb_Pay item = null;
                if (list.Count() > j)
                {
                    item = list[j];
                }
                var panel = PNLPAYTYPE.Controls[j] as XPanel;
                if (item == null)
                {
                    panel.Visible = false;
                    continue;
                }
                panel.Visible = true;
                var label1 = panel.Controls.Find<Label>(false).FirstOrDefault();
                if (label1 != null)
                {
                    label1.Text = item.mc;
                    label1.Image = item.icon;
                    label1.Tag = item;
                }
                // The handler is removed before it is added, so rebinding doesn't attach it twice
                // and a click still fires it only once.
                label1.MouseClick -= new MouseEventHandler(Label_MouseClick);
                label1.MouseClick += new MouseEventHandler(Label_MouseClick);
                // The colors are reset to the unselected look, and Label_MouseClick below then
                // highlights the chosen panel.
                label1.ForeColor = Color.FromArgb(85, 155, 225);
                panel._BackColor = Color.White;

                if (init)
                {
                    if (item.flag_default == "1")
                    {
                        Label_MouseClick(label1, null);
                        _hasinit = true;
                    }
                }
                else
                {
                    // Outside init, the current _pay is selected again, or the first panel when
                    // nothing is chosen yet.
                    if ((_pay == null && j == 0) || _pay == item)
                    {
                        Label_MouseClick(label1, null);
                    }
                }
            }
            // When no pay type at all is marked default, the first panel is selected.
            if (init && _list.FirstOrDefault(t => t.flag_default == "1") == null)
            {
                var label = PNLPAYTYPE.Controls[0].Controls.Find<Label>(false).FirstOrDefault();
                Label_MouseClick(label, null);
                _hasinit = true;
            }
            // If this page had no default, the method moves to the next page and recurses. The
            // recursion ends once a page selects a default or a page comes up empty.
            if (!_hasinit && init && list.Count() > 0)
            {
                this._paytypeindex++;
                BindPayType(true);
            }
        }
        /// <summary>
        /// The selected panel is marked only by its _BackColor of (85, 155, 225), so this is how
        /// the previous choice is found and reset before the clicked one is highlighted.
        /// </summary>
        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            var item = sender as Label;
            if (item != null)
            {
                var panel = item.Parent as XPanel;
                if (panel != null)
                {
                    var _panel = PNLPAYTYPE.Controls.Find<XPanel>(false).FirstOrDefault(t => t._BackColor == Color.FromArgb(85, 155, 225));
                    if (_panel != null)
                    {
                        var _label = _panel.Controls.Find<Label>(false).FirstOrDefault();
                        _label.ForeColor = Color.FromArgb(85, 155, 225);
                        _panel._BackColor = Color.White;
                        Tb_Pay pay;
                        if ((pay = _label.Tag as Tb_Pay) != null)
                        {
                            // The previous label gets its normal icon back, and the new one gets
                            // icon_on.
                            _label.Image = pay.icon;
                        }
                    }
                    item.ForeColor = Color.White;
                    panel._BackColor = Color.FromArgb(85, 155, 225);
                    Tb_Pay pay1;
                    if ((pay1 = item.Tag as Tb_Pay) != null)
                    {
                        item.Image = pay1.icon_on;
                        this._pay = pay1;
                    }
                    lblZFLXNAME.Text = _pay.mc;
                    // The amount received is reset to the amount due each time a type is picked.
                    decimal.TryParse(lblDaishou.Text, out this.daishou);
                    txtShishou.Text = this.daishou.Digit(this._je_digit).ToString();

                    // Without internet, a non-cash type only shows a warning, and the handler
                    // still goes on with the selected type.
                    if (_pay.flag_type != 1 && !SystemUtil.ConnectedInternet)
                    {
                        using (Messages m = new Messages("当前未联网,请使用现金收款", true))
                        {
                            m.ShowDialog(this);
                        }
                    }
                    // Cash leaves room for the change fields and works out zhaoling as shishou
                    // minus daishou, clamped at 0. Since shishou was just set to daishou, the
                    // change starts at 0.
                    if (_pay.flag_type == 1)
                    {//现金
                        textback.BackgroundImage = Resources.pay_text_cash;
                        this.txtShishou.Width = textback.Width - lblZFLXNAME.Width - this.lblRMB4.Width - this.lblzl.Width - this.lblRMB5.Width - this.txtZhaoling.Width - this.label11.Width - 25;
                        decimal.TryParse(txtShishou.Text, out this.shishou);
                        this.zhaoling = this.shishou - this.daishou;
                        this.zhaoling = this.zhaoling <= 0 ? 0 : this.zhaoling;
                        this.txtZhaoling.Text = this.zhaoling.Digit(this._je_digit).ToString();
                    }
                    else 
                    {
                        BindControls(false);
                        textback.BackgroundImage = Resources.pay_text_type;
                        this.txtShishou.Width = textback.Width - lblZFLXNAME.Width - this.lblRMB4.Width -  25;
                        // flag_type 2 and 99 to 104 stop here and wait for the user to confirm.
                        if (_pay.flag_type == 2 || (_pay.flag_type >= 99 && _pay.flag_type <= 104))
                        {
                            return;
                        }
                        else if (_pay.flag_type == 3)
                        {
                            // Stored-value payment needs a member on the order, so the member
                            // picker opens instead.
                            if (_member == null || string.IsNullOrEmpty(_head.id_hy))
                            {
                                this.btnMember_Click(null, null);
                                return;
                            }
                            if (_member != null && _member.je != null)
                            {//储值

                                // The usable balance is je_qm plus je_qm_zs. When it is below
                                // daishou, shishou is capped to it; for example, a balance of 20
                                // against 50 due gives 20.
                                decimal? je_act = _member.je.je_qm + _member.je.je_qm_zs;

                                if (je_act < this.daishou)
                                {
                                    this.txtShishou.Text = je_act.Digit(_je_digit).ToString();
                                    decimal.TryParse(txtShishou.Text, out this.shishou);
                                }
                                // With _use_morecardxf "1", the balance is proposed, or the full
                                // amount due when the balance is 0. The text is then selected so
                                // it can be typed over.
                                if (_use_morecardxf == "1")
                                {
                                    var je = (_member.je.je_qm + _member.je.je_qm_zs);
                                    if (je == 0)
                                    {
                                        this.txtShishou.Text = this.daishou.Digit(_je_digit).ToString();
                                    }
                                    else
                                    {
                                        this.txtShishou.Text = je_act.Digit(_je_digit).ToString();
                                    }
                                    decimal.TryParse(txtShishou.Text, out this.shishou);
                                    this.txtShishou.SelectAll();
                                }
                               
                            }
                        }
                        else if(_pay.flag_type == 106)
                        {
                            //挂账
                            if (_member != null && _member.hycredit != null)
                            {
                                // The remaining credit is je_ed minus je_qm, with a null je_qm
                                // counted as 0; for example, 500 − 480 = 20. When this is less
                                // than due, it is shown and used as shishou.
                                var ye = _member.hycredit.je_ed-(_member.hycredit.je_qm??0);
                                if (ye < daishou)
                                {
                                    using (Messages msg = new Messages(string.Format("会员挂账余额{0}元小于应收金额{1}元",  ye.Digit(this._je_digit),daishou), true))
                                    {
                                        msg.ShowDialog(this);
                                    }
                                    this.txtShishou.Text = ye.Digit(_je_digit).ToString();
                                    decimal.TryParse(txtShishou.Text, out this.shishou);
                                }
                            }
                        }
                        // Every non-cash type that reaches this point except stored value confirms
                        // the payment straight away.
                        if (_pay.flag_type != 3)
                        {
                            btnConfirm_Click(null, null);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The previous page stops at index 0, and the next page stops at the last page. For
        /// example, 20 types with 8 per page give (20 + 7) / 8 = 3 pages, so the last index is 2.
        /// </summary>
        private void Page_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(lblPrevious))
            {
                if (_paytypeindex < 1) return;
                _paytypeindex--;
            }
            else
            {
                var pagecount = (this._paytypetotal + this._paytypesize - 1) / this._paytypesize;
                if (_paytypeindex == (pagecount - 1)) return;
                _paytypeindex++;
            }
            // Rebinding without init selects _pay again if it is on the new page.
            BindPayType(false);

        }
        /// <summary>
        /// When part of the amount has already been collected, the user must confirm with OK before
        /// the form closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            decimal _yishou;
            decimal.TryParse(this.lblYishou.Text, out _yishou);
            if (_yishou > 0)
            {
                using (var msg = new Messages("已产出部分收款，是否退出收款？", false, false, "是", "否"))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK) return;
                }
            }

            // Before closing, every line gets exec_hy set and CallCoupon(null, true) runs.
            this._lines.ForEach(a => a.exec_hy = true);
            this.CallCoupon(null, true);
            this.Close();
        }
        /// <summary>
        /// Closing refreshes the counts on the main form and logs the exit.
        /// </summary>
        private void FrmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            var navController = new NavbarController();
            navController.FrmMain.RefreshCount();
            FrmBase.Log.Info("退出收款界面");
        }
        /// <summary>
        /// Opens member selection. The callback stores the member, adjusts the line flags,
        /// recalculates through BindControls(true) and passes the member on through TransfEvent.
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            //会员
            if (!EditTips()) return;
            using (var frm = new FrmMember(null))
            {
                frm.TransfEvent += (member) =>
                {
                    this._member = member;

                    if (this._member != null && this._lines != null)
                    {
                        FrmBase.Log.Info("选择会员，ID:" + this._member.baseinfo.id + " " + this._member.baseinfo.phone);
                    }
                    if (this._member != null && this._lines != null)
                    {
                        //菜品会员优惠价
                        foreach (var item in this._lines)
                        {
                            // When the member's flag_yhlx is 1, flag_zk is cleared on each line;
                            // otherwise flag_dj is cleared.
                            if (this._member.baseinfo.flag_yhlx==1)//会员打折
                                item.flag_zk = 0;
                            else
                                item.flag_dj = 0;
                        }
                    }
                    BindControls(true);

                    FrmBase.Log.Info("选择会员:小票转为POS单据完成");
                    this.TransfEvent?.Invoke(this._member);
                    FrmBase.Log.Info("付款界面会员回调完成");
                    FrmBase.Log.Info("付款界面选择会员完成");

                };
                frm.ShowDialog(this);
            };
        }
        /// <summary>
        /// Clears the member, recalculates, and notifies listeners with a null member.
        /// </summary>
        private void btnExitMember_Click(object sender, EventArgs e)
        {
            if (!EditTips()) return;
            FrmBase.Log.Info("取消会员");
            this._member = null;
            BindControls(true);
            FrmBase.Log.Info("退出会员:小票转为POS单据完成");
            this.TransfEvent?.Invoke(this._member);
        }

        private void btnHyCz_Click(object sender, EventArgs e)
        {
            //储值
            using (var frm = new FrmMemberJeCz(this._member))
            {
                frm.ShowDialog(this);
                this.container.DoWorkAsync(s =>
                {
                    return s;
                }, s =>
                {
                });
            }
        }

        private void btnZDYH_Click(object sender, EventArgs e)
        {
            //整单优惠
            if (!EditTips()) return;
            // A whole-order discount needs at least one line with flag_nozk not 1 and sl above 0.
            if (_lines.Where(a => a.flag_nozk != 1 && a.sl > 0).Count() <= 0)
            {
                using (var msg = new Messages("此单所有菜品设置为不允许折扣", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            var result = this.grantBLL.IsGrant(BmFunction.OrderwholeDiscount);//整单折扣授权
            // An Error-level grant failure lets a FrmGrant dialog authorise the discount, while
            // any other failure shows its first message and stops.
            if (!result.Success && result.Level == ErrorLevel.Error)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.OrderwholeDiscount))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            if (!result.Success)
            {
                new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            // The discountable base sums je_ys + je_dabao − je_yh_fp over lines with flag_nozk 0;
            // for example, 30 + 2 − 5 = 27.
            var _je_hb = this._lines.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys + t.je_dabao - t.je_yh_fp);
            using (FrmPreferential frm = new FrmPreferential(_je_yhzd, _head.je_ys,_je_hb))
            {
                frm.TransfEvent += (val) =>
                {
                    FrmBase.Log.Info($"执行整单优惠,原金额:{_head.je_ys}元,优惠:{val}元,");
                    this._je_yhzd = val;
                    // The discount marker is shown only while a positive discount is stored.
                    if (_je_yhzd > 0)
                    {
                        tips_zdyh.Visible = true;
                    }
                    else
                    {
                        tips_zdyh.Visible = false;
                    }
                    BindControls(true);
                    FrmBase.Log.Info("整单优惠:小票转为POS单据完成");
                };
                frm.ShowDialog(this);
            }
        }
    }
}

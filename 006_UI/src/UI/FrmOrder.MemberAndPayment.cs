/*
 * Runs the order screen's member selection, pending-order hold and recall, ticket-number
 * ("paihao") generation, order-type switching, checkout entry points, set-meal building, and
 * rebuilding a cart from an earlier order. Every path works on shared form state: the cart
 * `_lines`, `_member`, `_paihao`, `_flag_type` and the paging fields `_pageindex`/`_pagesize`.
 * Cart changes are re-priced through two `PriceFactory` passes and then redrawn by
 * `buildLine.Fill`. Checkout paths first pass `MaxLimit`, `MinLimit` and a grant check, then open
 * a payment form. After a sale, `UpdateInfo` clears the cart and `UpdatePaihao` derives the next
 * ticket number from the `Ts_Local` settings that `_isupdatepaihao` and `_isReCheckOut` control.
 */
using log4net;
using Model;
using Model.Enums;
using Model.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls.Order;
namespace UI
{
    public partial class FrmOrder : FormBase
    {
        /// <summary>
        /// Opens the member picker seeded with the current member. The picker reports its choice,
        /// possibly null, through `TransfEvent`, and the handler re-prices the cart with it.
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            using (FrmMember frmMember = new FrmMember(this._member))
            {
                frmMember.TransfEvent += delegate (Member member)
                {
                    this._member = member;
                    // Per-line flags are only touched when both a member and a cart exist. A null
                    // member skips this but still reaches `BindMember` below.
                    if (this._member != null && this._lines != null)
                    {
                        int? flag_yhlx;
                        foreach (Line current in this._lines)
                        {
                            flag_yhlx = this._member.baseinfo.flag_yhlx;
                            int num = 1;
                            // This is true only when `flag_yhlx` has a value and that value is 1.
                            // A member with `flag_yhlx` 1 gets `flag_zk` cleared on every line.
                            // Any other value, including null, clears `flag_dj` instead.
                            if (flag_yhlx.GetValueOrDefault() == num & flag_yhlx.HasValue)
                            {
                                current.flag_zk = 0;
                            }
                            else
                            {
                                current.flag_dj = 0;
                            }
                        }
                    }
                    // Runs even when the picker returned null, so clearing the member re-prices
                    // the cart without member pricing.
                    this.BindMember();
                };
                frmMember.ShowDialog(this);
            }
        }
        /// <summary>
        /// Shows the current member on the button, then re-prices and redraws the whole cart. Any
        /// exception is logged and swallowed, so the button may already be updated when pricing
        /// fails.
        /// </summary>
        private void BindMember()
        {
            try
            {
                if (this._member != null)
                {
                    FrmBase.Log.Info("\u9009\u62E9\u4F1A\u5458\uFF0CID:" + this._member.baseinfo.id + " " + this._member.baseinfo.phone);
                }
                this.btnMember.Tag = this._member;
                // With no member the button shows the localized placeholder. Otherwise it shows
                // the member's name, or null if `baseinfo` or the name is missing.
                this.btnMember.Text = ((this._member == null) ? LangUtil.GetLanguageText("选择会员") : this._member?.baseinfo?.name);
                BLL.PriceFactory self = new BLL.PriceFactory();
                // Two pricing passes run in this order and differ only in the third argument,
                // false then true. `_lines` is passed by ref, so either pass may replace the list
                // instance the form holds. `ViewMeal` repeats the same pair.
                self.Create().Execute(this._member, ref this._lines, false, false);
                self.Create().Execute(this._member, ref this._lines, true, false);
                // Page data is passed as null here, while the other `Fill` callers compute the
                // slice for the last page themselves.
                this.buildLine.Fill(this.flpCart, this._lines, null, this._pagesize, this._pageindex, null, true, this._flag_type, false, false);
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmOrder.BindMember" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Does two jobs depending on the cart. A non-empty cart is saved as a pending order and
        /// the screen is reset. An empty cart opens the pending-order list so a held order can be
        /// recalled.
        /// </summary>
        private void btnPendingOrder_Click(object sender, EventArgs e)
        {
            FrmBase.Log.Info("点击挂单取单");
            BaseResult baseResult = this.grantBLL.IsGrant(BmFunction.派人);
            // When the grant result asks for confirmation (`ErrorLevel.需确认`), the grant dialog
            // must return OK to continue. Any other failed result shows its first message and
            // aborts.
            if (!baseResult.Success && baseResult.Level == ErrorLevel.需确认)
            {
                using (FrmGrant frmGrant = new FrmGrant(BmFunction.派人))
                {
                    if (frmGrant.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                if (!baseResult.Success)
                {
                    new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }
            }
            if (this._lines != null && this._lines.Count > 0)
            {
                // The total-amount cap (`sz_max`) also applies to holding an order, not just to
                // checkout.
                if (!MaxLimit())
                {
                    return;
                }
                string remark = lblRemark.Text;
                BaseResult baseResult2 = new BLL.Td_Ls_Gd_1BLL().Save(this._lines, this._member, this._paihao, this._flag_type, remark);
                BLL.Ts_LocalBLL ts_LocalBLL = new BLL.Ts_LocalBLL();
                // Stores the current number as `last_paihao` before the save result is checked.
                // `UpdatePaihao` further down advances from this stored value.
                ts_LocalBLL.Add(new Ts_Local
                {
                    bm = "last_paihao",
                    value = this._paihao
                });
                if (baseResult2.Success)
                {
                    // Re-arms number persistence, which a recalled order may have turned off, so
                    // the next `UpdateInfo` writes `last_paihao` again.
                    _isupdatepaihao = true;
                    NotLine.Visible = true;
                    this._lines = new List<Line>();
                    this._member = null;
                    // `flpCart.Tag` is pointed at the new empty list so the cart panel and the
                    // form share the same instance.
                    this.flpCart.Tag = this._lines;
                    this.lblRemark.Text = string.Empty;
                    this._pageindex = 0;
                    // `UpdatePaihao` runs before `BindMember`, so the next number is computed from
                    // the `last_paihao` just stored. `BindMember` then re-prices the empty cart
                    // and resets the member button.
                    UpdatePaihao();
                    this.BindMember();
                    this.pendingOrderCount.Text = new BLL.Td_Ls_Gd_1BLL().GetCount().ToString();
                    // The badge is hidden only when the text is exactly "0".
                    this.pendingOrderCount.Visible = ((this.pendingOrderCount.Text == "0") ? false : true);
                    using (Messages messages = new Messages("挂单成功", false))
                    {
                        messages.ShowDialog();
                    }
                    FrmBase.Log.Info("挂单成功,牌号:" + this._paihao);
                    // When saving fails, nothing is reset and no message is shown. The cart stays
                    // as it was.
                    return;
                }
            }
            else
            {
                using (FrmOrderGd frmOrderGd = new FrmOrderGd())
                {
                    // The recall handler receives the held order's lines, member, number, order
                    // type and remark, and replaces the form's state with them.
                    frmOrderGd.TransfEvent += delegate (List<Line> lines, Member member, string paihao, int flag_type, string bz)
                    {
                        // A recalled order keeps its own number. Turning this off makes the next
                        // `UpdateInfo` skip writing `last_paihao` once, after which it re-arms
                        // itself.
                        this._isupdatepaihao = false;
                        this._lines = lines;
                        this._member = member;
                        this._paihao = paihao;
                        this._flag_type = flag_type;
                        // This is ceiling division to find the last page. For example, 23 lines
                        // with a page size of 10 gives (23+9)/10 = 3 pages, so `_pageindex` is 2
                        // and `Skip(20).Take(10)` yields the last 3 lines.
                        int num = (this._lines.Count + this._pagesize - 1) / this._pagesize;
                        this._pageindex = num - 1;
                        List<Line> datas = (from s in this._lines.Skip(this._pageindex * this._pagesize)
                                            select s).Take(this._pagesize).ToList<Line>();
                        this.buildLine.Fill(this.flpCart, this._lines, datas, this._pagesize, this._pageindex, this._line, true, this._flag_type, false, false);
                        if (!string.IsNullOrEmpty(bz))
                        {
                            this.lblRemark.Text = bz;
                        }
                        this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + (string.IsNullOrEmpty(this._paihao) ? LangUtil.GetLanguageText("无") : this._paihao);
                        FrmBase.Log.Info("点击取单" + this._paihao);
                        // Order type 1 selects `label5`. Any other value goes through `label4`,
                        // which sets `_flag_type` to 2 and saves that as the order type.
                        if (this._flag_type == 1)
                        {
                            this.label4_Click(this.label5, null);
                        }
                        else
                        {
                            this.label4_Click(this.label4, null);
                        }
                        // Only the button is refreshed, not `BindMember`. The recalled lines
                        // therefore keep the prices they were held with.
                        this.btnMember.Tag = this._member;
                        this.btnMember.Text = ((this._member == null) ? LangUtil.GetLanguageText("选择会员") : this._member?.baseinfo?.name);
                    };
                    frmOrderGd.ShowDialog(this);
                }
                // The badge is refreshed after the dialog closes, whether or not an order was
                // recalled.
                this.pendingOrderCount.Text = new BLL.Td_Ls_Gd_1BLL().GetCount().ToString();
                this.pendingOrderCount.Visible = ((this.pendingOrderCount.Text == "0") ? false : true);
            }
        }

        /// <summary>
        /// Prints the pre-settlement slip off the UI thread. The first delegate does the printing
        /// and logs the result; the second runs afterwards and shows the first message only on
        /// failure. The incoming `br` is replaced by the printer result.
        /// </summary>
        private void Print(Hashtable ht = null)
        {
            this.DoWorkAsync(new Func<BaseResult, BaseResult>(delegate (BaseResult br)
            {
                br = new BLL.PrinterBLL().Print_Yjd(ht);
                FrmBase.Log.Info("预结单打印 " + br.Message.FirstOrDefault<string>());
                return br;
            }), delegate (BaseResult br)
            {
                if (!br.Success)
                {
                    using (Messages messages = new Messages(br.Message.FirstOrDefault<string>(), false))
                    {
                        messages.ShowDialog();
                    }
                }
            }, true, 0, null, true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the search box triggers a search. The key still goes on to the base
            // handler, so normal processing is not suppressed.
            if (keyData == Keys.Return && this.searchText.Focused)
            {
                this.btnSearch_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            this.searchText.Text = string.Empty;
        }

        private void SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Computes the next ticket number from the local settings: mode (`autopaihao`), start and
        /// end values, `last_paihao` and the stored day. Mode "0" means no numbers. Mode "1" counts
        /// from the start value and wraps back to it after the end value. Any other mode starts
        /// from "A001" with no wrap. A new day restarts the sequence. Parse errors are logged, and
        /// `txtPaihao` and `_paihao` keep their old values.
        /// </summary>
        private void UpdatePaihao()
        {
            try
            {

                string next = "A001";
                BLL.Ts_LocalBLL localBLL = new BLL.Ts_LocalBLL();
                List<Ts_Local> model = localBLL.Get();
                // Each key lookup yields null when its setting row is absent.
                string type = model.FirstOrDefault((Ts_Local t) => t.bm == "autopaihao")?.value;
                string str = model.FirstOrDefault((Ts_Local t) => t.bm == "autopaihaoks")?.value;
                string str2 = model.FirstOrDefault((Ts_Local t) => t.bm == "autopaihaojs")?.value;
                string str3 = model.FirstOrDefault((Ts_Local t) => t.bm == "last_paihao")?.value;
                string str4 = model.FirstOrDefault((Ts_Local t) => t.bm == "today")?.value;
                // Mode "0" clears `_paihao` to empty and shows the localized "none" text. No
                // settings are written.
                if (type == "0")
                {
                    this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + LangUtil.GetLanguageText("无");
                    this._paihao = "";
                    return;
                }
                if (type == "1")
                {
                    next = str;
                }
                // Without a stored last number the seed is used as is: the start value in mode
                // "1", otherwise "A001". Nothing is written back here.
                if (!string.IsNullOrEmpty(str3))
                {
                    // `Convert.ToDateTime(null)` returns `DateTime.MinValue`, so a missing "today"
                    // counts as an earlier day and triggers the reset. The right-hand side is
                    // today at midnight.
                    if (Convert.ToDateTime(str4) < Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")))
                    {
                        str4 = DateTime.Now.ToString("yyyy-MM-dd");
                        // On a new day, the stored day is moved to today and `last_paihao` is
                        // reset to the seed. That seed also becomes the displayed number.
                        localBLL.Add(new Ts_Local
                        {
                            bm = "today",
                            value = str4
                        });
                        if (type == "1")
                        {
                            next = str;
                        }
                        localBLL.Add(new Ts_Local
                        {
                            bm = "last_paihao",
                            value = next
                        });
                    }
                    else if (type == "1" && !string.IsNullOrEmpty(str2) && str2 == str3)
                    {
                        // In mode "1", reaching the end value wraps to the start. For example,
                        // with start "B001", end "B100" and last "B100" on the same day, the next
                        // number is "B001".
                        next = str;
                    }
                    else
                    {
                        // Otherwise the number advances from the last stored value through
                        // `NextUtil.Next`.
                        next = NextUtil.Next(str3);
                    }
                }
                this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + next;
                this._paihao = next;
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmOrder.UpdatePaihao" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Switches the order type. `label4` selects type 2 with the `btn_yclx1` image, and
        /// `label5` selects type 1 with `btn_yclx2`. Each choice is recorded in `_locals` under
        /// "ordertype".
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.label4))
            {
                this.lblType.BackgroundImage = Resources.btn_yclx1;
                this.label4.ForeColor = Color.White;
                // The unselected label stays white on the "black" theme and turns grey otherwise.
                // The selected label is always white.
                if (Skin.skin_theme == "black")
                    this.label5.ForeColor = Color.White;
                else
                    this.label5.ForeColor = Color.FromArgb(94, 94, 94);
                this._flag_type = 2;
                this._locals.Add(new Ts_Local
                {
                    bm = "ordertype",
                    value = this._flag_type.ToString()
                });
            }
            else
            {
                if (sender.Equals(this.label5))
                {
                    this.lblType.BackgroundImage = Resources.btn_yclx2;
                    this._flag_type = 1;
                    this.label5.ForeColor = Color.White;
                    if (Skin.skin_theme == "black")
                        this.label4.ForeColor = Color.White;
                    else
                        this.label4.ForeColor = Color.FromArgb(94, 94, 94);
                    this._locals.Add(new Ts_Local
                    {
                        bm = "ordertype",
                        value = this._flag_type.ToString()
                    });
                }
            }
            // Runs for any sender, even one matching neither label, so totals are recomputed with
            // the current `_flag_type`.
            this.buildLine.Statistical(this.flpCart, this._lines, this._flag_type);
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.editpaihao();
        }

        /// <summary>
        /// Opens the number editor and returns true only when it closes with OK. The handler copies
        /// the chosen number and type into the form and mirrors them on a customer-facing screen if
        /// one is open.
        /// </summary>
        private bool editpaihao()
        {
            bool state;
            using (FrmPaihao frmPaihao = new FrmPaihao(this._paihao, this._flag_type, false))
            {
                frmPaihao.TransfEvent += delegate (string r, int t)
                {
                    this._paihao = r;
                    this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + this._paihao;
                    if (t == 1)
                    {
                        // `label4_Click` sets `_flag_type` to 1 or 2. The assignment below then
                        // overwrites it with `t` itself, so a type other than 1 or 2 is kept even
                        // though the labels show type 2.
                        this.label4_Click(this.label5, null);
                    }
                    else
                    {
                        this.label4_Click(this.label4, null);
                    }
                    this._flag_type = t;
                    // Only the first open `FrmViceScreen` is updated. The number is written onto
                    // the first cart line before that screen is refilled, and `return` leaves the
                    // handler once one screen is found.
                    foreach (var form in Application.OpenForms)
                    {
                        FrmViceScreen viceScreen;
                        if ((viceScreen = (form as FrmViceScreen)) != null)
                        {
                            Line first = this._lines?.FirstOrDefault();
                            if (first != null)
                            {
                                first.paihao = this._paihao;
                            }
                            viceScreen.Fill(this._lines);
                            return;
                        }
                    }
                };
                if (frmPaihao.ShowDialog(this) != DialogResult.OK)
                {
                    state = false;
                }
                else { state = true; }
            }
            return state;
        }
        /// <summary>
        /// Resets the screen after a completed sale. The cart becomes `_list_temp` or a new empty
        /// list, and the member and remark are cleared. The next ticket number is then derived, the
        /// cart is re-priced and redrawn, and the search box is emptied.
        /// </summary>
        private void UpdateInfo(List<Line> _list_temp = null)
        {
            try
            {
                if (_list_temp == null)
                {
                    this._lines = new List<Line>();
                }
                else
                {
                    this._lines = _list_temp;
                }
                this._member = null;
                this._bz = (this.lblRemark.Text = "");
                // The number just used is stored as `last_paihao`, and today as the stored day,
                // before `UpdatePaihao` runs. For example, after using "A005" today the next
                // number is `NextUtil.Next("A005")` with no daily reset. The write is skipped
                // after a recheckout or a recalled order, because those numbers are not part of
                // the running sequence.
                if (!this._isReCheckOut && _isupdatepaihao)
                {
                    List<Ts_Local> list = new List<Ts_Local>();
                    list.Add(new Ts_Local
                    {
                        bm = "last_paihao",
                        value = this._paihao
                    });
                    list.Add(new Ts_Local
                    {
                        bm = "today",
                        value = DateTime.Now.ToString("yyyy-MM-dd")
                    });
                    new BLL.Ts_LocalBLL().Add(list);
                }
                // Persistence is re-armed and the recheckout mode is cleared after one use, so
                // only the sale that immediately follows a recall or recheckout skips the write.
                if (!_isupdatepaihao)
                    _isupdatepaihao = true;
                this._isReCheckOut = false;
                this.UpdatePaihao();
                this.BindMember();
                this.searchText.Text = string.Empty;
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("FrmOrder.UpdateInfo" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns false, after showing a message, when the sum of line `je` exceeds the `sz_max`
        /// parameter. A missing, unparsable or non-positive parameter leaves `type` at or below 0,
        /// which means no cap. For example, a cap of 500 with lines of 300 and 250 (total 550) is
        /// refused.
        /// </summary>
        private bool MaxLimit()
        {
            decimal type = 0m;
            decimal.TryParse(new ParamController().GetParam("sz_max"), out type);

            if (type > 0)
            {
                decimal totalMoney = _lines.Sum(t => t.je);
                if (totalMoney > type)
                {
                    // "{0:N}" formats the cap with group separators and the current culture's
                    // default decimals.
                    using (Messages messages = new Messages("超过系统最大值" + string.Format("{0:N}", type), true, false, null, null, 5))
                    {
                        messages.ShowDialog(this);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks each line's quantity against its minimum sale quantity. The first line with `sl`
        /// below `sl_minxs` (for example 1 against a minimum of 2) shows a message with its name
        /// and stops with false.
        /// </summary>
        private bool MinLimit()
        {
            foreach (var line in _lines)
            {
                if (line.sl < line.sl_minxs)
                {
                    using (Messages messages = new Messages(string.Format("{0} 最低{1}份起", line.mc, line.sl_minxs) ?? "", true, false, null, null, 5))
                    {
                        messages.ShowDialog(this);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cash checkout gate. The checks run in order: empty cart, total cap, minimum quantities,
        /// then the grant. Unlike `CheckJZ`, it does not require a positive receivable total.
        /// `CheckSellout` then runs in the background, and `ShowPayment` runs with its result.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            if (this._lines == null || this._lines.Count == 0)
            {
                using (Messages messages = new Messages("未选菜品不允许结账", false))
                {
                    messages.ShowDialog();
                }
                return;
            }
            if (!MaxLimit())
            {
                return;
            }
            if (!MinLimit())
            {
                return;
            }
            BaseResult baseResult = this.grantBLL.IsGrant(BmFunction.结账);
            if (!baseResult.Success && baseResult.Level == ErrorLevel.需确认)
            {
                using (FrmGrant frmGrant = new FrmGrant(BmFunction.结账))
                {
                    if (frmGrant.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!baseResult.Success)
            {
                new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            this.DoWorkAsync(this.CheckSellout, this.ShowPayment, true, 0, null, true);
        }

        /// <summary>
        /// Scan-to-pay checkout. `CheckJZ` must pass first. Stock is then checked in the
        /// background, but only when `is_shopsp_guqing` is "1"; otherwise the incoming result is
        /// simply marked successful.
        /// </summary>
        private void btnScanPay_Click(object sender, EventArgs e)
        {
            if (!this.CheckJZ())
            {
                return;
            }
            this.DoWorkAsync(delegate (BaseResult br)
            {
                if (BLL.SelloutFactory.is_shopsp_guqing == "1")
                {
                    br = this.tb_Shopsp_SelloutBLL.Check_Sellout(this._lines, this._line, false);
                }
                else
                {
                    br.Success = true;
                }
                return br;
            }, delegate (BaseResult br)
            {
                if (!br.Success)
                {
                    // The default stock-shortage text is used only when the check returned no
                    // message.
                    string text = "菜品数量不足";
                    if (br.Message.FirstOrDefault<string>() != null)
                    {
                        text = br.Message.FirstOrDefault<string>();
                    }
                    using (Messages messages = new Messages(text, true, false, null, null, 5))
                    {
                        messages.ShowDialog(this);
                    }
                }
                else
                {
                    // Scan payment needs a ticket number. An empty number, or the literal "无",
                    // opens the number editor, and cancelling it aborts the payment.
                    if (string.IsNullOrEmpty(_paihao) || _paihao == "无")
                    {
                        if (!this.editpaihao())
                        {
                            return;
                        }
                    }
                    using (FrmPaymentScan frmPaymentScan = new FrmPaymentScan(this._lines, this._member, this._user, this._paihao, this._flag_type, this._bz, null, "", 1))
                    {
                        // Only a successful payment (OK) clears the cart and advances the ticket
                        // number through `UpdateInfo`.
                        if (frmPaymentScan.ShowDialog(this) == DialogResult.OK)
                        {
                            this.UpdateInfo(null);
                        }
                    }
                }
            }, true, 0, null, true);
        }

        /// <summary>
        /// Shared pre-checks for scan payment, each showing its own message and returning false on
        /// failure. The checks are: an empty cart; a receivable total (`je_ys`) of zero or less,
        /// which is refused here as a scan payment; the total cap; minimum quantities; and the
        /// grant, which may need confirmation in `FrmGrant`.
        /// </summary>
        private bool CheckJZ()
        {
            if (this._lines == null || this._lines.Count == 0)
            {
                using (Messages messages = new Messages("未选品不能结账", false))
                {
                    messages.ShowDialog();
                }
                return false;
            }
            if (this._lines.Sum((Line t) => t.je_ys) <= 0m)
            {
                using (Messages messages2 = new Messages("请使用现金收款", false))
                {
                    messages2.ShowDialog();
                }
                return false;
            }
            if (!this.MaxLimit())
            {
                return false;
            }
            if (!this.MinLimit())
            {
                return false;
            }
            BaseResult baseResult = this.grantBLL.IsGrant(BmFunction.结账);
            if (!baseResult.Success && baseResult.Level == ErrorLevel.需确认)
            {
                using (FrmGrant frmGrant = new FrmGrant(BmFunction.结账))
                {
                    if (frmGrant.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!baseResult.Success)
                {
                    new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the set-meal picker for a product, replacing any picker already in `panelMeal`. If
        /// any group has a product that is both sold out (`flag_gq` 1) and required (`flag_must`
        /// 1), a message is shown and the picker is not opened. Back hides the panel, each pick
        /// goes to `SelectMeals`, and completion hides the panel and passes the chosen items to
        /// `ViewMeal`.
        /// </summary>
        private void ShowMealList(Line model)
        {
            this.panelMeal.Controls.Clear();
            List<MealGroupInfoVM> list = new BLL.Tb_Sp_Tc_GroupBLL().GetList(model.id_sp);
            if (list.Any((MealGroupInfoVM s) => s.products.Any((MealProductInfoVM p) => p.flag_gq == 1 && p.flag_must == 1)))
            {
                using (Messages messages = new Messages("菜品(" + model.mc + ")已售罄", true, false, null, null, 5))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            this.panelMeal.Visible = true;
            UcMeals ucMeals = new UcMeals(model, list);
            ucMeals.Dock = DockStyle.Fill;
            ucMeals.BackEvent += delegate
            {
                this.panelMeal.Visible = false;
            };
            ucMeals.SelectEvent += delegate (MealProductInfoVM s)
            {
                this.SelectMeals(s);
            };
            ucMeals.ComplateEvent += delegate (List<MealItem> s)
            {
                this.panelMeal.Visible = false;
                this.ViewMeal(model, s);
            };
            this.panelMeal.Controls.Add(ucMeals);
            this.panelMeal.Visible = true;
        }

        /// <summary>
        /// Acts only when a product is being selected, not deselected. If taste groups exist for
        /// its `id_xtsp`, a temporary `Line` carrying its ids and current tastes is edited in
        /// `FrmTasteMeal`, and the chosen tastes are written back onto the meal product.
        /// </summary>
        private void SelectMeals(MealProductInfoVM model)
        {
            if (!model.isSelected)
            {
                return;
            }
            new BLL.Tb_ShopspBLL().GetList(new
            {
                id = model.id_xtsp
            });
            List<Tb_Taste_Group> groupList = new BLL.Tb_Sp_Taste_GroupBLL().GetGroupList(model.id_xtsp, 1);
            if (groupList != null && groupList.Count > 0)
            {
                Line line = new Line();
                line.id_shopsp = model.id;
                line.id_xtsp = model.id_xtsp;
                line.id_sp = model.id_sp;
                line.taste = model.tastes;
                using (FrmTasteMeal frmTasteMeal = new FrmTasteMeal(line))
                {
                    frmTasteMeal.TransfEvent += delegate (Line res)
                    {
                        model.tastes = res.taste;
                    };
                    frmTasteMeal.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Adds or updates a set-meal line. The chosen items are stored as JSON in `taocan`. The
        /// line is appended if its id is not already in the cart; either way the cart is re-priced
        /// and the last page is shown.
        /// </summary>
        private void ViewMeal(Line line, List<MealItem> items)
        {
            line.taocan = Utility.JsonConvert.SerializeObject(items, "");
            if (line.dj == 0m)
            {
                using (FrmPrice frmPrice = new FrmPrice(line))
                {
                    frmPrice.TransfEvent += delegate (Line line_tmp)
                    {
                        // Replaces the local `line` with the object the price form returns, so
                        // every later step uses that object.
                        line = line_tmp;
                    };
                    frmPrice.ShowDialog(this);
                }
                // A price still at zero only triggers a warning. The line is added anyway.
                if (line.dj == 0m)
                {
                    using (Messages messages = new Messages("单价为0,请检查是否正常", false))
                    {
                        messages.ShowDialog();
                    }
                }
            }
            if (this._line == null)
            {
                this._line = new Line();
            }
            // A line whose id already exists in the cart is not added again. Only the new `taocan`
            // set above and the re-pricing apply to it.
            if ((from t in this._lines
                 where t.id == line.id
                 select t).FirstOrDefault<Line>() == null)
            {
                if (line != null && this._lines.Count > 0)
                {
                    // The new sequence number follows the current maximum. For example, `xh`
                    // values 1, 2 and 5 give 6. An empty cart starts at 1.
                    line.xh = this._lines.Max((Line t) => t.xh) + 1;
                }
                else
                {
                    line.xh = 1;
                }
                this._line.paihao = this._paihao;
                line.id_table = this._table?.id;
                // A fresh id is assigned only after the duplicate check, so the added line never
                // clashes with an existing one.
                line.id = Guid.NewGuid().ToString();
                this._lines.Add(line);
                // The list is re-sorted by `xh` and replaced with a new instance, so references to
                // the old list no longer track the cart.
                this._lines = (from t in this._lines
                               orderby t.xh
                               select t).ToList<Line>();
            }
            BLL.PriceFactory self = new BLL.PriceFactory();
            self.Create().Execute(this._member, ref this._lines, false, false);
            self.Create().Execute(this._member, ref this._lines, true, false);
            int num = (this._lines.Count + this._pagesize - 1) / this._pagesize;
            this._pageindex = num - 1;
            List<Line> datas = (from s in this._lines.Skip(this._pageindex * this._pagesize)
                                select s).Take(this._pagesize).ToList<Line>();
            this.buildLine.Fill(this.flpCart, this._lines, datas, this._pagesize, this._pageindex, line, true, this._flag_type, false, false);
        }

        /// <summary>
        /// For takeaway orders (type 2), shows the packing fee as the sum of `dj_dabao × sl`,
        /// rounded to `_je_digit`. For example, 1 × 3 plus 0.5 × 2 gives 4. For other types the
        /// label is left as it was.
        /// </summary>
        private void CaculateDabaoFee()
        {
            if (this._flag_type == 2)
            {
                this.lblDabao.Text = string.Format("{0} ¥{1}", LangUtil.GetLanguageText("打包费"), this._lines.Sum((Line s) => s.dj_dabao * s.sl).Digit(this._je_digit));
            }
        }

        /// <summary>
        /// Loads a finished order back into the cart for re-settlement. The form is reloaded, each
        /// detail row is copied into a new `Line` with a new id and the current time, and the last
        /// page is shown. `_isReCheckOut` is set so the next `UpdateInfo` does not store this old
        /// number as `last_paihao`.
        /// </summary>
        public void ReCheckOut(Td_Ls_1c order)
        {
            this.FrmOrder_Load(null, null);
            List<Td_Ls_2c> list = new BLL.Td_Ls_2cBLL().GetReCheckOutList(order.id);
            List<Tb_Shopsp> list2 = new BLL.Tb_ShopspBLL().GetList(new
            {
                id_array = list.Select((Td_Ls_2c s) => s.id_sp)
            });
            this._lines = new List<Line>();
            this._flag_type = order.flag_type;
            using (List<Td_Ls_2c>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Td_Ls_2c item = enumerator.Current;
                    Tb_Shopsp tb_Shopsp = list2.FirstOrDefault((Tb_Shopsp s) => s.id_sp == item.id_sp);
                    // A detail with `id_sp` "0" and no product row gets a placeholder name and
                    // unit. Any other unmatched detail keeps a null name and unit, and `flag_nozk`
                    // 0.
                    if (tb_Shopsp == null && item.id_sp == "0")
                    {
                        tb_Shopsp = new Tb_Shopsp
                        {
                            mc = "无码商品",
                            gg = "个"
                        };
                    }
                    Line line = new Line();
                    line.id = Guid.NewGuid().ToString();
                    line.id_sp = item.id_sp;
                    line.mc = tb_Shopsp?.mc;
                    line.gg = tb_Shopsp?.gg;
                    line.je_ys = item.je_ys;
                    line.bz = item.bz;
                    line.dj = item.dj;
                    line.dj_hy = item.dj_hy;
                    line.dj_ls = item.dj_ls;
                    line.dj_tj_cx = item.dj_tj;
                    line.dw = item.dw;
                    line.id_billcx = item.id_billcx;
                    line.id_billcx_zsz = item.id_billcx_zsz;
                    line.id_shopsp = item.id_shopsp;
                    line.je = item.je;
                    line.paihao = order.paihao;
                    line.je_yh = item.je_yh;
                    line.je_yh_cx = item.je_yh_cx;
                    line.je_yh_cx_zsz = item.je_yh_cx_zsz;
                    line.je_zk = item.je_zk;
                    line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    line.cx_rule_name = item.rulename_cx;
                    line.rulename_cx_zsz = item.rulename_cx_zsz;
                    line.sl = item.sl;
                    line.sl_cx = item.sl_cx;
                    line.zk = item.zk;
                    line.sl_cx_zsz = item.sl_cx_zsz;
                    line.xh = item.xh;
                    line.jf_sp = item.jf_sp;
                    line.jf_yd = item.jf_yd;
                    line.sl_tuicai = item.sl_tuicai;
                    line.je_tuicai = item.je_tuicai;
                    line.cause_tuicai = item.cause_tuicai;
                    line.taste = item.taste;
                    line.dj_jl = item.dj_jl;
                    // Packing price and amount are kept only for type-2 orders. For example, a
                    // `dj_dabao` of 1.5 with a quantity of 3 gives a `je_dabao` of 4.5 before
                    // rounding to `_je_digit`.
                    line.dj_dabao = ((this._flag_type == 2) ? item.dj_dabao : 0m);
                    line.je_dabao = ((this._flag_type == 2) ? (item.dj_dabao * item.sl).Digit(this._je_digit) : 0m);
                    line.je_payyh_fp = item.je_payyh_fp;
                    line.taocan = item.taocan;
                    line.flag_nozk = (tb_Shopsp != null) ? tb_Shopsp.flag_nozk : 0;
                    this._lines.Add(line);
                }
            }
            int num = (this._lines.Count + this._pagesize - 1) / this._pagesize;
            this._pageindex = num - 1;
            List<Line> datas = (from s in this._lines.Skip(this._pageindex * this._pagesize)
                                select s).Take(this._pagesize).ToList<Line>();
            this.buildLine.Fill(this.flpCart, this._lines, datas, this._pagesize, this._pageindex, this._line, true, this._flag_type, false, false);
            this.txtPaihao.Text = LangUtil.GetLanguageText("牌号") + "：" + order.paihao;
            this._paihao = order.paihao;
            this._isReCheckOut = true;
            // The member is restored only when the order has a member id and that member is found.
            // It is rebuilt from `baseinfo` alone, with the same per-line flag clearing as the
            // member picker, and then re-priced through `BindMember`. Without a member the lines
            // keep their stored amounts.
            if (!string.IsNullOrEmpty(order.id_hy))
            {
                Baseinfo baseinfo = new BLL.MemberBLL().GetItem(order.id_hy);
                if (baseinfo != null)
                {
                    this._member = new Member();
                    this._member.baseinfo = baseinfo;
                    if (this._member != null && this._lines != null)
                    {
                        int? flag_yhlx;
                        foreach (Line current in this._lines)
                        {
                            flag_yhlx = this._member.baseinfo?.flag_yhlx;
                            int num2 = 1;
                            if (flag_yhlx.GetValueOrDefault() == num2 & flag_yhlx.HasValue)
                            {
                                current.flag_zk = 0;
                            }
                            else
                            {
                                current.flag_dj = 0;
                            }
                        }
                    }
                    this.BindMember();
                }
            }
        }
    }
}

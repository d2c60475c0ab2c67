/*
 * Handles the order screen's cart-line menu, the search box's on-screen keyboard, the quantity
 * buttons and the table picker panel. Menu clicks are routed by the clicked control's Name. Gift,
 * price-change and discount actions first pass a permission check, which FrmGrant can satisfy.
 * Line edits come back from dialogs through UpdateLine, which swaps in the edited line, reruns
 * pricing and repaints the current cart page. The shared state is _lines and _line, the selected
 * row (flpCart.TabIndex is compared with xh), and the _pageindex/_pagesize paging. The table panel
 * works in steps: BindArea pages the dining areas, picks one and calls BindTables, which fetches
 * one page of tables; clicking a free table's amount or time label opens FrmTableOpen.
 */
using Model;
using BLL;
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Linq;
using System.Timers;
using System.Drawing;
using System.Xml.Linq;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Utility;
using Model.Enums;
namespace UI
{
    public partial class FrmOrder : FormBase
    {
        #region 菜单事件控制
        private void MemuLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // The zero value of BmFunction means "no permission needed", so any control whose name
            // is not ZS, GJ or DZ skips the grant check below.
            BmFunction bmFunction = default(BmFunction);
            // The switch compares the upper-cased name, while the branches further down compare
            // the raw Name with exact case.
            string action = ((Control)sender).Name.ToUpper() ;
            switch (action)
            {
                case "ZS":
                    {
                        bmFunction = BmFunction.赠送;
                        break;
                    }
                case "GJ":
                    {
                        bmFunction = BmFunction.改价;
                        break;
                    }
                case "DZ":
                    {
                        bmFunction = BmFunction.打折;
                        break;
                    }
            }
            if (bmFunction != 0)
            {
                // An ErrorLevel.Comput failure means the user may still be authorised through the
                // FrmGrant dialog, and only an OK result continues. Any other failure shows the
                // first message and stops.
                BaseResult baseResult = grantBLL.IsGrant(bmFunction);
                if(!baseResult.Success && baseResult.Level == ErrorLevel.Comput)
                {
                    using(FrmGrant f = new FrmGrant(bmFunction))
                    {
                        if(f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }else if (!baseResult.Success)
                {
                    new Messages(baseResult.Message.FirstOrDefault(), false).ShowDialog();
                    return;
                }
            }
            // QK clears the cart only when it holds lines. With an empty cart the click falls
            // through to the last branch, which reports that nothing has been ordered yet.
            if (((Control)sender).Name.Equals("QK") && _lines.Count > 0)
            {
                using (Messages message = new Messages("确定要清空菜品吗？", false, false, "确定", "取消", 5))
                {
                    if (message.ShowDialog(this) == DialogResult.OK)
                    {
                        // The list is replaced rather than emptied, the cart is refilled with no
                        // page slice and no selected line, and paging restarts at page 0.
                        _lines = new List<Line>();
                        buildLine.Fill(flpCart, _lines, null, _pagesize, 0, null, true, _flag_type);
                        _pageindex = 0;
                    }
                }

            }
            else if (((Control)sender).Name.Equals("DY"))
            {
                // The coupon dialog needs a 牌号. If none is set, editpaihao must obtain one, and a
                // false result cancels the action.
                if(string.IsNullOrEmpty(_paihao))
                {
                    if(!editpaihao())
                    {
                        return;
                    }
                }

                using (FrmDouyinCoupon frmDouyinCoupon = new FrmDouyinCoupon(null, null, _member,  _user, _table,  _paihao))
                {
                    if (frmDouyinCoupon.ShowDialog(this) == DialogResult.OK)
                    {
                        // The 牌号 is refreshed only when the coupon dialog closes with OK.
                        UpdatePaihao();
                    }
                }
            }
            else
            {
                if (_lines == null || _lines.Count <= 0)
                {
                    using (Messages message = new Messages("当前还没有点餐", false))
                        message.ShowDialog();
                }
                else
                {
                    // The cart panel's TabIndex is read as the xh of the selected row. If no line
                    // has that xh, _line is null and the user is asked to pick a row.
                    _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                    if (_line == null)
                    {
                        using (Messages message = new Messages("请选择修改的行", false))
                            message.ShowDialog();
                    }
                    else
                    {
                        Model.Tastes tastes = Utility.JsonConvert.DeserializeObject<Model.Tastes>(_line?.taste);

                        if (((Control)sender).Name.Equals("ZF"))
                        {
                            // 套餐菜品修改口味加料
                            if (!string.IsNullOrEmpty(_line.taocan))
                            {
                                // A line with a non-empty taocan is a set meal, so its tastes and
                                // add-ons are edited in the meal panel instead of FrmTaste.
                                ShowMealList(_line);
                            }
                            else
                            {
                                this.panelMeal.Visible = false;
                                // The shop items for this id_xtsp and the taste groups are both
                                // loaded. Fewer than two items and no groups leaves nothing to
                                // choose, so the dialog is not opened.
                                var tastes1 = new Tb_ShopspBLL().GetList(new { id_xtsp = _line.id_xtsp });
                                var groups1 = new Tb_Sp_Taste_GroupBLL().GetGroupList(_line.id_xtsp);
                                if (tastes1.Count < 2 && groups1.Count < 1)
                                {
                                    using (Messages message = new Messages("该菜品无口味/加料数据", false))
                                        message.ShowDialog();
                                    return;
                                }
                                else if (_line.dj == 0)
                                {
                                    using (Messages message = new Messages("赠送菜品不允许修改", false))
                                        message.ShowDialog();
                                }
                                else
                                {
                                    using (FrmTaste frmTaste = new FrmTaste(_line, tastes1))
                                    {
                                        // The dialog raises TransfEvent with the edited Line, and
                                        // UpdateLine merges it into the cart while the dialog is
                                        // still open.
                                        frmTaste.TransfEvent += (res) =>
                                        {
                                            UpdateLine(res);
                                        };
                                        frmTaste.ShowDialog(this);
                                    }
                                }
                            }
                        }


                        else if (((Control)sender).Name.Equals("ZS"))
                        {
                            // A positive dj_tj_cx marks a special-price line, which cannot be
                            // given away.
                            if (_line.dj_tj_cx > 0)
                            {
                                using (Messages message = new Messages("特价菜品不允许赠送", false))
                                    message.ShowDialog();
                                return;

                            }
                            using (FrmGive frmTaste = new FrmGive(_line))
                            {
                                frmTaste.TransfEvent += (res) =>
                                {
                                    UpdateLine(res);
                                };
                                frmTaste.ShowDialog(this);
                            }
                        }
                        //非价改为删除
                        else if (((Control)sender).Name.Equals("SC"))
                        {
                            // The line is found again by xh before it is removed, and the log
                            // records its code, name, quantity, price and amount.
                            _line = _lines.FirstOrDefault(t => t.xh == _line.xh);
                            FrmBase.Log.Info($"单品删除操作, 删除第{_line.xh}行菜品{_line.bm}-{_line.mc} 数量：{_line.sl}单价：{_line.dj}金额：{_line.je}\r\n");
                            _lines.Remove(_line);
                            int a = 1;
                            // After the removal the remaining lines are renumbered 1..n in their
                            // old order, so xh stays continuous. For example, removing xh 2 from
                            // 1,2,3,4 turns the old 3 and 4 into 2 and 3.
                            foreach (var li in _lines.OrderBy(t => t.xh))
                            {
                                li.xh = a++;
                            }
                            // The row to highlight is chosen by the removed line's old xh, which
                            // is unchanged because that line is no longer in the list. Removing xh
                            // 2 from four lines selects new xh 3 (the old fourth line). If there
                            // is no such row, it falls back to xh 1.
                            Line line = _lines.FirstOrDefault(t => t.xh == _line.xh + 1);
                            if (line == null)
                            {
                                line = _lines.FirstOrDefault(t => t.xh == _line.xh - 1);
                            }
                            var lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                            // If the deletion emptied the page being shown, the view moves back
                            // one page. With _pagesize 5 and 6 lines, deleting the only line on
                            // page 1 leaves 5 lines, Skip(5) is empty, and page 0 is shown.
                            if(lines.Count == 0 && _pageindex > 0)
                            {
                                _pageindex = _pageindex-1;
                                lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                            }
                            PriceFactory priceFactory = new PriceFactory();
                            // Pricing runs over the whole list by ref, first with false and then
                            // with true. Because the list is passed by ref it may be replaced, so
                            // the page slice is taken from _lines only after these calls.
                            priceFactory.Create().Execute(_member, ref _lines, false);
                            priceFactory.Create().Execute(_member, ref _lines, true);
                            // Fill receives the full list, the visible slice, the page settings
                            // and the line to highlight.
                            buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, line, true, _flag_type);
                            
                        }
                        
                        else if (((Control)sender).Name.Equals("GJ"))
                        {
                            // flag_nozk 1 blocks both price changes and discounts. Given-away
                            // lines are then rejected, and the special-price check runs only for
                            // lines that pass both tests.
                            if (_line.flag_nozk == 1)
                            {
                                using (Messages message = new Messages("该菜品不允许改价", false))
                                    message.ShowDialog();
                                return;
                            }
                            else if (_line.dj == 0)
                            {
                                using (Messages message = new Messages("赠送菜品不允许修改", false))
                                    message.ShowDialog();
                            }
                            else
                            {
                                if (_line.dj_tj_cx >0)
                                {
                                    using (Messages message = new Messages("特价菜品不允许改价", false))
                                        message.ShowDialog();
                                    return;
                                }
                                using (FrmPrice FrmPrice = new FrmPrice(_line))
                                {
                                    FrmPrice.TransfEvent += (res) =>
                                    {
                                        UpdateLine(res);
                                    };
                                    FrmPrice.ShowDialog(this);
                                }
                            }
                           
                        }

                        else if (((Control)sender).Name.Equals("DZ"))
                        {
                            if (_line.flag_nozk == 1)
                            {
                                using (Messages message = new Messages("该菜品不允许打折", false))
                                    message.ShowDialog();
                                return;
                            }
                            else if (_line.dj == 0)
                            {
                                using (Messages message = new Messages("赠送菜品不允许修改", false))
                                    message.ShowDialog();
                            }
                            else
                            {
                                if (_line.dj_tj_cx > 0)
                                {
                                    using (Messages message = new Messages("特价菜品不允许打折", false))
                                        message.ShowDialog();
                                    return;
                                }
                                // Same flow as the price dialog: the discounted line comes back
                                // through TransfEvent into UpdateLine.
                                using (FrmDiscount FrmDiscount = new FrmDiscount(_line))
                                {
                                    FrmDiscount.TransfEvent += (res) =>
                                    {
                                        UpdateLine(res);
                                    };
                                    FrmDiscount.ShowDialog(this);
                                }
                            }
                           
                        }

                        else if (((Control)sender).Name.Equals("BZ"))
                        {

                            // The remark dialog edits only this line's remark and returns the
                            // whole line through UpdateLine.
                            using (FrmRemark frmRemark = new FrmRemark(_line))
                            {
                                frmRemark.TransfEvent += (res) =>
                                {
                                    UpdateLine(res);
                                };
                                frmRemark.ShowDialog(this);
                            }
                          
                        }
                        else if (((Control)sender).Name.Equals("ZDBZ"))
                        {
                            // The whole-order remark label shows a translated prefix, which is
                            // stripped so the dialog edits only the remark text.
                            using (FrmAllRemark frmAllRemark = new FrmAllRemark(lblRemark.Text.Replace($"{LangUtil.GetLanguageText("整单备注")}:", "")))
                            {
                                frmAllRemark.TransfEvent += (string str) =>
                                {
                                    // An empty remark clears the label. Otherwise the prefix is
                                    // added back, while _bz keeps the bare text.
                                    if (string.IsNullOrEmpty(str))
                                    {
                                        lblRemark.Text = string.Empty;
                                    }
                                    else
                                    {
                                        lblRemark.Text = $"{LangUtil.GetLanguageText("整单备注")}:" + str;
                                    }
                                    _bz = str;
                                };
                                frmAllRemark.ShowDialog(this);
                            }
                         
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The edited copy takes the xh of the selected line, so it replaces that line in the same
        /// position.
        /// </summary>
        private void UpdateLine(Line res)
        {
            res.xh = _line.xh;
            // The old line is removed and the new one appended, then the list is sorted by xh so
            // the replacement sits where the old line was.
            var li = _lines.FirstOrDefault(t => t.xh == res.xh);
            _lines.Remove(li);
            _lines.Add(res);
            _line = res;
            _lines = _lines.OrderBy(t => t.xh).ToList();
            decimal numMax;
            // sz_max caps the cart's total amount. A missing or unparsable value gives 0, which
            // turns the cap off.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out numMax);
            if (numMax > 0)
            {
                // If the new total exceeds the cap, the edit is undone. For example, with a cap of
                // 1000, other lines totalling 900 and an edited line worth 150, the total is 1050,
                // so the old line and _line are restored and the limit is shown with N formatting
                // (thousand separators, two decimals).
                if (_lines.Sum(t => t.je) > numMax)
                {
                    _lines.Remove(res);
                    _lines.Add(li);
                    _line = li;
                    using (Messages message = new Messages($"超过系统最大值{string.Format("{0:N}", numMax)}", true, false, null, null, 5))
                        message.ShowDialog(this);
                    return;
                }
            }
            // The same two-pass pricing and repaint as a deletion, but here the page index is kept
            // and the edited line stays highlighted.
            PriceFactory priceFactory = new PriceFactory();
            priceFactory.Create().Execute(_member, ref _lines, false);
            priceFactory.Create().Execute(_member, ref _lines, true);
            var lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, _line, true, _flag_type);
        }
        #endregion
        #region 搜索框
        private void Label_Click(object sender, EventArgs e)
        {
            // Only the hint label over the search box opens the keyboard. Focus moves to the text
            // box first so typed keys go there.
            if (sender.Equals(this.searchTips))
            {
                this.searchText.Focus();
                // Any FrmSimpleKeyboard already open in the application stops a second one from
                // being created.
                foreach (var f in Application.OpenForms)
                {
                    if (f is FrmSimpleKeyboard)
                    {
                        return;
                    }
                }
                var x = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                var y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                FrmSimpleKeyboard form = new FrmSimpleKeyboard();
                form.StartPosition = FormStartPosition.Manual;
                form.isautosearch = base_cp_autosearch == "1";
                // The keyboard is centred on the primary screen's width, shifted by this form's X
                // position, and placed 70 pixels above the screen's bottom edge.
                form.Location = new System.Drawing.Point((x - form.Width) / 2 + this.Location.X, y - form.Height - 70);
                // With TopLevel off, the keyboard is hosted as a child control of this form, and
                // BringToFront keeps it above the other controls.
                form.TopLevel = false;
                form.TopMost = true;
                this.Controls.Add(form);
                form.BringToFront();
                form.Show();
                // With automatic search on (base_cp_autosearch "1"), every keyboard TransfEvent
                // runs a search with the box's current text.
                if (base_cp_autosearch == "1")
                {
                    form.TransfEvent += delegate
                    {
                        this.SearchValue(null, this.searchText.Text, 1);
                    };
                }
                this.searchText.Focus();
            }

        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.searchText))
            {
                // The hint label shows only while the search box is empty.
                this.searchTips.Visible = this.searchText.Text.Length < 1;
            }
        }
        #endregion
        #region 加减数量
        private void ModifyCount_Click(object sender, EventArgs e)
        {
            //当前数量
            decimal modifyClickExc;
            //修改数量
            decimal modifyClick ;
            // This needs the same preconditions as the line menu: a non-empty cart and a row whose
            // xh matches flpCart.TabIndex.
            if (_lines == null || _lines.Count <= 0)
            {
                using (Messages message = new Messages("当前还没有点餐", false))
                    message.ShowDialog();
            }
            else
            {
                _line = _lines.FirstOrDefault(t => t.xh == flpCart.TabIndex);
                if (_line == null)
                {
                    using (Messages message = new Messages("请选择修改的行", false))
                        message.ShowDialog();
                }
                else
                {
                    // When the scale link is on (_dzc_is_link "1"), weighed lines (flag_czfs 1)
                    // get their quantity from the scale and cannot be changed here.
                    if(_dzc_is_link == "1" && _line.flag_czfs == 1)
                    {
                        using (Messages message = new Messages("称重菜品不能修改数量", false))
                            message.ShowDialog();
                    }
                    else
                    {
                        // Both values start from the displayed quantity. modifyClickExc keeps the
                        // original for rollback and the log, and unparsable text reads as 0.
                        decimal.TryParse(linenum.Text, out modifyClick);
                        decimal.TryParse(linenum.Text, out modifyClickExc);
                        var je = _line.je;
                        if (sender.Equals(this.lineadd))
                        {
                            modifyClick = modifyClick + 1;
                        }
                        else if (sender.Equals(this.linedel))
                        {
                            // Minus at zero does nothing. Otherwise a step of one is applied.
                            if (modifyClick == 0)
                            {
                                return;
                            }
                            modifyClick = modifyClick - 1;
                        }
                        else
                        {
                            // Any other button opens the quantity pad. If the pad closes without
                            // raising TransfEvent, the quantity stays unchanged.
                            using (FrmQuantity frmQuantity = new FrmQuantity(modifyClick))
                            {
                                frmQuantity.TransfEvent += (str) =>
                                {
                                    modifyClick = str;
                                };
                                frmQuantity.ShowDialog(this);
                            }
                        }
                        // A quantity of zero removes the line and selects the last remaining line,
                        // or null if the cart is now empty.
                        if (modifyClick == 0)
                        {
                            _lines.Remove(_line);
                            _line = _lines.LastOrDefault();
                        }
                        else
                        {
                            _line.sl = modifyClick;
                        }
                        //判断库存
                        BaseResult baseResult = SelloutFactory.is_shopsp_guqing == "1" ? new BaseResult() { Success = true } : tb_Shopsp_SelloutBLL.Check_Sellout(new List<Line>(), _line, false);
                        if (!baseResult.Success)
                        {
                            using (Messages message = new Messages("菜品数量不足", true, false, null, null, 5))
                                message.ShowDialog(this);
                            // When stock is short, the old quantity is put back and the method
                            // returns before pricing and repainting.
                            _line.sl = modifyClickExc;
                            return;
                        }
                        // 减删除
                        if (_line != null && sender.Equals(this.linedel) && _line.sl < _line.sl_minxs)
                        {
                            _lines.Remove(_line);
                            _line = _lines.LastOrDefault();
                            modifyClick = 0;
                        }
                        // The box shows the new quantity, 0 when the line was removed, and the
                        // current page is repriced and repainted.
                        linenum.Text = modifyClick.ToString();
                        PriceFactory priceFactory = new PriceFactory();
                        priceFactory.Create().Execute(_member, ref _lines, false);
                        priceFactory.Create().Execute(_member, ref _lines, true);
                        var lines = _lines.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        buildLine.Fill(flpCart, _lines, lines, _pagesize, _pageindex, _line, true, _flag_type);

                        if (_line != null)
                        {
                            // The log holds the original and new quantity and amount, using the
                            // amount saved before the change.
                            FrmBase.Log.Info($"修改数量,ID:{_line.id} 名称:{_line.mc} 原数量:{modifyClickExc} 现数量:{this.linenum.Text},原金额:{je},现金额:{_line.je}");
                        }
                    }
                  }
            }
        }
        #endregion
        #region 桌台
        /// <summary>
        /// 加载桌台面板
        /// </summary>
        private void LineToTable_Click(object sender, EventArgs e)
        {
            // The handlers are removed before they are added, so opening the panel again does not
            // attach a second paging handler.
            this.PNLTABLE.Visible = true;
            BindArea();
            this.Next.MouseClick -= new MouseEventHandler(TablePage_MouseDown);
            this.Next.MouseClick += new MouseEventHandler(TablePage_MouseDown);
            this.Previous.MouseClick -= new MouseEventHandler(TablePage_MouseDown);
            this.Previous.MouseClick += new MouseEventHandler(TablePage_MouseDown);

        }



        /// <summary>
        /// 加载分区
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="tableId"></param>
        public void BindArea(string areaId = null, string tableId = null)
        {
            // Build lays out the area slots and returns how many fit, which becomes the area page
            // size.
            _areaSize = new BuildAreaControls().Build(this.flpArea);
            List<Tb_Dinnerarea> list = new Tb_DinnerareaBLL().GetList();
            _areaCount = list.Count;
            var pageList = list.Skip(_areaIndex * _areaSize).Take(_areaSize).ToList();
            // The area paging button is shown only when there are more areas than slots. Nothing
            // here hides it again.
            if (_areaCount > _areaSize)
                this.btnArea.Visible = true;
            for (int i = 0; i < this.flpArea.Controls.Count; i++)
            {
                Tb_Dinnerarea ar = null;
                if (pageList.Count > i)
                {
                    ar = pageList[i];
                }
                var panel = this.flpArea.Controls[i] as Panel;
                // Slots left over on the last page are hidden, and each filled slot carries its
                // area in Tag for the click handler.
                if (ar == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    panel.Tag = ar;
                    Label label = panel.Controls.Find<Label>(true).FirstOrDefault();
                    label.Text = ar?.mc;
                    label.Tag = ar;
                    label.MouseDown -= new MouseEventHandler(Area_MouseDown);
                    label.MouseDown += new MouseEventHandler(Area_MouseDown);
                    // && binds tighter than ||. An area is selected when it sits in the first slot
                    // and no area is chosen yet, or it is the current _areaId and no areaId was
                    // passed, or it equals the areaId that was passed.
                    if ((i == 0 && string.IsNullOrEmpty(_areaId)) || (_areaId == ar.id && string.IsNullOrEmpty(areaId) || areaId == ar.id))
                    {
                        // Table paging restarts at page 0 for the chosen area, and BindTables may
                        // move forward to the page holding tableId.
                        _tableIndex = 0;
                        //点击分区，改变选中的状态
                        _areaId = ar.id;
                        BindTables(tableId);
                        // The selected area is tracked only by its blue background. The panel that
                        // has it is reset to white with grey text before the new one turns blue.
                        var oldPanel = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
                        oldPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e");
                        oldPanel.BackColor = Color.White;
                        label.ForeColor = Color.FromArgb(43, 143, 255);
                        label.Parent.BackColor = Color.FromArgb(43, 143, 255);
                    }

                }
            }
        }
        /// <summary>
        /// 分区点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            // The same colour swap as BindArea, then the clicked area's tables load from page 0.
            var oldPanel = flpArea.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(43, 143, 255));
            oldPanel.Controls.Find<Label>(true).FirstOrDefault().ForeColor = ColorTranslator.FromHtml("#5e5e5e"); ;
            oldPanel.BackColor = Color.White;
            var label = (Label)sender;
            label.ForeColor = Color.FromArgb(43, 143, 255); ;
            label.Parent.BackColor = Color.FromArgb(43, 143, 255); ;
            if (label.Tag != null)
            {
                Tb_Dinnerarea area = label.Tag as Tb_Dinnerarea;
                _areaId = area.id;
                _tableIndex = 0;
                BindTables();
            }
        }
        /// <summary>
        /// 点击上下箭头切换分区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaPage_MouseDown(object sender, EventArgs e)
        {
            // Area pages cycle round. With 10 areas and 4 slots the index goes 0, 1, 2, and from 2
            // it returns to 0 because 3 times 4 is 12, which is not below 10.
            if ((_areaIndex + 1) * _areaSize < _areaCount)
                _areaIndex++;
            else
                _areaIndex = 0;
            BindArea();
        }
        /// <summary>
        /// 加载房台
        /// </summary>
        /// <param name="tableId"></param>
        private void BindTables( string tableId = null)
        {
            // Build lays out the table slots and returns how many fit, which becomes the table
            // page size.
            _tableSize = new BuildTableControls().Build(flpTables, false);
            Hashtable wikiHt = new Hashtable();
            // An empty or "0" area id leaves out the area filter, so tables from every area are
            // listed.
            if (!string.IsNullOrEmpty(_areaId) && _areaId != "0")
            {
                wikiHt.Add("a.id_area", _areaId);
            }
            // The raw SQL conditions need distinct dummy keys because Hashtable.Add rejects
            // duplicate keys. They also accept rows whose b-side state or delete flag is NULL,
            // besides state 1 and not deleted.
            wikiHt.Add("__", SCBuild.Text("(b.flag_state=1 or b.flag_state IS NULL)", null));
            wikiHt.Add("a.flag_stop", 0);
            wikiHt.Add("a.flag_delete", 0);
            wikiHt.Add("___", SCBuild.Text("(b.flag_delete=0 or b.flag_delete is NULL)", null));

            var pageParameters = new PageParameters { PageIndex = _tableIndex, PageSize = _tableSize, OrderBy = "sort_id" };
            PageNavigate pageNavigate = new Tb_DinnertableBLL().GetPage(pageParameters, wikiHt);
            List<Tb_Dinnertable_Query> list = new List<Tb_Dinnertable_Query>();
            // If the query fails, the method returns and the previous page stays on screen.
            if (!pageNavigate.Success) return;
            // PageCount is used as the number of pages, so the last page index is _tableCount - 1.
            _tableCount = pageNavigate.PageCount;
            list = pageNavigate.Data as List<Tb_Dinnertable_Query>;
            if (!string.IsNullOrEmpty(tableId))
            {
                // When a tableId is given and is not on this page, the method moves to the next
                // page and calls itself, stopping on the last page. A table on page 2 therefore
                // takes two extra calls from page 0.
                if (list.FirstOrDefault(t => t.id == tableId) == null && _tableIndex < _tableCount - 1)
                {
                    _tableIndex++;
                    BindTables(tableId);
                    return;
                }
            }
            if (list == null || list.Count <= 0)
            {
                notDatatips.Visible = true;
            }
            else
            {
                notDatatips.Visible = false;
            }



            for (int i = 0; i < this.flpTables.Controls.Count; i++)
            {
                Tb_Dinnertable_Query t = null;
                var panel = this.flpTables.Controls[i];
                if (list.Count > i)
                {
                    t = list[i];
                }
                if (t == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    var tableName = panel.Controls.Find("table_name", true).FirstOrDefault();
                    var tableSeat = panel.Controls.Find("table_seat", true).FirstOrDefault();
                    var tableState = panel.Controls.Find("table_state", true).FirstOrDefault();
                    var tableAmount = panel.Controls.Find("table_amount", true).FirstOrDefault();
                    var tableTime = panel.Controls.Find("table_time", true).FirstOrDefault();
                    var tableSelected = panel.Controls.Find("table_selected", true).FirstOrDefault();
                    // Seats show as diners over capacity, for example "2/4".
                    tableSeat.Text = string.Format("{0}/{1}", t.dinnerrs, t.rs);
                    tableName.Text = t.mc;
                    // Slots are reused between pages, so amount and time text are cleared before
                    // the state is applied.
                    tableAmount.Text = tableTime.Text = string.Empty;
                    if (t.flag_state == (int)FlagTableState.NeedClear)
                    {
                        panel.BackgroundImage = Properties.Resources.table_clear;
                        tableState.BackgroundImage = Properties.Resources.table_clean;
                    }
                    else if (t.flag_state == (int)FlagTableState.Busy)
                    {
                        panel.BackgroundImage = Properties.Resources.table_used;
                        tableState.BackgroundImage = null;
                        // Only busy tables show the dinner amount, rounded to _je_digit places,
                        // and the time since rq_dinner, which must have a value for these tables.
                        tableAmount.Visible = tableTime.Visible = true;
                        tableAmount.Text = string.Format("¥{0}", Utility.DecimalExtension.Digit(t.je_dinner, _je_digit));
                        tableTime.Text = DateTimeUtil.DateDiff(t.rq_dinner.Value).ToString();
                    }
                    else
                    {
                        panel.BackgroundImage = Properties.Resources.table_normal;
                        tableState.BackgroundImage = Properties.Resources.table_add;
                    }
                    // Both labels carry the table row so Table_state_MouseDown can read it, and
                    // the handlers are swapped rather than stacked.
                    tableAmount.Tag = tableTime.Tag = t;
                    tableAmount.MouseDown -= new MouseEventHandler(Table_state_MouseDown);
                    tableAmount.MouseDown += new MouseEventHandler(Table_state_MouseDown);
                    tableTime.MouseDown -= new MouseEventHandler(Table_state_MouseDown);
                    tableTime.MouseDown += new MouseEventHandler(Table_state_MouseDown);
                    //如果当前选中的桌台不是空的,且选中的桌码和当前符合则显示已选中
                    if (_table != null && t.id == _table.id)
                        tableSelected.Visible = true;
                    else
                        tableSelected.Visible = false;
                }
            }
        }

        /// <summary>
        /// 上下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(this.Previous))
            {
                // Previous stops at page 0, and Next stops at the last page, index _tableCount -
                // 1.
                if (_tableIndex < 1)
                {
                    return;
                }
                _tableIndex--;
            }
            else
            {
                if (_tableIndex == _tableCount - 1)
                {
                    return;
                }
                _tableIndex++;
            }
            BindTables();
        }
        /// <summary>
        /// 桌台状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Table_state_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Control tableState)
            {
                if (tableState.Tag is Tb_Dinnertable_Query list_table)
                {
                    NavbarController navbarController = new NavbarController();
                    // Only free tables react. Opening one hands over the current member, order
                    // type and cart lines, and the other states are ignored.
                    switch (list_table.flag_state)
                    {
                        //空闲
                        case (int)FlagTableState.空闲:
                            using (FrmTableOpen frmTableOpen = new FrmTableOpen(list_table,false,_member,_flag_type,_lines))
                                if (frmTableOpen.ShowDialog(this) == DialogResult.OK)
                                {
                                    // After a table is opened, the panel closes and the cart is
                                    // reset to empty at page 0, the same reset as clearing the
                                    // cart.
                                    btnCANCEL_Click(null, null);
                                    _lines = new List<Line>();
                                    buildLine.Fill(flpCart, _lines, null, _pagesize, 0, null, true, _flag_type);
                                    _pageindex = 0;
                                }
                            break;
                        default:
                            break;
                    }

                }
            }
        }
        #endregion
        #region 账单面板按钮
        private void btnCANCEL_Click(object sender, EventArgs e)
        {
            this.PNLTABLE.Visible = false;
        }
        #endregion
        //挂单改为待结单
        private void NotLine_VisibleChanged(object sender, EventArgs e)
        {
            // The button reads 待结单 while NotLine is visible and 挂单 otherwise, both through
            // LangUtil translation.
            if (NotLine.Visible) btnGuadan.Text = LangUtil.GetLanguageText("待结单");
			else btnGuadan.Text = LangUtil.GetLanguageText("挂单");
        }
    }
}

/*
 * Provides two settings pages. One manages a paged list of frequently used dishes: dishes are
 * added through a picker dialog, ticked in a checkbox column and removed after a confirmation. The
 * other edits layouts: one ticket line in panel_ticket_item and one dish tile in panel_sp_item.
 * bindUI loads the layout from a JSON file under CustomLayout into _jsontemplate, _ticket_area and
 * _goods_area, and it must run before builderUI, bindEvent and btn_line_save_Click, which all read
 * those fields. Clicking a child control, or choosing it in a combo box, makes it the current
 * _control or _control_sp, which the font, colour and position editors then change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Xml.Linq;
using BLL;
using Model;
using UI.Properties;
using Utility;
using static Utility.FormControlExtensions;

namespace UI
{
    public partial class FrmSettingLayout : FormBase
    {
        /// <summary>
        /// Passes the ids already in _list to the picker so it knows the current selection. When
        /// the picker returns OK with at least one item, _list is set to null and the grid is
        /// unbound before BindData rebuilds the page. An empty pick returns early and leaves the
        /// grid and _list untouched.
        /// </summary>
        private void btnSelectSp_Click(object sender, EventArgs e)
        {
            List<string> spIds = new List<string>();
            // _list can still be null before any data has loaded; in that case the picker gets an
            // empty id list.
            if (_list != null)
            {
                foreach (var item in _list)
                {
                    spIds.Add(item.id);
                }
            }
            using (FrmShopspList frmShopspList = new FrmShopspList(spIds, true))
            {
                frmShopspList.ShowDialog(this);
                if (frmShopspList.DialogResult == DialogResult.OK)
                {
                    list =frmShopspList._listsptj2;
                    if (list.Count<=0)
                    {
                        return;
                    }
                    _list = null;
                    this.dgvProducts.DataSource = null;                    
                    BindData();
                }
            }
        }
        private void btnRemoveSp_Click(object sender, EventArgs e)
        {
            using (Messages messageForm = new Messages("确定要移出常用菜品吗？", false, false, "是", "否", 5))
            {
                // 显示消息框并检查用户的响应
                if (messageForm.ShowDialog(this) != DialogResult.OK)
                {
                    // 用户点击了 "否" 按钮, 不继续执行后续代码
                    return;
                }
                else
                {
                    // Row i of dgvProducts is paired with element i of the bound list, so the data
                    // item and its select_check cell are read by the same index.
                    System.Collections.Generic.List<Tb_Shopsp_Query> tb_Shopsp_Querylist = dgvProducts.DataSource as System.Collections.Generic.List<Tb_Shopsp_Query>;
                    for (int i = 0; i < tb_Shopsp_Querylist.Count; i++)
                    {
                        string id = tb_Shopsp_Querylist[i].id;
                        var select = Convert.ToBoolean(dgvProducts.Rows[i].Cells["select_check"].Value);
                        if (select)
                        {                            
                            // Each ticked row is deleted through tb_HotshopspBLL by id and also
                            // removed from _list. BindData then redraws once, after the whole loop
                            // has finished.
                            tb_HotshopspBLL.Delete(id);                            
                            _list.Remove(tb_Shopsp_Querylist[i]);
                        }
                    }
                    BindData();
                }
            }
        }
        private void dgvProducts_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Column 1 is the tick column and RowIndex -1 is the header, so only data rows toggle
            // here. The boolean select_check cell holds the state and the flag_select_checkImg
            // image only mirrors it. Both are always set together so the picture matches what
            // btnRemoveSp_Click reads.
            if (e.ColumnIndex==1 && e.RowIndex >= 0) //勾选列
            {
                var select =   Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value);
                if (select)
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                }
            }
        }
        private void dgvProducts_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Runs only for the header cell of the tick column, and it runs on every repaint of
            // that cell, so the overlay checkBoxEx follows column resizing and scrolling.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)
            {
                // Passing true clips the rectangle to the visible part, and only its location is
                // used. The size below is read with false, so it covers the full cell.
                Rectangle rect = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true); //单元格
                Point point = rect.Location;
                point.Offset(this.dgvProducts.Left, this.dgvProducts.Top);
                //单元格的宽和高
                int columnWidth = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int columnHeight = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;

                //表头勾选列的checkBoxEx的位置和大小设置
                int headerCoordinateX = (columnWidth + point.X - this.checkBoxEx.Width) / 2 + 1;
                int headerCoordinateY = (columnHeight + point.Y - this.checkBoxEx.Height) / 2;
                //控件的位置
                this.checkBoxEx.Location = new Point(headerCoordinateX, headerCoordinateY);
                this.checkBoxEx.Size = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                this.checkBoxEx.Visible = true;
                this.checkBoxEx.BringToFront();
            }
        }

        /// <summary>
        /// The header checkbox sets every row's select_check and image in one pass. EndEdit then
        /// commits any cell still being edited, so the grid shows the new values.
        /// </summary>
        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            var Ischecked=(sender as CheckBoxEx).Checked;
            if (Ischecked) {
                for (int i = 0; i < this.dgvProducts.RowCount; i++)
                {
                     dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Resources.check_on;
                     dgvProducts.Rows[ i].Cells["select_check"].Value =true;
                }
            }
            else
            {
                for (int i = 0; i < this.dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false; 
                }
            }
            dgvProducts.EndEdit();
        }

        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Clamped so the page index never goes below 1, however often Previous is pressed.
            _pageIndex--;
            if (_pageIndex <= 1)
            {
                _pageIndex = 1;
            }
            BindData();
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            // Clamped at _totalPage, so pressing Next on the last page just rebinds the same page.
            if (_pageIndex >= _totalPage)
            {
                _pageIndex = _totalPage;
            }
            BindData();
        }

        /// <summary>
        /// ShopspSave runs only when btnStartUsing is checked, but the success message is shown
        /// either way.
        /// </summary>
        private void btnSave_HotSp_Click(object sender, EventArgs e)
        {
            if (this.btnStartUsing.Checked)
            {
                ShopspSave();
            }
            using (Messages messageForm = new Messages("常用菜品保存成功", false))
            {
                messageForm.ShowDialog();
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked)
            {
                this.checkBox1.Image = Resources.check_on;
            }
            else
            {
                this.checkBox1.Image = Resources.check_off;
            }
        }

        /// <summary>
        /// Saves the ticket-line layout. The row height goes into local settings under
        /// line_item_height, and the whole template is written back to its JSON file. The re-login
        /// prompt appears only when Ts_LocalBLL.Add reports a positive result.
        /// </summary>
        private void btn_line_save_Click(object sender, EventArgs e)
        {
            List<Ts_Local> localData = new List<Ts_Local>() { new Ts_Local
            { bm = "line_item_height", value = txt_btn_height.Text} };

            int result = new Ts_LocalBLL().Add(localData);       
            // The colour is stored as the decimal form of its ARGB integer; for example, opaque
            // white is stored as "-1".
            _ticket_area.items.background_color = panel_ticket_item.BackColor.ToArgb().ToString();
            // Int32.Parse throws if the height box holds anything that is not a whole number.
            _ticket_area.items.height = Int32.Parse(txt_btn_height.Text);
            foreach (Control control in panel_ticket_item.Controls)
            {
               
                // Matching is by name: a control is saved only if _ticket_area.items has a
                // property spelled exactly like the control's Name whose value is a
                // ticket_area_list. Other controls are skipped.
                var propertyName = _ticket_area.items.GetType().GetProperty(control.Name);
              var propertyValue = propertyName?.GetValue(_ticket_area.items, null) as ticket_area_list;
                if (propertyValue != null)
                {
                    if (control is XLabel lbl)
                    {
                        // Only XLabel controls carry a font colour. Other matched controls keep
                        // whatever font_color they already had.
                        propertyValue.font_color = lbl._ForeColor.ToArgb().ToString();
                    }
                    propertyValue.height = control.Height;
                    propertyValue.width = control.Width;
                    propertyValue.x = control.Location.X;
                    propertyValue.y = control.Location.Y;
                    propertyValue.font_size = control.Font.Size;
                    // Visibility is stored as the strings "1" and "0"; bindUI treats anything
                    // except "0" as visible.
                    propertyValue.visible = control.Visible ? "1" : "0".ToString();
                    propertyValue.font = control.Font.Name.ToString();

                }
            }
            // Any existing file is deleted first, then JsonUtil.Writejson writes the serialized
            // _jsontemplate to the same CustomLayout path.
            string s = AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\" + _jsonname + ".json";
            if (File.Exists(s))
            {
                File.Delete(s);
            }
            var json = JsonConvert.SerializeObject(_jsontemplate);          
            JsonUtil.Writejson("CustomLayout\\", _jsonname + ".json", json);
            if (result>0)
            {
                using (Messages messageForm = new Messages("配置修改必须重新登录才\r\n可启用，是否重新登录？", false, false, null, null, 5))
                {
                  if (  messageForm.ShowDialog(this) == DialogResult.OK)
                    {
                        SystemUtil.Restart();
                    }                    
                }
            }          
        }

        /// <summary>
        /// One handler serves both arrow buttons, and the sender decides the direction. A result
        /// outside 0..84 is dropped: at 84, pressing up gives 85, so the text stays 84. The panel
        /// height changes only when txt_btn_height_Leave runs.
        /// </summary>
        private void btn_height(object sender, EventArgs e)
        {
            var v = Int32.Parse(txt_btn_height.Text);
            if (sender.Equals(btn_height_up))
            {
                v += 1;
            }
            if (sender.Equals(btn_height_down))
            {
                v -= 1;
            }
            if (v < 0 || v > 84)
            {
                return;
            }
            txt_btn_height.Text = v.ToString();
        }

        private void txt_btn_height_Leave(object sender, EventArgs e)
        {
            // Applies the typed height to the preview panel when focus leaves the box. Non-numeric
            // text makes Int32.Parse throw.
            var v = Int32.Parse(txt_btn_height.Text);
            panel_ticket_item.Height = v;
        }

        private void btn_ColorSelect_Click(object sender, EventArgs e)
        {
            // The picked colour goes to the preview panel and the button swatch, and
            // btn_line_save_Click later reads it back from the panel.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color selectedColor = colorDialog1.Color;
                panel_ticket_item.BackColor = selectedColor;
                btn_ColorSelect._BackColor = selectedColor;
            }
        }

        private void xLabel3_Click(object sender, EventArgs e)
        {
            // The colour dialog opens even when nothing is selected. The colour is applied only
            // when the current _control is an XLabel, which sets both its text colour and the
            // swatch.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (_control != null)
                {
                    if (_control is XLabel lbl)
                    {
                        Color selectedColor = colorDialog1.Color;
                        lbl._ForeColor = selectedColor;
                        btn_fontcolor._BackColor = selectedColor;
                    }
                   
                }              
            }
        }
        private void bindUI()
        {
            string json = JsonUtil.Readjson(@"CustomLayout\", _jsonname + ".json");

            // A missing or empty file falls back to a new Jsontemplate, so _ticket_area and
            // _goods_area come from its defaults.
            if (json!=null&&json!="")
            {
                _jsontemplate = JsonConvert.DeserializeObject<Jsontemplate>(json);
            }
            else
            {
                _jsontemplate = new Jsontemplate();
            }
            _ticket_area = _jsontemplate.ticket_Area;
            _goods_area = _jsontemplate.goods_Area;
            // The preview panel is 14 pixels narrower than the saved ticket width. xLabel14 is
            // placed that ticket width to the right of the panel's left edge, and the colour
            // button sits right after the label.
            panel_ticket_item.Size = new Size(_ticket_area.width-14, 80);
            xLabel14.Location = new Point(panel_ticket_item.Location.X + _ticket_area.width, xLabel14.Location.Y);
            btn_ColorSelect.Location = new Point(xLabel14.Width + xLabel14.Location.X, btn_ColorSelect.Location.Y);
            // The height box takes the template value only when no line_item_height setting
            // exists. The preview panel height always comes from the template.
            if (string.IsNullOrEmpty(localList.FirstOrDefault(t => t.bm == "line_item_height")?.value))
            {
                txt_btn_height.Text = _ticket_area.items.height.ToString();
            }            
            panel_ticket_item.Height = _ticket_area.items.height;
            // The catch is empty, so a background_color that cannot be parsed leaves the designer
            // colours in place.
            try
            {
              panel_ticket_item.BackColor = ColorTranslator.FromHtml(_ticket_area.items.background_color);
              btn_ColorSelect._BackColor = ColorTranslator.FromHtml(_ticket_area.items.background_color);
            }
            catch
            {

            }

            goods_name.Size = new Size(_ticket_area.items.goods_name.width, _ticket_area.items.goods_name.height);
            // Font sizes are in pixels, the same unit btn_FontSize and txt_fontsize_Val_Leave use
            // when they rebuild fonts.
            goods_name.Font =new Font(_ticket_area.items.goods_name.font, (float)_ticket_area.items.goods_name.font_size, GraphicsUnit.Pixel);
            goods_name._ForeColor = ColorTranslator.FromHtml(_ticket_area.items.goods_name.font_color);

            quantity.Font = new Font(_ticket_area.items.quantity.font, (float)_ticket_area.items.quantity.font_size, GraphicsUnit.Pixel);
            quantity._ForeColor = ColorTranslator.FromHtml(_ticket_area.items.quantity.font_color);

            dj.Font = new Font(_ticket_area.items.dj.font, (float)_ticket_area.items.dj.font_size, GraphicsUnit.Pixel);
            dj._ForeColor = ColorTranslator.FromHtml(_ticket_area.items.dj.font_color);

            bz.Size = new Size(_ticket_area.items.bz.width, _ticket_area.items.bz.height);
            bz.Font = new Font(_ticket_area.items.bz.font, (float)_ticket_area.items.bz.font_size, GraphicsUnit.Pixel);
            bz._ForeColor = ColorTranslator.FromHtml(_ticket_area.items.bz.font_color);
            // old_sum is the only ticket field drawn with a strikeout style.
            old_sum.Font = new Font(_ticket_area.items.old_sum.font, (float)_ticket_area.items.old_sum.font_size, System.Drawing.FontStyle.Strikeout, GraphicsUnit.Pixel);
            old_sum._ForeColor = ColorTranslator.FromHtml(_ticket_area.items.old_sum.font_color);

            // Each field's visibility and its ck_show_ checkbox are set from the same value: "0"
            // hides the field and any other value shows it.
            goods_name.Visible = ck_show_goods_name.Checked = _ticket_area.items.goods_name.visible == "0" ? false : true; ;
            quantity.Visible =ck_show_quantity.Checked= _ticket_area.items.quantity.visible == "0" ? false : true; ;
            bz.Visible = ck_show_bz.Checked = _ticket_area.items.bz.visible == "0" ? false : true; ;
            old_sum.Visible =ck_show_old_sum.Checked= _ticket_area.items.old_sum.visible == "0" ? false : true; ;
            // The values must equal the Name of controls inside panel_ticket_item, because
            // cb_ticket_item_SelectedIndexChanged finds the control by that string.
            var dic = new Dictionary<string, string>
            {
                { "商品名称", "goods_name" }, { "单位", "gg" },{ "数量", "quantity" },{ "单价", "dj" },{ "划线价","old_sum" }, { "备注", "bz"},
            };
            this.cb_ticket_item.DataSource = new BindingSource(dic,null);
            this.cb_ticket_item.DisplayMember = "Key";
            this.cb_ticket_item.ValueMember = "Value";
            //菜品
            if (_goods_area.items.goods_mc.x==0&&_goods_area.items.goods_mc.y==0&&_goods_area.items.goods_mc.width==0)
            {
               var lbldcfont_mc= localList.FirstOrDefault(t => t.bm == "lbldcfont_mc")?.value;
                var lbldcfont_dj = localList.FirstOrDefault(t => t.bm == "lbldcfont_dj")?.value;
                // Font sizes come from the lbldcfont_mc and lbldcfont_dj local settings when they
                // are positive, and otherwise default to 16 and 14. Non-numeric settings make
                // Convert.ToInt32 throw.
                var mcfontsize = !string.IsNullOrEmpty(lbldcfont_mc) && Convert.ToInt32(lbldcfont_mc) > 0 ? Convert.ToInt32(lbldcfont_mc) : 16;
                var djfontsize = !string.IsNullOrEmpty(lbldcfont_dj) && Convert.ToInt32(lbldcfont_dj) > 0 ? Convert.ToInt32(lbldcfont_dj) : 14;
                goods_pic.Location = new Point( 0,0);
                goods_pic.Size = new Size(panel_sp_item.Width, Convert.ToInt32(panel_sp_item.Height*0.6));                
                goods_mc.Location = new Point(0, goods_pic.Height);
                goods_mc.Size = new Size(panel_sp_item.Width, Convert.ToInt32(panel_sp_item.Height * 0.2));
                goods_mc.Font = new Font(_goods_area.items.goods_mc.font, mcfontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_dj.Location = new Point(0, goods_mc.Height+goods_mc.Location.Y);
                goods_dj.Size = new Size(panel_sp_item.Width, Convert.ToInt32(panel_sp_item.Height * 0.2));
                goods_dj.Font = new Font(_goods_area.items.goods_dj.font, djfontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_dj._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_dj.font_color);
            }
            else
            {
                // A saved layout is applied as absolute positions and sizes, and the picture's
                // visibility is tied to lbldc_pic.
                goods_pic.Location = new Point(_goods_area.items.goods_pic.x, _goods_area.items.goods_pic.y);
                goods_pic.Size = new Size(_goods_area.items.goods_pic.width, _goods_area.items.goods_pic.height);
                goods_pic.Font = new Font(_goods_area.items.goods_pic.font, (float)_goods_area.items.goods_pic.font_size, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_mc.Location = new Point(_goods_area.items.goods_mc.x, _goods_area.items.goods_mc.y);
                goods_mc.Size = new Size(_goods_area.items.goods_mc.width, _goods_area.items.goods_mc.height);
                goods_mc.Font = new Font(_goods_area.items.goods_mc.font, (float)_goods_area.items.goods_mc.font_size, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_mc._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_mc.font_color);
                goods_dj.Location = new Point(_goods_area.items.goods_dj.x, _goods_area.items.goods_dj.y);
                goods_dj.Size = new Size(_goods_area.items.goods_dj.width, _goods_area.items.goods_dj.height);
                goods_dj.Font = new Font(_goods_area.items.goods_dj.font, (float)_goods_area.items.goods_dj.font_size, FontStyle.Regular, GraphicsUnit.Pixel); 
                goods_dj._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_dj.font_color);

                goods_pic.Visible =lbldc_pic.Checked= _goods_area.items.goods_pic.visible == "0" ? false : true; ;
            }
            // Maps captions to the Names of the controls in panel_sp_item that
            // cb_sp_item_SelectedIndexChanged looks up.
            var dic2 = new Dictionary<string, string>
            {
                { "菜品名称", "goods_mc" }, { "图片", "goods_pic" },{ "单价", "goods_dj" }
            };
            this.cb_sp_item.DisplayMember = "Key";
            this.cb_sp_item.ValueMember = "Value";
            this.cb_sp_item.DataSource = new BindingSource(dic2, null);
            
        }
        private void builderUI()
        {
           // Sizes one dish tile from the grid settings. Example: SW 1920, 5 columns and margin 10
           // give width1 1444, then (1444 - 50 - 10) / 5 = 276 with integer division. Column and
           // row counts must be nonzero and every value must parse as an int.
           int xCount= Int32.Parse(lbldc_xcount.TValue);
            int yCount = Int32.Parse(lbldc_ycount.TValue);
            int margin = Int32.Parse(lbldc_margin.TValue);
            int width1 = SW - 476;
            int height1 = Height - 235;
            int width2 = (width1 - margin * xCount - margin) / xCount;
            int height2 = (height1 - margin * yCount - margin) / yCount;
            this.panel_sp_item.Size = new Size(width2, height2);
            //菜品
            if (_goods_area.items.goods_mc.x == 0 && _goods_area.items.goods_mc.y == 0 && _goods_area.items.goods_mc.width == 0)
            {
                var lbldcfont_mc = localList.FirstOrDefault(t => t.bm == "lbldcfont_mc")?.value;
                var lbldcfont_dj = localList.FirstOrDefault(t => t.bm == "lbldcfont_dj")?.value;
                var mcfontsize = !string.IsNullOrEmpty(lbldcfont_mc) && Convert.ToInt32(lbldcfont_mc) > 0 ? Convert.ToInt32(lbldcfont_mc) : 16;
                var djfontsize = !string.IsNullOrEmpty(lbldcfont_dj) && Convert.ToInt32(lbldcfont_dj) > 0 ? Convert.ToInt32(lbldcfont_dj) : 14;
                goods_pic.Location = new Point(0, 0);
                goods_pic.Size = new Size(panel_sp_item.Width, Convert.ToInt32(panel_sp_item.Height * 0.6));
                goods_mc.Location = new Point(0, goods_pic.Height);
                goods_mc.Size = new Size(panel_sp_item.Width, Convert.ToInt32( panel_sp_item.Height * 0.2));
                goods_mc.Font = new Font(_goods_area.items.goods_mc.font, mcfontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_dj.Location = new Point(0, goods_mc.Height+goods_mc.Location.Y);
                goods_dj.Size = new Size(panel_sp_item.Width,Convert.ToInt32(panel_sp_item.Height *0.2));
                goods_dj.Font = new Font(_goods_area.items.goods_dj.font, djfontsize, FontStyle.Regular, GraphicsUnit.Pixel);
                goods_dj._ForeColor = ColorTranslator.FromHtml(_goods_area.items.goods_dj.font_color);
            }
        }
        /// <summary>
        /// Wires the editor handlers. Each call adds the handlers again, so this belongs in a
        /// one-time setup path. Calling ticket_item_Click directly on goods_name makes sure a
        /// _control is selected before any font button is used.
        /// </summary>
        private void bindEvent()
        {
           var list=panel_ticket_item.Controls;
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Click += new EventHandler(ticket_item_Click);               
                if (list[i].Name == "goods_name")
                {
                    ticket_item_Click(list[i], null);
                }
            }
             var checkboxs = flowLayoutPanel3.Controls.Find<CheckBox>(false);
            for (int i = 0; i < checkboxs.Count; i++)
            {
                // Each checkbox in flowLayoutPanel3 follows the ck_show_ naming rule. Stripping
                // the prefix gives the name of the control it shows or hides, so ck_show_bz maps
                // to bz. If no such control exists, only the tick image changes.
                checkboxs[i].CheckedChanged += new EventHandler((sender, e) => {
                    var ckb = sender as CheckBox;
                    var name = ckb.Name.Replace("ck_show_", "");
                    var control = panel_ticket_item.Controls.Find(name,false).FirstOrDefault();
                    if (ckb.Checked)
                    {
                        ckb.Image = Resources.check_on;
                    }
                    else
                    {
                        ckb.Image = Resources.check_off;
                    }
                    if (control != null)
                    {
                        control.Visible = ckb.Checked;
                    }                   
                });
            }
            var sp_controls = panel_sp_item.Controls;
            for (int i = 0; i < sp_controls.Count; i++)
            {
                sp_controls[i].Click += new EventHandler(sp_item_Click);
                // Tile children also get MouseDown and MouseMove handlers, so they can be dragged
                // as well as selected.
                sp_controls[i].MouseDown += new System.Windows.Forms.MouseEventHandler(Label_MouseDown);
                sp_controls[i].MouseMove += new System.Windows.Forms.MouseEventHandler(Label_MouseMove);
            }

        }
        private void ticket_item_Click(object sender, EventArgs e)
        {
            // Clears the previous highlight first. An XLabel with border 1 loses its border; only
            // when none is found is a red-bordered XPanel reset to the teal colour. The search is
            // recursive, so nested controls are found too.
            var preSelect = panel_ticket_item.Controls.Find<XLabel>(true).FirstOrDefault(a => a._Border == 1);
            if (preSelect != null)
            {
                preSelect._Border = 0;
            }
            else
            {
                var panel = panel_ticket_item.Controls.Find<XPanel>(true).FirstOrDefault(a => a._BorderColor == Color.Red);
                if (panel != null)
                {
                    panel._BorderColor = Color.FromArgb(30, 180, 152);
                }
            }
            // The sender is outlined in red, becomes _control for the font and colour editors, and
            // is brought to the front so it stays clickable above overlapping fields.
            if (sender is XLabel lbl)
            {
                lbl._Border = 1;
                lbl._BorderColor = Color.Red;
                _control = lbl;
                SetContent(_control);
                lbl.BringToFront();
            }
            if (sender is XPanel panel1)
            {
                panel1._Border = 1;
                panel1._BorderColor = Color.Red;
                _control = panel1;
                panel1.BringToFront();
                SetContent(_control);
            }

        }
        private void SetContent(Control ctr)
        {
            try
            {
                // Setting SelectedValue can raise cb_ticket_item_SelectedIndexChanged, which calls
                // ticket_item_Click for the same control. That second SetContent sets a value the
                // combo already holds, so the round trip stops there. The empty catch swallows any
                // failure, including a null ctr.
                cb_ticket_item.SelectedValue = ctr.Name;               
                if (ctr != null)
                {                    
                    txt_fontsize_Val.Text = ctr.Font.Size.ToString();
                    if (ctr is XLabel lbl)
                    {
                        btn_fontcolor._BackColor = lbl._ForeColor;
                    }
                }
            }
            catch (Exception e)
            {

            }

        }
        private void btn_FontSize(object sender, EventArgs e)
        {
            // The text must hold a whole number for Int32.Parse. Sizes from 1 to 30 are applied;
            // anything outside that range leaves both the text and the font unchanged. The new
            // font keeps only the family from the old one.
            var v = Int32.Parse(txt_fontsize_Val.Text);
            if (sender.Equals(btn_fontsize_up))
            {
                v += 1;
            }
            if (sender.Equals(btn_fontsize_down))
            {
                v -= 1;
            }
            if (v <= 0 || v > 30)
            {
                return;
            }
            txt_fontsize_Val.Text = v.ToString();
            _control.Font = new Font(_control.Font.FontFamily, v, GraphicsUnit.Pixel);
        }
        private void txt_fontsize_Val_Leave(object sender, EventArgs e)
        {
            // Unlike the buttons, typed input accepts fractional sizes and has only a lower bound.
            // The font is rebuilt on the current _control.
            var v = float.Parse(txt_fontsize_Val.Text);
            if (v <= 0)
            {
                return;
            }
            _control.Font = new Font(_control.Font.FontFamily, v, GraphicsUnit.Pixel);
        }

        private void cb_ticket_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an item in the combo routes through the same click handler, so a combo
            // selection and a direct click highlight a field the same way.
            string selectedValue = cb_ticket_item.SelectedValue.ToString();
            var control = panel_ticket_item.Controls.Find(selectedValue, false).FirstOrDefault();
            if (control != null)
            {
                this.ticket_item_Click(control, null);
            }
        }

        private void cb_sp_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedValue = cb_sp_item.SelectedValue.ToString();
            var control = panel_sp_item.Controls.Find(selectedValue, false).FirstOrDefault();
            if (control != null)
            {
                this.sp_item_Click(control, null);
            }
        }
        /// <summary>
        /// Does the same as ticket_item_Click for the dish tile, but stores the selection in
        /// _control_sp and fills the position, size and font-size boxes through Set_sp_Content.
        /// </summary>
        private void sp_item_Click(object sender, EventArgs e)
        {
            var preSelect = panel_sp_item.Controls.Find<XLabel>(true).FirstOrDefault(a => a._Border == 1);
            if (preSelect != null)
            {
                preSelect._Border = 0;
            }
            else
            {
                var panel_Pre = panel_sp_item.Controls.Find<XPanel>(true).FirstOrDefault(a => a._BorderColor == Color.Red);
                if (panel_Pre != null)
                {
                    panel_Pre._BorderColor = Color.FromArgb(30, 180, 152);
                }
            }
            if (sender is XLabel lbl)
            {
                lbl._Border = 1;
                lbl._BorderColor = Color.Red;
                _control_sp = lbl;                
                Set_sp_Content(_control_sp);
                lbl.BringToFront();
            }
            if (sender is XPanel panel)
            {
                panel._Border = 1;
                panel._BorderColor = Color.Red;
                _control_sp = panel;
                panel.BringToFront();
                Set_sp_Content(_control_sp);
            }

        }
        private void Set_sp_Content(Control ctr)
        {
            try
            {
                // The empty catch means a null ctr or a name the combo doesn't know leaves the
                // editor boxes as they were.
                cb_sp_item.SelectedValue = ctr.Name;
                if (ctr != null)
                {
                    txt_goods_x.TValue = ctr.Location.X.ToString();
                    txt_goods_y.TValue =ctr.Location.Y.ToString();
                    txt_goods_width.TValue = ctr.Width.ToString();
                    txt_goods_height.TValue = ctr.Height.ToString();
                    txt_goods_fontsize.TValue = ctr.Font.Size.ToString();
                }
            }
            catch (Exception e)
            {

            }

        }

        private void txt_goods_x_Tvalue_Changed(object sender, EventArgs e)
        {
            // Text that is not a number, a negative value, or no selected tile control leaves the
            // control where it is. Only X changes; Y is kept.
            if (!Int32.TryParse(txt_goods_x.TValue, out var v)) return;
            if (_control_sp == null)
            {
                return;
            }
            if (v <0)
            {
                return;
            }
            _control_sp.Location = new Point(v, _control_sp.Location.Y);
        }

      
    }
}

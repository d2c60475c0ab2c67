/*
 * Edits and saves the goods-area part of a printed-layout form: the text-box handlers resize, move
 * or re-font the control held in _control_sp, and the mouse handlers drag labels using _Point as
 * the last cursor position. The save handler copies each label's geometry and font into the
 * matching entry of _goods_area.items, then writes _jsontemplate to a JSON file and stores the
 * grid and font settings as key-value rows. Afterwards it rebuilds the preview. Each edit handler
 * does nothing until _control_sp is set.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmSettingLayout : FormBase
    {
        private void txt_goods_width_Tvalue_Changed(object sender, EventArgs e)
        {
            // Text that is not an integer is ignored silently. A negative value is also ignored,
            // but zero is applied.
            if (!int.TryParse(this.txt_goods_width.TValue, out int txt_goods_width)) return;
            if (_control_sp == null)
            {
                return;
            }
            if (txt_goods_width < 0)
            {
                return;
            }
            _control_sp.Width = txt_goods_width;
        }

        private void txt_goods_y_Tvalue_Changed(object sender, EventArgs e)
        {
            if (!int.TryParse(this.txt_goods_y.TValue, out int txt_goods_y)) return;
            if (_control_sp == null)
            {
                return;
            }
            if (txt_goods_y < 0)
            {
                return;
            }
            // Only Y is changed; the current X is kept.
            _control_sp.Location = new Point(_control_sp.Location.X, txt_goods_y);
        }

        private void txt_goods_height_Tvalue_Changed(object sender, EventArgs e)
        {
            if (!int.TryParse(this.txt_goods_height.TValue, out int txt_goods_height)) return;
            if (_control_sp == null)
            {
                return;
            }
            if (txt_goods_height < 0)
            {
                return;
            }
            _control_sp.Height = txt_goods_height;
        }

        private void txt_goods_fontsize_Tvalue_Changed(object sender, EventArgs e)
        {
            if (!int.TryParse(this.txt_goods_fontsize.TValue, out int txt_goods_fontsize)) return;
            if (_control_sp == null)
            {
                return;
            }
            // Unlike the size handlers, zero is rejected because a font needs a positive size.
            if (txt_goods_fontsize <= 0)
            {
                return;
            }
            // The font family is always this fixed one, whatever the control had. The size is in
            // pixels, not points.
            _control_sp.Font = new Font("微软雅黑", (float)txt_goods_fontsize, GraphicsUnit.Pixel);
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the screen position where the drag starts, so MouseMove can compute deltas.
            _Point = Cursor.Position;
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label label = sender as Label;
                // Labels named "Cursor" can't be dragged.
                if (label != null && !label.Name.Equals("Cursor"))
                {
                    // The label moves by the cursor delta since the last event. For example,
                    // _Point (100,100) and a cursor at (105,98) shift it by (+5,-2). Resetting
                    // _Point then keeps each later move incremental.
                    int intX = Cursor.Position.X - _Point.X;
                    int intY = Cursor.Position.Y - _Point.Y;
                    label.Location = new Point(label.Location.X + intX, label.Location.Y + intY);
                    _Point = Cursor.Position;
                    label.BringToFront();
                }
            }
        }

        private void btn_sp_save_Click(object sender, EventArgs e)
        {
            //保存json
            string lbldc_pic = this.lbldc_pic.Checked ? "0" : "1";//商品是否显示图片
            // The picture flag is inverted (checked gives "0"), while the column flag is not.
            string lbldc_spfl = this.checkBox1.Checked ? "1" : "0";//商品是否分列

            // These defaults are saved if no goods_mc or goods_dj control exists in the panel.
            float lbldcfont_mc = 16;
            float lbldcfont_dj = 14;

            //小票条目
            Control.ControlCollection controlcollection = panel_sp_item.Controls;

            // Convert.ToInt32 throws on non-numeric text, so nothing is saved in that case.
            _goods_area.items.column_count = Convert.ToInt32(lbldc_xcount.TValue);
            _goods_area.items.row_count = Convert.ToInt32(lbldc_ycount.TValue);
            _goods_area.items.frame_spacing = Convert.ToInt32(lbldc_margin.TValue);

            foreach (Control control in controlcollection)
            {
                // Reflection looks up a property of items named after the control. Controls
                // without a matching goods_area_items_list property are skipped.
                goods_area_items_list goods_area_items_list = _goods_area.items.GetType().GetProperty(control.Name)?.GetValue(_goods_area.items, null) as goods_area_items_list;
                if (goods_area_items_list != null)
                {
                    XLabel xLabel = control as XLabel;
                    if (xLabel != null)
                    {
                        // Only XLabel controls update the colour, stored as the ARGB integer in
                        // text.
                        goods_area_items_list.font_color = xLabel._ForeColor.ToArgb().ToString();
                    }
                    goods_area_items_list.height = control.Height;
                    goods_area_items_list.width = control.Width;
                    goods_area_items_list.x = control.Location.X;
                    goods_area_items_list.y = control.Location.Y;
                    goods_area_items_list.font_size = control.Font.Size;
                    goods_area_items_list.visible = control.Visible ? "1" : "0".ToString();

                    goods_area_items_list.font = control.Font.Name.ToString();

                    if (control.Name == "goods_mc")
                    {
                        lbldcfont_mc = control.Font.Size;
                    }
                    else if (control.Name == "goods_dj")
                    {
                        lbldcfont_dj = control.Font.Size;
                    }
                }
            }
            // Any existing layout file is deleted before the new JSON is written under the same
            // name.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\" + _jsonname + ".json";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            var textjson = Utility.JsonConvert.SerializeObject(_jsontemplate, "");
            JsonUtil.Writejson("CustomLayout\\", _jsonname + ".json", textjson);
            //保存数据库
            var keyvalues = new List<Ts_Local>
            {
                new Ts_Local
                {
                    bm = "lbldc_xcount",
                    value = this.lbldc_xcount.TValue
                },
                new Ts_Local
                {
                    bm = "lbldc_ycount",
                    value = this.lbldc_ycount.TValue
                },
                new Ts_Local
                {
                    bm = "lbldc_margin",
                    value = this.lbldc_margin.TValue
                },
                new Ts_Local
                {
                    bm = "lbldcfont_mc",
                    value = lbldcfont_mc.ToString()
                },
                new Ts_Local
                {
                    bm = "lbldcfont_dj",
                    value = lbldcfont_dj.ToString()
                },
                new Ts_Local
                {
                    bm = "lbldc_pic",
                    value = lbldc_pic
                },
                new Ts_Local
                {
                    bm = "lbldc_spfl",
                    value = lbldc_spfl
                }
            };
            Ts_LocalBLL _ts_LocalBLL = new Ts_LocalBLL();
            // Saves the grid counts, margin, two font sizes and both flags as name/value rows.
            _ts_LocalBLL.Add(keyvalues);
            // Refreshes the preview so it reflects the saved values.
            TablePreview();
            using (var message = new Messages("保存成功", false))
            {
                message.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

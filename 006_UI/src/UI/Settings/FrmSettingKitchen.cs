/*
 * Provides a kitchen-ticket template designer: a left list of templates for the chosen paper
 * width, a centre preview built from nine fixed fields with sample text, and a right panel of
 * field checkboxes plus font-size and bold controls. Load, the paper radios and a list click all
 * run BuildContent to rebuild the preview and checkboxes, then BuildTemplateName or ReadTemplate
 * to reload the stored attribute JSON and show only the fields it lists. State is shared through
 * control colours: the highlighted list label marks the open template, and a red preview label
 * marks the field being edited. Save writes each visible preview label back as JSON; Use points
 * the printer config at the current template.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 厨打小票模板设计
    /// </summary>
    public class FrmSettingKitchen : FormBase
    {
        /// <summary>
        /// 当前模板
        /// </summary>
        private Ts_Print_Template _template;


        /// <summary>
        /// Printer configuration passed in by the caller; btnUse_Click writes the chosen template
        /// id into it, and a null value blocks that action.
        /// </summary>
        private Ts_Print_Config_Query _model;

        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmSettingKitchen(Ts_Print_Config_Query model, Ts_Print_Template template) : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the designer-assigned form name.
            this.Name = "FrmSetting";
            _template = template;
            _model = model;

        }
        /// <summary>
        ///  初始化事件
        /// </summary>
        private void FrmPrintTemplateKitchen_Load(object sender, EventArgs e)
        {
            // A null template gives null, so it falls through to the 80mm branch; the canvas
            // widths 232 and 320 drive every label width computed in BuildContent.
            if (_template?.Size == 58)
            {
                rdoPaper58mm.Image = UI.Properties.Resources.btn_radio_on;
                rdoPaper80mm.Image = UI.Properties.Resources.btn_radio;
                this.canvas.Width = 232;
            }
            else
            {
                rdoPaper80mm.Image = UI.Properties.Resources.btn_radio_on;
                rdoPaper58mm.Image = UI.Properties.Resources.btn_radio;
                this.canvas.Width = 320;
            }
            // BuildContent must run before BuildTemplateName, because ReadTemplate, called from
            // there for the current template, toggles checkboxes and preview labels that
            // BuildContent creates.
            BuildContent();
            BuildTemplateName(_template);
        }
        /// <summary>
        /// 构建模板名
        /// </summary>
        /// <param name="template"></param>
        private void BuildTemplateName(Ts_Print_Template template)
        {
            // Loads every template with the same paper size and type, so the list shows only
            // siblings of the current template.
            var listview = new Ts_Print_TemplateBLL().Get(new
            {
                size = template.Size,
                type = template.Type
            });
            // Clearing first keeps a paper-size switch from appending a second set of labels.
            tabback.Controls.Clear();
            foreach (Ts_Print_Template item in listview)
            {
                // Each label is 160x42 with a 1px left and top margin, which is why the container
                // is sized 161 wide and 43 per item plus one below.
                Label lblItem2 = new Label()
                {
                    BackColor = System.Drawing.Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(81, 81, 81),
                    Size = new Size(160, 42),
                    Text = item.Name,
                    Tag = item,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding(1, 1, 0, 0),
                };
                // The highlight blue is the only record of which entry is selected; clicking
                // clears the old highlight, marks this one, then rebuilds the preview and
                // reapplies field visibility for the template held in Tag.
                lblItem2.Click += (_o, _e) =>
                {
                    // Finds the previously highlighted entry by its back colour, since no field
                    // stores the selection.
                    Label selected = tabback.Controls.Find<Label>(false).FirstOrDefault(t => t.BackColor == System.Drawing.Color.FromArgb(85, 155, 225));
                    if (selected != null)
                    {
                        selected.BackColor = Color.White;
                        selected.ForeColor = Color.FromArgb(81, 81, 81);
                    }
                    if (_o is Label label)
                    {
                        label.BackColor = Color.FromArgb(85, 155, 225);
                        label.ForeColor = Color.White;
                        if (label.Tag is Ts_Print_Template temp)
                        {
                            this._template = temp;
                            BuildContent();
                            // Re-reads the template by id from the store rather than using the Tag
                            // copy, then checks or unchecks fields to match.
                            ReadTemplate(this._template.Id);
                        }
                    }

                };
                // Pre-selects the entry matching the incoming template and applies its saved
                // visibility; if no id matches, nothing is highlighted and no visibility is
                // applied.
                if (template.Id == item.Id)
                {
                    lblItem2.BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
                    lblItem2.ForeColor = System.Drawing.Color.White;
                    ReadTemplate(template.Id);
                }

                this.tabback.Controls.Add(lblItem2);
            }
            // Example: three templates give 43*3+1 = 130 pixels high, enough for three 43-pixel
            // rows.
            tabback.Size = new Size(161, 43 * listview.Count + 1);
        }
        /// <summary>
        /// Centres the canvas and save button, loads the stored attribute list, and marks each
        /// field checkbox on or off by whether its name appears in that list.
        /// </summary>
        private void ReadTemplate(string _id_template)
        {

            // Example: a fill panel 393 wide and a 320-wide canvas give x = (393-320)/2 = 36.
            this.canvas.Location = new Point((PNLFILL.Width - this.canvas.Width) / 2, this.canvas.Location.Y);
            this.btnSave.Location = new Point((this.PNLFILL.Width - this.btnSave.Width) / 2, btnSave.Location.Y);
            var template = new BLL.Ts_Print_TemplateBLL().Get(new { id = _id_template }).FirstOrDefault();
            var list = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);
            // Stored JSON of null leaves every checkbox checked, as BuildContent created them.
            if (list == null) return;


            foreach (object item in this.content.Controls)
            {
                if (item is CheckBox check)
                {
                    // A field absent from the saved list was hidden when it was saved, because
                    // btnSave_Click stores only visible labels.
                    if (list.FirstOrDefault(t => t.Field == check.Name) == null)
                    {
                        check.Checked = false;
                        // The checkbox handler is wired to Click, which setting Checked in code
                        // does not raise, so the colour, image and preview visibility are applied
                        // by calling it directly.
                        CheckBoxCheckedChanged(check, null);
                    }
                    else
                    {
                        check.Checked = true;
                        CheckBoxCheckedChanged(check, null);
                    }
                }
            }
        }

        /// <summary>
        /// 返回按钮事件
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            NavbarController navbarctl = new NavbarController();
            navbarctl.FrmMain.Redirect(navbarctl.FrmSetting);
        }
        /// <summary>
        /// Switches paper width, then loads the first type-3 template of that width and rebuilds
        /// the preview and list from it.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {

            // Starts at 0 but every branch assigns 58 or 80; anything other than the 58mm label
            // counts as 80mm.
            int size = 0;
            if (sender.Equals(rdoPaper58mm))
            {
                this.rdoPaper58mm.Image = UI.Properties.Resources.btn_radio_on;
                this.rdoPaper80mm.Image = UI.Properties.Resources.btn_radio;
                size = 58;
                this.canvas.Width = 232;
            }
            else
            {
                this.rdoPaper80mm.Image = UI.Properties.Resources.btn_radio_on;
                this.rdoPaper58mm.Image = UI.Properties.Resources.btn_radio;
                size = 80;
                this.canvas.Width = 320;
            }


            _template = new BLL.Ts_Print_TemplateBLL().Get(new
            {
                size = size,
                type = 3
            }).FirstOrDefault();
            BuildContent();
            // Rebuilds the list for the new width; the first template returned becomes the
            // highlighted entry.
            BuildTemplateName(_template);
        }

        /// <summary>
        /// 生成模板
        /// </summary>
        private void BuildContent()
        {

            canvas.Location = new Point((PNLFILL.Width - this.canvas.Width) / 2, this.canvas.Location.Y);
            // Used here only for font size and bold; whether a field is shown is decided
            // afterwards by ReadTemplate.
            var templist = JsonConvert.DeserializeObject<List<TemplateAttribute>>(_template.Attribute);
            // The sort values set the top-to-bottom order of the preview; only quantity and item
            // name are reordered below.
            List<DataSourceModel> listview = new List<DataSourceModel>()
            {
                new DataSourceModel(){ name = "桌/牌号" , field = "paihao", data = "桌/牌号:A001",sort =20 },
                new DataSourceModel(){ name = "堂食/外卖" , field = "mc_type", data = "堂食",sort =30 },
                new DataSourceModel(){ name = "单号" , field = "dh", data = "单号:10008375897832748927",sort =40 },
                new DataSourceModel(){ name = "时间" , field = "rq", data = "时间:2021-01-18 09:00:09",sort =50 },
                new DataSourceModel(){ name = "数量" , field = "sl", data = "数量" ,sort =60 },
                new DataSourceModel(){ name = "品名" , field = "mc", data = "品名" ,sort =70 },
                new DataSourceModel(){ name = "口味/加料 " , field = "tastes", data = "常规；微辣；加蒜*2；加底*1" ,sort =80 },
                new DataSourceModel(){ name = "备注" , field = "bz", data = "少放点油",sort =90},
                new DataSourceModel(){ name = "操作员" , field = "mc_jbr", data = "收银员：张三" ,sort =100 },
            };

            foreach (var item in listview)
            {
                var _temp = templist.FirstOrDefault(t => t.Field == item.field);
                if (_temp != null)
                {
                    item.fontsize = (float)_temp.FontSize;
                    item.bold = _temp.Bold;
                }
                else
                {
                    // A field missing from the saved attributes falls back to 14 pixels, not bold.
                    item.fontsize = 14;
                }
            }
            // For templates with id "2" or "4", quantity and name swap sort values, 60 and 70
            // becoming 70 and 60, so the name comes before the quantity.
            if (_template.Id == "2" || _template.Id == "4")
            {
                foreach (var item in listview)
                {
                    if (item.field == "sl")
                        item.sort = 70;
                    else if (item.field == "mc")
                        item.sort = 60;
                }
            }

            // Every checkbox is recreated as checked; ReadTemplate later unchecks those the saved
            // template omits.
            this.content.Controls.Clear();
            CheckBox cb = null;
            foreach (var item in listview)
            {
                // Name holds the field key, and CheckBoxCheckedChanged finds the matching preview
                // label as "xp_" plus that key.
                cb = new CheckBox()
                {
                    Text = item.name,
                    Name = item.field,
                    Tag = item.data,
                    Appearance = System.Windows.Forms.Appearance.Button,
                    BackgroundImageLayout = System.Windows.Forms.ImageLayout.None,
                    Checked = true,
                    CheckState = System.Windows.Forms.CheckState.Checked,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(0, 153, 255),
                    Image = UI.Properties.Resources.check_on,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Location = new System.Drawing.Point(202, 419),
                    Size = new System.Drawing.Size(170, 29),
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                    Margin = new Padding(0, 0, 0, 5)
                };
                cb.FlatAppearance.BorderColor = System.Drawing.Color.White;
                cb.FlatAppearance.BorderSize = 0;
                cb.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
                cb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
                cb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
                this.content.Controls.Add(cb);
                // Wired to Click rather than CheckedChanged, so only user clicks reach it; code
                // that sets Checked must call the handler itself.
                cb.Click += new System.EventHandler(this.CheckBox_CheckedChanged);
            }

            this.content.AutoScroll = true;
            this.content.AutoScrollMinSize = new Size(170, 450);
            // Subtracts the canvas padding of 10 on each side; example: 320 gives 300, 232 gives
            // 212.
            int labW = canvas.Width - 20;

            this.canvas.Controls.Clear();
            // The canvas flows left to right, so narrow labels share a row: table number and
            // dine-in/takeaway, then quantity and item name.
            foreach (var item in listview.OrderBy(t => t.sort))
            {
                var stext = item.data;
                var stringSize = this.CreateGraphics().MeasureString(stext, new Font("微软雅黑", item.fontsize, FontStyle.Regular));
                // The measured text height becomes the label height, so larger fonts give taller
                // rows.
                int labH = (int)stringSize.Height;
                var lab = new Label
                {
                    Size = new System.Drawing.Size(labW, labH),
                    Margin = new Padding(0),
                    Font = new Font(PublicUtil.DefaultFontName, item.fontsize, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Name = "xp_" + item.field,
                    Text = item.data,
                    Tag = item.name,
                };



                if (item.field == "paihao")
                {
                    // Example: 80mm gives (int)(300*0.7) = 210, 58mm gives (int)(212*0.7) = 148.
                    lab.Width = (int)(labW * 0.7d);
                }
                else if (item.field == "mc_type")
                {
                    // The remainder of the row: 300-210 = 90 at 80mm, (int)(212-148.4) = 63 at
                    // 58mm, so the two labels fit on one line.
                    lab.Width = (int)(labW - labW * 0.7);
                    lab.Font = new Font(PublicUtil.DefaultFontName, item.fontsize, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                }
                else if (item.field == "sl")
                {
                    // Takes 40% of the row, e.g. (int)(300-180) = 120 at 80mm; the height 50
                    // leaves room for the sample line docked below the caption.
                    lab.Width = (int)(labW - labW * 0.6);
                    lab.Height = 50;
                    lab.TextAlign = ContentAlignment.TopLeft;
                    // The separator goes above whichever of quantity or name comes first, so both
                    // branches check for it and only the first one adds it.
                    var line1 = canvas.Controls.Find("line1", false).FirstOrDefault();
                    if (line1 == null)
                    {
                        Label linelab = new Label
                        {
                            Size = new System.Drawing.Size(labW, 15),
                            Margin = new Padding(0),
                            Font = new Font(PublicUtil.DefaultFontName, 14F, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                            Name = "line1",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = "----------------------------------------------------------",
                            Tag = item.name,
                        };
                        canvas.Controls.Add(linelab);
                    }
                    // A child of the field label, not of the canvas, so the canvas search for
                    // "line1" finds only the separator; its font is 4 pixels larger than the field
                    // font.
                    Label sllab = new Label
                    {
                        Size = new System.Drawing.Size(lab.Width, labH),
                        Margin = new Padding(0),
                        Font = new Font(PublicUtil.DefaultFontName, item.fontsize + 4, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                        Name = "line1",
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = "1份",
                        Dock = DockStyle.Bottom
                    };
                    lab.Controls.Add(sllab);
                }
                else if (item.field == "mc")
                {
                    // The other 60% of the row, e.g. 180 at 80mm, pairing with the quantity label.
                    lab.Width = (int)(labW * 0.6d);
                    lab.Height = 50;
                    lab.TextAlign = ContentAlignment.TopLeft;
                    if (canvas.Controls.Find("line1", false).FirstOrDefault() == null)
                    {
                        Label linelab = new Label
                        {
                            Size = new System.Drawing.Size(labW, 15),
                            Margin = new Padding(0),
                            Font = new Font(PublicUtil.DefaultFontName, 14F, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                            Name = "line1",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = "----------------------------------------------------------",
                            Tag = item.name,
                        };
                        canvas.Controls.Add(linelab);
                    }
                    Label mclab = new Label
                    {
                        Size = new System.Drawing.Size(lab.Width, labH),
                        Margin = new Padding(0),
                        Font = new Font(PublicUtil.DefaultFontName, item.fontsize + 4, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                        Name = "line1",
                        TextAlign = ContentAlignment.MiddleLeft,
                        Text = "手撕包菜",
                        Dock = DockStyle.Bottom
                    };
                    lab.Controls.Add(mclab);
                }
                else if (item.field == "mc_jbr")
                {
                    // Adds one separator above the operator line, the last field by sort.
                    if (canvas.Controls.Find("line2", false).FirstOrDefault() == null)
                    {
                        Label linelab = new Label
                        {
                            Size = new System.Drawing.Size(labW, 15),
                            Margin = new Padding(0),
                            Font = new Font(PublicUtil.DefaultFontName, 14F, item.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                            Name = "line2",
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = "----------------------------------------------------------",
                            Tag = item.name,
                        };
                        canvas.Controls.Add(linelab);
                    }
                }
                this.canvas.Controls.Add(lab);
                // Only field labels get the handler, so separators and sample sublabels cannot be
                // selected.
                lab.MouseDown += Ctl_MouseDown;
            }

        }
        /// <summary>
        /// Selection is recorded by making a label red; the font-size box and bold toggle find
        /// their target by that colour.
        /// </summary>
        private void Ctl_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is Label lab)
            {
                var item = this.canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
                if (item != null)
                {
                    // Paint handlers run in subscription order; re-adding the white border handler
                    // moves it after the red one, so the white border is drawn last and covers the
                    // red.
                    item.ForeColor = Color.FromArgb(51, 51, 51);
                    item.Paint -= Label_Paint;
                    item.Paint += Label_Paint;
                }
                lab.Focus();
                lab.ForeColor = Color.Red;
                // Removing before adding keeps one subscription and moves the red border handler
                // to the end, so it draws over any white one.
                lab.Paint -= RedColor_Paint;
                lab.Paint += RedColor_Paint;
                this.lblSize.Text = lab.Font.Size.ToString();
                // Setting Checked here raises btnBold_CheckedChanged when the value changes, which
                // reapplies the same weight to the just-selected label.
                this.btnBold.Checked = lab.Font.Bold;
            }
        }

        /// <summary>
        /// 事件：红色边框
        /// </summary>
        private void RedColor_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel red rectangle around the whole label.
            Label lab = sender as Label;
            var col = Color.Red;
            Rectangle rect = new
                Rectangle(0, 0, lab.Width, lab.Height);
            //绘制边框颜色和样式
            ControlPaint.DrawBorder(e.Graphics, rect, col, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 事件：白色边框
        /// </summary>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label lab = sender as Label;
            Rectangle rect = new Rectangle(0, 0, lab.Width, lab.Height);
            //绘制边框颜色和样式
            ControlPaint.DrawBorder(e.Graphics, rect, System.Drawing.Color.White, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 事件:字体大小修改
        /// </summary>

        private void lblSize_KeyUp(object sender, KeyEventArgs e)
        {
            // Uses the red label chosen in Ctl_MouseDown; with none selected, each key release
            // shows a prompt.
            var item = this.canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (item == null)
            {
                new Utility.Messages("请先选中修改的项", false).ShowDialog();
                return;
            }
            // Non-numeric text leaves 0, which with negatives is ignored by the check below.
            int.TryParse((sender as TextBox).Text, out int txtsize);
            if (txtsize <= 0) return;
            // Keeps the font name and style and changes only the pixel size.
            item.Font = new Font(item.Font.Name, txtsize, item.Font.Style, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// 事件：加粗
        /// </summary>
        private void btnBold_CheckedChanged(object sender, EventArgs e)
        {
            // Acts on the red-marked label; without one it shows a prompt and the toggle stays
            // changed.
            var item = this.canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (item == null)
            {
                new Utility.Messages("请先选中修改的项", false).ShowDialog();
                return;
            }
            if (this.btnBold.Checked)
            {
                this.btnBold.Image = UI.Properties.Resources.btn_check_on;
                // The style is set to Bold or Regular outright, so any other style flags on the
                // label are dropped.
                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Bold, GraphicsUnit.Pixel);
            }
            else
            {
                this.btnBold.Image = UI.Properties.Resources.btn_check_off;
                item.Font = new Font(item.Font.Name, item.Font.Size, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// 事件：选中禁用
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Click adapter; by the time Click fires, the checkbox has already toggled its Checked
            // value.
            CheckBoxCheckedChanged(sender, null);
        }
        /// <summary>
        /// 事件：选中禁用
        /// </summary>
        private void CheckBoxCheckedChanged(object sender, TemplateAttribute item)
        {
            CheckBox ck = (CheckBox)sender;
            if (ck.Checked)
            {
                ck.ForeColor = Color.FromArgb(0, 153, 255);
                ck.Image = UI.Properties.Resources.check_on;
            }
            else
            {
                ck.ForeColor = Color.FromArgb(51, 51, 51);
                ck.Image = UI.Properties.Resources.check_off;
            }
            var this_lab = this.canvas.Controls.Find("xp_" + ck.Name, false).FirstOrDefault();
            if (this_lab != null)
            {
                // Visibility is what Save and ReadTemplate rely on: hidden labels are left out of
                // the saved JSON.
                this_lab.Visible = ck.Checked;
            }
        }
        /// <summary>
        /// 保存事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty canvas has nothing to save, so the user is prompted instead.
            if (this.canvas.Controls.Count <= 0)
            {
                using (Utility.Messages msg = new Utility.Messages("请设置模板数据", false))
                {
                    msg.ShowDialog();
                    return;
                }
            }
            List<TemplateAttribute> list = new List<TemplateAttribute>();
            foreach (var item in this.canvas.Controls)
            {
                // Only visible direct children of the canvas are written, so unchecked fields are
                // left out of the JSON.
                if (item is Label label && label.Visible)
                {
                    list.Add(new TemplateAttribute
                    {
                        Field = label.Name.Remove(0, "xp_".Length),
                        Bold = label.Font.Bold,
                        FontFamily = label.Font.Name,
                        FontSize = (int)label.Font.Size,
                        StringAlignment = label.TextAlign.ToString(),
                        LocationX = label.Location.X,
                        LocationY = label.Location.Y
                    });
                }
            }

            // Keeps id, name and size from the current template; only the attribute JSON changes,
            // and the type is always 3.
            var mo = new Ts_Print_Template()
            {
                Attribute = JsonConvert.SerializeObject(list),
                Id = this._template.Id,
                Name = this._template.Name,
                Size = this._template.Size,
                Type = 3,
            };

            var ret = new Ts_Print_TemplateBLL().Update(mo);
            this._template = mo;

            // Rebuilds from the JSON just produced, then ReadTemplate re-reads it from the store
            // by id to restore checkbox state.
            BuildContent();
            ReadTemplate(_template.Id);
            if (ret > 0)
            {

                // Updates the highlighted list entry's Tag so clicking it again uses the saved
                // template.
                var lablist = (this.tabback.Controls.Find<Label>(false)).FirstOrDefault(t => t.BackColor == System.Drawing.Color.FromArgb(85, 155, 225));
                if (lablist != null)
                {
                    lablist.Tag = this._template;
                }
                using (Utility.Messages msg = new Utility.Messages("保存成功", false))
                {
                    msg.ShowDialog();
                }
            }

        }
        /// <summary>
        /// 事件：当前模板应用到当前打印机
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            // Without a printer config there is nothing to attach the template to.
            if (this._model == null)
            {
                using (Utility.Messages msg = new Utility.Messages("请先添加打印机再使用模板", true, false, null, null, 5))
                {
                    msg.ShowDialog(this);
                    return;
                }
            }
            this._model.id_template = this._template.Id;
            new Ts_Print_ConfigBLL().Update(this._model);

            NavbarController navbarctl = new NavbarController();
            // A new config form is assigned before redirecting, so the settings page opens with
            // fresh content.
            NavbarController._FrmSetting = new FrmSettingKitchenConfig();
            navbarctl.FrmMain.Redirect(navbarctl.FrmSetting);
        }


        #region 释放资源

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components before the base form releases its resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///  修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PNLTOP = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.HEAD = new System.Windows.Forms.Panel();
            this.lblPaperWidth = new System.Windows.Forms.Label();
            this.rdoPaper58mm = new System.Windows.Forms.Label();
            this.rdoPaper80mm = new System.Windows.Forms.Label();
            this.PNLBOTTOM = new System.Windows.Forms.Panel();
            this.btnUse = new Utility.XLabel();
            this.footline = new System.Windows.Forms.Label();
            this.PNLLEFT = new System.Windows.Forms.Panel();
            this.tabback = new System.Windows.Forms.FlowLayoutPanel();
            this.canvas = new System.Windows.Forms.FlowLayoutPanel();
            this.PNLFILL = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.PNLRIGHT = new System.Windows.Forms.Panel();
            this.ATTRBG = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.TextBox();
            this.LINE = new System.Windows.Forms.Panel();
            this.content = new System.Windows.Forms.FlowLayoutPanel();
            this.contenttitle = new System.Windows.Forms.Label();
            this.btnBold = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PNLTOP.SuspendLayout();
            this.HEAD.SuspendLayout();
            this.PNLBOTTOM.SuspendLayout();
            this.PNLLEFT.SuspendLayout();
            this.PNLFILL.SuspendLayout();
            this.PNLRIGHT.SuspendLayout();
            this.ATTRBG.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLTOP
            // 
            this.PNLTOP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PNLTOP.Controls.Add(this.btnReturn);
            this.PNLTOP.Controls.Add(this.lblTitle);
            this.PNLTOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNLTOP.Location = new System.Drawing.Point(0, 0);
            this.PNLTOP.Name = "PNLTOP";
            this.PNLTOP.Size = new System.Drawing.Size(954, 50);
            this.PNLTOP.TabIndex = 0;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Image = global::UI.Properties.Resources.set_back;
            this.btnReturn.Location = new System.Drawing.Point(30, 8);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(65, 34);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = " 返回";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnReturn.Click += new System.EventHandler(this.Return_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 70, 0);
            this.lblTitle.Size = new System.Drawing.Size(954, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "厨打小票模板设计";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HEAD
            // 
            this.HEAD.BackColor = System.Drawing.Color.White;
            this.HEAD.Controls.Add(this.lblPaperWidth);
            this.HEAD.Controls.Add(this.rdoPaper58mm);
            this.HEAD.Controls.Add(this.rdoPaper80mm);
            this.HEAD.Dock = System.Windows.Forms.DockStyle.Top;
            this.HEAD.Location = new System.Drawing.Point(0, 50);
            this.HEAD.Name = "HEAD";
            this.HEAD.Size = new System.Drawing.Size(954, 65);
            this.HEAD.TabIndex = 0;
            // 
            // lblPaperWidth
            // 
            this.lblPaperWidth.BackColor = System.Drawing.Color.White;
            this.lblPaperWidth.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaperWidth.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPaperWidth.Location = new System.Drawing.Point(30, 11);
            this.lblPaperWidth.Margin = new System.Windows.Forms.Padding(0);
            this.lblPaperWidth.Name = "lblPaperWidth";
            this.lblPaperWidth.Size = new System.Drawing.Size(80, 40);
            this.lblPaperWidth.TabIndex = 0;
            this.lblPaperWidth.Text = "纸张宽度";
            this.lblPaperWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoPaper58mm
            // 
            this.rdoPaper58mm.BackColor = System.Drawing.Color.White;
            this.rdoPaper58mm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPaper58mm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoPaper58mm.Image = global::UI.Properties.Resources.btn_radio_on;
            this.rdoPaper58mm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoPaper58mm.Location = new System.Drawing.Point(110, 11);
            this.rdoPaper58mm.Margin = new System.Windows.Forms.Padding(0);
            this.rdoPaper58mm.Name = "rdoPaper58mm";
            this.rdoPaper58mm.Size = new System.Drawing.Size(102, 40);
            this.rdoPaper58mm.TabIndex = 0;
            this.rdoPaper58mm.Text = "58mm宽度";
            this.rdoPaper58mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoPaper58mm.Click += new System.EventHandler(this.Radio_Click);
            // 
            // rdoPaper80mm
            // 
            this.rdoPaper80mm.BackColor = System.Drawing.Color.White;
            this.rdoPaper80mm.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPaper80mm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rdoPaper80mm.Image = global::UI.Properties.Resources.btn_radio;
            this.rdoPaper80mm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoPaper80mm.Location = new System.Drawing.Point(241, 11);
            this.rdoPaper80mm.Margin = new System.Windows.Forms.Padding(0);
            this.rdoPaper80mm.Name = "rdoPaper80mm";
            this.rdoPaper80mm.Size = new System.Drawing.Size(101, 40);
            this.rdoPaper80mm.TabIndex = 0;
            this.rdoPaper80mm.Text = "80mm宽度";
            this.rdoPaper80mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoPaper80mm.Click += new System.EventHandler(this.Radio_Click);
            // 
            // PNLBOTTOM
            // 
            this.PNLBOTTOM.BackColor = System.Drawing.Color.White;
            this.PNLBOTTOM.Controls.Add(this.btnUse);
            this.PNLBOTTOM.Controls.Add(this.footline);
            this.PNLBOTTOM.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLBOTTOM.Location = new System.Drawing.Point(0, 663);
            this.PNLBOTTOM.Name = "PNLBOTTOM";
            this.PNLBOTTOM.Size = new System.Drawing.Size(954, 60);
            this.PNLBOTTOM.TabIndex = 0;
            // 
            // btnUse
            // 
            this.btnUse._BackColor = System.Drawing.Color.FromArgb(243, 150, 26);
            this.btnUse._Border = 0;
            this.btnUse._BorderColor = System.Drawing.Color.White;
            this.btnUse._ForeColor = System.Drawing.Color.White;
            this.btnUse._Radius = 15;
            this.btnUse.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUse.Location = new System.Drawing.Point(30, 10);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(116, 40);
            this.btnUse.TabIndex = 0;
            this.btnUse.Text = "使用模板";
            this.btnUse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // footline
            // 
            this.footline.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.footline.Dock = System.Windows.Forms.DockStyle.Top;
            this.footline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.footline.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.footline.Location = new System.Drawing.Point(0, 0);
            this.footline.Margin = new System.Windows.Forms.Padding(0);
            this.footline.Name = "footline";
            this.footline.Size = new System.Drawing.Size(954, 1);
            this.footline.TabIndex = 0;
            // 
            // PNLLEFT
            // 
            this.PNLLEFT.BackColor = System.Drawing.Color.White;
            this.PNLLEFT.Controls.Add(this.tabback);
            this.PNLLEFT.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNLLEFT.Location = new System.Drawing.Point(0, 115);
            this.PNLLEFT.Name = "PNLLEFT";
            this.PNLLEFT.Size = new System.Drawing.Size(193, 548);
            this.PNLLEFT.TabIndex = 0;
            // 
            // tabback
            // 
            this.tabback.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.tabback.Location = new System.Drawing.Point(30, 0);
            this.tabback.Name = "tabback";
            this.tabback.Size = new System.Drawing.Size(161, 1);
            this.tabback.TabIndex = 0;
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.Transparent;
            this.canvas.BackgroundImage = global::UI.Properties.Resources.set_smallticket;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.canvas.Location = new System.Drawing.Point(59, 23);
            this.canvas.Name = "canvas";
            this.canvas.Padding = new System.Windows.Forms.Padding(10);
            this.canvas.Size = new System.Drawing.Size(274, 441);
            this.canvas.TabIndex = 0;
            // 
            // PNLFILL
            // 
            this.PNLFILL.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.PNLFILL.Controls.Add(this.btnSave);
            this.PNLFILL.Controls.Add(this.canvas);
            this.PNLFILL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLFILL.Location = new System.Drawing.Point(193, 115);
            this.PNLFILL.Name = "PNLFILL";
            this.PNLFILL.Size = new System.Drawing.Size(393, 548);
            this.PNLFILL.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.White;
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(149, 493);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PNLRIGHT
            // 
            this.PNLRIGHT.BackColor = System.Drawing.Color.White;
            this.PNLRIGHT.Controls.Add(this.label2);
            this.PNLRIGHT.Controls.Add(this.btnBold);
            this.PNLRIGHT.Controls.Add(this.ATTRBG);
            this.PNLRIGHT.Controls.Add(this.LINE);
            this.PNLRIGHT.Controls.Add(this.content);
            this.PNLRIGHT.Controls.Add(this.contenttitle);
            this.PNLRIGHT.Dock = System.Windows.Forms.DockStyle.Right;
            this.PNLRIGHT.Location = new System.Drawing.Point(586, 115);
            this.PNLRIGHT.Name = "PNLRIGHT";
            this.PNLRIGHT.Size = new System.Drawing.Size(368, 548);
            this.PNLRIGHT.TabIndex = 5;
            // 
            // ATTRBG
            // 
            this.ATTRBG.BackgroundImage = global::UI.Properties.Resources.labelattr;
            this.ATTRBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ATTRBG.Controls.Add(this.label1);
            this.ATTRBG.Controls.Add(this.lblSize);
            this.ATTRBG.Location = new System.Drawing.Point(0, 0);
            this.ATTRBG.Name = "ATTRBG";
            this.ATTRBG.Size = new System.Drawing.Size(168, 95);
            this.ATTRBG.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "字号";
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.White;
            this.lblSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSize.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSize.Location = new System.Drawing.Point(57, 62);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(90, 19);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "14";
            this.lblSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lblSize_KeyUp);
            // 
            // LINE
            // 
            this.LINE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LINE.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.LINE.Location = new System.Drawing.Point(169, 0);
            this.LINE.Name = "LINE";
            this.LINE.Size = new System.Drawing.Size(1, 548);
            this.LINE.TabIndex = 4;
            // 
            // content
            // 
            this.content.Location = new System.Drawing.Point(187, 40);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(180, 508);
            this.content.TabIndex = 3;
            // 
            // contenttitle
            // 
            this.contenttitle.BackColor = System.Drawing.Color.White;
            this.contenttitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.contenttitle.ForeColor = System.Drawing.Color.FromArgb(85, 155, 225);
            this.contenttitle.Location = new System.Drawing.Point(187, 0);
            this.contenttitle.Margin = new System.Windows.Forms.Padding(0);
            this.contenttitle.Name = "contenttitle";
            this.contenttitle.Size = new System.Drawing.Size(80, 40);
            this.contenttitle.TabIndex = 0;
            this.contenttitle.Text = "内容设置";
            // 
            // btnBold
            // 
            this.btnBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnBold.BackColor = System.Drawing.Color.White;
            this.btnBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBold.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.BorderSize = 0;
            this.btnBold.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBold.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBold.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnBold.Image = global::UI.Properties.Resources.btn_check_off;
            this.btnBold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBold.Location = new System.Drawing.Point(48, 103);
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(44, 29);
            this.btnBold.TabIndex = 16;
            this.btnBold.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBold.UseVisualStyleBackColor = false;
            this.btnBold.CheckedChanged += new System.EventHandler(this.btnBold_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(9, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "加粗";
            // 
            // FrmSettingKitchen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(954, 723);
            this.Controls.Add(this.PNLFILL);
            this.Controls.Add(this.PNLLEFT);
            this.Controls.Add(this.PNLRIGHT);
            this.Controls.Add(this.HEAD);
            this.Controls.Add(this.PNLTOP);
            this.Controls.Add(this.PNLBOTTOM);
            this.KeyPreview = true;
            this.Name = "FrmSettingKitchen";
            this.Text = "厨打小票模板设计";
            this.Load += new System.EventHandler(this.FrmPrintTemplateKitchen_Load);
            this.PNLTOP.ResumeLayout(false);
            this.HEAD.ResumeLayout(false);
            this.PNLBOTTOM.ResumeLayout(false);
            this.PNLLEFT.ResumeLayout(false);
            this.PNLFILL.ResumeLayout(false);
            this.PNLRIGHT.ResumeLayout(false);
            this.PNLRIGHT.PerformLayout();
            this.ATTRBG.ResumeLayout(false);
            this.ATTRBG.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel PNLTOP;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnReturn;
        private System.Windows.Forms.Panel PNLBOTTOM;
        private Utility.XLabel btnUse;
        private System.Windows.Forms.Label lblPaperWidth;
        private System.Windows.Forms.Panel HEAD;
        private System.Windows.Forms.Label footline;
        private System.Windows.Forms.Panel PNLLEFT;
        private System.Windows.Forms.Label rdoPaper58mm;
        private System.Windows.Forms.Label rdoPaper80mm;
        private System.Windows.Forms.Panel PNLFILL;
        /// <summary>
        /// Preview area; its direct child labels are what Save serialises.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel canvas;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Panel PNLRIGHT;
        private System.Windows.Forms.Label contenttitle;
        /// <summary>
        /// Template list; the highlighted label's Tag holds the open template.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel tabback;
        /// <summary>
        /// Field checkboxes, rebuilt by BuildContent on each template or width change.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel content;
        private System.Windows.Forms.Panel LINE;
        private System.Windows.Forms.Panel ATTRBG;
        /// <summary>
        /// Font-size input; it shows the selected label's size and applies a new size on key up.
        /// </summary>
        private System.Windows.Forms.TextBox lblSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Bold toggle; it reflects and changes the weight of the red-selected preview label.
        /// </summary>
        private System.Windows.Forms.CheckBox btnBold;
    }
}

/*
 * Runs a label print template designer. Draggable Labels sit on a canvas panel; each is either a
 * data field toggled from the checkbox list or free text typed into a temporary TextBox. The
 * selected label is marked only by a red ForeColor, and the size, font, bold, nudge and Delete
 * handlers all find it by that colour before changing it. Load fixes the pixel scale, builds the
 * field and font lists, creates the canvas, lists type-4 templates as tabs and binds the current
 * one. Save turns every visible canvas Label into JSON attributes and stores them with the canvas
 * size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;

namespace UI
{
    public partial class FrmSettingLabel : FormBase
    {
        /// <summary>
        /// Font for the ruler numbers drawn by SetXAxis and SetYAxis, 10 px in the default family.
        /// </summary>
        readonly Font font = new Font(PublicUtil.DefaultFontName, 10, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Grey pen shared by the frame rectangle and every ruler tick.
        /// </summary>
        readonly Pen pen = new Pen(Color.FromArgb(94, 94, 94));
        /// <summary>
        /// Scale applied to each ruler offset. At 1, tick positions equal the running sum of
        /// pxwidth.
        /// </summary>
        readonly float c = 1;
        public FrmSettingLabel(Ts_Print_Config_Query model,Ts_Print_Template template)
        {
            // InitializeComponent does not create canvas. canvas stays null until the Load handler
            // builds it, so every handler that touches canvas needs Load to have run first.
            InitializeComponent();
            Name = "FrmSetting";
            _model = model;
            // _template must not be null. The Load handler and BindTemplate read _template.Id
            // without a check.
            _template = template;
        }

        #region canvas
        /// <summary>
        /// 重绘Canvas场景
        /// </summary>
        private void CanvasBase_Paint(object sender, PaintEventArgs e)
        {
            // Paint handler for the area around the canvas: draws a frame and then both rulers
            // with the same Graphics.
            Graphics objGraphics = e.Graphics;

            //设置画布的大小和定位
            Rectangle rectangle = new Rectangle();
            // The 20 px inset leaves room for the rulers on the top and left. For a 240×160
            // canvasbase the frame is (20,20,200,120), the same size as a 50×30 canvas at 4 px per
            // unit.
            rectangle.X = 20;
            rectangle.Y = 20;
            rectangle.Width = canvasbase.Width - 40;
            rectangle.Height = canvasbase.Height - 40;

            //这个方法是为了把绘制出的小票区在大Pannel上面中显示到正中，坐标(0轴线位置)的定义是从x=0,Y=0开始的
            objGraphics.DrawRectangle(pen, rectangle);
            // Drawn after the frame so the ticks appear on top of the frame's top and left edges.
            SetXAxis(ref objGraphics, canvasbase);
            SetYAxis(ref objGraphics, canvasbase);
        }

        /// <summary>
        /// 设置横轴
        /// </summary>
        /// <param name="objGraphics"></param>
        /// <param name="panel"></param>
        private void SetXAxis(ref Graphics objGraphics, Panel panel)
        {
            // Tick lines run from y 5, 11 or 14 down to y 20, so long, medium and short ticks
            // share a common bottom edge.
            int intDefultX = 20;
            int intDefultY = 5;
            int intHeight = 20;
            int intLength = 20; //设定唯独一个刻度的长度范围
            float XAxis = 0; //根据纸张的总长度自动计算出的刻度轴线的位置
            float temXAxis = XAxis;
            int intCount = 0;
            double numbers = checkPaperWidth;
            int i = 0;
            // One tick per pxwidth pixels until the drawable width is used up. With pxwidth 4 and
            // a 240 px panel, ticks are drawn at offsets 0, 4, …, 200.
            while (temXAxis <= panel.Width - 40)
            {
                // Every tenth tick is long and numbered. With pxwidth 4 that is every 40 px, and
                // the first one at offset 40 is labelled checkPaperWidth + 10.
                if (intCount == 10)
                {
                    objGraphics.DrawLine(pen, intDefultX + temXAxis, intDefultY, intHeight + temXAxis, intLength);
                    intCount = 0;
                    numbers += 10;
                    // The number is shifted 15 px left of its tick so it sits roughly centred over
                    // it.
                    objGraphics.DrawString(numbers.ToString(), font, new SolidBrush(Color.FromArgb(94, 94, 94)), intDefultX + temXAxis - 15, 0);
                }
                else if (intCount == 5)
                {
                    // The fifth tick of each group is medium length, starting 6 px lower than a
                    // long tick.
                    objGraphics.DrawLine(pen, intDefultX + temXAxis, intDefultY + 6, intHeight + temXAxis, intLength);
                }
                else
                {
                    objGraphics.DrawLine(pen, intDefultX + temXAxis, intDefultY + 9, intHeight + temXAxis, intLength);

                }
                // The counter goes up after drawing, so the tick at offset 0 is short and the
                // count reaches 10 on the eleventh tick.
                intCount++;
                XAxis = XAxis + pxwidth;
                // The position is recomputed from the unscaled sum each step, so c scales the
                // whole ruler without accumulating rounding from earlier steps.
                temXAxis = XAxis * c;
                i++;
            }
        }

        /// <summary>
        /// 设置纵轴
        /// </summary>
        /// <param name="objGraphics"></param>
        /// <param name="panel"></param>
        private void SetYAxis(ref Graphics objGraphics, Panel panel)
        {
            // Mirror of SetXAxis on the left edge: x and y swap roles, and ticks run from x 5, 11
            // or 14 across to x 20.
            int intDefultX = 5;
            int intDefultY = 20;
            int intHeight = 20;
            int intLength = 20; //设定唯独一个刻度的长度范围
            int intCount = 0;
            float YAxis = 0; //根据纸张的总长度自动计算出的刻度轴线的位置
            float temYAxis = YAxis;
            double numbers = checkPaperHeight;
            int i = 0;
            StringFormat format = new StringFormat();
            // Vertical text flow rotates the ruler numbers so they fit in the narrow left margin.
            format.FormatFlags = StringFormatFlags.DirectionVertical;
            // Stops once the offset passes the panel height minus the 40 px of margins.
            while (temYAxis <= panel.Height - 40)
            {
                if (intCount == 10)
                {
                    objGraphics.DrawLine(pen, intDefultX, intDefultY + temYAxis, intHeight, intLength + temYAxis);
                    intCount = 0;
                    numbers += 10;
                    // Numbers are drawn at x 0, 8 px below their tick, in the rotated text
                    // direction.
                    objGraphics.DrawString(numbers.ToString(), font, new SolidBrush(Color.FromArgb(94, 94, 94)), 0, temYAxis + 8, format);
                }
                else if (intCount == 5)
                {
                    objGraphics.DrawLine(pen, intDefultX + 6, intDefultY + temYAxis, intHeight, intLength + temYAxis);
                }
                else
                {
                    objGraphics.DrawLine(pen, intDefultX + 9, intDefultY + temYAxis, intHeight, intLength + temYAxis);
                }
                intCount++;
                YAxis += pxwidth;
                temYAxis = YAxis * c;
                i++;
            }
        }

        /// <summary>
        /// 鼠标按下文本绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen cursor position at press time. Label_MouseMove measures drag deltas from this
            // point.
            _Point = Cursor.Position;
            Label label = (Label)sender;
            // The previously selected label is the first canvas Label with a red ForeColor.
            // Because selection is tracked only by colour, it must be cleared here to keep at most
            // one red label.
            Label tag = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (tag != null)
            {
                tag.ForeColor = Color.FromArgb(51, 51, 51);
                // Removing before adding keeps a single Label_Paint subscription however often a
                // label is selected.
                tag.Paint -= Label_Paint;
                tag.Paint += Label_Paint;
            }
            // Focus goes to the label so the text box that was being edited loses focus and its
            // LostFocus conversion runs.
            label.Focus();
            label.ForeColor = Color.Red;
            label.BringToFront();
            // The property boxes are filled from the label. Sizes are in pixels, because every
            // label font is created with GraphicsUnit.Pixel.
            lblSize.Text = label.Font.Size.ToString();
            label.Paint -= RedColor_Paint;
            label.Paint += RedColor_Paint;
            lblWidth.Text = label.Width.ToString();
            lblHeight.Text = label.Height.ToString();
            lblFamily.Text = label.Font.Name;
            lblSize.Text = label.Font.Size.ToString();
            // If this changes the value, btnBold_CheckedChanged runs. The label is already red at
            // this point, so it rebuilds this label's font with its own bold state.
            btnBold.Checked = label.Font.Bold;
            if (btnBold.Checked)
            {
                btnBold.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                btnBold.Image = Properties.Resources.btn_check_off;
            }
        }

        /// <summary>
        /// 移动label位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Delta since the last press or move event, both taken in screen coordinates.
                // Example: the cursor goes from (500,300) to (505,298), so the label moves by
                // (+5,−2).
                int X = Cursor.Position.X - _Point.X;
                int Y = Cursor.Position.Y - _Point.Y;
                if (sender is Label label)
                {
                    label.Location = new Point(label.Location.X + X, label.Location.Y + Y);
                    // The reference point moves with the cursor, so each event applies only the
                    // movement since the previous event.
                    _Point = Cursor.Position;
                }
            }
        }

        /// <summary>
        /// 添加label红边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedColor_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            Rectangle r = new Rectangle(0, 0, label.Width, label.Height);
            // Draws a one-pixel red outline over the label after its normal paint, to show the
            // selection on screen.
            ControlPaint.DrawBorder(e.Graphics, r, Color.Red, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 添加label白边
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            Rectangle r = new Rectangle(0, 0, label.Width, label.Height);
            // White one-pixel outline, the unselected counterpart to RedColor_Paint.
            ControlPaint.DrawBorder(e.Graphics, r, Color.White, ButtonBorderStyle.Solid);
        }
        #endregion

        /// <summary>
        /// 数据源
        /// </summary>
        private void BuildDataSource()
        {
            // Fixed field list. name becomes the checkbox caption, and field becomes the checkbox
            // Name. That Name is copied to canvas labels and saved as TemplateAttribute.Field, so
            // BindTemplate can re-tick fields from a saved template.
            List<DataSourceModel> ds = new List<DataSourceModel>(){
                new DataSourceModel(){name="桌/牌号",field="paihao",data="A001",  sort=20},
                new DataSourceModel(){name="堂食/外卖",field="flag_type",  data="堂食",sort=30},
                new DataSourceModel(){name="页码",field="ym",data="1/3",sort=35},
                new DataSourceModel(){name="单号",field="dh",data="10008375897832748927",sort=40},
                new DataSourceModel(){name="时间",field="rq",  data="2021-01-18 09:00:09",sort=50},
                new DataSourceModel(){name="数量",field="sl",  data="数量",sort=60},
                new DataSourceModel(){name="品名",field="mc",  data="品名",sort=70},
                new DataSourceModel(){name="口味/加料 ",field="tastes",data="常规；加冰；加糖*2；",sort=80},
                new DataSourceModel(){name="备注",field="mxbz",  data="少放点油",sort=90},
                new DataSourceModel(){name="操作员",field="mc_jbr",  data="张三",sort=100},
                new DataSourceModel(){name="金额",field="je",  data="18.80",sort=110},
                new DataSourceModel(){name="店铺名称",field="shopname",  data="XXXXXXXX门店",sort=120},
            }.ToList();
            // Cleared first so that running this again does not duplicate the checkboxes.
            content.Controls.Clear();
            CheckBox cache = null;
            foreach (var d in ds)
            {
                cache = new CheckBox
                {
                    Text = d.name,
                    Name = d.field,
                    Appearance = System.Windows.Forms.Appearance.Button,
                    BackgroundImageLayout = System.Windows.Forms.ImageLayout.None,
                    Checked = false,
                    CheckState = CheckState.Unchecked,
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Image = Properties.Resources.check_off,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Size = new Size(170, 29),
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    UseVisualStyleBackColor = true,
                    Margin = new Padding(0, 0, 0, 5)
                };
                cache.FlatAppearance.BorderColor = Color.White;
                cache.FlatAppearance.BorderSize = 0;
                cache.FlatAppearance.CheckedBackColor = Color.White;
                cache.FlatAppearance.MouseDownBackColor = Color.White;
                cache.FlatAppearance.MouseOverBackColor = Color.White;
                content.Controls.Add(cache);
                // Wired to Click, not CheckedChanged. Only a user click adds or removes a canvas
                // label. When BindTemplate or the Delete key sets Checked in code, no canvas label
                // is created or removed.
                cache.Click += CheckBox_CheckedChanged;
            }
            content.AutoScroll = true;
            content.AutoScrollMinSize = new Size(170, 450);
        }

        /// <summary>
        /// 模板复选框状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // By the time Click fires, the CheckBox has already toggled Checked. The branch
            // therefore reflects the state the user just chose.
            if (checkBox.Checked)
            {
                checkBox.ForeColor = Color.FromArgb(0, 153, 255);
                checkBox.Image = Properties.Resources.check_on;
            }
            else
            {
                checkBox.ForeColor = Color.FromArgb(51, 51, 51);
                checkBox.Image = Properties.Resources.check_off;
            }
            if (checkBox.Checked)
            {
                int w = canvas.Width - 2;
                // The new field label starts at the canvas origin with the field key as its Name.
                // That Name lets unchecking find it again and Save store it as Field.
                Label cache = new Label
                {
                    AutoEllipsis = true,
                    AutoSize = true,
                    Text = checkBox.Text,
                    Name = checkBox.Name,
                    Padding = new Padding(3),
                    Location = new Point(0, 0),
                    BackColor = Color.White,
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(w, 20)
                };
                cache.MouseDown += Label_MouseDown;
                cache.MouseMove += Label_MouseMove;
                cache.Paint += Label_Paint;
                canvas.Controls.Add(cache);
                cache.BringToFront();
            }
            else
            {
                // Removes only the first label whose Name matches the field. The break also ends
                // the loop right after the collection changes, which foreach would not allow to
                // continue.
                foreach (Control r in canvas.Controls)
                {
                    if (r is Label c && c.Name.Equals(checkBox.Name))
                    {
                        canvas.Controls.Remove(c);
                        break;
                    }
                }
            }
        }
        #region button click

        /// <summary>
        /// Label绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddText_Click(object sender, EventArgs e)
        {
            canvas.SendToBack();
            // A temporary TextBox at the canvas origin collects the free text. It is replaced by a
            // Label when it loses focus.
            TextBox cache = new TextBox
            {
                Text = "请输入",
                Width = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = new Point(0, 0),
                ImeMode = System.Windows.Forms.ImeMode.On
            };
            canvas.Controls.Add(cache);
            // Focus is set before LostFocus is attached, so gaining focus here cannot trigger the
            // conversion early.
            cache.Focus();
            cache.LostFocus += TextBox_LostFocus;
            cache.BringToFront();
        }

        /// <summary>
        /// TextBox转换为Label文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            TextBox text = sender as TextBox;
            // The replacement Label takes the text and position of the TextBox. Every free-text
            // label is named custom_text, so all of them save with that same Field value.
            Label label = new Label
            {
                Text = text.Text,
                AutoSize = true,
                Padding = new Padding(3),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = text.Location,
                ImeMode = System.Windows.Forms.ImeMode.On,
                Name = "custom_text"
            };
            canvas.Controls.Add(label);
            // The Label is added before the TextBox is removed, so the canvas never loses the item
            // in between.
            canvas.Controls.Remove(text);
            label.MouseDown += Label_MouseDown;
            label.MouseMove += Label_MouseMove;
            // Double-click is the only route back to editing. Both conversions build new controls
            // with the default 14 px font.
            label.DoubleClick += Label_DoubleClick;
            label.BringToFront();
        }

        /// <summary>
        /// Label转TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_DoubleClick(object sender, EventArgs e)
        {
            Label label = sender as Label;
            TextBox t = new TextBox
            {
                Text = label.Text,
                Width = 100,
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                Location = label.Location,
                ImeMode = System.Windows.Forms.ImeMode.On
            };
            // Same swap in reverse. The new TextBox gets the LostFocus handler, so editing and
            // converting can repeat indefinitely.
            canvas.Controls.Add(t);
            canvas.Controls.Remove(label);
            t.Focus();
            t.LostFocus += TextBox_LostFocus;
            t.BringToFront();
        }
        /// <summary>
        /// 调整小票高度和宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CanvasSize_KeyUp(object sender, KeyEventArgs e)
        {
            // The boxes hold label size in the units shown beside them. Text that does not parse
            // becomes 0, which gives a zero-size canvas.
            int.TryParse(labelWidth.Text, out int w);
            int.TryParse(labelHeight.Text, out int h);
            // Units to pixels by pxwidth. For example, 50×30 at 4 px per unit gives a 200×120
            // canvas.
            canvas.Width = (int)(w * pxwidth);
            canvas.Height = (int)(h * pxwidth);
            // canvasbase is 40 px larger than the canvas to leave the 20 px ruler margin on each
            // side. The same sizing appears in Tab_Click, BindTemplate and Load.
            canvasbase.Width = canvas.Width + 40;
            canvasbase.Height = canvas.Height + 40;
            // Only the horizontal position is recentred. With MIDDLE 396 wide and canvasbase 240,
            // x becomes 78.
            canvasbase.Location = new Point((MIDDLE.Width - canvasbase.Width) / 2, canvasbase.Location.Y);
        }

        /// <summary>
        /// 调整label高度和宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelSize_KeyUp(object sender, KeyEventArgs e)
        {
            // Unlike the canvas size boxes, these values are plain pixels, because Label_MouseDown
            // fills them from label.Width and label.Height.
            int.TryParse(lblWidth.Text, out int w);
            int.TryParse(lblHeight.Text, out int h);
            Label label = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (label != null)
            {
                // AutoSize has to be turned off, or the label would resize itself to its text and
                // ignore the typed size.
                label.AutoSize = false;
                label.Height = h;
                label.Width = w;
            }
        }

        /// <summary>
        /// 更改label字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFamily_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            Label label = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (label == null)
            {
                return;
            }
            // Only the family changes. Size and style come from the current font, in pixel units
            // to match how every label font is created.
            label.Font = new Font(combo.Text, label.Font.Size, label.Font.Style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 移动label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveLocation_Click(object sender, EventArgs e)
        {
            Label label = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (label == null)
            {
                return;
            }
            int Y = label.Location.Y;
            int X = label.Location.X;
            if (sender is Label cache)
            {
                // The direction comes from the clicked control's Name, so renaming a nudge button
                // breaks its case. Example: btnUP becomes BTNUP and moves the label up one pixel.
                switch (cache.Name.ToUpper())
                {
                    case "BTNUP":
                        Y--;
                        break;
                    case "BTNDOWN":
                        Y++;
                        break;
                    case "BTNRIGHT":
                        X++;
                        break;
                    case "BTNLEFT":
                        X--;
                        break;
                }
            }

            label.Location = new Point(X, Y);
            // The drag reference is reset so a later drag measures from the current cursor.
            _Point = Cursor.Position;
        }

        /// <summary>
        /// 字体加粗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBold_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            // The image is swapped by hand because the checkbox is drawn as a flat button with no
            // visible check mark.
            if (checkbox.Checked)
            {
                checkbox.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                checkbox.Image = Properties.Resources.btn_check_off;
            }
            Label label = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (label == null)
            {
                return;
            }
            // The style becomes either Bold or Regular, so any other style flags on the font are
            // dropped.
            label.Font = new Font(label.Font.Name, label.Font.Size, checkbox.Checked ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 改变label文字大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSize_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox text = (TextBox)sender;
            // Non-numeric text parses to 0. That and any negative value are ignored, so a
            // half-typed or cleared box leaves the font unchanged.
            int.TryParse(text.Text, out int size);
            if (size <= 0)
            {
                return;
            }
            Label label = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
            if (label == null)
            {
                return;
            }
            label.Font = new Font(label.Font.Name, size, label.Font.Style, GraphicsUnit.Pixel);
        }
        #endregion

        #region 保存

        /// <summary>
        /// 返回功能键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Return_Click(object sender, EventArgs e)
        {
            NavbarController navbar = new NavbarController();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        /// <summary>
        /// 使用该模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUse_Click(object sender, EventArgs e)
        {
            // A null config means no printer is set up. The user is told and nothing is saved.
            if (_model == null)
            {
                using (Messages alert = new Messages("请先添加打印机再使用模板", true, false, null, null, 5))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            // The printer config is linked to the template open in the designer. The page is then
            // replaced with a new FrmSettingKitchenConfig before navigating, so the settings page
            // is rebuilt.
            _model.id_template = _template.Id;
            new Ts_Print_ConfigBLL().Update(_model);
            NavbarController navbar = new NavbarController();
            NavbarController._FrmSetting = new FrmSettingKitchenConfig();
            navbar.FrmMain.Redirect(navbar.FrmSetting);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The count includes any TextBox still being edited. Those are skipped below, so only
            // Labels are saved.
            if (canvas.Controls.Count <= 0)
            {
                using (Messages alert = new Messages("请设置模板数据", false))
                {
                    alert.ShowDialog();
                }
            }
            else
            {
                List<TemplateAttribute> attributes = new List<TemplateAttribute>();
                foreach (Control r in canvas.Controls)
                {
                    // Only visible Labels become attributes. Their Name is saved as Field, and
                    // position and size are saved in canvas pixels.
                    if (r is Label c && c.Visible == true)
                    {
                        attributes.Add(new TemplateAttribute
                        {
                            Field = c.Name,
                            Bold = c.Font.Bold,
                            Text = c.Text,
                            FontFamily = c.Font.Name,
                            FontSize = (int)c.Font.Size,
                            StringAlignment = c.TextAlign.ToString(),
                            LocationX = c.Location.X,
                            LocationY = c.Location.Y,
                            Width = c.Width,
                            Height = c.Height
                        });
                    }
                }
                // The template size is saved in the units typed in the header boxes, not in
                // pixels. BindTemplate converts it back with pxwidth.
                int.TryParse(labelWidth.Text, out int w);
                int.TryParse(labelHeight.Text, out int h);
                Ts_Print_Template template = new Ts_Print_Template
                {
                    Attribute = JsonConvert.SerializeObject(attributes, ""),
                    Id = _template.Id,
                    Name = _template.Name,
                    Size = 0,
                    Width = w,
                    Height = h,
                    Type = 4
                };
                int result = new Ts_Print_TemplateBLL().Update(template);
                // The confirmation appears only when the update reports more than zero. Otherwise
                // no message is shown.
                if (result > 0)
                {
                    using (Messages alert = new Messages("保存成功", true, false, null, null, 5))
                    {
                        alert.ShowDialog(this);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 点击TAB切换模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tab_Click(object sender, EventArgs e)
        {
            // The active tab is the one with the blue background. It is reset to the plain style
            // before the clicked tab is highlighted.
            Label shaw = tabback.Controls.Find<Label>(false).FirstOrDefault(t => t.BackColor == Color.FromArgb(85, 155, 225));
            if (shaw != null)
            {
                shaw.BackColor = Color.White;
                shaw.ForeColor = Color.FromArgb(81, 81, 81);
            }
            if (sender is Label lable)
            {
                lable.BackColor = Color.FromArgb(85, 155, 225);
                lable.ForeColor = Color.White;
                // Only a tab holding a template switches _template. The BindTemplate call below
                // then reloads that record by its Id.
                if (lable.Tag is Ts_Print_Template template)
                {
                    labelWidth.Text = template.Width.ToString();
                    labelHeight.Text = template.Height.ToString();
                    _template = template;
                }
                int.TryParse(labelWidth.Text, out int w);
                int.TryParse(labelHeight.Text, out int h);
                canvas.Width = (int)(w * pxwidth);
                canvas.Height = (int)(h * pxwidth);
                canvasbase.Width = canvas.Width + 40;
                canvasbase.Height = canvas.Height + 40;
                canvasbase.Location = new Point((MIDDLE.Width - canvasbase.Width) / 2, canvasbase.Location.Y);
                BindTemplate();
            }
        }

        /// <summary>
        /// 打印模板绑定
        /// </summary>
        private void BindTemplate()
        {
            // The template is reloaded by Id from storage, so edits that were not saved are
            // discarded.
            Ts_Print_Template template = new Ts_Print_TemplateBLL().Get(new { id = _template.Id }).FirstOrDefault();
            if (template != null)
            {
                labelWidth.Text = template.Width.ToString();
                labelHeight.Text = template.Height.ToString();
                int.TryParse(labelWidth.Text, out int w);
                int.TryParse(labelHeight.Text, out int h);
                canvas.Width = (int)(w * pxwidth);
                canvas.Height = (int)(h * pxwidth);
                canvasbase.Width = canvas.Width + 40;
                canvasbase.Height = canvas.Height + 40;
                canvasbase.Location = new Point((MIDDLE.Width - canvasbase.Width) / 2, canvasbase.Location.Y);
            }
            List<TemplateAttribute> attributes = JsonConvert.DeserializeObject<List<TemplateAttribute>>(template?.Attribute);
            // Everything on the canvas is cleared, including free-text labels and open text boxes,
            // before the saved attributes are rebuilt.
            canvas.Controls.Clear();
            if (attributes != null)
            {
                foreach (TemplateAttribute attribute in attributes)
                {
                    //创建Label
                    Label label = new Label
                    {
                        AutoEllipsis = true,
                        Text = attribute.Text.Trim() == "规格/口味/加料" ? "口味/加料" : attribute.Text,
                        Tag = attribute.Text,
                        Name = attribute.Field,
                        Padding = new Padding(3),
                        Location = new Point(attribute.LocationX, attribute.LocationY),
                        BackColor = Color.White,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                        Font = new Font(attribute.FontFamily, attribute.FontSize, attribute.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Width = attribute.Width,
                        Height = attribute.Height
                    };
                    label.MouseDown += Label_MouseDown;
                    label.MouseMove += Label_MouseMove;
                    label.Paint += Label_Paint;
                    canvas.Controls.Add(label);
                }
            }
            // A field checkbox is ticked when some saved attribute has a matching Field.
            // custom_text matches no checkbox. Colours are set here because setting Checked in
            // code does not run the Click handler.
            foreach (CheckBox checkbox in content.Controls)
            {
                if (attributes?.FirstOrDefault(t => t.Field == checkbox.Name) != null)
                {
                    checkbox.Checked = true;
                    checkbox.ForeColor = Color.FromArgb(0, 153, 255);
                    checkbox.Image = Properties.Resources.check_on;
                }
                else
                {
                    checkbox.Checked = false;
                    checkbox.ForeColor = Color.FromArgb(51, 51, 51);
                    checkbox.Image = Properties.Resources.check_off;
                }
            }
        }

        #region 绘制标签

        /// <summary>
        /// 打印小票加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintTemplateKitchen_Load(object sender, EventArgs e)
        {
            // Centres the save button horizontally in the middle pane, keeping its designer Y.
            btnSave.Location = new Point((MIDDLE.Width - btnSave.Width) / 2, btnSave.Location.Y);
            //获取小票像素单位
            Calcsale();
            //数据源加载
            BuildDataSource();
            //加载字体扩展库
            var fonts = new InstalledFontCollection();
            var systemFontFamilies = fonts.Families;
            for (int intIndex = 0; intIndex < systemFontFamilies.Length; intIndex++)
            {
                var item = systemFontFamilies[intIndex].Name;
                lblFamily.Items.Add(item);
            }
            // Selects the default family when it is installed, so the combo shows the font new
            // labels use.
            lblFamily.SelectedItem = PublicUtil.DefaultFontName;
            //设置画布打印区域
            canvas = new Panel
            {
                Name = "canvas",
                Width = (int)(50 * pxwidth),
                Height = (int)(30 * pxwidth),
                Location = new Point(21, 21),
                BackColor = Color.White
            };
            canvasbase.Controls.Add(canvas);
            canvasbase.Width = canvas.Width + 40;
            canvasbase.Height = canvas.Height + 40;
            // Clicking empty canvas takes focus, so a text box being edited loses focus and
            // becomes a Label.
            canvas.Click += (_o, _e) => { canvas.Focus(); };
            // Centred in the middle pane and raised 100 px. With a 548 px pane and a 160 px base,
            // y is 94.
            canvasbase.Location = new Point((MIDDLE.Width - canvasbase.Width) / 2, (MIDDLE.Height - canvasbase.Height) / 2 - 100);
            //选项卡
            List<Ts_Print_Template> list = new Ts_Print_TemplateBLL().Get(new { type = 4 });
            foreach (var d in list)
            {
                Label label = new Label
                {
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Size = new Size(160, 42),
                    Text = d.Name,
                    Tag = d,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Margin = new Padding(1, 1, 0, 0)
                };
                label.Click += Tab_Click;
                // The tab for the template this form was opened with starts highlighted.
                if (_template.Id == d.Id)
                {
                    label.BackColor = Color.FromArgb(85, 155, 225);
                    label.ForeColor = Color.White;
                }
                tabback.Controls.Add(label);
            }
            // Each tab is 42 px plus a 1 px top margin. Three templates give a 130 px strip.
            tabback.Size = new Size(161, 43 * list.Count + 1);
            // Runs last, after the checkboxes, canvas and pxwidth exist, because binding needs all
            // three.
            BindTemplate();
        }

        /// <summary>
        /// 获取DPI
        /// </summary>
        private void Calcsale()
        {
            PictureBox p = new PictureBox();
            IntPtr screenDC = System.Drawing.Graphics.FromHwnd(p.Handle).GetHdc();
            GetDeviceCaps(screenDC, 4);
            GetDeviceCaps(screenDC, 8);
            // Every pixel conversion uses pxwidth, so it must be set before any sizing. It is
            // fixed at 4 pixels per unit.
            pxwidth = 4;
        }
        #endregion

        #region 键盘删除功能键
        /// <summary>
        /// 删除功能键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintTemplateLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control. Pressing Delete in any
            // box also removes the selected label.
            if (e.KeyCode == Keys.Delete)
            {
                Label ctl = canvas.Controls.Find<Label>(false).FirstOrDefault(t => t.ForeColor == Color.Red);
                if (ctl != null)
                {
                    canvas.Controls.Remove(ctl);
                    // The matching field checkbox is unticked so the field can be added again.
                    // Free-text labels have no checkbox.
                    CheckBox checkbox = content.Controls.Find<CheckBox>(false).FirstOrDefault(t => t.Name == ctl.Name);
                    if (checkbox != null)
                    {
                        checkbox.Checked = false;
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the label height box and off any text being edited, which
                // triggers its conversion to a Label.
                lblHeight.Focus();
            }
        }
        #endregion
    }
}

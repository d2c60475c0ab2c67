/*
 * Builds and refreshes the order-line list of a WinForms screen. Build creates one page of empty,
 * hidden row panels, once per container. Fill reuses those rows, finds their child controls by
 * name and writes one page of Line records into them, and Statistical writes totals into labels
 * found under the container's parent. Selection lives in control state: the container's TabIndex
 * holds the selected xh, each row's TabIndex holds its own xh, the container's Tag holds the full
 * list, and the selected row is painted BackColor_select.
 */
using System.Linq;
using Model;
using Utility;
using Control = System.Windows.Forms.Control;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace UI
{
    /// <summary>
    /// Row builder and filler for the line list; the _sl_digit and _je_digit values passed to Digit
    /// below are not declared here and come from the ParamController base.
    /// </summary>
    public class BuildLineControls : ParamController
    {
        /// <summary>
        /// Cached row height in pixels, where zero means not loaded; while it stays zero the getter
        /// reads the setting again on every access, which also happens when the stored value parses
        /// to 0.
        /// </summary>
        static int _item_height = 0;
        public static int item_height
        {
            // Reads the line_item_height entry from the local settings on first use and shares it
            // with all instances; a missing, empty or non-integer value falls back to 80, so "60"
            // gives 60 and "abc" gives 80.
            get
            {
                //计算行高度
                if (_item_height == 0)
                {
                    BLL.Ts_LocalBLL BLL = new BLL.Ts_LocalBLL();
                    var _Line_HEIGHT = BLL.Get().FirstOrDefault(t => t.bm == "line_item_height")?.value;
                    int item_Height = 0;
                    if (!String.IsNullOrEmpty(_Line_HEIGHT) && int.TryParse(_Line_HEIGHT, out item_Height))
                    {
                        _item_height = item_Height;

                    }
                    else
                    {

                        _item_height = 80;
                    }
                }
                return _item_height;
            }
        }
        /// <summary>
        /// These row colours are static, so every instance shares them. Build overwrites them for
        /// the black skin, and the shown code never restores the light values. Line_MouseClick
        /// finds the selected row by comparing with BackColor_select, so that colour must not
        /// change between Fill and a click.
        /// </summary>
        public static Color ForeColor = Color.FromArgb(40, 40, 40);
        public static Color ForeColor_th = Color.FromArgb(121, 121, 121);
        public static Color BackColor_select = Color.FromArgb(223, 241, 255);
        public static Color BackColor_line = Color.FromArgb(228, 228, 228);

        /// <summary>
        /// Creates pagesize hidden rows, each 310 pixels wide and item_height tall. Fill and the
        /// click handler look up the child controls by name (content, ctl1–ctl6, tag1–tag7, ck,
        /// meal, action, no_top, no_bottom), so renaming any of them breaks those lookups.
        /// </summary>
        public void Build(FlowLayoutPanel container, int pagesize)
        {
            // Rows are built only once per container; a later call with another pagesize or layout
            // leaves the existing rows unchanged.
            if (container.Controls.Count > 0) return;
            container.Controls.Clear();

            // Font sizes for name, quantity, price, remark and old amount come from this layout
            // template; an empty or missing file uses a default Jsontemplate, and
            // ticket_Area.items is read below without null checks.
            string jsonString = JsonUtil.Readjson("CustomLayout\\", "layout.json");

            Jsontemplate jsontemplate = null;
            if (string.IsNullOrEmpty(jsonString))
            {
                jsontemplate = new Jsontemplate();
            }
            else
            {
                jsontemplate = JsonConvert.DeserializeObject<Jsontemplate>(jsonString);
            }
            //打开换肤设置对应皮肤
            if (Skin.skin_theme == "black")
            {
                // The black skin replaces the shared static colours, so rows built afterwards by
                // any instance use the dark palette.
                ForeColor = Color.White;
                ForeColor_th = Color.White;
                BackColor_select = Color.FromArgb(54, 85, 116);
                BackColor_line = Color.FromArgb(81, 81, 81);
            }


            //默认图片宽度
            int tagWidth = 22;
            //默认行距
            int lineDistance = 5;
            //默认标签字体大小
            int tag_font_size = 12;
            // At a row height of 50 or less, e.g. 50, tags become 50/2-2 = 23 pixels wide with
            // 10-pixel text and labels get 1-pixel vertical padding. Above 50 the 22-pixel tags,
            // 12-pixel text and 5-pixel padding stay, since the branch below 80 repeats the
            // default spacing.
            if (item_height <= 50)
            {
                lineDistance = 1;
                tagWidth = item_height / 2 - 2;
                tag_font_size = 10;
            }
            else if (item_height < 80)
            {
                lineDistance = 5;
            }
            //循环创建行
            for (int i = 1; i <= pagesize; i++)
            {
                #region 面板创建
                //每行的FlowLayoutPanel
                FlowLayoutPanel carPanel = new FlowLayoutPanel()
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(310, item_height),
                    BackColor = Color.Transparent,
                    Visible = false

                };
                // Each row is a flow panel named content that wraps its children onto 310-pixel
                // lines; it stays hidden until Fill gives it a line.
                container.Controls.Add(carPanel);

                //顶部外框面板
                Panel noTopPanel = new Panel()
                {
                    Name = "no_top",
                    Margin = new Padding(0),
                    Padding = new Padding(5, 0, 5, 0),
                    Size = new Size(3, item_height / 2),
                    BackColor = System.Drawing.Color.Transparent,

                };
                // The 3-pixel no_top and no_bottom strips sit at the row's left edge and turn red
                // when the row is selected.
                carPanel.Controls.Add(noTopPanel);

                //顶部内容面板
                Panel topPanel = new Panel()
                {
                    Margin = new Padding(0),
                    Padding = new Padding(5, 0, 5, 0),
                    Size = new Size(carPanel.Width - 3, item_height / 2),
                    BackColor = System.Drawing.Color.Transparent
                };
                // With the 3-pixel strip beside it, this 307-pixel top half fills one 310-pixel
                // flow line exactly, so the bottom pair wraps below it.
                carPanel.Controls.Add(topPanel);


                //底部外框面板
                Panel noBottomPanel = new Panel()
                {
                    Name = "no_bottom",
                    Margin = new Padding(0),
                    Padding = new Padding(5, 0, 5, 0),
                    Size = new Size(3, item_height - topPanel.Height - 1),
                    BackColor = System.Drawing.Color.Transparent,
                };
                // The bottom half is item_height minus the top half minus one. For example, 80
                // gives 40 and 39, leaving one pixel of the row for the separator line added last.
                carPanel.Controls.Add(noBottomPanel);

                //底部内容面板
                Panel noPanel = new Panel()
                {
                    Margin = new Padding(0),
                    Padding = new Padding(5, 0, 5, 0),
                    Size = new Size(carPanel.Width - 3, item_height - topPanel.Height - 1),
                    BackColor = System.Drawing.Color.Transparent
                };
                carPanel.Controls.Add(noPanel);
                #endregion
                #region 顶部内容面板设置

                //品名标签
                Label lbl1 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.goods_name.font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ForeColor,
                    Name = "ctl1",
                    Size = new System.Drawing.Size(50, topPanel.Height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "金汤肥牛",
                    Dock = DockStyle.Fill,
                    AccessibleName = "nolang"
                };
                // Fill overwrites the sample texts of ctl1 to ctl6; the tag labels keep the fixed
                // texts set here.
                topPanel.Controls.Add(lbl1);
                //选择框
                CheckBoxEx cbx = new CheckBoxEx()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ForeColor,
                    Name = "ck",
                    Size = new System.Drawing.Size(20, topPanel.Height),
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Left,
                    Visible = false
                };
                //赠
                Label tag1 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag1",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "赠",
                    Image = global::UI.Properties.Resources.tag_line_zs,
                    Dock = DockStyle.Left
                };
                //退
                Label tag2 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag2",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "退",
                    Image = global::UI.Properties.Resources.tag_line_tc,
                    Dock = DockStyle.Left
                };
                //等
                Label tag3 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag3",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "等",
                    Image = global::UI.Properties.Resources.tag_line_dj,
                    Dock = DockStyle.Left
                };
                //改
                Label tag4 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag4",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "改",
                    Image = global::UI.Properties.Resources.tag_line_gj,
                    Dock = DockStyle.Left
                };
                //折
                Label tag5 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag5",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "折",
                    Image = global::UI.Properties.Resources.tag_line_zk,
                    Dock = DockStyle.Left
                };
                //特
                Label tag6 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag6",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "特",
                    Image = global::UI.Properties.Resources.tag_line_tj,
                    Dock = DockStyle.Left
                };

                //赠转换成催
                Label tag7 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, tag_font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Name = "tag7",
                    Width = tagWidth,
                    Height = topPanel.Height,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "催",
                    Image = global::UI.Properties.Resources.tag_line_cc,
                    Dock = DockStyle.Left
                };

                //面板添加



                topPanel.Controls.Add(tag7);
                // Left-docked controls are laid out by their order in the collection, so adding
                // tag7 down to tag1 and then the check box fixes their left-to-right order beside
                // the filled name label; changing this order reorders the tags.
                topPanel.Controls.Add(tag6);
                topPanel.Controls.Add(tag5);
                topPanel.Controls.Add(tag4);
                topPanel.Controls.Add(tag3);
                topPanel.Controls.Add(tag2);
                topPanel.Controls.Add(tag1);
                topPanel.Controls.Add(cbx);
                // The handler counts checked rows; Fill detaches it while setting Checked so that
                // programmatic changes leave the count alone.
                cbx.CheckedChangeEvent += checkBoxEx_CheckedChangeEvent;
                //数量标签
                Label lbl2 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.quantity.font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ForeColor,
                    Name = "ctl2",
                    Size = new System.Drawing.Size(60, topPanel.Height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "1.00",
                    Dock = DockStyle.Right
                };
                // Quantity and unit price dock right, and the filled name label takes whatever
                // width they leave.
                topPanel.Controls.Add(lbl2);
                //单价标签
                Label lbl3 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.dj.font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ForeColor,
                    Name = "ctl3",
                    Size = new System.Drawing.Size(80, topPanel.Height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "¥168.00",
                    Dock = DockStyle.Right
                };
                topPanel.Controls.Add(lbl3);

                #endregion
                #region  底部内容面板设置

                //备注
                Label remark = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.bz.font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(255, 102, 0),
                    Name = "ctl4",
                    Size = new Size(210, noPanel.Height),
                    TextAlign = ContentAlignment.BottomLeft,
                    Padding = new Padding(0, 0, 0, 0),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "备注：",
                    Dock = DockStyle.Fill

                };
                // The orange remark fills the bottom half beside the right-docked returned
                // quantity and amount labels.
                noPanel.Controls.Add(remark);
                //退货数量标签
                Label lbl5 = new Label()
                {
                    AutoEllipsis = true,
                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.quantity.font_size, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ForeColor_th,
                    Name = "ctl5",
                    Size = new System.Drawing.Size(40, noPanel.Height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "-1",
                    Dock = DockStyle.Right
                };
                // Fill hides ctl5 and ctl6 unless the line's sl_tuicai is above zero.
                noPanel.Controls.Add(lbl5);
                //退货金额标签
                Label lbl6 = new Label()
                {
                    AutoEllipsis = true,

                    Font = new Font(PublicUtil.DefaultFontName, jsontemplate.ticket_Area.items.old_sum.font_size, FontStyle.Strikeout, GraphicsUnit.Pixel),
                    ForeColor = ForeColor_th,
                    Name = "ctl6",
                    Size = new System.Drawing.Size(66, noPanel.Height),
                    TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                    Padding = new Padding(0, lineDistance, 0, lineDistance),
                    Margin = new Padding(0),
                    BackColor = Color.Transparent,
                    Text = "¥168.00",
                    Dock = DockStyle.Right
                };
                noPanel.Controls.Add(lbl6);
                #endregion
                //存储套餐内容面板
                FlowLayoutPanel mealPanel = new FlowLayoutPanel()
                {
                    Name = "meal",
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(310, 0),
                    BackColor = Color.Transparent,
                    Visible = true
                };
                // The meal panel starts with zero height; Fill adds one 20-pixel row per package
                // item.
                carPanel.Controls.Add(mealPanel);
                //存储刷卡支付面板
                FlowLayoutPanel actionPanel = new FlowLayoutPanel()
                {
                    Name = "action",
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(310, 80),
                    BackColor = Color.Transparent,
                    Visible = false

                };
                // The action panel is created hidden at 80 pixels high, and Fill keeps it hidden.
                carPanel.Controls.Add(actionPanel);
                //carPanel 间隔
                Panel aaa = new Panel()
                {
                    Margin = new Padding(0, 0, 0, 0),
                    BackColor = BackColor_line,
                    Size = new Size(310, 1)
                };
                // A one-pixel separator in BackColor_line closes each row.
                carPanel.Controls.Add(aaa);
                //为每行的标签绑定点击事件处理
                foreach (Control panel in carPanel.Controls)
                {
                    foreach (Control label in panel.Controls)
                    {

                        label.MouseDown += Line_MouseClick;

                    }
                }

            }
        }

        /// <summary>
        /// 把明细行填进 Build 建好的行面板
        /// </summary>
        /// <param name="container">明细容器（Build 建好的行）</param>
        /// <param name="lines">全部明细</param>
        /// <param name="datas">本页要显示的明细；为空时按 pageindex、pagesize 从 lines 里取</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="pageindex">当前页</param>
        /// <param name="line">要选中的行；为空时保持原来选中的行</param>
        /// <param name="cutTotal">调用方传的是否重算合计；桌台点单（FrmTableOrder、FrmTableQc 传 false）也显示合计，合计每次都按明细重算</param>
        /// <param name="flag_type">1堂食 2外带（外带计打包费）</param>
        /// <param name="editTake">等叫选择：每行显示勾选框</param>
        /// <param name="editQc">起菜选择：只有等叫的行显示勾选框</param>
        public void Fill(FlowLayoutPanel container, List<Line> lines, List<Line> datas, int pagesize, int pageindex = 0, Line line = null, bool cutTotal = true, int flag_type = 1, bool editTake = false, bool editQc = false)
        {
            // A null list is treated as empty, which hides every row and zeroes the totals.
            if (lines == null)
                lines = new List<Line>();
            // Without an explicit page, the page is sliced from lines; for example, pageindex 2
            // and pagesize 8 skip 16 lines and take up to 8.
            if (datas == null)
                datas = lines.Skip(pageindex * pagesize).Take(pagesize).ToList();

            // The full list is stored on the container so Line_MouseClick can look up the clicked
            // line's quantity by xh.
            container.Tag = lines;
            // The container's TabIndex carries the selected xh across calls, so passing no line
            // keeps the earlier selection. If that xh is no longer in lines, no row is selected.
            // With duplicate xh values, the first match is used here and every row with that xh is
            // highlighted below.
            if (line != null)
                container.TabIndex = line.xh;
            Line selected = lines.FirstOrDefault(t => t.xh == container.TabIndex);

            // Rows past the end of the page data are hidden, e.g. 3 lines on an 8-row page leave
            // rows 4 to 8 invisible; items beyond the number of built rows are not shown.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Control carPanel = container.Controls[i];
                Line data = i < datas.Count ? datas[i] : null;
                if (data == null)
                {
                    carPanel.Visible = false;
                    continue;
                }
                // The row's TabIndex holds its line's xh, which the click handler copies to the
                // container as the new selection; the height is set back to item_height on every
                // fill.
                carPanel.TabIndex = data.xh;
                carPanel.Height = item_height;

                #region 顶部：品名、标签、数量、单价
                Control ctl1 = carPanel.Controls.Find("ctl1", true).FirstOrDefault();
                // The spec is appended in brackets when present, so mc "Beef" with gg "Large"
                // shows "Beef(Large)".
                if (ctl1 != null)
                    ctl1.Text = string.IsNullOrEmpty(data.gg) ? data.mc : $"{data.mc}({data.gg})";
                Control ctl2 = carPanel.Controls.Find("ctl2", true).FirstOrDefault();
                if (ctl2 != null)
                    ctl2.Text = data.sl.Digit(_sl_digit).ToString();
                Control ctl3 = carPanel.Controls.Find("ctl3", true).FirstOrDefault();
                if (ctl3 != null)
                    ctl3.Text = $"¥{data.dj.Digit(_je_digit)}";

                //赠 退 等 改 折 特 催
                bool[] tags = new bool[]
                {
                    data.dj == 0,
                    data.sl_tuicai > 0,
                    data.flag_zddj == 1,
                    data.flag_dj == 1,
                    data.flag_zk == 1,
                    data.dj_tj_cx > 0,
                    data.flag_cc == 1
                };
                // The flags follow the tag1–tag7 names: zero unit price, sl_tuicai above zero,
                // flag_zddj 1, flag_dj 1, flag_zk 1, dj_tj_cx above zero, flag_cc 1. Reordering
                // either side pairs tags with the wrong conditions.
                for (int t = 0; t < tags.Length; t++)
                {
                    Control tag = carPanel.Controls.Find("tag" + (t + 1), true).FirstOrDefault();
                    if (tag != null)
                        tag.Visible = tags[t];
                }

                CheckBoxEx ck = carPanel.Controls.Find("ck", true).FirstOrDefault() as CheckBoxEx;
                if (ck != null)
                {
                    // The box shows on every row when editTake is set, and with editQc only on
                    // rows whose flag_zddj is 1. A hidden box is always unchecked, whatever
                    // ischeck says.
                    ck.Visible = editTake || (editQc && data.flag_zddj == 1);
                    //程序设置勾选时不计入勾选数
                    ck.CheckedChangeEvent -= checkBoxEx_CheckedChangeEvent;
                    ck.Checked = ck.Visible && data.ischeck;
                    ck.CheckedChangeEvent += checkBoxEx_CheckedChangeEvent;
                }
                #endregion

                #region 底部：备注（口味、加料、备注）、退菜数量与金额
                List<string> remarks = new List<string>();
                // The remark joins taste options (kw), add-ons (jl) as text*quantity, and the
                // free-text bz, using a full-width semicolon. For example, kw "mild", add-on "egg"
                // with sl 2 and bz "no ice" give "mild；egg*2；no ice", with 2 formatted by Digit.
                // An empty taste string skips deserialization.
                Tastes tastes = string.IsNullOrEmpty(data.taste) ? null : JsonConvert.DeserializeObject<Tastes>(data.taste);
                if (tastes != null)
                {
                    if (tastes.kw != null)
                        remarks.AddRange(tastes.kw.Select(t => t.text));
                    if (tastes.jl != null)
                        remarks.AddRange(tastes.jl.Select(t => $"{t.text}*{t.sl.Digit(_sl_digit)}"));
                }
                if (!string.IsNullOrEmpty(data.bz))
                    remarks.Add(data.bz);
                Control ctl4 = carPanel.Controls.Find("ctl4", true).FirstOrDefault();
                if (ctl4 != null)
                    ctl4.Text = string.Join("；", remarks);

                Control ctl5 = carPanel.Controls.Find("ctl5", true).FirstOrDefault();
                Control ctl6 = carPanel.Controls.Find("ctl6", true).FirstOrDefault();
                if (ctl5 != null)
                {
                    // The returned quantity is shown with a leading minus, so sl_tuicai 1 shows as
                    // "-" plus its Digit form.
                    ctl5.Text = $"-{data.sl_tuicai.Digit(_sl_digit)}";
                    ctl5.Visible = data.sl_tuicai > 0;
                }
                if (ctl6 != null)
                {
                    ctl6.Text = $"¥{data.je_tuicai.Digit(_je_digit)}";
                    ctl6.Visible = data.sl_tuicai > 0;
                }
                #endregion

                #region 套餐内容（点开行时显示，每项20高）
                Control meal = carPanel.Controls.Find("meal", true).FirstOrDefault();
                if (meal != null)
                {
                    // Meal rows from the previous fill are removed first, so items never pile up
                    // across calls.
                    meal.Controls.Clear();
                    // taocan holds a JSON list of package items; an empty string gives no rows.
                    List<MealItem> items = string.IsNullOrEmpty(data.taocan) ? null : JsonConvert.DeserializeObject<List<MealItem>>(data.taocan);
                    foreach (MealItem item in items ?? new List<MealItem>())
                    {
                        Panel row = new Panel()
                        {
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Size = new Size(310, 20),
                            BackColor = Color.Transparent
                        };
                        Panel panelMealItem = new Panel()
                        {
                            Name = "panelMealItem",
                            Margin = new Padding(0),
                            Padding = new Padding(25, 0, 5, 0),
                            Dock = DockStyle.Fill,
                            BackColor = Color.Transparent
                        };
                        Label mc = new Label()
                        {
                            AutoEllipsis = true,
                            Font = new Font(PublicUtil.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = ForeColor_th,
                            Text = string.IsNullOrEmpty(item.gg) ? item.name : $"{item.name}({item.gg})",
                            TextAlign = ContentAlignment.MiddleLeft,
                            Dock = DockStyle.Fill,
                            AccessibleName = "nolang"
                        };
                        // The item quantity shown is the per-package quantity times the line
                        // quantity, e.g. item sl 2 on a line with sl 3 shows x6.
                        Label sl = new Label()
                        {
                            Font = new Font(PublicUtil.DefaultFontName, 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = ForeColor_th,
                            Text = $"x{(item.sl * data.sl).Digit(_sl_digit)}",
                            TextAlign = ContentAlignment.MiddleRight,
                            Size = new Size(60, 20),
                            Dock = DockStyle.Right
                        };
                        panelMealItem.Controls.Add(mc);
                        panelMealItem.Controls.Add(sl);
                        row.Controls.Add(panelMealItem);
                        meal.Controls.Add(row);
                        // These labels are created after Build wired its clicks, so they get the
                        // handler here; Line_MouseClick recognises them by their panelMealItem
                        // parent.
                        mc.MouseDown += Line_MouseClick;
                        sl.MouseDown += Line_MouseClick;
                    }
                    // Height is 20 pixels per item, e.g. three items give 60, while the panel
                    // stays hidden and the row keeps item_height.
                    meal.Height = 20 * meal.Controls.Count;
                    meal.Visible = false;
                }
                Control action = carPanel.Controls.Find("action", true).FirstOrDefault();
                if (action != null)
                    action.Visible = false;
                #endregion

                #region 选中行
                // The selected row, its meal panel and its meal item panels get BackColor_select,
                // and its side strips turn red. Every other row is reset to transparent, so an
                // earlier highlight does not linger.
                bool isSelected = selected != null && data.xh == selected.xh;
                carPanel.BackColor = isSelected ? BackColor_select : Color.Transparent;
                if (meal != null)
                    meal.BackColor = carPanel.BackColor;
                foreach (Control mealItem in carPanel.Controls.Find("panelMealItem", true))
                {
                    mealItem.BackColor = carPanel.BackColor;
                }
                Control noTop = carPanel.Controls.Find("no_top", true).FirstOrDefault();
                Control noBottom = carPanel.Controls.Find("no_bottom", true).FirstOrDefault();
                if (noTop != null)
                    noTop.BackColor = isSelected ? Color.Red : Color.Transparent;
                if (noBottom != null)
                    noBottom.BackColor = isSelected ? Color.Red : Color.Transparent;
                #endregion

                carPanel.Visible = true;
            }

            // The selected line's quantity is written to a linenum label found under the
            // container's parent; with no selection the label keeps its old text.
            Control parent = container.Parent;
            if (parent != null)
            {
                //整单数量显示选中行的数量
                Control lineNumlbl = parent.Controls.Find("linenum", true).FirstOrDefault();
                if (lineNumlbl != null && selected != null)
                    lineNumlbl.Text = selected.sl.ToString();
            }

            // Totals are recomputed from the full list, not only the visible page.
            Statistical(container, lines, flag_type);
        }

        /// <summary>
        /// Selects the row under the clicked control. For a top or bottom label,
        /// control.Parent.Parent is the row and one more level is the container. A meal label is
        /// first swapped for its meal row panel, so the same depth reaches the row (meal row, meal,
        /// row). The old selection is cleared, the clicked row is painted, its xh is stored in the
        /// container's TabIndex, and linenum is set from the list Fill stored in the container's
        /// Tag.
        /// </summary>
        void Line_MouseClick(object sender, MouseEventArgs e)
        {
            //sender转Control
            Control control = sender as Control;
            if (control.Parent.Name == "panelMealItem")
            {
                control = control.Parent.Parent;
            }
            //取出上次选中的
            var oldFlp = control.Parent.Parent.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == BackColor_select);

            // If several rows carry the select colour, only the first one found is cleared.
            if (oldFlp != null)
            {
                //把上次选中的颜色改为无色
                oldFlp.BackColor = Color.Transparent;
                Control[] mealPanle = oldFlp.Controls.Find("panelMealItem", true);
                if (mealPanle != null)
                {
                    foreach (Control mealItemPanel in mealPanle)
                    {
                        mealItemPanel.BackColor = Color.Transparent;
                    }
                    Control[] mealControl = oldFlp.Controls.Find("meal", true);
                    if (mealControl != null)
                        mealControl.First().BackColor = Color.Transparent;



                    Control noTop = oldFlp.Controls.Find("no_top", true).FirstOrDefault();
                    Control noBottom = oldFlp.Controls.Find("no_bottom", true).FirstOrDefault();
                    if (noTop != null)
                    {
                        noTop.BackColor = Color.Transparent;
                    }
                    if (noBottom != null)
                    {
                        noBottom.BackColor = Color.Transparent;
                    }

                }

            }
            // Keeping the clicked row's xh in the container's TabIndex lets the next Fill keep
            // this row selected.
            control.Parent.Parent.Parent.TabIndex = control.Parent.Parent.TabIndex;
            //当前点击的行颜色改为backcolor_select
            control.Parent.Parent.BackColor = BackColor_select;
            Control noTop1 = control.Parent.Parent.Controls.Find("no_top", true).FirstOrDefault();
            Control noBottom1 = control.Parent.Parent.Controls.Find("no_bottom", true).FirstOrDefault();
            if (noTop1 != null)
            {
                noTop1.BackColor = Color.Red;
            }
            if (noBottom1 != null)
            {
                noBottom1.BackColor = Color.Red;
            }

            // The meal panel and its item panels take the row colour, so the highlight covers the
            // package items too.
            Control[] mealPanle1 = control.Parent.Parent.Controls.Find("panelMealItem", true);
            if (mealPanle1 != null)
            {
                foreach (Control mealItemPanel in mealPanle1)
                {
                    mealItemPanel.BackColor = control.Parent.Parent.BackColor;
                }
                Control[] mealControl1 = control.Parent.Parent.Controls.Find("meal", true);
                if (mealControl1 != null)
                    mealControl1.First().BackColor = control.Parent.Parent.BackColor;

            }
            //设置整单数量
            Control lineNumlbl = control.Parent.Parent.Parent.Parent.Controls.Find("linenum", true).FirstOrDefault();
            // linenum is found under the container's parent, the same place Fill writes it.
            if (lineNumlbl != null)
            {
                if (control.Parent.Parent.Parent.Tag is List<Line> lines)
                {
                    Line line = lines.FirstOrDefault(t => t.xh == control.Parent.Parent.TabIndex);
                    lineNumlbl.Text = line.sl.ToString();
                }
            }
        }



        /// <summary>
        /// 明细行统计方法 flagType=1  flagType=2是否计算打包费
        /// </summary>
        /// <param name="container"></param>
        /// <param name="lines"></param>
        public void Statistical(Control container, List<Line> lines, int flagType = 1)
        {
            // Every label is found by name anywhere under the container's parent, and a missing
            // label is skipped. Any exception, such as one from a container without a parent, is
            // caught and ignored. Labels written before it keep their new text, and the rest stay
            // unchanged.
            try
            {
                Control parent = container.Parent;
                Control lblLineTotal = parent.Controls.Find("lineTotal", true).FirstOrDefault();
                //计算行总数
                if (lines == null)
                    lines = new List<Line>();

                // The count is the sum of quantities, not the number of lines; quantities 2 and
                // 1.5 give 3.5, shown between translated texts.
                if (lblLineTotal != null)
                    lblLineTotal.Text = $"{LangUtil.GetLanguageText("共")}{lines.Sum(t => t.sl).Digit(_sl_digit)}{LangUtil.GetLanguageText("份")}";

                //计算金额
                #region 金额明细重新计算
                decimal PackFee = 0;
                // The packing fee applies only to flagType 2 and is the sum of dj_dabao × sl, e.g.
                // 2 × 1 plus 1 × 3 gives 5.
                if (flagType == 2)
                    PackFee = lines.Sum(s => s.dj_dabao * s.sl);
                Control lblCashier = parent.Controls.Find("lblCashier", true).FirstOrDefault();
                // The total amount sums je and does not include the packing fee.
                if (lblCashier != null)
                    lblCashier.Text = $"{LangUtil.GetLanguageText("总金额")} ¥{lines.Sum(t => t.je).Digit(_je_digit)}";




                Control lblAmountTotal = parent.Controls.Find("lblAmountTotal", true).FirstOrDefault();
                // The amount due adds the packing fee to the summed je_ys, so je_ys 50 and 30 with
                // a fee of 5 give 85.
                if (lblAmountTotal != null)
                    lblAmountTotal.Text = $"{(lines.Sum(t => t.je_ys) + PackFee).Digit(_je_digit)}";

                Control lblYhTotal = parent.Controls.Find("lblYhTotal", true).FirstOrDefault();
                if (lblYhTotal != null)
                    lblYhTotal.Text = $"{LangUtil.GetLanguageText("优惠")} ¥{lines.Sum(t => t.je_yh_total).Digit(_je_digit)}";



                Control lblDabao = parent.Controls.Find("lblDabao", true).FirstOrDefault();
                if (lblDabao != null)
                {
                    // Each line's je_dabao is written only when a lblDabao control exists.
                    // flagType 2 sets it to dj_dabao × sl through Digit, and flagType 1 zeroes it.
                    // Any other flagType leaves both the label and the lines as they were.
                    if (flagType == 2)
                    {
                        lblDabao.Text = $"{LangUtil.GetLanguageText("打包费")} ¥{PackFee.Digit(_je_digit)}";
                        lines.ForEach(s =>
                        {
                            s.je_dabao = (s.dj_dabao * s.sl).Digit(_je_digit);
                        });
                    }
                    else if (flagType == 1)
                    {
                        lblDabao.Text = "";
                        lines.ForEach(s =>
                        {
                            s.je_dabao = 0;
                        });
                    }
                }
                #endregion

                //清除提示
                Control NotLine = parent.Controls.Find("NotLine", true).FirstOrDefault();
                Control lblRemark = parent.Controls.Find("lblRemark", true).FirstOrDefault();

                // With no lines, the NotLine hint is shown and lblRemark is cleared; with lines,
                // the hint is hidden and lblRemark is left alone.
                if (lines == null || lines.Count == 0)
                {
                    if (NotLine != null)
                    {
                        NotLine.Visible = true;
                    }
                    if (lblRemark != null)
                    {
                        lblRemark.Text = string.Empty;
                    }
                }
                else
                {
                    if (NotLine != null)
                    {
                        NotLine.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
                ;
            }


        }

        /// <summary>
        /// 行批注选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void checkBoxEx_CheckedChangeEvent(object sender, EventArgs e)
        {
            // The lblchecknum counter is found under the container's parent, four levels up from
            // the box: top panel, row, container, parent. Its text is parsed as the count, with
            // non-numeric text read as 0, and moved by one toward the new Checked state, so "3"
            // becomes "4" on check and "2" on uncheck.
            CheckBoxEx checkBoxEx = sender as CheckBoxEx;

            var ctl = checkBoxEx.Parent.Parent.Parent.Parent.Controls.Find("lblchecknum", true).FirstOrDefault();

            int num = 0;

            int.TryParse(ctl.Text, out num);
            if (checkBoxEx.Checked)
            {
                ctl.Text = (num + 1).ToString();
            }
            else
            {
                ctl.Text = (num - 1).ToString();
            }




        }
    }
}

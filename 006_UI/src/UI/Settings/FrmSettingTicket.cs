/*
 * Edits one of two stored receipt print templates (Id "100" or "200") and shows a live preview of
 * it. Load and the tab, import and preview handlers set the shared _template. They then run
 * ReadTemplate → BuildControls → FillControls: ReadTemplate copies the printer fields into the
 * controls, BuildControls rebuilds the preview canvas from a fixed list of sample lines, and
 * FillControls applies the saved attributes to both the editor controls and the preview labels.
 * Each preview label is named "xp_" plus a field that matches an editor control name, so every
 * edit handler finds its label by name. Save reads the visible preview labels back into a list of
 * TemplateAttribute and stores it with the printer settings under the current templateId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 小票模版设置
    /// </summary>
    public partial class FrmSettingTicket : FormBase
    {
        /// <summary>
        /// Windows spooler call that takes a printer name. PrintName_SelectedIndexChanged calls it
        /// and ignores the bool result.
        /// </summary>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);//设置默认打印机   

        /// <summary>
        /// 当前模版
        /// </summary>
        private Ts_Print_Template _template;

        /// <summary>
        /// 当前模版ID
        /// </summary>
        private string templateId = "100";

        /// <summary>
        /// 当前模版名
        /// </summary>
        private string templateName = "结账单模板";

        /// <summary>
        /// 当前模版类型
        /// </summary>
        private int templateType = 1;

        /// <summary>
        /// 窗体加载
        /// </summary>
        public FrmSettingTicket()
        {
            // InitializeComponent sets Name to "FrmSettingTicket"; the next line replaces it with
            // "FrmSetting".
            InitializeComponent();
            Name = "FrmSetting";
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            //打印机驱动
            var printerStyles = new ArrayList
            {
                new DictionaryEntry("驱动打印", "1"),
                new DictionaryEntry("免驱动打印", "2"),
                new DictionaryEntry("不打印", "0"),
            };
            // Each entry is a DictionaryEntry. Key is the text shown and Value is a string code
            // ("1", "2" or "0"), so SelectedValue is a string and ReadTemplate must assign
            // _template.Style in the same string form.
            printStyle.DataSource = printerStyles;
            printStyle.DisplayMember = "Key";
            printStyle.ValueMember = "Value";

            //打印机纸张
            var printerWidths = new ArrayList
            {
                new DictionaryEntry("58mm纸", "58"),
                new DictionaryEntry("80mm纸", "80"),
            };
            // SelectedValue is "58" or "80". BuildControls reads it as a string to choose the
            // canvas width, and btnSave_Click parses it to an int for Ts_Print_Template.Size.
            printPaperWidth.DataSource = printerWidths;
            printPaperWidth.DisplayMember = "Key";
            printPaperWidth.ValueMember = "Value";

            //默认打印机
            string defaultPrinter = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
            // The list holds only the names of local print queues. It becomes the DataSource of
            // printName, which is a DropDownList, so the user can pick only these names.
            List<string> printerNames = new List<string>();

            // The Local queue type limits the enumeration to queues installed on this machine.
            // PrintName_SelectedIndexChanged repeats the same query to resolve a name to its port.
            PrintServer printServer = new LocalPrintServer();
            PrintQueueCollection printQueues = printServer.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });
            foreach (PrintQueue printer in printQueues)
            {
                printerNames.Add(printer.Name);
            }
            // Binding a non-empty list can select its first item. That raises
            // SelectedIndexChanged, which fills printPort and calls SetDefaultPrinter before the
            // default printer name is applied below.
            printName.DataSource = printerNames;

            // On a DropDownList, setting Text selects the item with matching text. ReadTemplate
            // later overwrites this with the saved PrintName when a template exists.
            printName.Text = defaultPrinter;
            //小票模版
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();

            //读取模版
            ReadTemplate();
        }

        /// <summary>
        /// 读取模版
        /// </summary>
        private void ReadTemplate()
        {
            //打印设置
            if (_template != null)
            {
                // These assignments run only when a template row was found. With no row, the
                // controls keep their designer or earlier values, and BuildControls still runs so
                // the preview shows the sample layout.
                printStyle.SelectedValue = _template.Style;
                printPort.Text = _template.Port;
                printParam.Text = _template.Param;
                printName.Text = _template.PrintName;
                printCount.Text = _template.Count.ToString();
                printBlank.Text = _template.Blank.ToString();
                printSleep.Text = _template.Sleep.ToString();

                // Size is stored as an int, but the combo values are strings, so it is converted
                // with ToString. For example, 80 becomes "80" and selects the "80mm纸" entry.
                printPaperWidth.SelectedValue = _template.Size.ToString();
            }

            //默认小票样式
            BuildControls();
        }

        /// <summary>
        /// 构建模版
        /// </summary>
        private void BuildControls()
        {
            // The preview is rebuilt from scratch each time. Every handler that looks up "xp_…"
            // labels depends on this method having run first.
            canvas.Controls.Clear();
            //小票宽度
            var size = printPaperWidth.SelectedValue + string.Empty;
            // The canvas uses 4 pixels per millimetre of paper: "80" gives 320 px and any other
            // value, including "58", gives 232 px. No entry in printPaperWidth produces "76".
            if (size == "76")
            {
                canvas.Width = 76 * 4;
            }
            else if (size == "80")
            {
                canvas.Width = 80 * 4;
            }
            else
            {
                canvas.Width = 58 * 4;
            }

            //滚动要计算纵向滚动条宽度
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;

            // bw is the width inside the canvas's 10 px padding on each side. For 58 mm paper it
            // is 232 − 20 = 212 px, and every column width below is a fraction of it.
            var bw = canvas.Width - 10 - 10;//可用宽度
            // Row widths that add up to about bw share one FlowLayoutPanel row. For example, with
            // bw 212, paihao gets (int)127.2 = 127 and flag_type gets (int)84.8 = 84, so they sit
            // side by side. Entries with no width take bw and fill a whole row. Separator and
            // sample dish rows have no field, so their labels are all named "xp_" and
            // btnSave_Click skips them.
            var lines = new List<DataSourceModel>();
            if (templateId == "100")
            {
                // The sample list for template 100 has the pay rows and the hy_czkye balance row.
                // The list for template 200 leaves them out, so handlers that look up xp_hy_czkye
                // find nothing on that tab.
                lines = new List<DataSourceModel>
                {
                    new DataSourceModel {name = "", field="headpic"},
                    new DataSourceModel {name = "结账单", field = "head", fontsize = 20, textalign = 1 },
                    new DataSourceModel {name = "示例餐厅 示例分店", field="head1",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "",field="head2",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "",field="head3",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "桌/牌号:A001", field="paihao",width=(int)(bw*0.6)},
                    new DataSourceModel {name = "堂食", field="flag_type",width=(int)(bw - bw*0.6) },
                    new DataSourceModel {name = "人数: 2" , field="dinnerrs"},
                    new DataSourceModel {name = "单号: 1000200126111502136199" , field="dh"},
                    new DataSourceModel {name = "收银员: 张三" ,field="mc_jbr"},
                    new DataSourceModel {name = "时间:2020-10-31 13:35:21",field="rq" },
                    new DataSourceModel {name = "会员: 无",field="hy"  },
                    new DataSourceModel {name = "整单备注:无",field="head_bz"},
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "菜品",field="mc",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "数量",field="sl",width=(int)(bw*0.2),textalign = 2 },
                    new DataSourceModel {name = "金额",field="je",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "手撕包菜",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "1",width=(int)(bw*0.2), textalign = 2 },
                    new DataSourceModel {name = "24.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(常规; 微辣; 加蒜; 加底)",field="body_bz1" },
                    new DataSourceModel {name = "(改价: 30.00)",field="body_bz2" },
                    new DataSourceModel {name = "(折扣: 0.80)",field="body_bz3" },
                    new DataSourceModel {name = "金汤肥牛",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "1",width=(int)(bw*0.2), textalign = 2 },
                    new DataSourceModel {name = "39.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(备注: 少放点油)",field="body_bz4" },
                    new DataSourceModel {name = "五常大米饭",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "2",width=(int)(bw*0.2),textalign = 2 },
                    new DataSourceModel {name = "0.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(赠送)",field="body_bz5"},
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "合计数量 4",field="sl_total",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "合计金额 63.00",field="je_total",width=(int)(bw - bw*0.5),textalign = 2 },
                    new DataSourceModel {name = "打包费 5.00",field="je_dabao",width=bw},
                    new DataSourceModel {name = "优惠金额 10.00",field="je_yh",width=bw },
                    new DataSourceModel {name = "应付金额 58.00",field="je_ys",width=bw },
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "付款",width=(int)(bw*0.5) },
                    new DataSourceModel {name = "现金 100.00",field="pay_type",width=(int)(bw - bw*0.5),textalign = 2 },
                    new DataSourceModel {name = "找零 42.00", field="je_zh",textalign = 2 },
                    new DataSourceModel {name = "储值卡余额：0.00",width=(int)(bw*0.5),field="hy_czkye" },
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "谢谢惠顾!", field="foot1"},
                    new DataSourceModel {name = "", field="foot2" },
                    new DataSourceModel {name = "",field="foot3"},
                    new DataSourceModel {name = "",field="footpic"},
                };
            }
            else
            {
                //预结单
                lines = new List<DataSourceModel>
                {
                    new DataSourceModel {name = "", field="headpic"},
                    new DataSourceModel {name = "预结单", field = "head", fontsize = 20, textalign = 1 },
                    new DataSourceModel {name = "示例餐厅 示例分店", field="head1",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "",field="head2",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "",field="head3",fontsize = 16, textalign = 1 },
                    new DataSourceModel {name = "桌/牌号:A001", field="paihao",width=(int)(bw*0.6)},
                    new DataSourceModel {name = "堂食", field="flag_type",width=(int)(bw - bw*0.6) },
                    new DataSourceModel {name = "人数: 2" , field="dinnerrs"},
                    new DataSourceModel {name = "收银员: 张三" ,field="mc_jbr"},
                    new DataSourceModel {name = "下单时间:2020-10-31 13:35:21",field="rq" },
                    new DataSourceModel {name = "会员: 无",field="hy"  },
                    new DataSourceModel {name = "整单备注:无",field="head_bz"},
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "菜品",field="mc",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "数量",field="sl",width=(int)(bw*0.2),textalign = 2 },
                    new DataSourceModel {name = "金额",field="je",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "手撕包菜",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "1",width=(int)(bw*0.2), textalign = 2 },
                    new DataSourceModel {name = "24.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(常规; 微辣; 加蒜; 加底)",field="body_bz1" },
                    new DataSourceModel {name = "(改价: 30.00)",field="body_bz2" },
                    new DataSourceModel {name = "(折扣: 0.80)",field="body_bz3" },
                    new DataSourceModel {name = "金汤肥牛",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "1",width=(int)(bw*0.2), textalign = 2 },
                    new DataSourceModel {name = "39.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(备注: 少放点油)",field="body_bz4" },
                    new DataSourceModel {name = "五常大米饭",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "2",width=(int)(bw*0.2),textalign = 2 },
                    new DataSourceModel {name = "0.00",width=(int)(bw - bw*0.7),textalign = 2 },
                    new DataSourceModel {name = "(赠送)",field="body_bz5"},
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "合计数量 4",field="sl_total",width=(int)(bw*0.5)},
                    new DataSourceModel {name = "合计金额 63.00",field="je_total",width=(int)(bw - bw*0.5),textalign = 2 },
                    new DataSourceModel {name = "打包费 5.00",field="je_dabao",width=bw},
                    new DataSourceModel {name = "优惠金额 10.00",field="je_yh",width=bw },
                    new DataSourceModel {name = "应付金额 58.00",field="je_ys",width=bw },
                    new DataSourceModel {name = "----------------------------------------------------------------------------------" },
                    new DataSourceModel {name = "谢谢惠顾!", field="foot1"},
                    new DataSourceModel {name = "", field="foot2" },
                    new DataSourceModel {name = "",field="foot3"},
                    new DataSourceModel {name = "",field="footpic"},
                };
            }

            // None of the entries set sort, and OrderBy is stable, so the labels are added in list
            // order. That order fixes their flow positions and the LocationX/LocationY values
            // saved later.
            var max = lines.OrderBy((t) => { return t.sort; });
            foreach (DataSourceModel line in max)
            {
                #region 标签
                // A width of 0 means a full row of bw, and a fontsize of 0 means 14 px. textalign
                // 0 is left, 1 is centre and any other value is right, so the quantity and amount
                // columns (textalign 2) align right.
                var label = new Label
                {
                    Size = new Size((line.width == 0 ? bw : line.width), 20),
                    Margin = new Padding(0, 0, 0, 0),
                    Font = new Font(PublicUtil.DefaultFontName, (line.fontsize == 0 ? 14 : line.fontsize), FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    TextAlign = (line.textalign == 0 ? ContentAlignment.MiddleLeft : (line.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight)),
                    Name = "xp_" + line.field,
                    Text = line.name
                };
                //自动计算高度
                var text = label.Text;
                // The label height is the measured text height rounded to whole pixels. The width
                // set above stays fixed, so long text is cut off instead of wrapping to a taller
                // label.
                var stringSize = CreateGraphics().MeasureString(text, label.Font);
                label.Height = (int)Math.Round(stringSize.Height);

                // Lines with empty sample text (headpic, head2, head3, foot2, foot3, footpic)
                // start hidden. FillControls or the edit handlers show them once they get text or
                // an image.
                if (string.IsNullOrEmpty(label.Text))
                {
                    label.Visible = false;
                }

                canvas.Controls.Add(label);
                #endregion
            }

            // FillControls must run after the labels exist, because it finds xp_headpic and
            // xp_footpic by name and dereferences them.
            FillControls();
        }

        /// <summary>
        /// 填充模版数据
        /// </summary>
        private void FillControls()
        {
            // With no stored template, the preview keeps the built-in sample text and the editor
            // controls keep their current values.
            if (_template != null)
            {
                // Attribute holds the JSON list that btnSave_Click wrote, one entry per label that
                // was visible at save time. If it yields null, nothing below is applied.
                var attributes = _template?.Attribute.DeserializeObject<List<TemplateAttribute>>();
                if (attributes == null) return;

                #region 标题内容
                // Every TextBox in the header/footer group is cleared first, including the
                // PICHEAD/PICFOOT size boxes. A box with no matching attribute therefore stays
                // empty; for example, the picture size boxes remain blank when no picture was
                // saved.
                foreach (Control item in lblTitle3.Controls)
                {
                    if (item is TextBox box)
                    {
                        box.Text = string.Empty;

                        var template = attributes.FirstOrDefault((t) => { return t.Field == box.Name; });
                        if (template != null)
                        {
                            box.Text = template.Text;
                            // A null KeyEventArgs is passed because TextBox_KeyUp ignores it. The
                            // call copies the saved text to the preview label and shows or hides
                            // that label.
                            TextBox_KeyUp(box, null);
                        }

                        //字体大小
                        if (box.Name.Contains("_fontsize"))
                        {
                            // A font size box named "head1_fontsize" reads FontSize from the
                            // attribute whose Field is "head1". No attribute has the box's own
                            // name, so the box was emptied above and keeps the saved size only
                            // through this lookup.
                            var te = attributes.FirstOrDefault((t) => { return t.Field == box.Name.Replace("_fontsize", ""); });
                            if (te != null)
                            {
                                box.Text = te.FontSize.ToString();
                            }
                            // This call runs even when no attribute matched. The empty box then
                            // parses to 0, and because e is null, TextBoxFont_KeyUp fills the box
                            // from the label's current font size without showing a message.
                            TextBoxFont_KeyUp(box, null);
                        }

                    }
                    else if (item is CheckBox check && item.Name.Contains("_align"))
                    {
                        // An align checkbox maps to its field by dropping "_align", so head1_align
                        // reads the "head1" attribute. StringAlignment "1" means centred.
                        var template = attributes.FirstOrDefault((t) => { return t.Field == item.Name.Replace("_align", ""); });
                        if (template != null)
                        {
                            check.Checked = (template.StringAlignment == "1" ? true : false);
                        }
                        else
                        {
                            // If no attribute matches, the designer defaults are restored:
                            // foot1–foot3 are left-aligned (unchecked), and head lines and both
                            // pictures are centred. Changing Checked raises
                            // TextAlign_CheckedChanged or PictureAlign_CheckedChanged, which
                            // realigns the preview label, but only when the value actually
                            // changes.
                            if (item.Name.Contains("foot") && !item.Name.Contains("footpic"))
                            {
                                check.Checked = false;
                            }
                            else
                            {
                                check.Checked = true;
                            }
                        }
                    }

                }
                #endregion

                #region 图片
                // For pictures, Text holds the URL-token-encoded image file bytes that
                // AddPicture_Click produced, not display text.
                var headpic = attributes.FirstOrDefault((t) => { return t.Field == "headpic"; });
                var footpic = attributes.FirstOrDefault((t) => { return t.Field == "footpic"; });

                // Both labels are found with no null check. BuildControls always creates them, so
                // FillControls must not run on an empty canvas.
                var xp_headpic = canvas.Controls.Find("xp_headpic", false).FirstOrDefault() as Label;
                var xp_footpic = canvas.Controls.Find("xp_footpic", false).FirstOrDefault() as Label;
                if (headpic != null && !string.IsNullOrEmpty(headpic.Text))
                {
                    xp_headpic.Visible = true;
                    // The bytes are decoded back from the URL-token form and turned into an image.
                    // Tag keeps the encoded string so btnSave_Click can write it out again
                    // unchanged.
                    xp_headpic.Image = HttpServerUtility.UrlTokenDecode(headpic.Text).ToImage();
                    xp_headpic.TextAlign = (headpic.StringAlignment == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                    xp_headpic.Size = new Size(headpic.Width, headpic.Height);

                    PICHEAD_WIDTH.Text = headpic.Width.ToString();
                    PICHEAD_HEIGHT.Text = headpic.Height.ToString();
                    xp_headpic.Tag = headpic.Text;
                    // Centring is done with the left margin inside the flow panel, measured
                    // against the full canvas width. For example, a 100 px picture on a 232 px
                    // canvas gets (232 − 100) / 2 = 66 px; when left-aligned the margin is 0.
                    var left = (canvas.Width - xp_headpic.Width) / 2;
                    left = (headpic.StringAlignment == "1" ? left : 0);
                    xp_headpic.Margin = new Padding(left, 0, 0, 0);
                }
                else
                {
                    // Clearing Tag matters because btnSave_Click saves Tag as the picture text. A
                    // hidden label is skipped by Save anyway.
                    xp_headpic.Tag = null;
                    xp_headpic.Visible = false;
                }

                if (footpic != null && !string.IsNullOrEmpty(footpic.Text))
                {
                    xp_footpic.Tag = footpic.Text;
                    xp_footpic.Visible = true;
                    xp_footpic.Image = HttpServerUtility.UrlTokenDecode(footpic.Text).ToImage();
                    xp_footpic.TextAlign = (footpic.StringAlignment == "1" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                    xp_footpic.Size = new Size(footpic.Width, footpic.Height);

                    PICFOOT_WIDTH.Text = footpic.Width.ToString();
                    PICFOOT_HEIGHT.Text = footpic.Height.ToString();

                    var left = (canvas.Width - xp_footpic.Width) / 2;
                    left = (footpic.StringAlignment == "1" ? left : 0);
                    xp_footpic.Margin = new Padding(left, 0, 0, 0);
                }
                else
                {
                    xp_footpic.Tag = null;
                    xp_footpic.Visible = false;
                }
                #endregion

                // The canvas starts at the right panel height minus 60 px. It grows to the lowest
                // label's bottom plus 30 px when that exceeds the scroll panel, so canvaspanel's
                // AutoScroll can reach the last line. TextBox_KeyUp and TextBoxFont_KeyUp repeat
                // the same calculation.
                canvas.Height = right.Height - 30 * 2;
                var last = canvas.Controls.Find<Label>(false).OrderByDescending((t) => { return t.Location.Y; }).FirstOrDefault();
                if (last != null)
                {
                    var height = last.Location.Y + last.Height + 10 * 3;
                    if (height > canvaspanel.Height)
                    {
                        canvas.Height = height;
                    }
                }

                #region 明细内容
                foreach (var item in lblTitle4.Controls)
                {
                    if (item is CheckBox check)
                    {
                        // Contains is a substring test. body_bz is ticked when any of body_bz1 to
                        // body_bz5 was saved, and a box is unticked when no saved field contains
                        // its name, because hidden labels were never saved.
                        if (attributes.FirstOrDefault(t => t.Field.Contains(check.Name)) != null)
                        {
                            check.Checked = true;
                        }
                        else
                        {
                            check.Checked = false;
                        }
                        // The handler is called directly because assigning an unchanged Checked
                        // value raises no event. This keeps the icon, colour and label visibility
                        // in step even when the state did not change.
                        CheckBox_CheckedChanged(check, null);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        private void Return_Click(object sender, EventArgs e)
        {
            // A new FrmSetting is assigned to the static NavbarController._FrmSetting before
            // c.FrmMain is asked to redirect to c.FrmSetting.
            NavbarController c = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            c.FrmMain.Redirect(c.FrmSetting);
        }

        /// <summary>
        /// 切换模板
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            // The tab switch changes the three shared template fields that Save, Export, Import
            // and the tab's BuildControls branch all read. Template 100 is 结账单 (type 1) and every
            // other tab uses 200 / 预结单 (type 2).
            if (sender.Equals(tab1))
            {
                tab1.BackColor = Color.FromArgb(85, 155, 225);
                tab1.ForeColor = Color.White;

                tab2.BackColor = Color.White;
                tab2.ForeColor = Color.FromArgb(107, 107, 107);

                templateId = "100";
                templateName = "结账单模板";
                templateType = 1;
                // The stored-value card checkbox is shown only for type 1, because only the sample
                // list for template 100 has an xp_hy_czkye label.
                hy_czkye.Visible = true;
            }
            else
            {
                tab2.BackColor = Color.FromArgb(85, 155, 225);
                tab2.ForeColor = Color.White;

                tab1.BackColor = Color.White;
                tab1.ForeColor = Color.FromArgb(107, 107, 107);

                templateId = "200";
                templateName = "预结单模板";
                templateType = 2;
                hy_czkye.Visible = false;
            }
            // The stored row for the new Id replaces _template, and ReadTemplate rebuilds
            // everything. Unsaved edits on the previous tab are dropped.
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            ReadTemplate();
        }

        /// <summary>
        /// 小票尺寸
        /// </summary>
        private void PrintPaperWidth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The stored template is reloaded but ReadTemplate is not called, so the paper width
            // the user just chose stays selected. The canvas is rebuilt at that width with the
            // saved attributes reapplied, and unsaved preview edits are lost.
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            BuildControls();
        }
        /// <summary>
        /// 标签文本对齐
        /// </summary>
        private void TextAlign_CheckedChanged(object sender, EventArgs e)
        {
            // head_align through foot3_align share this handler. The checkbox name without
            // "_align" gives the preview label, and checked means centred, unchecked means left.
            var check = sender as CheckBox;
            if (check.Checked)
            {
                check.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                check.Image = Properties.Resources.btn_check_off;
            }

            // The label may be missing only if the canvas has not been built; every field in both
            // sample lists has a label once it is built.
            var label = canvas.Controls.Find("xp_" + check.Name.Replace("_align", ""), false).FirstOrDefault() as Label;
            if (label != null)
            {
                label.TextAlign = (check.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
            }
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        private void AddPicture_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Title = "请选择图片",
                Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff",
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                var path = dialog.FileName;
                // The file is opened twice: once as an Image for the preview, and once as raw
                // bytes. The raw bytes are what gets encoded and saved, so the stored data is the
                // original file content, not a re-encoded image.
                var image = Image.FromFile(dialog.FileName);

                var fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                byte[] bufferIn = new byte[fs.Length];
                fs.Read(bufferIn, 0, bufferIn.Length);
                fs.Close();

                // UrlTokenEncode yields a URL-safe Base64 string that FillControls reverses with
                // UrlTokenDecode.
                string ss = HttpServerUtility.UrlTokenEncode(bufferIn);

                // The clicked button decides the slot: btnUploadPicHead fills xp_headpic and any
                // other sender fills xp_footpic.
                if (sender.Equals(btnUploadPicHead))
                {
                    // Empty size boxes, for example after FillControls cleared them with no saved
                    // picture, default to 100 × 100. Text that fails to parse gives a size of 0.
                    if (string.IsNullOrEmpty(PICHEAD_WIDTH.Text))
                    {
                        PICHEAD_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICHEAD_HEIGHT.Text))
                    {
                        PICHEAD_HEIGHT.Text = "100";
                    }
                    int.TryParse(PICHEAD_WIDTH.Text, out int width);
                    int.TryParse(PICHEAD_HEIGHT.Text, out int height);

                    var label = canvas.Controls.Find("xp_headpic", false).FirstOrDefault() as Label;
                    label.Visible = true;
                    label.AutoSize = false;
                    label.Image = image;
                    label.Size = new Size(width, height);
                    // Tag holds the encoded file; btnSave_Click stores it as this attribute's
                    // Text.
                    label.Tag = ss;

                    // The margin centres the label on the canvas, as in FillControls. For example,
                    // an 80 px picture on a 320 px canvas gets (320 − 80) / 2 = 120.
                    var left = (canvas.Width - label.Width) / 2;
                    left = headpic_align.Checked ? left : 0;
                    label.Margin = new Padding(left, 0, 0, 0);
                    label.TextAlign = (headpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                }
                else
                {
                    if (string.IsNullOrEmpty(PICFOOT_WIDTH.Text))
                    {
                        PICFOOT_WIDTH.Text = "100";
                    }
                    if (string.IsNullOrEmpty(PICFOOT_HEIGHT.Text))
                    {
                        PICFOOT_HEIGHT.Text = "100";
                    }
                    int.TryParse(PICFOOT_WIDTH.Text, out int width);
                    int.TryParse(PICFOOT_HEIGHT.Text, out int height);

                    var label = canvas.Controls.Find("xp_footpic", false).FirstOrDefault() as Label;
                    label.Visible = true;
                    label.AutoSize = false;
                    label.Image = image;
                    label.Size = new Size(width, height);
                    label.Tag = ss;

                    var left = (canvas.Width - label.Width) / 2;
                    left = footpic_align.Checked ? left : 0;
                    label.Margin = new Padding(left, 0, 0, 0);
                    label.TextAlign = (footpic_align.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                }
            }
        }

        /// <summary>
        /// 图片宽度调整
        /// </summary>
        private void ImageWidth_KeyUp(object sender, KeyEventArgs e)
        {
            // Any of the four size boxes triggers this handler, and it resizes both picture
            // labels, head and foot, from all four boxes. An empty or unparsable box gives 0,
            // which collapses that picture.
            _ = int.TryParse(PICHEAD_WIDTH.Text, out int width);
            _ = int.TryParse(PICHEAD_HEIGHT.Text, out int height);

            // The variable named left is the header picture label itself. Its margin is recomputed
            // because the centring offset depends on the new width.
            var left = canvas.Controls.Find("xp_headpic", false).FirstOrDefault();
            left.Width = width;
            left.Height = height;
            int localx = (canvas.Width - left.Width) / 2;
            localx = headpic_align.Checked ? localx : 0;
            left.Margin = new Padding(localx, 0, 0, 0);

            _ = int.TryParse(PICFOOT_WIDTH.Text, out int width1);
            _ = int.TryParse(PICFOOT_HEIGHT.Text, out int height1);

            var foot = canvas.Controls.Find("xp_footpic", false).FirstOrDefault();
            foot.Width = width1;
            foot.Height = height1;
            int localx1 = (canvas.Width - foot.Width) / 2;
            localx1 = footpic_align.Checked ? localx1 : 0;
            foot.Margin = new Padding(localx1, 0, 0, 0);
        }

        /// <summary>
        /// 图片文本对齐
        /// </summary>
        private void PictureAlign_CheckedChanged(object sender, EventArgs e)
        {
            // Only headpic_align and footpic_align use this handler. Unlike
            // TextAlign_CheckedChanged, it also moves the whole label with its left margin,
            // because a picture label is sized to the image and alignment inside it alone would
            // not move it on the canvas.
            var check = sender as CheckBox;
            if (check.Checked)
            {
                check.Image = Properties.Resources.btn_check_on;
            }
            else
            {
                check.Image = Properties.Resources.btn_check_off;
            }

            var label = canvas.Controls.Find("xp_" + check.Name.Replace("_align", ""), false).FirstOrDefault() as Label;
            if (label != null)
            {
                //图片位置
                label.ImageAlign = (check.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                // TextAlign is kept equal to ImageAlign because btnSave_Click and FillControls
                // read picture alignment through TextAlign ("1" only for MiddleCenter).
                label.TextAlign = label.ImageAlign;
                int locaX = (canvas.Width - label.Width) / 2;
                locaX = check.Checked ? locaX : 0;
                label.Margin = new Padding(locaX, 0, 0, 0);
            }
        }

        /// <summary>
        /// 明细设置
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Content checkboxes in lblTitle4 share this handler. FillControls also calls it
            // directly with e null, so it must not read e.
            var check = sender as CheckBox;
            if (check.Checked)
            {
                check.ForeColor = Color.FromArgb(0, 153, 255);
                check.Image = Properties.Resources.check_on;
            }
            else
            {
                check.ForeColor = Color.FromArgb(51, 51, 51);
                check.Image = Properties.Resources.check_off;
            }

            // The label is "xp_" plus the checkbox name. When no label matches, as with hy_czkye
            // on the 预结单 tab, only the checkbox look changes.
            var label = canvas.Controls.Find("xp_" + check.Name, false).FirstOrDefault() as Label;
            if (label != null)
            {
                label.Visible = check.Checked;
            }

            // body_bz has no label of its own; it controls the five sample note lines xp_body_bz1
            // to xp_body_bz5, which both sample lists contain. Hidden notes are then left out by
            // Save, which is how FillControls later finds body_bz off.
            if (check.Name == "body_bz")
            {
                var label1 = canvas.Controls.Find("xp_" + check.Name + "1", false).FirstOrDefault();
                var label2 = canvas.Controls.Find("xp_" + check.Name + "2", false).FirstOrDefault();
                var label3 = canvas.Controls.Find("xp_" + check.Name + "3", false).FirstOrDefault();
                var label4 = canvas.Controls.Find("xp_" + check.Name + "4", false).FirstOrDefault();
                var label5 = canvas.Controls.Find("xp_" + check.Name + "5", false).FirstOrDefault();
                label5.Visible = label4.Visible = label3.Visible = label2.Visible = label1.Visible = check.Checked;
            }
        }

        /// <summary>
        /// 明细文本
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // This handler is shared by the head/foot text boxes and FillControls, which passes
            // null for e. Boxes without a preview label, such as the picture size boxes, return at
            // the null check.
            var box = sender as TextBox;
            var label = canvas.Controls.Find("xp_" + box.Name, false).FirstOrDefault();
            if (label == null) return;

            // An empty box hides its line. Save writes only visible labels, so clearing a line's
            // text removes that line from the stored template.
            if (string.IsNullOrEmpty(box.Text))
            {
                label.Visible = false;
            }
            else
            {
                label.Visible = true;
            }

            label.Text = box.Text;
            //自动计算高度
            var text = label.Text;
            // The label height follows the new text, and the canvas height is then recomputed as
            // in FillControls.
            var stringSize = CreateGraphics().MeasureString(text, label.Font);
            label.Height = (int)Math.Round(stringSize.Height);

            canvas.Height = right.Height - 30 * 2;
            var last = canvas.Controls.Find<Label>(false).OrderByDescending((t) => { return t.Location.Y; }).FirstOrDefault();
            if (last != null)
            {
                var height = last.Location.Y + last.Height + 10 * 3;
                if (height > canvaspanel.Height)
                {
                    canvas.Height = height;
                }
            }
        }


        /// <summary>
        /// 文本大小
        /// </summary>
        private void TextBoxFont_KeyUp(object sender, KeyEventArgs e)
        {
            // Font size boxes map to their label by dropping "_fontsize", so head_fontsize drives
            // xp_head.
            var box = sender as TextBox;
            var label = canvas.Controls.Find("xp_" + box.Name.Replace("_fontsize", ""), false).FirstOrDefault();
            if (null != label)
            {
                float.TryParse(box.Text, out float size);
                // Empty or unparsable text also gives 0. When the user is typing (e not null), a
                // message is shown; in every case the box is reset to the label's current size.
                // For example, erasing "16" to "" restores "16".
                if (size <= 0)
                {
                    if (e != null)
                    {
                        using (Messages frm = new Messages("字体大小不能为0", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                    box.Text = label.Font.Size.ToString();
                    return;
                }

                // The font family comes from the text box's own designer font, and the unit is
                // pixels, so label.Font.Size is the same pixel number the user typed and Save
                // stores it as FontSize.
                label.Font = new Font(box.Font.Name, size, FontStyle.Regular, GraphicsUnit.Pixel);

                //自动计算高度
                var text = label.Text;
                var stringSize = CreateGraphics().MeasureString(text, label.Font);
                label.Height = (int)Math.Round(stringSize.Height);

                canvas.Height = right.Height - 30 * 2;
                var last = canvas.Controls.Find<Label>(false).OrderByDescending((t) => { return t.Location.Y; }).FirstOrDefault();
                if (last != null)
                {
                    var height = last.Location.Y + last.Height + 10 * 3;
                    if (height > canvaspanel.Height)
                    {
                        canvas.Height = height;
                    }
                }
            }
        }

        /// <summary>
        /// 输入验证
        /// </summary>
        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            //8 删除键
            if (e.KeyChar != 8)
            {
                //第一个不能为0
                if (((TextBox)sender).Text.Length < 1 && e.KeyChar == 48)
                {
                    // KeyChar 48 is '0'. A zero is refused only while the box is empty, so "10"
                    // can be typed but a lone "0" cannot. For example, the designer default "0" in
                    // printBlank cannot be re-entered after the box is cleared.
                    e.Handled = true;
                    return;
                }
                //只能输入数字
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    // Only '0' to '9' (48–57) and backspace (8) get through. Other control keys,
                    // such as Ctrl+V, are blocked as well, but text placed in a box from code is
                    // not checked.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 保存模版
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A printCount that fails to parse gives 0, which is reported as a missing copy count
            // below.
            _ = int.TryParse(printCount.Text, out int count);
            if (canvas.Controls.Count <= 0)
            {
                using (Messages frm = new Messages("请设置模板数据", false))
                {
                    frm.ShowDialog();
                }
            }
            else if (count == 0)
            {
                using (Messages frm = new Messages("请输入打印份数", false))
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                #region 属性
                var attributes = new List<TemplateAttribute>();
                // The cast is per child and assumes every canvas control is a Label, which holds
                // because BuildControls adds only Labels.
                foreach (Label item in canvas.Controls)
                {
                    if (item.Visible == true)
                    {
                        // Labels named just "xp_" (separators and sample dish rows) give an empty
                        // field and are not saved. Only labels tied to an editor field become
                        // attributes.
                        var field = item.Name.Replace("xp_", "");
                        if (!string.IsNullOrEmpty(field))
                        {
                            var attribute = new TemplateAttribute()
                            {
                                Text = item.Text,//文字
                                Field = field,//字段
                                Bold = false,
                                FontFamily = "微软雅黑", //字体名
                                FontSize = (int)item.Font.Size,//字体大小
                                StringAlignment = item.TextAlign == ContentAlignment.MiddleCenter ? "1" : "0", //居中设置
                                LocationX = item.Location.X,//位置X
                                LocationY = item.Location.Y,//位置Y
                                Height = item.Height,//高度
                                Width = item.Width//宽度
                            };
                            // For pictures, the encoded file bytes held in Tag replace the empty
                            // label text; a null Tag becomes "".
                            if (item.Name == "xp_headpic" || item.Name == "xp_footpic")
                            {
                                attribute.Text = item.Tag + string.Empty;
                            }
                            attributes.Add(attribute);
                        }
                    }
                }
                #endregion

                // size becomes 58 or 80 from the combo value, and style is the "1", "2" or "0"
                // code bound in the Load handler.
                int.TryParse(printPaperWidth.SelectedValue.ToString(), out int size);//纸张宽度
                var style = printStyle.SelectedValue.ToString();//打印方式
                var port = printPort.Text;//COM端口
                var param = printParam.Text;//COM参数
                var pname = printName.Text;//打印机名称
                int.TryParse(printBlank.Text, out int blank);//留白
                int.TryParse(printSleep.Text, out int sleep);//睡眠

                var template = new Ts_Print_Template
                {
                    Attribute = attributes.SerializeObject(),
                    Id = templateId,
                    Type = templateType,
                    Name = templateName,
                    Size = size,
                    Blank = blank,
                    Count = count,
                    Param = param,
                    Port = port,
                    PrintName = pname,
                    Sleep = sleep,
                    Style = style
                };
                // The row is written under the current tab's Id, type and name. A success message
                // appears only when Update returns a count above zero.
                var flag = new Ts_Print_TemplateBLL().Update(template);
                // The chosen printer name is also stored under the local key "printname", whatever
                // Update returned.
                new Ts_LocalBLL().Add(new Ts_Local { bm = "printname", value = pname });
                if (flag > 0)
                {
                    using (Messages frm = new Messages("保存成功", false))
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 导入模版
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog
            {
                Filter = "小票模板文件(*.xml)|*.xml|所有文件|*.*",
                ValidateNames = true,
                CheckPathExists = true,
                CheckFileExists = true

            };
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                var fileName = fileDialog.FileName;
                if (File.Exists(fileName))
                {
                    #region 读取xml
                    try
                    {
                        var xmlString = fileName.ReadToFile();
                        var doc = new XmlDocument();
                        // With no resolver, the document's external references are not fetched
                        // while it is loaded.
                        doc.XmlResolver = null;
                        doc.LoadXml(xmlString);

                        // XML is converted to JSON and then to Ts_Print_Template, the reverse of
                        // btnExport_Click's JSON-to-XML step with the "template" root. Any failure
                        // while reading or converting leaves _template null, which is reported as
                        // "模板有误".
                        var jsonString = doc.SerializeXmlNodes();
                        _template = jsonString.DeserializeObject<Ts_Print_Template>();
                    }
                    catch
                    {
                        _template = null;
                    }
                    #endregion

                    var str = string.Empty;
                    if (_template != null)
                    {
                        // An imported template is shown only if its Type matches the current tab.
                        // It is not written to storage until Save, which keeps the current
                        // templateId whatever Id the file carried.
                        if (_template.Type == templateType)
                        {
                            ReadTemplate();
                            str = "导入成功";
                        }
                        else
                        {
                            str = "请导入" + templateName;
                        }
                    }
                    else
                    {
                        str = "模板有误";
                    }

                    using (Messages frm = new Messages(str, false))
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 导出模版
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export uses the stored row for the current Id, not the unsaved state on screen,
            // so edits must be saved first to appear in the file.
            var template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            if (template == null)
            {
                using (Messages frm = new Messages("请保存后再导出", false))
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                // The default file name carries a month-day-hour-minute-second stamp from
                // DateTime.Now, for example "PrintTemplate_" followed by ten digits.
                var fileDialog = new SaveFileDialog
                {
                    FileName = "PrintTemplate_" + DateTime.Now.ToString("MMddHHmmss"),
                    InitialDirectory = @"D:\",
                    Filter = "小票模板文件| *.xml"
                };
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        var path = fileDialog.FileName;
                        if (string.IsNullOrEmpty(path))
                        {
                            return;
                        }
                        // The template is serialized to JSON, then turned into XML under a
                        // "template" root element, which is the shape btnImport_Click reads back.
                        var xmlString = template.SerializeObject().DeserializeXNode("template").ToString();

                        path.WriteToFileUTF8(xmlString, true);
                    }
                    catch
                    {
                        using (Messages frm = new Messages("导出失败", false))
                        {
                            frm.ShowDialog();
                        }
                        return;
                    }

                    using (Messages frm = new Messages("导出成功", false))
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 生成预览
        /// </summary>
        private void btnViewer_Click(object sender, EventArgs e)
        {
            //小票模版
            _template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();
            // The stored template is reapplied onto the existing labels without rebuilding the
            // canvas, so unsaved text, sizes and toggles revert to their saved values. The success
            // message is shown in every case.
            FillControls();
            using (Messages frm = new Messages("生成预览成功", false))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 打印测试
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            // Builds a fixed sample order and prints it through PrinterBLL. Print_Jzd is used for
            // type 1 (结账单) and Print_Yjd otherwise.
            var printBLL = new PrinterBLL();

            var head = new Td_Pos_1
            {
                paihao = "A001",
                flag_type = 1,
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                je_zh = 47.00M,
                dh = "1000200126111502136199",
                rs_table = 2,
            };
            var lines = new List<Model.Line>
            {

                new Model.Line {
                    gg = "常规",
                    mc = "手撕包菜",
                    sl = 1,
                    je = 24.00M,
                    je_yh_total = 0M,
                    je_ys = 24.0M,
                    taste="{\"kw\":[],\"jl\":[{\"type\":\"免费加料\",\"text\":\"加香菜\",\"sl\":1.0,\"je\":0.00}]}"
                },
                new Model.Line {
                    mc = "金汤肥牛",
                    sl = 1 ,
                    je = 39.00M,
                    je_yh_total = 0M,
                    je_ys = 29.0M
                },
                new Model.Line {
                    mc = "五常大米饭",
                    sl = 2,
                    je = 0M,
                    je_yh_total=10.00M,
                    je_ys = 0M
                },
            };


            // The sample payment uses the first pay type whose flag_type is 1. With no such pay
            // type, id_pay is null.
            var pay = new Tb_PayBLL().Get().FirstOrDefault((t) => { return t.flag_type == 1; });
            var sks = new List<Td_Pos_Sk>() { new Td_Pos_Sk { je = 100.00M, id_pay = pay?.id } };

            var hy = new Member { baseinfo = new Baseinfo { name = "张三" } };
            // The sample head, lines, payments and member are passed to PrinterBLL in one
            // Hashtable under these string keys.
            var ht = new Hashtable { { "_head", head }, { "_lines", lines }, { "_sks", sks }, { "_czk_test", hy } };
            // The first delegate runs the print and logs the first message; the second delegate
            // receives its result. Only a failed result is shown to the user.
            this.DoWorkAsync((br) =>
            {
                if (templateType == 1)
                {
                    br = printBLL.Print_Jzd(ht);
                    Log.Info("结账单打印 " + br.Message.FirstOrDefault());
                }
                else
                {
                    br = printBLL.Print_Yjd(ht);
                    Log.Info("预结单打印 " + br.Message.FirstOrDefault());
                }
                return br;
            }, (br) =>
            {
                if (!br.Success)
                {
                    using (Messages frm = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5))
                    {
                        frm.ShowDialog(this);
                    }
                }
            });
        }




        /// <summary>
        /// Resolves the selected queue name to its local print queue again. It shows that queue's
        /// port name in the read-only printPort box and passes the same port name to
        /// SetDefaultPrinter; with nothing selected, name is null and nothing changes.
        /// </summary>
        private void PrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var name = printName.SelectedItem?.ToString();
            PrintServer printServer = new LocalPrintServer();
            PrintQueueCollection printQueues = printServer.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local });
            PrintQueue select = printQueues.FirstOrDefault((s) => { return s.Name == name; });
            if (select != null)
            {
                PrintPort printPort1 = select.QueuePort;
                printPort.Text = printPort1.Name;

                SetDefaultPrinter(printPort1.Name);
            }
        }
    }
}

/*
 * Main half of the receipt template settings form: it holds the form's state, fills the lookup
 * lists and printer list on load, and renders the preview of the chosen template. Loading reads
 * the stored template for templateId into _template, copies its printer settings with
 * ReadTemplate, then BindPrintTemplate fills cmbTemplate with the local and online templates for
 * the current id and type and selects one. Selecting a template either parses an online template's
 * JSON into _onlineTempAttrs and draws it on canvas with ViewOnlineTemplate, or hands the local
 * template to BuildControls. _template holds the stored settings for the current tab, while
 * _selectedITemtemplate is the combo choice kept across rebinding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BLL;
using Model;
using Model.Other;
using Utility;

namespace UI
{
    public partial class FrmSettingTicketNew : FormBase
    {
        /// <summary>
        /// 当前选中样板实例
        /// </summary>
        private Ts_Print_Template _template;

        /// <summary>
        /// 当前选中的打印模板实例
        /// </summary>
        private Ts_Print_Template _selectedITemtemplate;

        private IContainer components;
        private Panel header;
        private Label lblTitle;
        private Label btnReturn;
        private Panel footer;
        private XLabel btnSave;
        private Label label4;
        private Panel tabback;
        private Label tab2;
        private Label tab1;
        private Panel right;
        private Label line;
        /// <summary>
        /// Panel holding the printing mode, port and parameter editors.
        /// </summary>
        private Panel lblTitle1;
        private TextBox printPort;
        private TextBox printParam;
        private ComboBox printStyle;
        private CheckBox mc_jbr;
        private CheckBox dinnerrs;
        private CheckBox body_bz;
        private CheckBox head_bz;
        private CheckBox flag_type;
        private CheckBox paihao;
        private CheckBox hy;
        private XLabel btnExport;
        private XLabel btnImport;
        private XLabel btnViewer;
        private XLabel btnPrintTest;
        private FlowLayoutPanel content;
        private Panel PNL1;
        private Panel body;
        private ComboBox printName;
        /// <summary>
        /// Panel whose CheckBox children are the print options that FillControls and
        /// CheckBox_CheckedChanged link to "xp_" preview controls.
        /// </summary>
        private Panel lblTitle4;
        /// <summary>
        /// Scroll container around canvas; layout code compares content height against its height,
        /// and ViewOnlineTemplate widens it to the canvas plus a scroll bar.
        /// </summary>
        private Panel canvaspanel;
        /// <summary>
        /// Option box shown only on the first tab.
        /// </summary>
        private CheckBox hy_czkye;
        /// <summary>
        /// Panel whose text boxes and alignment boxes FillControls fills from the stored
        /// attributes.
        /// </summary>
        private Panel lblTitle3;
        private TextBox PICFOOT_HEIGHT;
        private TextBox PICHEAD_HEIGHT;
        private TextBox PICFOOT_WIDTH;
        private TextBox PICHEAD_WIDTH;
        private TextBox foot3_fontsize;
        private TextBox head;
        private TextBox foot2_fontsize;
        private CheckBox head_align;
        private TextBox foot1_fontsize;
        private Label btnUploadPicHead;
        private CheckBox headpic_align;
        private CheckBox head1_align;
        private TextBox head3_fontsize;
        private CheckBox head2_align;
        private TextBox head2_fontsize;
        private CheckBox head3_align;
        private CheckBox footpic_align;
        private TextBox head1_fontsize;
        private Label btnUploadPicFoot;
        private CheckBox foot1_align;
        private TextBox head_fontsize;
        private CheckBox foot2_align;
        private TextBox foot3;
        private CheckBox foot3_align;
        private TextBox foot2;
        private TextBox head1;
        private TextBox foot1;
        private TextBox head2;
        private TextBox head3;
        private Panel lblTitle2;
        private TextBox printSleep;
        private TextBox printCount;
        private TextBox printBlank;
        private ComboBox printPaperWidth;
        /// <summary>
        /// Preview surface; as a FlowLayoutPanel it stacks children in order, so left margins are
        /// used for centering, and its children are named "xp_" + field.
        /// </summary>
        private FlowLayoutPanel canvas;
        /// <summary>
        /// Refresh button shown only while an online template is selected.
        /// </summary>
        private PictureBox btnReflesh;
        /// <summary>
        /// Template chooser bound to _templteList by BindPrintTemplate; its selection handler
        /// renders the preview.
        /// </summary>
        private ComboBox cmbTemplate;
        private Label tab5;
        private Label tab4;
        private Label tab3;
        private Label lblTYSZ;
        private XPanel xPanel10;
        private Panel panel1;
        private Label label12;
        private CheckBox checkBox1;
        private Panel panel4;
        private XPanel xPanel3;
        private Label label3;
        private CheckBox checkBox4;
        private Panel panel3;
        private Label label2;
        private XPanel xPanel2;
        private CheckBox checkBox3;
        private Panel panel2;
        private XPanel xPanel1;
        private Label label1;
        private CheckBox checkBox2;
        private Panel panel9;
        private XPanel xPanel8;
        private Label label10;
        private Panel panel8;
        private XPanel xPanel7;
        private Label label13;
        private Label label9;
        private Panel panel6;
        private XPanel xPanel5;
        private Label label7;
        private CheckBox checkBox6;
        private Panel panel5;
        private XPanel xPanel4;
        private Label label6;
        private CheckBox checkBox5;
        private Label label5;
        private Panel panel7;
        private XPanel xPanel6;
        private Label label8;
        private CheckBox checkBox7;

        /// <summary>
        /// 当前样板ID
        /// </summary>
        private string templateId = "100";

        /// <summary>
        /// 当前样板名称
        /// </summary>
        private string templateName = "结账单模板";

        /// <summary>
        /// 当前打印模板类型
        /// </summary>
        private int templateType = 1;

        /// <summary>
        /// 模板集合
        /// </summary>
        List<Model.Ts_Print_Template> _templteList = new List<Ts_Print_Template>();


        /// <summary>
        /// Parsed from the selected online template's Attribute each time it is chosen;
        /// ViewOnlineTemplate walks it as areas, then rows, then components.
        /// </summary>
        List<Model.Other.PrintTemplateOnlineAttr> _onlineTempAttrs = new List<Model.Other.PrintTemplateOnlineAttr>();
        #region 通用方法
        /// <summary>
        /// Win32 SetDefaultPrinter from winspool.drv, which sets the system default printer by name
        /// and returns false on failure.
        /// </summary>
        [DllImport("winspool.drv")]
        public static extern bool SetDefaultPrinter(string Name);
        #endregion

        public FrmSettingTicketNew()
        {
            // The form's Name is assigned explicitly after the controls are created.
            InitializeComponent();
            this.Name = "FrmSettingTicketNew";
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void FrmPrintTemplateTicket_Load(object sender, EventArgs e)
        {
            //驱动打印与免驱动打印数据绑定
            ArrayList tsArrayList = new ArrayList {
                new DictionaryEntry(LangUtil.GetLanguageText("驱动打印"), "1"),
                new DictionaryEntry(LangUtil.GetLanguageText("免驱动打印"), "2"),
                new DictionaryEntry(LangUtil.GetLanguageText("不打印"), "0")
            };
            // Entries are DictionaryEntry pairs with Key shown and Value as the code, so
            // SelectedValue returns the strings "1", "2" or "0" that btnSave_Click and
            // ReadTemplate use.
            printStyle.DataSource = tsArrayList;
            printStyle.DisplayMember = "Key";
            printStyle.ValueMember = "Value";

            //纸张规格绑定
            ArrayList tsArrayListPaperWidth = new ArrayList {
                new DictionaryEntry(LangUtil.GetLanguageText("58mm纸"), "58"),
                new DictionaryEntry(LangUtil.GetLanguageText("80mm纸"), "80")
            };
            // Values "58" and "80" are strings; ViewOnlineTemplate maps them to canvas widths and
            // ReadTemplate selects by Size.ToString().
            printPaperWidth.DataSource = tsArrayListPaperWidth;
            printPaperWidth.DisplayMember = "Key";
            printPaperWidth.ValueMember = "Value";

            //当前默认打印机
            try
            {
                // A new PrintDocument reports the system default printer, which is selected after
                // the list is bound.
                string localprint = new PrintDocument().PrinterSettings.PrinterName;
                List<string> printerlist = new List<string>();
                System.Printing.LocalPrintServer defPrintServer = new System.Printing.LocalPrintServer();
                // Only local print queues are listed.
                System.Printing.PrintQueueCollection pqc = defPrintServer.GetPrintQueues(new System.Printing.EnumeratedPrintQueueTypes[] { System.Printing.EnumeratedPrintQueueTypes.Local });

                foreach (System.Printing.PrintQueue pr in pqc)
                {
                    printerlist.Add(pr.Name);
                }
                printName.DataSource = printerlist;
                // Setting Text after binding the data source selects the default printer when it
                // is in the list.
                printName.Text = localprint;
            }
            catch (Exception ex)
            {
                // On any failure the error is logged, a message is shown and the handler returns,
                // so neither the template nor the template list is loaded.
                FrmBase.Log.Error("厨打小票获取打印机错误" + ex.Message + ex.StackTrace);
                using (Messages tsMessages = new Messages("获取打印机失败，请先安装打印机（驱动）", false))
                {
                    tsMessages.ShowDialog();
                    return;
                }
            }


            // The first load uses the field default templateId "100", the same id as the first
            // tab.
            this._template = new Ts_Print_TemplateBLL().Get(new { id = this.templateId }).FirstOrDefault();
            // ReadTemplate runs before BindPrintTemplate so the paper width is already set when
            // the preview is built from the selected template.
            this.ReadTemplate();

            this.BindPrintTemplate();
        }
        /// <summary>
        /// 数据绑定
        /// </summary>

        private void BindPrintTemplate(bool IsFirstLoad = true)
        {
            // The handler is detached while the data source is replaced, so intermediate
            // selections do not trigger a render, and reattached once binding is done.
            cmbTemplate.SelectedIndexChanged -= CmbTemplate_SelectedIndexChanged;
            cmbTemplate.DataSource = null;
            var template = new Ts_Print_TemplateBLL();
            // The list for the current id and type holds both local and online templates, told
            // apart by flag_online.
            this._templteList = template.QueryJzdList(new { id = this.templateId, type = this.templateType });
            this.cmbTemplate.ValueMember = "id";
            this.cmbTemplate.Tag = "Identifier";
            this.cmbTemplate.DisplayMember = "name";
            this.cmbTemplate.DataSource = this._templteList;
            cmbTemplate.SelectedIndexChanged += CmbTemplate_SelectedIndexChanged;


            var currentTemplate = template.Get(new { id = this.templateId }).FirstOrDefault();
            // On first load the previously chosen template is restored; otherwise, after a
            // refresh, the item with the same Id and flag_online as _selectedITemtemplate is
            // reselected, and SelectedItem becomes null when it is gone.
            if (currentTemplate != null && IsFirstLoad)
            {
                //打开自定义窗口，默认为之前已选择模板
                //打开小票样式时，默认为之前已选择模板，判断是选择的在线模板还是本地模板逻辑
                //如果当前模板为本地模板，选本地模板
                //如果为在线模板，找出对应在线模板，如果在线模板找不到，则选择本地模板
                var selecteTemplate = _templteList.FirstOrDefault(s => (s.Id == currentTemplate.id_online) && (s.flag_online == currentTemplate?.flag_online));
                if (selecteTemplate == null)
                {
                    //之前选择的是在线模板，但是当前库中在线模板为空，则选择本地模板
                    selecteTemplate = _templteList.FirstOrDefault(s => s.flag_online == 0);
                }
                cmbTemplate.SelectedItem = selecteTemplate;

                // The explicit call renders even when setting SelectedItem did not change the
                // index and therefore raised no event.
                CmbTemplate_SelectedIndexChanged(null, null);
            }
            else
            {
                //刷新后重新找出之前创建的这个模板，防止在处理的时候它的关联会发送变化
                cmbTemplate.SelectedItem = _templteList.FirstOrDefault(s => (s.Id == _selectedITemtemplate?.Id) && (s.flag_online == _selectedITemtemplate?.flag_online));
            }
        }
        /// <summary>
        /// 在线或者本地模板 的小票设置模板 选中改变
        /// </summary>
        private void CmbTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called directly with null arguments; a null selection falls through to the
            // local branch.
            _selectedITemtemplate = cmbTemplate.SelectedItem as Ts_Print_Template;

            // flag_online 1 marks an online template, whose Attribute JSON is parsed again on
            // every selection and drawn here; any other value uses BuildControls.
            if (_selectedITemtemplate?.flag_online == 1)
            {
                btnReflesh.Visible = true;
                //每次选中此模板，都需要重新获取最新的
                _onlineTempAttrs = Utility.JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(_selectedITemtemplate.Attribute);
                //选择在线模板，进行在线模板的渲染
                ViewOnlineTemplate();
            }
            else
            {
                btnReflesh.Visible = false;
                //选择本地模板，进行本地模板原先的逻辑渲染
                BuildControls();
            }


        }

        /// <summary>
        /// 渲染在线模板
        /// </summary>
        private void ViewOnlineTemplate()
        {
            // All existing preview controls are removed, including the labels a local template
            // created.
            canvas.Controls.Clear();


            //设置布局panel的宽度，58mm，是232pt， 80mm是320pt
            string weigth = $"{printPaperWidth.SelectedValue}";
            // Paper width maps to 4 px per mm: "76" gives 304, "80" gives 320, and anything else,
            // including "58", gives 232.
            if (weigth == "76")
            {
                canvas.Width = 304;
            }
            else if (weigth == "80")
            {
                canvas.Width = 320;
            }
            else
            {
                canvas.Width = 232;
            }
            // The scroll container is widened by the scroll bar width so the bar does not cover
            // the canvas; items are laid out 20 px narrower, e.g. 300 px for 80 mm paper.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;

            //设置项目位置与打印机纸张大小一致
            int panelWidth = canvas.Width - 20;//横向padding是20
            //按区域进行渲染，按照脚本返回的json字符串渲染，区域 => 行 => 字段内容
            foreach (var row in _onlineTempAttrs)
            {
                //一个模板的区域
                //渲染此区域中的每行区域，每行上每个字段
                foreach (var rowComponent in row.rows)
                {
                    //渲染每个字段
                    foreach (var col in rowComponent.components)
                    {
                        //一行内的component，不同的类型的渲染逻辑不同，当前对象类型有四种：
                        ////1.text：表示某个字段的值， 如单号:123456      ==>单号为名称，值为123456, 可能有编码、名称、规格、数量、销售价格等
                        ////2.gridShowChildren：表示表格，如商品名称  数量  单价  小计  下面依次循环显示列表
                        ////3.logo：表示一个logo区域
                        ////4.img：表示一个图片对象，比如会员二维码，推荐菜的图片等等


                        //渲染文本类型 和 渲染表格类型
                        if (col.type == "text")
                        {
                            //是否显示此区域
                            if (col.isShow)
                            {
                                // Base size 14 px, grown by 2 px per fontSize step, with a row
                                // height of 20 px plus 3 per step: "3" gives 20 px text in a 29 px
                                // row.
                                int fontSize = 14;
                                //更改收银小票的字体大小，在线模板可以调整，目前本地模板暂时没有更改方法
                                int scaleFontSize = int.Parse(col.valueStyle?.fontSize ?? "1");
                                fontSize = fontSize + scaleFontSize * 2;
                                // A width of 0 means full width, otherwise it is a percentage,
                                // e.g. 50 of 300 gives 150. Custom content becomes an auto-sized
                                // label; every other text field gets this fixed size.
                                int recHeight = 20 + scaleFontSize * 3;

                                //处理宽度
                                double width = col.width == 0 ? panelWidth : panelWidth * (col.width * 1.0 / 100);

                                //处理自定义内容，直接Label.Text=value，自定义内容显示一行
                                if (col.label == "自定义内容")
                                {
                                    //lable类型控件作为主显示控件
                                    Label label = new Label()
                                    {
                                        AutoSize = true,
                                        Margin = new Padding(0, rowComponent.blankNumber/*行的空行数*/, 0, 0)
                                    };

                                    //处理字号  col.valueStyle.fontSize    纯文本级别的渲染
                                    label.Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(col.valueStyle?.fontSize) ? 14 : fontSize, (col.valueStyle?.fontWeight == "bold") ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                    label.ForeColor = Color.FromArgb(51, 51, 51);//字体颜色，#333333 ==》RGB=(51,51,51)
                                    // Alignment mapping: "" or "left" gives BottomLeft, "center"
                                    // gives BottomCenter, and any other value, including a missing
                                    // style, gives BottomRight.
                                    label.TextAlign = (col.valueStyle?.align == "") ? ContentAlignment.BottomLeft : (col.valueStyle?.align == "left") ? ContentAlignment.BottomLeft : (col.valueStyle?.align == "center") ? ContentAlignment.BottomCenter : ContentAlignment.BottomRight;
                                    // Placeholder markers are stripped to build the name, e.g.
                                    // "#{billNo}" becomes "xp_billNo"; a null placeholder gives
                                    // just "xp_".
                                    label.Name = "xp_" + col.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                    label.Text = col.value;
                                    Label module = label;
                                    canvas.Controls.Add(module);
                                }
                                else
                                {
                                    // Fields marked ischeck are split into name and value and the
                                    // value is masked before display.
                                    if (col.ischeck)
                                    {
                                        string value = string.Empty;
                                        string name = string.Empty;
                                        // The ASCII colon is tried first and the full-width colon
                                        // second, so the latter wins when both occur; a colon at
                                        // index 0 is ignored, and only the text between the first
                                        // and second colon is kept as the value.
                                        if (col.value.IndexOf(":") > 0)
                                        {
                                            name = col.value.Split(':')[0];
                                            value = col.value.Split(':')[1];
                                        }
                                        if (col.value.IndexOf("：") > 0)
                                        {
                                            name = col.value.Split('：')[0];
                                            value = col.value.Split('：')[1];
                                        }
                                        // Membership in the text is tested by comparing lengths
                                        // after Replace; a name value "AB" becomes "A*" and "ABC"
                                        // becomes "A*C".
                                        if (col.value.Replace("会员姓名", "").Length != col.value.Length && !string.IsNullOrEmpty(value))
                                        {
                                            if (value.Length == 2)
                                            {
                                                value = value.Substring(0, 1) + "*";
                                            }
                                            else if (value.Length > 2)
                                            {
                                                value = value.Substring(0, 1) + "*" + value.Substring(2);
                                            }
                                        }
                                        if (col.value.Replace("会员手机号", "").Length != col.value.Length && !string.IsNullOrEmpty(value) && value.Length == 11)
                                        {
                                            // Only 11-character values are masked, e.g.
                                            // "12345678901" becomes "123****8901".
                                            value = value.Substring(0, 3) + "****" + value.Substring(7);
                                        }
                                        if (col.value.Replace("会员卡号", "").Length != col.value.Length && !string.IsNullOrEmpty(value) && value.Length > 4)
                                        {
                                            // Values longer than 4 characters lose their last
                                            // four, e.g. "1234567890" becomes "123456****".
                                            value = value.Substring(0, value.Length - 4) + "****";
                                        }
                                        // The value is rebuilt with a full-width colon and written
                                        // back into _onlineTempAttrs; with no colon in the text,
                                        // name and value stay empty and only the colon remains.
                                        col.value = name + "：" + value;
                                    }

                                    //内容主体，比如单号202011121100002
                                    Label module = new Label()
                                    {
                                        Size = new Size(Convert.ToInt32(width), recHeight),
                                        Margin = new Padding(0, rowComponent.blankNumber/*行的空行数*/, 0, 0)
                                    };
                                    //处理字号  col.valueStyle.fontSize    纯文本级别的渲染
                                    module.Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(col.valueStyle?.fontSize) ? 14 : fontSize, (col.valueStyle?.fontWeight == "bold") ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                    // The fixed-size label uses the width and row height worked
                                    // out above.
                                    module.ForeColor = Color.FromArgb(51, 51, 51);//字体颜色，#333333 ==》RGB=(51,51,51)

                                    module.TextAlign = (col.valueStyle?.align == "") ? ContentAlignment.BottomLeft : (col.valueStyle?.align == "left") ? ContentAlignment.BottomLeft : (col.valueStyle?.align == "center") ? ContentAlignment.BottomCenter : ContentAlignment.BottomRight;
                                    module.Name = "xp_" + col.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                    module.Text = col.value;
                                    canvas.Controls.Add(module);
                                }
                            }
                        }
                        else if (col.type == "gridShowChildren")//处理显示表格头部
                        {
                            //子表
                            FlowLayoutPanel panel = new FlowLayoutPanel()
                            {
                                Size = new Size(col.width == 0 ? panelWidth : panelWidth, 20),
                                Margin = new Padding(0, rowComponent.blankNumber/*行的空行数*/, 0, 0)
                            };
                            //显示表格头部
                            foreach (var item in col.thead.tableRowSet.columnSet)
                            {
                                // Column widths are string weights shared against the header
                                // total, including hidden columns: "2", "1", "1" over 300 px give
                                // 150, 75 and 75.
                                if (item.isShow)
                                {
                                    int itemWidth = Convert.ToInt32(panelWidth * (float.Parse(item.width) / col.thead.tableRowSet.columnSet.Sum<Columnset>(s => float.Parse(s.width))));

                                    int scaleFontSize = 14;
                                    //更改收银小票的字体大小
                                    int scaleFonstSizeBefore = int.Parse(col.valueStyle?.fontSize ?? "1");
                                    // Unlike text fields, the header font grows only for steps
                                    // above 1, so "1" stays 14 px while "3" gives 20 px; the row
                                    // height still adds 3 px per step.
                                    if (scaleFonstSizeBefore > 1)
                                    {
                                        scaleFontSize += scaleFonstSizeBefore * 2;
                                    }
                                    int recHeight = 20/* 14至25的区域*/ + scaleFonstSizeBefore * 3;

                                    //显示具体列的数据
                                    Label head = new Label()
                                    {
                                        Size = new Size(int.Parse(item.width) == 0 ? panelWidth : itemWidth, recHeight),
                                        Margin = new Padding(0)
                                    };
                                    //处理字号  col.valueStyle.fontSize    纯文本级别的渲染
                                    head.Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(col.valueStyle?.fontSize) ? 14 : scaleFontSize, (item.valueStyle?.fontWeight == "bold") ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                    // Bold and alignment come from the column's own style, while
                                    // the size comes from the grid's style.
                                    head.ForeColor = Color.FromArgb(51, 51, 51);//字体颜色，#333333 ==》RGB=(51,51,51)

                                    head.TextAlign = (item.valueStyle?.align == "") ? ContentAlignment.BottomLeft : (item.valueStyle?.align == "left") ? ContentAlignment.BottomLeft : (item.valueStyle?.align == "center") ? ContentAlignment.BottomCenter : ContentAlignment.BottomRight;
                                    head.Name = "xp_" + item.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                    head.Text = item.value;
                                    panel.Controls.Add(head);
                                }
                            }
                            // The header row is added first, followed by a 1 px separator line
                            // spanning the item width.
                            canvas.Controls.Add(panel);

                            //分割线
                            FlowLayoutPanel line = new FlowLayoutPanel()
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(panelWidth, 1),
                                Visible = true
                            };
                            this.canvas.Controls.Add(line);

                            //tbody
                            foreach (var row1 in col.tbody.tableRowSet)
                            {
                                // Each body row is a FlowLayoutPanel whose columns are sized
                                // against the header column total.
                                FlowLayoutPanel panel1 = new FlowLayoutPanel()
                                {
                                    Size = new Size(col.width == 0 ? panelWidth : panelWidth, 20)
                                };
                                //显示具体列的数据
                                foreach (var colItem in row1.columnSet)
                                {
                                    if (colItem.isShow)
                                    {
                                        int itemWidth = Convert.ToInt32(panelWidth * (float.Parse(colItem.width) / col.thead.tableRowSet.columnSet.Sum<Columnset>(s => float.Parse(s.width))));

                                        int scaleFontSize = 14;
                                        //更改收银小票的字体大小
                                        int scaleFonstSizeBefore = int.Parse(colItem.valueStyle?.fontSize ?? "1");
                                        if (scaleFonstSizeBefore > 1)
                                        {
                                            scaleFontSize += scaleFonstSizeBefore * 2;
                                        }
                                        int recHeight = 20/* 14至25的区域*/ + scaleFonstSizeBefore * 3;
                                        // The row panel takes the height of the last visible
                                        // column processed.
                                        panel1.Size = new Size(panel1.Width, recHeight);

                                        //显示具体列的数据
                                        Label head = new Label()
                                        {
                                            Size = new Size(int.Parse(colItem.width) == 0 ? panelWidth : itemWidth, recHeight),
                                            Margin = new Padding(0)
                                        };
                                        //处理字号  col.valueStyle.fontSize    纯文本级别的渲染
                                        head.Font = new Font(PublicUtil.DefaultFontName, string.IsNullOrEmpty(colItem.valueStyle?.fontSize) ? 14 : scaleFontSize, (colItem.valueStyle?.fontWeight == "bold") ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                                        head.ForeColor = Color.FromArgb(51, 51, 51);//字体颜色，#333333 ==》RGB=(51,51,51)

                                        head.TextAlign = (colItem.valueStyle?.align == "") ? ContentAlignment.BottomLeft : (colItem.valueStyle?.align == "left") ? ContentAlignment.BottomLeft : (colItem.valueStyle?.align == "center") ? ContentAlignment.BottomCenter : ContentAlignment.BottomRight;
                                        head.Name = "xp_" + colItem.placeholder?.Replace("#", "").Replace("{", "").Replace("}", "");
                                        head.Text = colItem.value;
                                        panel1.Controls.Add(head);
                                    }

                                }
                                // Rows with no visible columns are not added.
                                if (panel1.Controls.Count > 0)
                                    canvas.Controls.Add(panel1);
                            }

                        }
                        else if (col.type == "logo" || col.type == "img")
                        {
                            // For logo and img items the placeholder is used as the image
                            // location; a hidden item or an empty placeholder adds nothing.
                            if (col.isShow && !String.IsNullOrEmpty(col.placeholder))
                            {

                                string align = col.valueStyle?.align;

                                //图片的x坐标
                                int x_ = 0; int y_ = 0;

                                PictureBox pictureBox = new PictureBox() { SizeMode = PictureBoxSizeMode.StretchImage };

                                if (string.IsNullOrEmpty(align) || align == "left")
                                {
                                    x_ = 0;
                                    y_ = 0;
                                }
                                else if (align == "center")
                                {
                                    // The offsets use the PictureBox's current width at this
                                    // point, before any image has loaded.
                                    x_ = (panelWidth - pictureBox.Width) / 2;
                                    y_ = 0;
                                }
                                else if (align == "right")
                                {
                                    x_ = panelWidth - pictureBox.Width;
                                    y_ = 0;
                                }



                                Panel panel = new Panel() { Margin = new Padding(0, rowComponent.blankNumber/*行的空行数*/, 0, 0) };
                                panel.Width = panelWidth;
                                // Each image sits in a 40 px high panel spanning the item width,
                                // with its top margin taken from the row's blankNumber.
                                panel.Height = 40;

                                // LoadAsync fetches the image in the background, so the preview is
                                // drawn without waiting for it and StretchImage scales it into the
                                // PictureBox.
                                pictureBox.LoadAsync(col.placeholder);

                                pictureBox.Location = new Point(x_, y_);

                                panel.Controls.Add(pictureBox);
                                canvas.Controls.Add(panel);
                            }
                        }
                    }


                    // Rows flagged showLine get a 1 px separator after all their components.
                    if (rowComponent.showLine)
                    {
                        FlowLayoutPanel line = new FlowLayoutPanel()
                        {
                            BackColor = Color.FromArgb(228, 228, 228),
                            Margin = new Padding(0),
                            Location = new Point(0, 1),
                            Size = new Size(panelWidth, 1),
                            Visible = true
                        };
                        this.canvas.Controls.Add(line);
                    }

                }
            }
        }


        #region 内部方法
        /// <summary>
        /// 读取样板配置
        /// </summary>
        private void ReadTemplate()
        {
            // A null _template leaves every printer setting unchanged.
            if (this._template != null)
            {

                // Style is matched against the print style values "1", "2" and "0" bound in the
                // Load handler.
                this.printStyle.SelectedValue = this._template.Style;
                this.printPort.Text = this._template.Port;
                this.printParam.Text = this._template.Param;
                // An empty stored printer name is assigned as null rather than as an empty string.
                this.printName.Text = (this._template.PrintName == "") ? null : this._template.PrintName;
                this.printCount.Text = this._template.Count.ToString();
                this.printBlank.Text = this._template.Blank.ToString();
                this.printSleep.Text = this._template.Sleep.ToString();
                // Size is converted to text to match the paper width values "58" and "80" bound in
                // the Load handler.
                this.printPaperWidth.SelectedValue = this._template.Size.ToString();

            }
        }
        #endregion
    }
}

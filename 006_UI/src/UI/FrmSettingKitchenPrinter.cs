/*
 * Edits one kitchen printer configuration: it creates a new record when _model is null and updates
 * it otherwise. Load builds two checkbox tree dropdowns, one for dish categories in panel_spfl and
 * one for table areas in xPanel8, and fills the template list. It lists the local print queues and
 * restores the saved choices, then selects a print type; btnType_Click, SetSpfl and Settable_area
 * then load the trees. The selections are carried between handlers in _printtype, _size,
 * _template, comboBox2.Tag, cb_tablearea.Tag and lbl_sps.Tag, and btnSave_Click reads them all
 * back. Choosing a template draws a preview on canvas, using one of three renderers picked by
 * template source and type.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Utility;
using System.Drawing.Printing;
using BLL;
using System.Printing;

namespace UI
{
    public partial class FrmSettingKitchenPrinter : FormBase
    {
        //model为空，则为新增，否则为更新
        public Ts_Print_Config_Query _model = null;
        //打印类型 1菜品分单打印 2总单打印 3一菜一单
        public int _printtype = 0;

        /// <summary>
        /// Category selection handed to comboBox2.Tag by SetSpfl; for a new record it starts as
        /// every kitchen category not yet claimed by another printer.
        /// </summary>
        List<Model.Tb_Spfl> _list = new List<Model.Tb_Spfl>();
        /// <summary>
        /// Table-area selection handed to cb_tablearea.Tag by Settable_area; for a new record it
        /// holds every area.
        /// </summary>
        List<Model.Tb_Dinnerarea> _list_tablearea = new List<Model.Tb_Dinnerarea>();

        /// <summary>
        /// Dropdown hosting treeView1; built in Load because it wraps a runtime TreeView, and its
        /// Tag carries the category list that btnSave_Click reads.
        /// </summary>
        ComboBoxTreeView comboBox2;
        /// <summary>
        /// Area dropdown hosting treeView_tablearea; its Tag carries the area list that
        /// btnSave_Click reads.
        /// </summary>
        ComboBoxTreeView_area cb_tablearea;
        TreeView treeView1;
        TreeView treeView_tablearea;

        //纸张宽度 58mm,80mm
        int _size = 58;
        /// <summary>
        /// Template currently chosen in comboBox4; BindTemplate uses its Id and flag_online to
        /// reselect the same entry after a rebind.
        /// </summary>
        Ts_Print_Template _template = null;
        /// <summary>
        /// Data source of comboBox4, replaced by every BindTemplate call; Load also searches it to
        /// restore the saved template.
        /// </summary>
        List<Model.Ts_Print_Template> list = new List<Model.Ts_Print_Template>();
        /// <summary>
        /// Layout of an online receipt template (Type 3), parsed from its Attribute JSON and drawn
        /// by ViewOnlineTemplate.
        /// </summary>
        List<Model.Other.PrintTemplateOnlineAttr> _onlineTempAttrs = new List<Model.Other.PrintTemplateOnlineAttr>();
        /// <summary>
        /// Fields of an online label template (Type 4), parsed from its Attribute JSON and drawn by
        /// BindBQTemplate.
        /// </summary>
        List<Model.Other.BQproperty> _onlineTempAttrsBQ = new List<Model.Other.BQproperty>();
        /// <summary>
        /// Scale from template units to preview pixels for label templates; a template 40 wide
        /// previews 160 pixels wide.
        /// </summary>
        int pxwidth = 4;

        public FrmSettingKitchenPrinter()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmSettingKitchenPrinter_Load(object sender, EventArgs e)
        {
            // Checkbox tree for dish categories; ticks inside it are handled by
            // TreeView1_AfterCheck so child and parent states stay consistent.
            treeView1 = new TreeView { Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), CheckBoxes = true, BorderStyle = BorderStyle.None };
            treeView1.AfterCheck += new TreeViewEventHandler(TreeView1_AfterCheck);
            comboBox2 = new ComboBoxTreeView(treeView1)
            {
                BackColor = Color.White,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                DropDownHeight = 200,
                Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Location = new Point(108, 12),
                Padding = new Padding(0, 4, 0, 4),
                Name = "comboBox2",
                Size = new Size(352, 28),
            };
            // Added at the same offset as comboBox1 in the row, so the category picker sits beside
            // the "*菜品分类" caption.
            this.panel_spfl.Controls.Add(comboBox2);


            treeView_tablearea = new TreeView { Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), CheckBoxes = true, BorderStyle = BorderStyle.None };
            // Both trees share one AfterCheck handler, which cascades ticks to child nodes.
            treeView_tablearea.AfterCheck += new TreeViewEventHandler(TreeView1_AfterCheck);
            cb_tablearea = new ComboBoxTreeView_area(treeView_tablearea)
            {
                BackColor = Color.White,
                DropDownStyle = ComboBoxStyle.DropDownList,
                FlatStyle = FlatStyle.Flat,
                DropDownHeight = 200,
                Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Location = new Point(108, 12),
                Padding = new Padding(0, 4, 0, 4),
                Name = "cb_tablearea",
                Size = new Size(352, 28),
            };
            // Added into the table-area row beside its caption.
            this.xPanel8.Controls.Add(cb_tablearea);

            // A null sender skips the label-printing check and just binds the template list, so
            // list is populated before the edit branch below searches it for the saved template.
            checkBox1_CheckedChanged(null, null);
            if (_model != null)
            {
                lblTitle.Text = "编辑打印机";
                // Restores the paper width; Radio_Click sets _size and the canvas width and
                // rebinds the templates for that width.
                Radio_Click(_model.size == "80" ? rdoPaper80mm : rdoPaper58mm, null);
                // Template type 2 is label printing; setting Checked raises CheckedChanged, which
                // rebinds the list with label templates.
                checkBox1.Checked = _model.templatetype == 2;
                // Matching on both Id and flag_online keeps a local and an online template with
                // the same Id apart.
                comboBox4.SelectedItem = list.FirstOrDefault(s => s.Id == _model.id_template && s.flag_online == _model.flag_online);
                txtPrintCount.Text = _model.print_count.ToString();
            }
            // Total-order printing has no category row, so it is hidden before the type handler
            // runs.
            if (_printtype == 2) { panel_spfl.Visible = false; }
            try
            {
                var s = new PrintDocument().PrinterSettings.PrinterName;
                // The placeholder is the first entry; btnTest_Click and btnSave_Click compare the
                // selected value against this text to detect that no printer was chosen.
                List<string> datasource = new List<string> { "请选择打印机" };
                LocalPrintServer print = new LocalPrintServer();
                // Only queues of the Local type are enumerated from the local print server.
                foreach (PrintQueue pq in print.GetPrintQueues(new EnumeratedPrintQueueTypes[] { EnumeratedPrintQueueTypes.Local }))
                {
                    datasource.Add(pq.Name);
                }
                comboBox1.DataSource = datasource;
                // Selects the saved printer by name, falling back to the placeholder for a new
                // record or an empty name.
                comboBox1.Text = string.IsNullOrEmpty(_model?.printername) ? "请选择打印机" : _model?.printername;
            }
            catch (Exception ex)
            {
                FrmBase.Log.Error("厨打单获取打印机错误" + ex.Message + ex.StackTrace);
                // On failure setup stops here, so the ticket mode, print type and dish list below
                // are not applied.
                new Utility.Messages($"获取打印机失败，请先安装打印机（驱动）").ShowDialog();
                return;
            }
            // printflorsp 1 means tickets are routed by individual dish, otherwise by category;
            // this shows the matching panel.
            if(_model?.printflorsp==1)
            {
                rb_fl_Click(this.rb_sp, null);
            }
            else
            {
                rb_fl_Click(this.rb_fl, null);
            }
            // With no type passed in, the type comes from the checked type button; the designer
            // starts with btnType2 checked, which gives 2.
            if(_printtype==0)
            {
                _printtype = btnType1.Checked ? 1 : btnType2.Checked ? 2 : 3;
            }
            // Applying the type through btnType_Click sets panel visibility and runs SetSpfl and
            // Settable_area, which fill both trees.
            if (_printtype == 1)
            {
                btnType_Click(btnType1, null);
            }
            else if (_printtype == 2)
            {
                btnType_Click(btnType2, null);
            }
            else if (_printtype == 3)
            {
                btnType_Click(btnType3, null);
            }
            // The saved dish id list is kept in lbl_sps.Tag, and SetSps turns it into names for
            // display.
            if(!string.IsNullOrEmpty(_model?.id_sps))
            {
                lbl_sps.Tag = _model?.id_sps.ToString();
            }
            SetSps();
        }

        /// <summary>
        /// Builds the category tree for the chosen printer and print type, hiding categories
        /// already claimed by other active printers of the same type on the same printer, and
        /// stores the resulting selection in comboBox2.Tag.
        /// </summary>
        void SetSpfl()
        {
            // Selected printer name, or the placeholder text; string concatenation turns a null
            // into "".
            var pf_print = comboBox1.SelectedValue + "";
            string title;
            //判断选择打印机是否存在配置数据
            if (_printtype == 1 || _printtype == 3)
            {
                // Only categories flagged for kitchen printing are offered, plus the
                // pseudo-category with id "-1" for takeaway inserted at the top.
                List<Tb_Spfl> list_spfl = new BLL.Tb_SpflBLL().GetList().Where(t => t.flag_kitchen == 1).ToList();
                list_spfl.Insert(0,new Tb_Spfl {id="-1",mc="外卖",id_father="0" });
                BLL.Ts_Print_ConfigBLL bll = new BLL.Ts_Print_ConfigBLL();
                // Other live configurations (not this record, not deleted, not stopped) with the
                // same print type on the same printer; their id_spfl strings mark categories
                // already taken.
                List<Model.Ts_Print_Config_Query> list_pf = bll.GetList().Where(t => t.id != _model?.id && t.flag_delete == 0
             && t.printtype == _printtype && t.flag_stop == 0 && t.printername == pf_print).ToList();
                //新增时，没有厨打单菜品分类
                if (_model == null)
                {
                    if (list_spfl == null || list_spfl.Count <= 0)
                    {
                        using (Messages m = new Messages("后台已设置所有分类不允许厨打，\r\n是否继续配置？", false, false, "继续", "关闭", 5))
                        {
                            if (m.ShowDialog(this) != DialogResult.OK)
                                return;
                        }
                    }
                }
                // When another configuration already uses this printer, the dropdown's IsNeedAll
                // is turned off.
                if (list_pf.Count() >= 1)
                {
                    //有一个打印机设置则多选，无则单选
                    comboBox2.IsNeedAll = false;
                }
                //剩下的菜品类型 过滤掉某些
                var sy_list = list_spfl.Where(a => !list_pf.Any(t => t.id_spfl.Contains(a.id) && t.printername == pf_print)).ToList();

                //绑定菜品类型
                BindTreeView(treeView1, sy_list, "全部");
                if (_model == null)
                {
                    // For a new record the starting selection is every category whose id does not
                    // appear in any id_spfl of list_pf.
                    _list = list_spfl.Where(a => !list_pf.Any(t => t.id_spfl.Contains(a.id))).ToList();
                }
                //绑定已经设置过的打印机菜品
                if (string.IsNullOrEmpty(_model?.id_spfl))
                {
                    // The extra "全部" entry has a null id and matches the root node by name, so
                    // SetTreeChecked ticks the root along with every listed category.
                    sy_list.Add(new Tb_Spfl { mc = "全部" });
                    SetTreeChecked(treeView1.Nodes, sy_list);
                }
                else if (_model != null && !string.IsNullOrEmpty(_model.id_spfl))
                {
                    _list = new List<Model.Tb_Spfl>();
                    // id_spfl is stored as quoted ids with a trailing comma, e.g. "'3','5',",
                    // which splits into "'3'", "'5'" and "", and the quotes are stripped before
                    // matching.
                    var Arr_str = _model.id_spfl.Split(',');

                    if (Arr_str.Length > 0)
                    {
                        foreach (var items in Arr_str)
                        {
                            var ite = sy_list.FirstOrDefault(t => t.id == items.Replace("'", "").Replace("'", ""));
                            if (ite != null)
                            {
                                _list.Add(ite);
                            }
                        }

                        // If none of the saved ids are still offered, the code falls back to
                        // ticking everything.
                        if (_list.Count == 0)
                        {
                            sy_list.Add(new Tb_Spfl { mc = "全部" });
                            SetTreeChecked(treeView1.Nodes, sy_list);
                        }
                        else
                        {
                            SetTreeChecked(treeView1.Nodes, _list);
                        }
                    }
                }
            }
            // The dropdown text is the saved category caption, or "全部" for a new record; each call
            // adds this caption as another item.
            title = _model?.mc_spfl ?? "全部";
            comboBox2.Items.Add(title);
            comboBox2.Text = title;
            // btnSave_Click reads the selection from this Tag.
            comboBox2.Tag = _list;
        }
        private void FrmSettingKitchenPrinter_Shown(object sender, EventArgs e)
        {
            // Puts focus on the Save button when the form first appears.
            btnSave.Focus();
        }
        /// <summary>
        /// Makes the three type checkboxes act as radio buttons, derives _printtype from the
        /// clicked one, shows the rows that type needs, and reloads the category and area trees.
        /// </summary>
        private void btnType_Click(object sender, EventArgs e)
        {
            // Unchecking all three and then checking the sender means exactly one stays checked,
            // whichever was checked before.
            btnType2.Checked = btnType1.Checked = btnType3.Checked = false;
            btnType2.Image = btnType1.Image = btnType3.Image = Properties.Resources.btn_radio;
            (sender as CheckBox).Checked = true;
            (sender as CheckBox).Image = Properties.Resources.btn_radio_on;
            _printtype = btnType2.Checked ? 2 : btnType1.Checked ? 1 : 3;
            //菜品分单打印显示
            if (_printtype == 2)
            {
                // Total order (2) routes by table area, so it shows the area row and hides both
                // category rows.
                xPanel8.Visible = true;
                panel_spfl.Visible = false;
                panel_spfl_sp.Visible = false;
            }
            else if (_printtype == 1)
            {
                xPanel8.Visible = false;
                panel_spfl.Visible = true;
                panel_spfl_sp.Visible = false;
            }
            else if (_printtype == 3)
            {
                // Type 3 leaves panel_spfl as it is; panel_spfl_sp_VisibleChanged and rb_fl_Click
                // choose between the category row and the dish row.
                xPanel8.Visible = false;
                panel_spfl_sp.Visible = true;
            }
            // Both trees depend on _printtype, so they are rebuilt after it changes.
            SetSpfl();
            Settable_area();
        }

        /// <summary>
        /// Rebinds the template list when label printing is toggled; a user tick is undone while
        /// total-order printing is selected.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // A null sender marks an internal call from Load or Radio_Click, which skips the
            // prompt and goes straight to binding.
            if (_printtype == 2 && sender != null && checkBox1.Checked)
            {
                new Utility.Messages("总单打印不能使用标签").ShowDialog();
                checkBox1.Checked = false;
                return;
            }
            BindTemplate();
        }
        /// <summary>
        /// Loads kitchen templates from storage, receipt templates (type 3) for the current paper
        /// width or label templates (type 4) for any width, and rebinds comboBox4 without losing
        /// the current choice.
        /// </summary>
        private void BindTemplate()
        {
            Dictionary<string, string> ht = new Dictionary<string, string>();
            BLL.Ts_Print_TemplateBLL bll = new BLL.Ts_Print_TemplateBLL();
            if (!checkBox1.Checked)
            {
                checkBox1.Image = Properties.Resources.btn_check_off;
                list = bll.QueryKitchenList(new { type = 3, size = _size });
            }
            else
            {
                checkBox1.Image = Properties.Resources.btn_check_on;

                list = bll.QueryKitchenList(new { type = 4, size = 0 });
            }
            foreach (var i in list)
            {
                // The dictionary is used only to count templates; Dictionary.Add throws if two
                // templates share a Name.
                ht.Add(i.Name, i.Id);
            }
            // With no templates found, comboBox4 keeps its previous data source.
            if (ht != null && ht.Count > 0)
            {
                // The handler is detached while the data source is swapped, so the preview is not
                // drawn for the first item of the new list.
                comboBox4.SelectedIndexChanged -= comboBox4_SelectedIndexChanged;
                comboBox4.DisplayMember = "Name";
                comboBox4.ValueMember = "Id";
                comboBox4.DataSource = list;
                comboBox4.SelectedIndexChanged += comboBox4_SelectedIndexChanged;
                // Reattached before this line, so reselecting the previous template redraws its
                // preview through comboBox4_SelectedIndexChanged.
                comboBox4.SelectedItem = list.FirstOrDefault(s => s.Id == _template?.Id && s.flag_online == _template?.flag_online);
            }
        }
        /// <summary>
        /// Clears the tree and rebuilds it under a single root named RootName whose Tag has only a
        /// name; categories whose id_father is "0" become its children and FillTree attaches their
        /// descendants.
        /// </summary>
        private void BindTreeView(TreeView treeView1, List<Tb_Spfl> list, string RootName)
        {
            treeView1.Nodes.Clear();
            var tn = new TreeNode()
            {
                Text = RootName,
                Tag = new Model.Tb_Spfl() { mc = RootName }
            };
            treeView1.Nodes.Add(tn);

            var rootlist = list.Where(t => t.id_father == "0");
            foreach (Model.Tb_Spfl row in rootlist)
            {
                TreeNode tn0 = new TreeNode()
                {
                    Text = row.mc.ToString(),
                    Tag = row,
                    Name = row.id.ToString(),
                };
                FillTree(tn0, list);
                tn.Nodes.Add(tn0);
            }
            // Only the root is expanded, so top-level categories are visible and deeper levels
            // stay collapsed.
            treeView1.Nodes[0].Expand();
        }

        /// <summary>
        /// Recursively adds every category whose id_father equals this node's Name, which each node
        /// takes from its category id.
        /// </summary>
        private void FillTree(TreeNode tn, List<Model.Tb_Spfl> list)
        {
            var sublist = list.Where(t => t.id_father == tn.Name.ToString());
            foreach (Tb_Spfl r in sublist)
            {
                TreeNode tn0 = new TreeNode()
                {
                    Text = r.mc.ToString(),
                    Tag = r,
                    Name = r.id.ToString()
                };
                if (r.id_father.ToString() == tn.Name.ToString())
                {
                    FillTree(tn0, list);
                }
                tn.Nodes.Add(tn0);
            }
        }

        /// <summary>
        /// When the user ticks a node, the same state is pushed to all its descendants; if the
        /// node's siblings then disagree, the parent and the root are unticked.
        /// </summary>
        private void TreeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 防止循环触发AfterCheck事件，不处理TreeView.CheckBoxes触发的AfterCheck事件
            if (e.Action != TreeViewAction.Unknown)
            {
                // Ticks set here have Action Unknown, so they do not re-enter this handler.
                CheckAllChildNodes(e.Node, e.Node.Checked);

                var parent = e.Node;
                bool IsChecked = e.Node.Checked;
                var parnode = parent.Parent;
                if (parnode != null)
                {
                    int checkcnt = 0;
                    // Counts the siblings, this node included, that share the new state; for
                    // example, unticking one of three ticked children gives 1 of 3.
                    foreach (var node in parnode.Nodes)
                    {
                        if (((TreeNode)node).Checked == IsChecked)
                        {
                            checkcnt++;
                        }
                    }
                    // A mismatch means the parent no longer covers all its children; when every
                    // sibling agrees, the parent is left unchanged rather than ticked.
                    if ((parnode.Nodes.Count) != checkcnt)
                    {
                        parnode.Checked = false;
                        treeView1.Nodes[0].Checked = false;
                    }

                }
            }
        }
        void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first and appends the Tag of every ticked node to _list, the root's
        /// placeholder category included.
        /// </summary>
        private void GetTreeChecked(TreeNodeCollection TNC, List<Model.Tb_Spfl> _list)
        {
            foreach (TreeNode TN in TNC)
            {
                if (TN.Checked)
                {
                    _list.Add(TN.Tag as Model.Tb_Spfl);
                }
                GetTreeChecked(TN.Nodes, _list);
            }
        }

        /// <summary>
        /// Ticks each node whose category matches a list entry by id or by name and unticks the
        /// rest, recursing through the whole tree; the root has a null id and matches only an entry
        /// named like it.
        /// </summary>
        private void SetTreeChecked(TreeNodeCollection TNC, List<Model.Tb_Spfl> _list)
        {
            foreach (TreeNode TN in TNC)
            {
                if (_list.FirstOrDefault(t => t.id == (TN.Tag as Model.Tb_Spfl).id || t.mc == (TN.Tag as Model.Tb_Spfl).mc) != null)
                {
                    TN.Checked = true;
                }
                else
                {
                    TN.Checked = false;
                }
                SetTreeChecked(TN.Nodes, _list);
            }
        }

        /// <summary>
        /// Decrements the copy count with a floor of 1; for example "3" becomes "2", and "1" stays.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            int.TryParse(txtPrintCount.Text, out int i);
            if (i == 1) return;
            i--;
            txtPrintCount.Text = i.ToString();
        }

        /// <summary>
        /// Increments the copy count with a ceiling of 100; "99" becomes "100", and "100" stays.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int.TryParse(txtPrintCount.Text, out int i);
            if (i >= 100) return;
            i++;
            txtPrintCount.Text = i.ToString();
        }

        /// <summary>
        /// Opens the layout designer for the selected template; this needs a saved record, because
        /// the designer receives _model.
        /// </summary>
        private void btnDesigner_Click(object sender, EventArgs e)
        {
            if (_model == null)
            {
                new Messages("请先保存").ShowDialog();
                return;
            }
            // The dialog is closed before navigating, and the main window then shows the receipt
            // designer or the label designer depending on checkBox1.
            Close();
            var templateId = comboBox4.SelectedValue;
            // The template is read again from storage by the selected Id instead of using the
            // bound list item.
            var template = (new Ts_Print_TemplateBLL().Get(new { id = templateId })).FirstOrDefault();
            if (template != null)
            {
                var ctrl = new NavbarController();
                if (!checkBox1.Checked)
                {
                    ctrl.FrmMain.Redirect(new FrmSettingKitchen(_model, template));
                }
                else
                {
                    ctrl.FrmMain.Redirect(new FrmSettingLabel(_model, template));
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints a fixed sample order on the selected printer with the selected template, so the
        /// layout can be checked before real orders arrive.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The placeholder entry means no printer was chosen.
            if (comboBox1.SelectedValue.ToString().Contains("请选择打印机"))
            {
                new Messages("请选择打印机").ShowDialog();
                return;
            }
            // The test print passes _model.id and _model.templatetype, so the record must be saved
            // first.
            if (_model == null)
            {
                new Messages("请先保存").ShowDialog();
                return;
            }
            var pringBll = new PrinterBLL();
            var head = new Td_Pos_1()
            {
                paihao = "A001",
                flag_type = 1,
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                je_zh = 69,
                dh = $"1000200126111502136199",
                rs_table = 2,
                je_yh_total = 0,
                je_ys = 31
            };
            // Sample lines in categories "0" and "-1", one carrying taste JSON with an add-on,
            // give the template both regular and takeaway lines to route.
            List<Line> lines = new List<Line>
            {
                new Line
                {
                    id_spfl = "0",
                    gg = "常规",
                    mc = "原味奶茶",
                    sl = 1,
                    je = 9,
                    je_yh_total = 0,
                    je_ys = 9,
                    taste = "{\"kw\":[],\"jl\":[{\"type\":\"免费加料\",\"text\":\"加椰果\",\"sl\":1.0,\"je\":0.00}]}"
                },
                new Line
                {
                    id_spfl = "0",
                    mc = "金桔柠檬",
                    sl = 1,
                    je = 12,
                    je_yh_total = 0,
                    je_ys = 12
                },
                new Line
                {
                    id_spfl = "0",
                    mc = "手磨咖啡",
                    sl = 1,
                    je = 10,
                    je_yh_total = 0,
                    je_ys = 10
                },
                new Line
                {
                    id_spfl = "-1",
                    mc = "手撕包菜",
                    sl = 1,
                    je = 10,
                    je_yh_total = 0,
                    je_ys = 10
                }
            };
            // The sample payment uses the first pay type with flag_type 1; if there is none,
            // id_pay is null.
            var id_payType = new Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == 1)?.id;
            List<Td_Pos_Sk> ar = new List<Td_Pos_Sk> {
            new Td_Pos_Sk{ je=100,id_pay= id_payType}
             };
            // Keyed bundle read by the printer BLL: order header, lines, payments, template type,
            // configuration id and printer name.
            Hashtable _ht = new Hashtable() {
                        {"_head", head},
                        {"_lines", lines},
                        {"_sks", ar},
                        {"_templatetype",_model.templatetype},
                        {"_printId",_model.id },
                        {"_printName",comboBox1.SelectedValue+"" },
                    };
            var template = comboBox4.SelectedItem as Ts_Print_Template;
            if (template == null)
            {
                new Messages("请选择模板").ShowDialog();
                return;
            }
            Model.BaseResult res = new Model.BaseResult();
            // Local templates go to Print_Cf; online templates add "_onlineId" and go to the
            // receipt or label online printer, depending on checkBox1, with _printtype passed as a
            // string.
            if (template.flag_online == 0)
            {
                res = pringBll.Print_Cf(_ht);
            }
            else if (template.flag_online == 1 && !checkBox1.Checked)
            {
                _ht.Add("_onlineId", template.Id);
                res = new PrinterOnlineBLL().Print_OnlineCDXP(_ht, _printtype + "", "", true);
            }
            else if (template.flag_online == 1 && checkBox1.Checked)
            {
                _ht.Add("_onlineId", template.Id);
                res = new PrinterOnlineBLL().Print_OnlineCDBQ(_ht, _printtype + "", "", true);
            }
            FrmBase.Log.Info($@"厨房打印 {res.Message.FirstOrDefault() }");
        }

        /// <summary>
        /// Validates the form, writes or updates the Ts_Print_Config record, records the print type
        /// in the local "kitchen_flag_type" setting, then reports and closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var printername = comboBox1.SelectedValue + "";
                // With no printer chosen the user must confirm the driverless mode; the
                // placeholder text itself is then saved as the printer name.
                if (printername == "请选择打印机")
                {
                    using (Messages m = new Messages("不选择打印机默认选择免驱打印方式,是否确定？", false, false, "确定", "取消", 5))
                    {
                        if (m.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
                if (comboBox4.SelectedItem == null)
                {
                    new Messages("请选择模板").ShowDialog();
                    return;
                }
                //打印类型 1菜品分单打印,2总单打印,3分菜打印
                //打印机类型
                int templatetype = checkBox1.Checked ? 2 : 1;
                var id_template = comboBox4.SelectedValue + "";
                var flag_online = (comboBox4.SelectedItem as Model.Ts_Print_Template).flag_online;
                // printflorsp 0 routes by category (rb_fl) and 1 by individual dish (rb_sp).
                int printflorsp = this.rb_fl.Checked ? 0 : 1;
                var printConfBll = new Ts_Print_ConfigBLL();
                var configList = printConfBll.GetList();
                //判断打印机是否已配置
                if (configList.Count(t => t.printtype == _printtype
               && t.printername == printername && t.flag_delete == 0 &&
               (t.id != _model?.id && t.printflorsp == printflorsp)) > 0)
                {
                    new Messages("已存在相同设置的打印机").ShowDialog();
                    return;
                }
                StringBuilder sbstr = new StringBuilder();
                // Total order (2) needs no categories, so only other types are stopped by a
                // missing category list.
                if (comboBox2.Tag == null && _printtype!=2)
                {
                    new Messages("请选择菜品分类").ShowDialog();
                    return;
                }
                if (cb_tablearea.Tag == null)
                {
                    new Messages("请选择桌台区域").ShowDialog();
                    return;
                }
                // Category ids are joined as quoted values with a trailing comma, e.g. ids 3 and 5
                // give "'3','5',"; the exact string "'0'," and an empty list are both stored as
                // "'',".
                var s = comboBox2.Tag as List<Tb_Spfl>;
                if (s != null)
                {
                    foreach (var t in s)
                    {
                        sbstr.Append("'" + t.id + "',");
                    }
                    if (sbstr.ToString().Equals("'0'," ))
                    {
                        sbstr = new StringBuilder();
                    }
                    if (sbstr.ToString() == "")
                    {
                        sbstr.Append("'',");
                    }
                    //过滤掉已经设置的分类
                    foreach (var items in configList.Where(t => t.id != _model?.id && t.flag_delete == 0 && t.printtype == _printtype && t.flag_stop == 0).ToList())
                    {
                        var mc_spfl = s.FirstOrDefault(t => t.id == null);
                        if (mc_spfl != null)
                        {
                            new Messages("菜品分类已存在其他打印机", true, false).ShowDialog(this);
                            return;
                        }
                    }
                    if (sbstr.ToString() == ""  && _printtype != 2)
                    {
                        new Messages($"请选择菜品分类.", true, false).ShowDialog(this);
                        return;
                    }
                }
                var sbstr1 = new StringBuilder();
                // Area ids are joined the same way; a list holding just the "全部" entry (id "0")
                // becomes "'0',", which is then stored as "'',".
                var sss = cb_tablearea.Tag as List<Tb_Dinnerarea>;
                if (sss != null)
                {
                    foreach (var t in sss)
                    {
                        sbstr1.Append("'" + t.id + "',");
                    }
                    if (sbstr1.ToString().Equals("'0'," ))
                    {
                        sbstr1 = new StringBuilder();
                    }
                    if (sbstr1.ToString() == "")
                    {
                        sbstr1.Append("'',");
                    }
                    if (sbstr1.ToString() == "" && _printtype != 2)
                    {
                        new Messages($"请选择桌台区域.", true, false).ShowDialog(this);
                        return;
                    }
                }

                // This caption is shown when Update returns false or Add returns 0; the form still
                // closes after the message.
                string title = "保存失败";
                if (_model != null)
                {
                    _model.printtype = this._printtype;
                    _model.printername = printername;
                    _model.id_template = id_template;
                    _model.templatetype = templatetype;
                    // printstyle is 1 for one-dish-one-ticket (type 3) and 2 for the other types.
                    _model.printstyle = _printtype == 3 ? 1 : 2;
                    // Total order keeps no category list.
                    _model.id_spfl = _printtype == 2 ? "" : sbstr.ToString();
                    _model.id_area = sbstr1.ToString();
                    // txtPrintCount is a Label changed only through btnAdd and btnDel, so its text
                    // is 1 to 100.
                    _model.print_count = Convert.ToInt32(txtPrintCount.Text);
                    _model.size = _size.ToString();
                    _model.flag_online = flag_online;
                    _model.printflorsp = printflorsp;
                    _model.id_sps = lbl_sps.Tag?.ToString();
                    if (printConfBll.Update(_model))
                    {
                        title = "保存成功";
                    }
                }
                else
                {
                    // A new record gets a fresh GUID id and the current time as its creation date.
                    var model = new Model.Ts_Print_Config()
                    {
                        id = Guid.NewGuid().ToString(),
                        printername = printername,
                        printstyle = _printtype == 3 ? 1 : 2,
                        id_spfl = _printtype == 2 ? "" : sbstr.ToString(),
                        id_area = sbstr1.ToString(),
                        printtype = _printtype,
                        id_template = id_template,
                        rq_create = DateTime.Now,
                        templatetype = templatetype,
                        print_count = Convert.ToInt32(txtPrintCount.Text),
                        size = _size.ToString(),
                        flag_online = flag_online,
                        printflorsp = printflorsp,
                        id_sps = lbl_sps.Tag?.ToString()
                    };
                    if (printConfBll.Add(model) > 0)
                    {
                        // On success the new record is mapped into _model, so the designer and
                        // test-print paths can use it later.
                        _model = EntityUtil.Mapper<Model.Ts_Print_Config_Query, Model.Ts_Print_Config>(model);
                        title = "新增成功";
                    }
                }
                var localBLL = new Ts_LocalBLL();
                // "kitchen_flag_type" holds the configured print types as a comma list, with the
                // current type moved to the end of it.
                var value = localBLL.Get().FirstOrDefault(t => t.bm == "kitchen_flag_type")?.value;
                // If the type digit is absent it is appended: null with type 1 gives ",1", and
                // ",1" with type 2 gives ",1,2".
                if (value == null || value.Replace(_printtype.ToString(), "").Length == value.Length)
                {
                    localBLL.Add(new Ts_Local
                    {
                        bm = "kitchen_flag_type",
                        value = $"{value},{_printtype}"
                    });
                }
                else
                {
                    // If it is present, ",type" is removed and re-appended: ",1,2" with type 1
                    // gives ",2,1".
                    value = value.Replace("," + _printtype, "");
                    localBLL.Add(new Ts_Local
                    {
                        bm = "kitchen_flag_type",
                        value = $"{value},{_printtype}"
                    });
                }
                
                new Utility.Messages(title).ShowDialog();
                Close();
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported, and the form stays open so the user can
                // retry.
                FrmBase.Log.Info(ex.Message);
                new Messages("保存异常").ShowDialog();
            }
        }

        /// <summary>
        /// Makes the two paper labels act as radio buttons, sets _size to 58 or 80, sizes the
        /// preview canvas to 319 or 339 pixels, and rebinds templates because receipt templates are
        /// filtered by width.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            if (sender.Equals(rdoPaper58mm))
            {
                rdoPaper58mm.Image = Properties.Resources.btn_radio_on;
                rdoPaper80mm.Image = Properties.Resources.btn_radio;

                _size = 58;
                canvas.Width = 319;
            }
            else
            {
                rdoPaper80mm.Image = Properties.Resources.btn_radio_on;
                rdoPaper58mm.Image = Properties.Resources.btn_radio;

                _size = 80;
                canvas.Width = 339;
            }
            checkBox1_CheckedChanged(null, null);
        }

        /// <summary>
        /// Each time the template list opens, online templates of the current kind (3 receipt, 4
        /// label) are fetched through DoWorkAsync, and the list is rebound when the fetch reports
        /// Success.
        /// </summary>
        private void comboBox4_DropDown(object sender, EventArgs e)
        {
            this.DoWorkAsync(
                br =>
                {
                    if (!checkBox1.Checked)
                    {
                        br = new DataAsyncBLL().GetOnlineTemplate(3);
                    }
                    else
                    {
                        br = new DataAsyncBLL().GetOnlineTemplate(4);
                    }
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        BindTemplate();
                    }
                }
            );
        }
        /// <summary>
        /// Draws the preview of a local template: a fixed set of sample fields, each sized and
        /// bolded from the matching entry in the template's Attribute JSON, laid out in sort order
        /// on canvas.
        /// </summary>
        void BuildContent()
        {
            //テンプレートの属性
            var templateAttr = Utility.JsonConvert.DeserializeObject<List<Model.TemplateAttribute>>(_template.Attribute);
            // Sample fields with their display order; sort decides the vertical position in the
            // preview.
            List<DataSourceModel> Fonts = new List<DataSourceModel> {
                new DataSourceModel { name = "桌/牌号",field= "paihao", data="桌/牌号:A001", sort =20  },
                new DataSourceModel { name = "堂食/外卖", field= "mc_type",data="堂食", sort =30 },
                new DataSourceModel { name = "单号", field= "dh", data="单号:10008375897832748927", sort =40  },
                new DataSourceModel { name = "时间", field= "rq", data="时间:2021-01-18 09:00:09", sort =50  },
                new DataSourceModel { name = "数量", field= "sl",data="数量", sort =60 },
                new DataSourceModel { name = "品名", field= "mc",data="品名", sort =70 },
                new DataSourceModel { name = "规格/口味/加料 ", field= "tastes",data="常规；微辣；加蒜*2；加底*1", sort =80  },
                new DataSourceModel { name = "备注", field= "bz",data="少放点油", sort =90  },
                new DataSourceModel { name = "操作员", field= "mc_jbr",data="操作员：张三", sort =100 },
            };
            foreach (var item in Fonts)
            {
                // Fields missing from the template attributes fall back to a 14-pixel regular
                // font.
                var f = templateAttr.FirstOrDefault(t => t.Field == item.field);
                if (f != null)
                {
                    item.fontsize = (float)f.FontSize;
                    item.bold = f.Bold;
                }
                else
                {
                    item.fontsize = 14;
                }
            }
            //如果是外卖
            if (_template.Id == "2" || _template.Id == "4")
            {
                foreach (var item in Fonts)
                {
                    if (item.field == "sl")
                    {
                        item.sort = 70;
                    }
                    else if (item.field == "mc")
                    {
                        item.sort = 60;
                    }
                }
            }
            //基础预览
            var pwidth = canvas.Width - 20;

            canvas.Controls.Clear();
            foreach (var i in Fonts.OrderBy(t => t.sort))
            {
                var content = i.data;
                // The height is measured with a point-size font, while the label draws with a
                // pixel-size font of the same number.
                var size = this.CreateGraphics().MeasureString(content, new Font("微软雅黑", i.fontsize, FontStyle.Regular));
                int height = (int)size.Height;
                var label = new Label
                {
                    Size = new Size(pwidth, height),
                    Margin = new Padding(0),
                    Font = new Font(PublicUtil.DefaultFontName, i.fontsize, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(94, 94, 94),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Name = "xp_" + i.field,
                    Text = i.data,
                    Tag = i.name
                };
                switch (i.field)
                {
                    case "paihao":
                        // Table number and dine-in/takeaway share one line at 70/30; with pwidth
                        // 299 that gives 209 and 89 pixels.
                        label.Width = (int)(pwidth * 0.7);
                        break;
                    case "mc_type":
                        label.Width = (int)(pwidth - pwidth * 0.7);
                        label.Font = new Font(PublicUtil.DefaultFontName, i.fontsize, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                        break;
                    case "sl":
                        // Quantity and name share the item line at 40/60, 119 and 179 pixels for
                        // pwidth 299; each is 50 high with a larger sample value docked at its
                        // bottom.
                        label.Width = (int)(pwidth - pwidth * 0.6);
                        label.Height = 50;
                        label.TextAlign = ContentAlignment.TopLeft;
                        // Find with searchAllChildren false looks only at canvas's direct
                        // children, so whichever of sl and mc comes first adds the separator; the
                        // child labels also named line1 sit inside other labels and are not found.
                        if (canvas.Controls.Find("line1", false).FirstOrDefault() == null)
                        {
                            //分割线
                            Label line = new Label
                            {
                                Size = new Size(pwidth, 15),
                                Margin = new Padding(0),
                                Font = new Font(PublicUtil.DefaultFontName, 14, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(94, 94, 94),
                                Name = "line1",
                                TextAlign = ContentAlignment.MiddleCenter,
                                Text = "----------------------------------------------------------",
                                Tag = i.name
                            };
                            canvas.Controls.Add(line);
                        }
                        //商品件数
                        var numberCount = new Label
                        {
                            Size = new Size(label.Width, height),
                            Margin = new Padding(0),
                            Font = new Font(PublicUtil.DefaultFontName, i.fontsize + 4, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(94, 94, 94),
                            Name = "line1",
                            TextAlign = ContentAlignment.MiddleLeft,
                            Text = "1/份",
                            Dock = DockStyle.Bottom
                        };
                        label.Controls.Add(numberCount);
                        break;
                    case "mc":
                        label.Width = (int)(pwidth * 0.6);
                        label.Height = 50;
                        label.TextAlign = ContentAlignment.TopLeft;
                        if (canvas.Controls.Find("line1", false).FirstOrDefault() == null)
                        {
                            //分割线
                            Label line = new Label
                            {
                                Size = new Size(pwidth, 15),
                                Margin = new Padding(0),
                                Font = new Font(PublicUtil.DefaultFontName, 14, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(94, 94, 94),
                                Name = "line1",
                                TextAlign = ContentAlignment.MiddleCenter,
                                Text = "----------------------------------------------------------",
                                Tag = i.name
                            };
                            canvas.Controls.Add(line);
                        }
                        //商品名称
                        var TProductName = new Label
                        {
                            Size = new Size(label.Width, height),
                            Margin = new Padding(0),
                            Font = new Font(PublicUtil.DefaultFontName, i.fontsize + 4, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(94, 94, 94),
                            Name = "line1",
                            TextAlign = ContentAlignment.MiddleLeft,
                            Text = "手撕包菜.",
                            Dock = DockStyle.Bottom
                        };
                        label.Controls.Add(TProductName);
                        break;
                    case "mc_jbr":
                        // A second separator is placed before the operator line.
                        if (canvas.Controls.Find("line2", false).FirstOrDefault() == null)
                        {
                            //分割线
                            Label line2 = new Label
                            {
                                Size = new Size(pwidth, 15),
                                Margin = new Padding(0),
                                Font = new Font(PublicUtil.DefaultFontName, 14, i.bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(94, 94, 94),
                                Name = "line2",
                                TextAlign = ContentAlignment.MiddleCenter,
                                Text = "----------------------------------------------------------",
                                Tag = i.name
                            };
                            canvas.Controls.Add(line2);
                        }
                        break;
                }
                canvas.Controls.Add(label);
            }
        }
        /// <summary>
        /// Stores the chosen template and redraws the preview; local templates show the designer
        /// button, online ones show the refresh button instead.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            _template = comboBox4.SelectedItem as Ts_Print_Template;
            if (_template != null)
            {
                // The canvas is hidden only for local label templates (Type 4 with flag_online 0).
                canvas.Visible = _template.Type != 4 || (_template.Type == 4 && _template.flag_online == 1);
                if (_template.flag_online == 0)
                {
                    btnReflesh.Visible = false;
                    btnDesigner.Visible = true;
                    BuildContent();
                }
                else
                {
                    btnReflesh.Visible = true;
                    btnDesigner.Visible = false;
                    // Online receipt templates (Type 3) and online label templates (Type 4) have
                    // different attribute JSON shapes and renderers.
                    if (_template.Type == 3)
                    {
                        _onlineTempAttrs = Utility.JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(_template.Attribute);
                        ViewOnlineTemplate();
                    }
                    else if (_template.Type == 4)
                    {
                        _onlineTempAttrsBQ = Utility.JsonConvert.DeserializeObject<List<Model.Other.BQproperty>>(_template.Attribute);
                        BindBQTemplate();
                    }
                }
            }
        }
        /// <summary>
        /// Draws an online receipt template: each component of each row becomes a text label, a
        /// table, or a logo, with an optional grey rule after the row; the row's blankNumber
        /// becomes the top margin.
        /// </summary>
        void ViewOnlineTemplate()
        {
            canvas.Controls.Clear();
            var width = canvas.Width - 20;
            foreach (var items in _onlineTempAttrs)
            {
                foreach (var row in items.rows)
                {
                    foreach (var comp in row.components)
                    {
                        //字符格式类型
                        if (comp.type == "text")
                        {
                            if (comp.isShow)
                            {
                                int size = 14;
                                // The style's fontSize is a level, defaulting to 1: font = 14 + 2
                                // × level and height = 20 + 3 × level, so level 2 gives an
                                // 18-pixel font in a 24-pixel label.
                                int i = Int32.Parse(comp.valueStyle?.fontSize ?? "1");
                                size += i * 2;
                                //新的字体高度
                                var newHeight = 20 + (i * 3);
                                // Width 0 means full width; otherwise it is a percentage scaled by
                                // 0.95, so 50 on a 299-pixel canvas gives 142 pixels.
                                double dd = (double)(comp.width == 0 ? width : (width * (comp.width * 0.95 / 100)));
                                var label = new Label
                                {
                                    Size = new Size(Convert.ToInt32(dd), newHeight),
                                    Margin = new Padding(0, row.blankNumber, 0, 0),
                                    Font = new Font(PublicUtil.DefaultFontName, String.IsNullOrEmpty(comp.valueStyle?.fontSize) ? 14 : size, comp.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                    ForeColor = Color.FromArgb(51, 51, 51),
                                    TextAlign = comp.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : comp.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : comp.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                    Name = "xp_" + comp.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                    Text = comp.value,
                                };
                                canvas.Controls.Add(label);
                            }

                        }
                        //表格类型
                        else if (comp.type == "gridShowChildren")
                        {
                            //表格容器
                            var tablePanel = new FlowLayoutPanel()
                            {
                                Size = new Size(comp.width == 0 ? width : width, 20),
                                Margin = new Padding(0, row.blankNumber, 0, 0),
                            };
                            //渲染表头
                            foreach (var head_col in comp.thead.tableRowSet.columnSet)
                            {
                                if (head_col.isShow)
                                {
                                    // Each column's width is its share of the summed widths of all
                                    // header columns, hidden ones included; widths 2, 1 and 1 on
                                    // 299 pixels give 150, 75 and 75.
                                    var width2 = Convert.ToInt32(width * (float.Parse(head_col.width) / comp.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width))));
                                    int size = 14;
                                    // The header panel's height follows the last shown column, at
                                    // that column's label height plus 5.
                                    int i = Int32.Parse(head_col.valueStyle?.fontSize ?? "1");
                                    size += i * 2;
                                    //新的字体高度
                                    var newHeight2 = 20 + (i * 3);
                                    //表格高度修改
                                    tablePanel.Height = newHeight2 + 5;
                                    var headLabel = new Label
                                    {
                                        Size = new Size(int.Parse(head_col.width) == 0 ? width : width2, newHeight2),
                                        Margin = new Padding(0),
                                        Font = new Font(PublicUtil.DefaultFontName, String.IsNullOrEmpty(head_col.valueStyle?.fontSize) ? 14 : size, head_col.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                        ForeColor = Color.FromArgb(51, 51, 51),
                                        TextAlign = head_col.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : head_col.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : head_col.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                        Name = "xp_" + head_col.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                        Text = head_col.value,
                                    };
                                    tablePanel.Controls.Add(headLabel);
                                }
                            }
                            // The header is followed by a 1-pixel grey rule before the body rows.
                            canvas.Controls.Add(tablePanel);

                            //分割线
                            FlowLayoutPanel line = new FlowLayoutPanel
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Location = new Point(0, 1),
                                Size = new Size(width, 1),
                                Visible = true
                            };
                            canvas.Controls.Add(line);

                            foreach (var body in comp.tbody.tableRowSet)
                            {
                                var bodytablePanel = new FlowLayoutPanel()
                                {
                                    Size = new Size(comp.width == 0 ? width : width, 20),
                                };
                                foreach (var body_col in body.columnSet)
                                {
                                    if (body_col.isShow)
                                    {
                                        // Body cells are sized against the header's column widths,
                                        // so body and header columns line up.
                                        var width3 = Convert.ToInt32(width * (float.Parse(body_col.width) / comp.thead.tableRowSet.columnSet.Sum(s => float.Parse(s.width))));
                                        int size = 14;
                                        int i = Int32.Parse(body_col.valueStyle?.fontSize ?? "1");
                                        size += i * 2;
                                        //新的字体高度
                                        var newHeight3 = 20 + (i * 3);
                                        //表格高度修改
                                        bodytablePanel.Height = newHeight3 + 5;
                                        var tablebodyLabel = new Label
                                        {
                                            Size = new Size(int.Parse(body_col.width) == 0 ? width : width3, newHeight3),
                                            Margin = new Padding(0),
                                            Font = new Font(PublicUtil.DefaultFontName, String.IsNullOrEmpty(body_col.valueStyle?.fontSize) ? 14 : size, body_col.valueStyle?.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                                            ForeColor = Color.FromArgb(51, 51, 51),
                                            TextAlign = body_col.valueStyle?.align == "" ? ContentAlignment.MiddleLeft : body_col.valueStyle?.align == "left" ? ContentAlignment.MiddleLeft : body_col.valueStyle?.align == "center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                                            Name = "xp_" + body_col.placeholder?.Replace("#", "").Replace("{", "").Replace("}", ""),
                                            Text = body_col.value,
                                        };
                                        bodytablePanel.Controls.Add(tablebodyLabel);
                                    }
                                }
                                canvas.Controls.Add(bodytablePanel);
                            }
                        }
                        //logo按logo
                        else if (comp.type == "logo")
                        {
                            //影藏选项的不显示无图片的不显示
                            if (comp.isShow && !string.IsNullOrEmpty(comp.placeholder))
                            {
                                // An empty align or an unknown value puts the logo at the left.
                                var align = comp.valueStyle?.align;
                                int x = 0, y = 0;
                                PictureBox pictureBox1 = new PictureBox();
                                pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
                                switch (align)
                                {
                                    case "left":
                                        {
                                            x = 0;
                                            y = 0;
                                        }
                                        break;
                                    case "center":
                                        {
                                            // The offset uses the PictureBox's current width,
                                            // since its size is not set here.
                                            x = (width - pictureBox1.Width) / 2;
                                            y = 0;
                                        }
                                        break;
                                    case "right":
                                        {
                                            x = width - pictureBox1.Width;
                                            y = 0;
                                        }
                                        break;
                                    default:
                                        {
                                            x = 0;
                                            y = 0;
                                        }
                                        break;
                                }
                                Panel _label = new Panel { Margin = new Padding(0, row.blankNumber, 0, 0) };
                                _label.Width = width;
                                _label.Height = 40;
                                // The image is loaded asynchronously from the placeholder value,
                                // so the preview appears before the picture arrives.
                                pictureBox1.LoadAsync(comp.placeholder);
                                pictureBox1.Location = new Point(x, y);
                                _label.Controls.Add(pictureBox1);
                                canvas.Controls.Add(_label);
                            }
                        }
                    }
                    if (row.showLine)
                    {
                        //分割线
                        FlowLayoutPanel line = new FlowLayoutPanel
                        {
                            BackColor = Color.FromArgb(228, 228, 228),
                            Margin = new Padding(0),
                            Location = new Point(0, 1),
                            Size = new Size(width, 1),
                            Visible = true
                        };
                        canvas.Controls.Add(line);
                    }

                }
            }
        }

        /// <summary>
        /// Same fetch-then-rebind as comboBox4_DropDown, triggered by the refresh button shown for
        /// online templates.
        /// </summary>
        private void btnReflesh_Click(object sender, EventArgs e)
        {
            this.DoWorkAsync(
               br =>
               {
                   if (!checkBox1.Checked)
                   {
                       br = new DataAsyncBLL().GetOnlineTemplate(3);
                   }
                   else
                   {
                       br = new DataAsyncBLL().GetOnlineTemplate(4);
                   }
                   return br;
               }, br =>
               {
                   if (br.Success)
                   {
                       BindTemplate();
                   }
               }
           );
        }
        /// <summary>
        /// Draws an online label template: a bordered box of the template's size times pxwidth,
        /// centred in the canvas, with each shown field placed at its x/y times 4.
        /// </summary>
        void BindBQTemplate()
        {
            var _queryByMsts = new BLL.Ts_Print_TemplateBLL().Get(new { id = _template.Id }).FirstOrDefault();
            canvas.Controls.Clear();
            if (_onlineTempAttrsBQ != null)
            {
                XPanel panle = new XPanel
                {
                    Name = "panle",
                    Width = canvas.Width - (canvas.Padding.Left + canvas.Padding.Right),
                    Height = canvas.Height - (canvas.Padding.Top + canvas.Padding.Bottom),
                    BackColor = Color.White
                };
                // A 40 × 30 template becomes 160 × 120 pixels; inside a 299 × 471 panel it is
                // placed at (69, 175) by integer division.
                XPanel canvas1 = new XPanel
                {
                    Name = "canvas1",
                    Width = (_template.Width) * pxwidth,
                    Height = (_template.Height) * pxwidth,
                    _Radius = 3,
                    _BorderColor = Color.FromArgb(51, 51, 51),
                    _Border = 1,
                    Location = new Point((panle.Width - _template.Width * pxwidth) / 2, (panle.Height - _template.Height * pxwidth) / 2),
                    BackColor = Color.White
                };
                foreach (var items in _onlineTempAttrsBQ)
                {
                    if (items.isShow)
                    {

                        Label label1 = new Label
                        {
                            AutoSize = true,
                            Text = items.value,
                            Tag = items.label,
                            Name = items.label,
                            Padding = new Padding(3),
                            Location = new Point((int)Convert.ToInt16((items.x) * 4), (int)Convert.ToInt16((items.y) * 4)),
                            BackColor = Color.White,
                            TextAlign = ContentAlignment.MiddleLeft,
                            Font = new Font(new FontFamily(items.valuestyle.fontFamily), (Convert.ToInt32(items.valuestyle.fontSize) * 2) + 9, items.valuestyle.fontWeight == "bold" ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),

                        };
                        canvas1.Controls.Add(label1);
                        if (items.showLine)
                        {
                            // The underline spans 80% of the label box width starting 10% in, one
                            // pixel below the field; for a 160-pixel box it is 128 pixels wide at
                            // x = 16.
                            System.Windows.Forms.FlowLayoutPanel line = new FlowLayoutPanel
                            {
                                BackColor = Color.FromArgb(228, 228, 228),
                                Margin = new Padding(0),
                                Size = new Size((_template.Width) * pxwidth * 8 / 10, 1),
                                Visible = true,
                                Location = new Point((_template.Width) * pxwidth * 2 / 10 / 2, (Convert.ToInt16((items.y) * 4)) + label1.Height + 1)
                            };
                            canvas1.Controls.Add(line);
                        }
                    }
                }
                panle.Controls.Add(canvas1);
                canvas.Controls.Add(panle);
            }
        }

        /// <summary>
        /// Category ownership depends on the printer name, so changing the printer rebuilds the
        /// category tree.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSpfl();
        }

        /// <summary>
        /// Loads table areas into the area tree, replacing the stored "全部" row with the pseudo-area
        /// id "-1" for fast food, ticks the saved or default areas, and stores the selection in
        /// cb_tablearea.Tag.
        /// </summary>
        void Settable_area()
        {
            List<Tb_Dinnerarea> list_spfl = new BLL.Tb_DinnerareaBLL().GetList();
            //去掉全部选项
            list_spfl.Remove(list_spfl.FirstOrDefault(a => a.id == "0"));

            list_spfl.Insert(0, new Tb_Dinnerarea { id = "-1", mc = "快餐" });
            BindTreeView_tablearea(treeView_tablearea, list_spfl, "全部");
            if (_model == null)
            {
                _list_tablearea = list_spfl;
            }
            if (string.IsNullOrEmpty(_model?.id_area))
            {
                // The added "全部" entry matches the root by name, so the root is ticked; the areas
                // ticked with it are those already in _list_tablearea, which for a new record is
                // every area.
                _list_tablearea.Add(new Tb_Dinnerarea { id = "0", mc = "全部" });
                SetTreeChecked_tablearea(treeView_tablearea.Nodes, _list_tablearea);
            }
            else if (_model != null && !string.IsNullOrEmpty(_model.id_area))
            {
                _list_tablearea = new List<Model.Tb_Dinnerarea>();
                // id_area uses the same quoted, comma-terminated form as id_spfl, e.g.
                // "'-1','7',".
                var Arr_str = _model.id_area.Split(',');

                if (Arr_str.Length > 0)
                {
                    foreach (var items in Arr_str)
                    {
                        var ite = list_spfl.FirstOrDefault(t => t.id == items.Replace("'", "").Replace("'", ""));
                        if (ite != null)
                        {
                            _list_tablearea.Add(ite);
                        }
                    }
                    if (_list_tablearea.Count == 0)
                    {
                        _list_tablearea.Add(new Tb_Dinnerarea() { id = "0", mc = "全部" });
                        SetTreeChecked_tablearea(treeView_tablearea.Nodes, _list_tablearea);
                    }
                    else
                    {
                        SetTreeChecked_tablearea(treeView_tablearea.Nodes, _list_tablearea);
                    }
                }
            }
            string title = _model?.mc_area ?? "全部";
            cb_tablearea.Items.Add(title);
            cb_tablearea.Text = title;

            cb_tablearea.Tag = _list_tablearea;
        }
        /// <summary>
        /// Builds a two-level tree: a root named RootName with every area directly under it, each
        /// node named by its area id.
        /// </summary>
        private void BindTreeView_tablearea(TreeView treeView1, List<Tb_Dinnerarea> list, string RootName)
        {
            treeView1.Nodes.Clear();
            //设置根目录
            var tn = new TreeNode()
            {
                Text = RootName,
                Tag = new Tb_Dinnerarea() { mc = RootName }
            };
            treeView1.Nodes.Add(tn);
            foreach (var row in list)
            {
                TreeNode tn0 = new TreeNode()
                {
                    Text = row.mc.ToString(),
                    Tag = row,
                    Name = row.id.ToString(),
                };
                tn.Nodes.Add(tn0);
            }
            treeView1.Nodes[0].Expand();
        }
        /// <summary>
        /// Same matching rule as SetTreeChecked, by id or by name, recursing through every node.
        /// </summary>
        private void SetTreeChecked_tablearea(TreeNodeCollection TNC, List<Model.Tb_Dinnerarea> _list)
        {
            foreach (TreeNode TN in TNC)
            {
                if (_list.FirstOrDefault(t => t.id == (TN.Tag as Model.Tb_Dinnerarea).id || t.mc == (TN.Tag as Model.Tb_Dinnerarea).mc) != null)
                {
                    TN.Checked = true;
                }
                else
                {
                    TN.Checked = false;
                }
                SetTreeChecked_tablearea(TN.Nodes, _list);
            }
        }


        /// <summary>
        /// Makes rb_fl and rb_sp act as radio buttons and shows the category row or the dish row to
        /// match.
        /// </summary>
        private void rb_fl_Click(object sender, EventArgs e)
        {
            rb_fl.Checked = rb_sp.Checked = false;
            rb_fl.Image = rb_sp.Image = Properties.Resources.btn_radio;
            (sender as CheckBox).Checked = true;
            (sender as CheckBox).Image = Properties.Resources.btn_radio_on;
            if (sender.Equals(this.rb_fl))
            {
                this.panel_select_sp.Visible = false;
                this.panel_spfl.Visible = true;
                // Routing by category clears the stored dish ids.
                this.lbl_sps.Tag = "";
            }
            else
            {
                this.panel_select_sp.Visible = true;
                this.panel_spfl.Visible = false;
                // Routing by dish leaves an empty category list; btnSave_Click then passes its
                // null check and stores "'',".
                comboBox2.Tag = new List<Tb_Spfl>();
            }
        }

        /// <summary>
        /// Opens the dish picker preselected with the ids in lbl_sps.Tag; on OK the chosen ids
        /// replace the Tag as "id1,id2," and the label text is refreshed.
        /// </summary>
        private void label11_Click(object sender, EventArgs e)
        {
            List<string> _list = new List<string>();
            if (lbl_sps.Tag != null)
            {
                // The trailing comma yields a final empty element, which is passed to the picker
                // along with the ids.
                foreach (var item in lbl_sps.Tag.ToString().Split(','))
                {
                    _list.Add(item);
                }
            }
            using (FrmShopspList_cfsp frm = new FrmShopspList_cfsp(_list, false))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    var sb = new StringBuilder();
                    frm._listsptj2.ForEach(s => { sb.Append(s.id_sp + ","); });
                    lbl_sps.Tag = sb.ToString();
                    this.SetSps();
                }
            }
        }

        /// <summary>
        /// When the routing-mode row appears, clicking the current choice again restores the
        /// matching panel; when it hides, the dish row hides with it.
        /// </summary>
        private void panel_spfl_sp_VisibleChanged(object sender, EventArgs e)
        {
            if (this.panel_spfl_sp.Visible)
            {
                if (this.rb_sp.Checked)
                {
                    rb_fl_Click(rb_sp, null);
                }
                else
                {
                    rb_fl_Click(rb_fl, null);
                }
            }
            else
            {
                panel_select_sp.Visible = false;
            }
        }
        /// <summary>
        /// Turns the comma-separated dish ids in lbl_sps.Tag into a list of names, falling back to
        /// "全部" when none match; a null Tag leaves the text unchanged.
        /// </summary>
        void SetSps()
        {
            if (lbl_sps.Tag == null)
            {
                return;
            }            
            var arr = lbl_sps.Tag.ToString().Split(',');
            var lbl_text = new StringBuilder();
            // Quotes are stripped from each id before lookup, so both "a,b," and "'a','b',"
            // resolve the same dishes.
            var spList = new BLL.Tb_ShopspBLL().GetAllList();
            foreach (var items in arr)
            {
                var ite = spList.FirstOrDefault(t => t.id_sp == items.Replace("'", "").Replace("'", ""));
                if (ite != null)
                {
                    lbl_text.Append( ite.mc + ",");
                }
            }
            // An empty Tag, or ids that no longer exist, show "全部".
            if (lbl_text.Length == 0)
            {
                lbl_text.Append("全部");
            }
            this.lbl_sps.Text = lbl_text.ToString();
        }
    }
}

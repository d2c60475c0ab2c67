/*
 * Settings screen for the table and goods tile layouts, the hot-item list and a further tab.
 * Values are stored as bm/value Ts_Local rows through Ts_LocalBLL. FrmUISetting_Load reads those
 * rows into the input controls, rebuilds the two preview panels and derives the grid page size
 * from the goods column and row counts. TabSwitch_Click brings one panel forward and shows only
 * that tab's save button. Hot items collect in _list, are shown one page at a time in dgvProducts,
 * and are written through Tb_HotshopspBLL. The _loaded flag keeps column creation and event wiring
 * to the first load, and the static reset flags on the two builder classes are re-armed after each
 * preview.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

using Model;
using Utility;

using System.Timers;

namespace UI
{
    public partial class FrmSettingLayout : FormBase
    {
        /// <summary>
        /// BindData points _list at the first batch it loads and appends later batches to it. It
        /// holds items from every page, not only the visible one, and ShopspSave writes all of it.
        /// </summary>
        private List<Tb_Shopsp_Query> _list; //存储热卖菜品  _list 主要为对当前菜品展示列表的操作，保存菜品修改
        /// <summary>
        /// Holds a pending batch, with null meaning nothing is waiting. BindData fills it from the
        /// database when both it and the grid are empty, adopts or merges it into _list, and then
        /// sets it back to null.
        /// </summary>
        private List<Tb_Shopsp_Query> list;
        private Tb_HotshopspBLL tb_HotshopspBLL = new Tb_HotshopspBLL();
        /// <summary>
        /// Computed as the ceiling of the item count divided by _pageSize, so 23 items at 10 per
        /// page give 3 pages.
        /// </summary>
        private int _totalPage;  //分页后的总页数
        private Utility.CheckBoxEx checkBoxEx = new CheckBoxEx();
        /// <summary>
        /// Restarted at 1 on every BindData pass, so xh always reflects an item's position in
        /// _list.
        /// </summary>
        private int iCount = 1;  //序号
        /// <summary>
        /// FrmUISetting_Load replaces the default with lbldc_xcount × lbldc_ycount when both parse
        /// to positive numbers. For example, 4 columns and 3 rows give 12 items per page.
        /// </summary>
        private int _pageSize = 10;  // 每页显示的条数；可修改为以记录界面可显示的菜品行数
        /// <summary>
        /// One-based; BindData skips (_pageIndex - 1) × _pageSize items, so page 2 at size 10
        /// starts at the eleventh item.
        /// </summary>
        private int _pageIndex = 1;  // 当前显示页，默认显示第一页的内容


        private ticket_area _ticket_area;
        private goods_area _goods_area;

        //json模板的名称
        private string _jsonname = "layout";
        //json模板orjb对象
        private static Jsontemplate _jsontemplate;

        /// <summary>
        /// Snapshot of all stored Ts_Local rows, read again on every FrmUISetting_Load call,
        /// including the one made after a reset.
        /// </summary>
        private List<Ts_Local> localList;

        /// <summary>
        /// Set at the end of the first load and checked by later loads, so columns, bindEvent and
        /// the Tvalue_Changed handlers are each attached only once.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Primary screen height and width, read once when the form is constructed.
        /// </summary>
        private int SH = Screen.PrimaryScreen.Bounds.Height;
        private int SW = Screen.PrimaryScreen.Bounds.Width;

        // 控件组
        private Control _control;
        private Control _control_sp;

        private Point _Point;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label line0;
        private Utility.XLabel btnSave;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label line2;
        private Utility.XLabel btnReset;
        private System.Windows.Forms.Label line4;
        private System.Windows.Forms.Label line3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label btnTab2;
        private System.Windows.Forms.Label btnTab1;
        private Utility.TextBoxPro lblzt_xcount;
        private Utility.TextBoxPro lblzt_ycount;
        private Utility.TextBoxPro lblzt_margin;
        private Utility.TextBoxPro lblztfont_sj;
        private Utility.TextBoxPro lblztfont_dj;
        private Utility.TextBoxPro lblztfont_rs;
        private Utility.TextBoxPro lblztfont_mc;
        private System.Windows.Forms.CheckBox lbldc_pic;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox btnStartUsing;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label9;
        private Utility.XPanel btnRemoveSp;
        private System.Windows.Forms.Label searchTips1;
        private System.Windows.Forms.TextBox searchText1;
        private System.Windows.Forms.PictureBox searchClean1;
        private Utility.XLabel xLabel2;
        private Utility.XLabel btnSelectSp;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.Panel panel8;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btnSave_HotSp;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Label label_line_hot;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label_line_order;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label tab_line;
        private Utility.XLabel btn_line_save;
        private System.Windows.Forms.Label label_line_talbe;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label btn_height_up;
        private System.Windows.Forms.Label btn_height_down;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_btn_height;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox ck_show_goods_name;
        private System.Windows.Forms.CheckBox ck_show_gg;
        private System.Windows.Forms.CheckBox ck_show_zf;
        private System.Windows.Forms.CheckBox ck_show_bz;
        private System.Windows.Forms.CheckBox ck_show_quantity;
        private System.Windows.Forms.CheckBox ck_show_old_sum;
        private System.Windows.Forms.Panel panel_ticket_item;
        private Utility.XLabel dj;
        private Utility.XLabel quantity;
        private Utility.XLabel bz;
        private Utility.XLabel old_sum;
        private Utility.XLabel goods_name;
        private Utility.XLabel gg;
        private System.Windows.Forms.Panel panel18;
        private Utility.XLabel xLabel14;
        private Utility.XLabel btn_ColorSelect;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TextBox txt_fontsize_Val;
        private System.Windows.Forms.Label btn_fontsize_up;
        private System.Windows.Forms.Label btn_fontsize_down;
        private Utility.XLabel xLabel1;
        private Utility.XLabel btn_fontcolor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private Utility.XLabel xLabel17;
        private Utility.XPanel xPanel14;
        private System.Windows.Forms.ComboBox cb_ticket_item;
        private Utility.XLabel xLabel4;
        private Utility.XLabel xLabel3;
        private Utility.XPanel xPanel2;
        private System.Windows.Forms.ComboBox cb_sp_item;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Panel panel_sp_item;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private Utility.XLabel xLabel6;
        private Utility.XLabel xLabel5;
        private Utility.TextBoxNew lbldc_ycount;
        private Utility.TextBoxNew lbldc_margin;
        private Utility.TextBoxNew lbldc_xcount;
        private Utility.XLabel goods_dj;
        private Utility.XLabel goods_mc;
        private Utility.XLabel goods_pic;
        private Utility.XLabel xLabel9;
        private Utility.TextBoxNew txt_goods_height;
        private Utility.TextBoxNew txt_goods_y;
        private Utility.XLabel xLabel10;
        private Utility.XLabel xLabel7;
        private Utility.TextBoxNew txt_goods_width;
        private Utility.TextBoxNew txt_goods_x;
        private Utility.XLabel xLabel8;
        private Utility.TextBoxNew txt_goods_fontsize;
        private Utility.XLabel xLabel12;
        private Utility.XLabel btn_sp_save;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;

        /// <summary>
        /// Brings panel1 forward so the table layout tab is the first one shown. The form's Name is
        /// set to "FrmSetting" rather than the class name.
        /// </summary>
        public FrmSettingLayout()
        {
            InitializeComponent();
            this.panel1.BringToFront();
            this.Name = "FrmSetting";
        }
        /// <summary>
        /// Replaces the static NavbarController._FrmSetting with a new FrmSetting, then asks
        /// FrmMain to Redirect to navbarController.FrmSetting.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            NavbarController navbarController = new NavbarController();
            NavbarController._FrmSetting = new FrmSetting();
            navbarController.FrmMain.Redirect(navbarController.FrmSetting);
        }

        /// <summary>
        /// Persists only the seven table layout values (lblzt_*), each under the same bm key the
        /// load step reads back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            List<Ts_Local> local = new List<Ts_Local>()
                    {
                        new Ts_Local(){ bm="lblzt_xcount",value = this.lblzt_xcount.TValue },
                        new Ts_Local(){ bm="lblzt_ycount",value = this.lblzt_ycount.TValue },
                        new Ts_Local(){ bm="lblzt_margin",value = this.lblzt_margin.TValue },
                        new Ts_Local(){ bm="lblztfont_mc",value =this.lblztfont_mc.TValue },
                        new Ts_Local(){ bm="lblztfont_rs",value =this.lblztfont_rs.TValue },
                        new Ts_Local(){ bm="lblztfont_dj", value=this.lblztfont_dj.TValue },
                        new Ts_Local(){ bm="lblztfont_sj", value=this.lblztfont_sj.TValue }
                    };
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            localBLL.Add(local);

        }

        /// <summary>
        /// Writes empty values for the table keys, the goods keys, lbldc_pic and lbldc_spfl, then
        /// redraws the previews and reruns the load logic. Empty values make the load step's
        /// IsNullOrEmpty guards false, so those blocks copy nothing into the controls.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            List<Ts_Local> local = new List<Ts_Local>()
                    {
                        new Ts_Local(){ bm="lblzt_xcount",value = "" },
                        new Ts_Local(){ bm="lblzt_ycount",value = "" },
                        new Ts_Local(){ bm="lblzt_margin",value = "" },
                        new Ts_Local(){ bm="lblztfont_mc",value = "" },
                        new Ts_Local(){ bm="lblztfont_rs",value = "" },
                        new Ts_Local(){ bm="lblztfont_dj", value= "" },
                        new Ts_Local(){ bm="lblztfont_sj", value= "" },

                        new Ts_Local(){ bm="lbldc_xcount",value = "" },
                        new Ts_Local(){ bm="lbldc_ycount",value = "" },
                        new Ts_Local(){ bm="lbldc_margin",value = "" },
                        new Ts_Local(){ bm="lbldcfont_mc", value= "" },
                        new Ts_Local(){ bm="lbldcfont_dj", value = "" },

                        new Ts_Local() { bm = "lbldc_pic", value = "" },
                        new Ts_Local() { bm = "lbldc_spfl", value = "" },

                    };
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            localBLL.Add(local);

            TablePreview();

            // Called with null sender and args. Because _loaded is already true, this rerun skips
            // InitData, bindEvent and the handler wiring, and only refreshes values and previews.
            FrmUISetting_Load(null, null);

            using (Messages box = new Messages("已恢复出厂设置", false))
            {
                box.ShowDialog();
            }
        }

        /// <summary>
        /// Each group of senders (the tab label, its caption labels and its underline label)
        /// selects one panel and exactly one of the five save buttons. The table and goods tabs
        /// also rebuild the previews; the hot-item tab and the line tab do not.
        /// </summary>
        private void TabSwitch_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnTab2) || sender.Equals(label7) || sender.Equals(label_line_order))
            {
                this.panel2.BringToFront();
                this.btnReset.Visible = false;//恢复出厂设置
                this.btnSave.Visible = false;//迅捷模式保存
                this.btnSave_HotSp.Visible = false;//热卖保存
                btn_line_save.Visible = false;//流局保存
                btn_sp_save.Visible = true;
                TablePreview();
            }
            else if (sender.Equals(btnTab1) || sender.Equals(label1) || sender.Equals(label_line_talbe))
            {
                this.panel1.BringToFront();
                this.btnReset.Visible = true;
                this.btnSave.Visible = true;
                this.btnSave_HotSp.Visible = false;
                btn_line_save.Visible = false;
                btn_sp_save.Visible = false;
                TablePreview();
            }
            else if (sender.Equals(label2) || sender.Equals(label8) || sender.Equals(label_line_hot))
            {
                this.panel6.BringToFront();
                this.btnReset.Visible = false;
                this.btnSave.Visible = false;
                this.btnSave_HotSp.Visible = true;//热卖保存
                btn_line_save.Visible = false;
                btn_sp_save.Visible = false;
            }
            else if(sender.Equals(label16) || sender.Equals(label17)|| sender.Equals(label18)|| sender.Equals(tab_line))
            {
                panel_line.BringToFront();
                this.btnReset.Visible = false;
                this.btnSave.Visible = false;
                this.btnSave_HotSp.Visible = false;
                btn_line_save.Visible = true;
                btn_sp_save.Visible = false;
            }
        }

        /// <summary>
        /// Order matters: reset flags first, then stored values into controls, then previews, then
        /// page size from the goods counts, then grid columns, then hot-item binding, and finally
        /// UI building and event wiring. Later steps read what earlier ones set.
        /// </summary>
        private void FrmUISetting_Load(object sender, EventArgs e)
        {

            // 设置默认值   表示全量布局 
            BuildTableControls.reset = true;
            BuildSpsControls.reset = true;

            // All bm/value rows are read once here. Each key below is looked up with
            // FirstOrDefault, so a missing key yields null through the ?. operator.
            localList = new Ts_LocalBLL().Get();

            // The whole table group is copied only when lblzt_xcount has a non-empty value; the
            // other six keys are then copied even if they are null.
            if (!string.IsNullOrEmpty(localList.FirstOrDefault(t => t.bm == "lblzt_xcount")?.value))
            {
                this.lblzt_xcount.TValue = localList.FirstOrDefault(t => t.bm == "lblzt_xcount")?.value;
                this.lblzt_ycount.TValue = localList.FirstOrDefault(t => t.bm == "lblzt_ycount")?.value;
                this.lblzt_margin.TValue = localList.FirstOrDefault(t => t.bm == "lblzt_margin")?.value;
                this.lblztfont_mc.TValue = localList.FirstOrDefault(t => t.bm == "lblztfont_mc")?.value;
                this.lblztfont_rs.TValue = localList.FirstOrDefault(t => t.bm == "lblztfont_rs")?.value;
                this.lblztfont_dj.TValue = localList.FirstOrDefault(t => t.bm == "lblztfont_dj")?.value;
                this.lblztfont_sj.TValue = localList.FirstOrDefault(t => t.bm == "lblztfont_sj")?.value;
            } 

            // Guarded the same way by lbldc_xcount, covering the goods counts, the picture flag
            // and the category flag.
            if (!string.IsNullOrEmpty(localList.FirstOrDefault(t => t.bm == "lbldc_xcount")?.value))
            {
                this.lbldc_xcount.TValue = localList.FirstOrDefault(t => t.bm == "lbldc_xcount")?.value;
                this.lbldc_ycount.TValue = localList.FirstOrDefault(t => t.bm == "lbldc_ycount")?.value;
                this.lbldc_margin.TValue = localList.FirstOrDefault(t => t.bm == "lbldc_margin")?.value;
                // A stored "1" leaves the picture box unchecked; any other value, including a
                // missing key, checks it. The handler is then called directly so the image and
                // goods_pic visibility match the new state.
                this.lbldc_pic.Checked = localList.FirstOrDefault(t => t.bm == "lbldc_pic")?.value == "1" ? false : true;
                Lbldc_pic_CheckedChanged(lbldc_pic, null);

                // Here "1" means checked, and the handler is invoked by hand so its side effects
                // run even if Checked did not change.
                this.checkBox1.Checked = localList.FirstOrDefault(t => t.bm == "lbldc_spfl")?.value == "1" ? true : false;
                checkBox1_CheckedChanged(checkBox1, null);

            }

            TablePreview();

            // TryParse leaves 0 on bad or empty text, and the > 0 test then keeps the current
            // _pageSize.
            int tempXCount, tempYCount;
            Int32.TryParse(lbldc_xcount.TValue, out tempXCount);
            Int32.TryParse(lbldc_ycount.TValue, out tempYCount);
            if (tempXCount > 0 && tempYCount > 0)
                _pageSize = tempXCount * tempYCount;

            if (!_loaded)
                InitData();

            var searchTextValue = localList.FirstOrDefault(t => t.bm == "hotsptitle")?.value;
            // Only a stored "1" turns the hot-item switch on and loads saved items into the grid.
            // Otherwise the grid is not bound here.
            if (localList.FirstOrDefault(t => t.bm == "hotspstart")?.value == "1")
            {
                this.btnStartUsing.Checked = true;
                BindData(); // 用于讲用户上次设置的菜品展示到界面
            }

            // Falls back to the default label "常用菜品" when no title is stored or the stored title
            // is empty.
            if (searchTextValue != null && searchTextValue != "")
            {
                searchText1.Text = searchTextValue;
            }
            else 
            {
                searchText1.Text = "常用菜品";
            }

            if (!_loaded)
                bindEvent();
            // bindUI and builderUI run on every load, including reloads, so they see the values
            // just copied into the controls.
            bindUI();

            builderUI();

            // 单独绑定以免重复
            if (!_loaded)
            {
                // These handlers rebuild the goods layout whenever a count or margin changes. They
                // sit inside the _loaded guard so a reload does not add a second copy of each.
                lbldc_xcount.Tvalue_Changed += (object _o, EventArgs _e) => { builderUI(); };
                lbldc_ycount.Tvalue_Changed += (object _o, EventArgs _e) => { builderUI(); };
                lbldc_margin.Tvalue_Changed += (object _o, EventArgs _e) => { builderUI(); };
                _loaded = true;
            }
        }

        /// <summary>
        /// Swaps the check image to match the state and shows the goods_pic sample item only when
        /// pictures are on.
        /// </summary>
        private void Lbldc_pic_CheckedChanged(object sender, EventArgs e)
        {
            if (lbldc_pic.Checked)
            {
                lbldc_pic.Image = Properties.Resources.check_on;
            }
            else
            {
                lbldc_pic.Image = Properties.Resources.check_off;
            }
            goods_pic.Visible= lbldc_pic.Checked;
        }

        /// <summary>
        /// 界面快速预览展示， 对比差异
        /// </summary>
        private void TablePreview()
        {
            // Rebuilds the table preview into flowLayoutPanel1 and the goods preview into
            // flowLayoutPanel2, both with true as the second argument.
            BuildTableControls _BuildTableControls = new BuildTableControls();
            _BuildTableControls.Build(flowLayoutPanel1, true);

            BuildSpsControls _BuildSpsControls = new BuildSpsControls();
            _BuildSpsControls.Build(flowLayoutPanel2, true);
            
            // Re-arms both static reset flags after building, so the next Build call again starts
            // with reset set to true, whatever value Build left in them.
            BuildTableControls.reset = true;
            BuildSpsControls.reset = true;

        }

        /// <summary>
        /// Label底部边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;

            // btnTab2 gets a solid left and right edge with a zero-width top; every other label
            // also gets a solid top. The bottom style is None in both calls, so no bottom edge is
            // drawn.
            if (sender.Equals(btnTab2))
            {
                ControlPaint.DrawBorder(e.Graphics, label.ClientRectangle,
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.Solid,//四色和四式依次对应左、右、上、下
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.Solid,
                  Color.FromArgb(90, 157, 224), 0, ButtonBorderStyle.None,
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.None);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, label.ClientRectangle,
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.Solid,//四色和四式依次对应左、右、上、下
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.Solid,
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.Solid,
                  Color.FromArgb(90, 157, 224), 1, ButtonBorderStyle.None);
            }

        }

        /// <summary>
        /// 热卖启用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartUsing_CheckedChanged(object sender, EventArgs e)
        {
            // Switching on shows panel7 and btnSave; switching off hides both.
            if (btnStartUsing.Checked)
            {
                btnStartUsing.Image = Properties.Resources.btn_check_on;
                this.panel7.Visible = true;
                btnSave.Visible = true;
            }
            else
            {
                btnStartUsing.Image = Properties.Resources.btn_check_off;
                this.panel7.Visible = false;
                btnSave.Visible = false;
            }

            // Saves the on/off state and the current title at once, without waiting for a save
            // button. The same two keys are read back at load.
            List<Ts_Local> slocal = new List<Ts_Local>()
            {
                new Ts_Local(){ bm="hotspstart", value = btnStartUsing.Checked ? "1" : "0"},
                new Ts_Local(){ bm="hotsptitle", value = searchText1.Text }
            };
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            localBLL.Add(slocal);
        }

        #region 底部搜索栏
        /// <summary>
        /// Label点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            // searchTips1 acts as placeholder text over searchText1, so a click on it moves focus
            // into the box underneath.
            if (sender.Equals(searchTips1))
            {
                this.searchText1.Focus();
            }

            if (sender.Equals(searchTips1))
            {
                this.searchText1.Focus();
            }
        }

        /// <summary>
        /// TextBox文字内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            // The placeholder is visible only while the box is empty, so it hides once one
            // character is typed.
            if (sender.Equals(searchText1))
            {
                searchTips1.Visible = this.searchText1.Text.Length < 1;
            }
            if (sender.Equals(searchText1))
            {
                searchTips1.Visible = this.searchText1.Text.Length < 1;
            }
        }

        /// <summary>
        /// 清空文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clean_Click(object sender, EventArgs e)
        {
            // Empties searchText1; the emptiness rule in Text_TextChanged decides whether the
            // placeholder shows again.
            if (sender.Equals(searchClean1))
            {
                this.searchText1.Text = string.Empty;
            }
            if (sender.Equals(searchClean1))
            {
                this.searchText1.Text = string.Empty;

            }

        }

        #endregion

        #region 菜品操作
        /// <summary>
        /// 初始化商品列
        /// </summary>
        private void InitData()
        {
            // Turning off auto generation means only the columns added below appear; each column
            // is bound by its own name.
            this.dgvProducts.AutoGenerateColumns = false;
            this.dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn
            {
                ReadOnly = false,
                Name = "select_check",
                HeaderText = "操作",
                TrueValue = true,
                FalseValue = false
            });
            this.dgvProducts.Columns.Add(new DataGridViewImageColumn
            {
                Name = "flag_select_checkImg",
                DataPropertyName = "flag_select_checkImg",
                HeaderText = "    "
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "xh",
                HeaderText = "序",
                Width = 50,
                MinimumWidth = 50
            });

            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "bm",
                HeaderText = "菜品编码",
                Width = 150,
                MinimumWidth = 150
            });

            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "mc",
                HeaderText = "菜品名称",
                Width = 300,
                MinimumWidth = 300
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "gg",
                HeaderText = "规格",
                Width = 80,
                MinimumWidth = 50
            });
            this.dgvProducts.Columns.Add("dj_ls", "零售价");

            this.dgvProducts.Columns.Add("flag_type_desc", "菜品分类");

            // Every named column gets a DataPropertyName equal to its Name, so "dj_ls" and
            // "flag_type_desc", added by name and header only, also bind to the matching
            // Tb_Shopsp_Query properties.
            foreach (DataGridViewColumn column in this.dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(column.Name))
                {
                    this.dgvProducts.Columns[column.Name].DataPropertyName = column.Name;
                }
                // Every column except the check image is read-only, so the image column is the
                // only editable cell.
                if (column.Name != "flag_select_checkImg")
                {
                    this.dgvProducts.Columns[column.Name].ReadOnly = true;
                }
                // The select_check column still binds but is hidden; selection shows through the
                // image column.
                if (column.Name == "select_check")
                {
                    this.dgvProducts.Columns[column.Name].Visible = false;
                }
            }
            // The custom checkbox is hosted inside the grid's own control collection, and its
            // change event goes to checkBoxEx1_CheckedChangeEvent. This runs once because InitData
            // is guarded by _loaded.
            this.checkBoxEx.BackColor = Color.Transparent;
            this.dgvProducts.Controls.Add(this.checkBoxEx);
            this.checkBoxEx.CheckedChangeEvent += checkBoxEx1_CheckedChangeEvent;
        }

        /// <summary>
        /// 绑定商品
        /// </summary>
        private void BindData()
        {
            // An unbound grid means first fill: the pending batch, or the database result if
            // nothing is pending, becomes _list itself.
            if (this.dgvProducts.DataSource == null)   //datagridView为空
            {
                if (this.list == null)  /* list为空，进行查询，添加数据*/
                {
                    var spList = this.tb_HotshopspBLL.GetList();
                    // With no stored hot items the method returns early, leaving the grid unbound
                    // and _list unchanged.
                    if (spList.Count <= 0)
                        return;
                    this.list = spList;
                }
                // _list takes the same list object as list, not a copy; clearing the list field
                // below leaves _list intact.
                this._list = list;
                #region 分页数据
                // Paging uses the xh values already on the items; the common renumber below then
                // rebinds the same page.
                this._totalPage = Convert.ToInt32(Math.Ceiling(this._list.Count() * 1.0 / _pageSize)); //总页数

                var data = (from s in this._list
                            orderby s.xh, s.sort_id
                            select s).Skip((_pageIndex - 1) * _pageSize).Take(_pageSize);
                this.lblPage.Text = $"{this._pageIndex}/{this._totalPage}";
                this.dgvProducts.DataSource = null;
                this.dgvProducts.DataSource = data.ToList();
                #endregion
                this.list = null;
            }
            else
            {
                // When the grid is already bound, a pending batch is merged into _list. A null
                // batch skips straight to renumbering and rebinding.
                if (this.list != null)
                {
                    // Every existing item is compared by bm with every item in the batch. A single
                    // clash shows the message and returns before anything is added, so the whole
                    // batch is rejected.
                    for (int i = 0; i < _list.Count; i++)
                    {
                        foreach (var item in this.list)
                        {
                            //不允许添加重复商品
                            if (item.bm == _list[i].bm.ToString())
                            {
                                using (var box = new Messages("请勿添加重复菜品", false))
                                {
                                    box.ShowDialog();
                                    return;
                                }
                            }
                        }
                    }
                    _list.AddRange(this.list);
                }
            }
            // Renumbers all of _list from 1 and clears each item's selection flag and image, so
            // page slicing and the saved xh follow list order.
            this.iCount = 1;
            foreach (var item in _list)
            {
                item.xh = iCount;
                iCount++;
                item.select_check = false;
                item.flag_select_checkImg = Properties.Resources.check_off;
                item.select_check = false;
            }
            // Example: 23 items and _pageSize 10 give a ceiling of 3 pages. Page 2 orders by xh,
            // then sort_id, skips 10 and takes 10, binding xh 11–20.
            this._totalPage = Convert.ToInt32(Math.Ceiling(this._list.Count() * 1.0 / _pageSize)); //总页数

            var data1 = (from s in this._list
                         orderby s.xh, s.sort_id
                         select s).Skip((_pageIndex - 1) * _pageSize).Take(_pageSize);
            this.lblPage.Text = $"{this._pageIndex}/{this._totalPage}";
            // The grid is set to null before the new page is assigned, so it rebinds to the fresh
            // page list.
            this.dgvProducts.DataSource = null;
            this.dgvProducts.DataSource = data1.ToList();
            // Clearing the batch marks it as consumed, so the next call treats the grid as having
            // nothing pending.
            this.list = null;
            this.dgvProducts.EndEdit();
        }

        /// <summary>  保存热卖菜品到数据库
        /// 保存设置
        /// </summary>
        private void ShopspSave()
        {
            //如果菜品名称为空给本体设置一个默认名称
            if (searchText1.Text == "")
            {
                // An empty title is replaced with the default label before anything is saved.
                searchText1.Text = "常用菜品";
            }
            string _itemlist = searchText1.Text;
            if ((btnStartUsing.Checked ? "1" : "0") == "1"  && _itemlist == "")
            {
                using (var box1 = new Messages("菜品标签不能为空", false))
                {
                    box1.ShowDialog();
                }
            }
            else
            {
                // Title and switch state are saved first, so they persist even when the grid is
                // empty and the method returns early.
                List<Ts_Local> slocal = new List<Ts_Local>()
                {
                    new Ts_Local(){ bm="hotsptitle", value = searchText1.Text },
                    new Ts_Local(){ bm="hotspstart", value = btnStartUsing.Checked ? "1" : "0" }
                };
                Ts_LocalBLL localBLL = new Ts_LocalBLL();
                localBLL.Add(slocal);
                
                if (this.dgvProducts.RowCount <= 0)
                    return;

                // One Tb_Hotshopsp row is built per item in _list, covering all pages. Each row
                // gets a new GUID id, the current time as text, the item's renumbered xh and an
                // empty id_user.
                List<Tb_Hotshopsp> model = new List<Tb_Hotshopsp>();
                foreach (var item in _list)
                {
                    model.Add(new Tb_Hotshopsp
                    {
                        id_shop = item.id_shop,
                        id_shopsp = item.id,
                        rq = DateTime.Now.ToString(),
                        id = Guid.NewGuid().ToString(),
                        xh = item.xh,
                        id_user = ""
                    });
                }
                // The whole batch is passed to InsertHotShopsp in a single call.
                tb_HotshopspBLL.InsertHotShopsp(model);
            }
        }
        #endregion
    }
}

/*
 * Lets the user pick dishes from a paged grid and hands the picked ones back when they submit. On
 * load, BuildCategory creates a fixed set of category slots in the left panel, InitData adds the
 * grid columns and the header checkbox, and FillCategory fills the slots and calls BindData for
 * the first category. BindData filters the cached dish list by category and search text, cuts out
 * one page and ticks every row whose id is in _listCheckSp, the list of chosen ids that survives
 * paging and category changes. Row clicks, the header checkbox and the clear checkbox edit that
 * list, and btnConfirm_Click joins it back to the cached dishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using BLL;
using Model;

namespace UI
{
    public partial class FrmShopspList : FormBase
    {
        #region 变量

        /// <summary>
        /// Every category from the BLL, sorted by sort_id, with the "全部" entry at index 0; the
        /// category paging buttons slice this list.
        /// </summary>
        private List<Tb_Spfl> spflList = new List<Tb_Spfl>();
        /// <summary>
        /// Dishes loaded once by BindData and then reused, so later filters never query again.
        /// </summary>
        private List<Tb_Shopsp_Query> _list = null; //菜品列表
        /// <summary>
        /// Header checkbox placed inside the grid; its position is set each time the header of
        /// column 1 is painted.
        /// </summary>
        CheckBoxEx checkBoxEx = new CheckBoxEx(); //datagridview头部的多选按钮
        
        /// <summary>
        /// Result of the last category and search filter in BindData, before paging.
        /// </summary>
        List<Tb_Shopsp_Query> list = null;
        /// <summary>
        /// Set only when the user submits, holding the chosen dishes in the order they appear in
        /// _list.
        /// </summary>
        public List<Tb_Shopsp_Query> _listsptj2;

        /// <summary>
        /// Rows per page; for example, 23 matching dishes give 3 pages, and page 2 skips 10 and
        /// takes 10.
        /// </summary>
        private int _pageSize = 10;
        private int _pageIndex = 1; //当前页
        /// <summary>
        /// Recomputed by every BindData call from the filtered count, so it is 0 when nothing
        /// matches.
        /// </summary>
        private int _totalPage = 0; //总页数

        /// <summary>
        /// When false, BindData drops dishes with flag_type 2 from the cache.
        /// </summary>
        private bool _IsShowTc;

        /// <summary>
        /// Tag of the highlighted category label; "0" is the "全部" entry and means no category
        /// filter.
        /// </summary>
        private string _id_spfl = string.Empty;//已选则的菜谱分类

        /// <summary>
        /// 页面已选菜谱ID，防止翻页的数据丢失
        /// </summary>
        private List<string> _listCheckSp = new List<string>();
        /// <summary>
        /// A second copy of the ids passed in, kept apart from _listCheckSp, which the form edits.
        /// </summary>
        private List<string> _listCheckSpTemp = new List<string>();        
        #endregion

        #region "构造方法"
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="listCheckSpTemp">已经选择的菜谱</param>
        /// <param name="IsShowTc">是否显示套餐</param>
        public FrmShopspList(List<string> listCheckSpTemp = null, bool IsShowTc = true)
        {
            // Controls must exist before anything else runs, because the designer wires the
            // handlers here.
            InitializeComponent();
            if (listCheckSpTemp != null)
            {
                // Pre-selected ids go into the working list, so BindData ticks them on the first
                // page that shows them.
                _listCheckSp.AddRange(listCheckSpTemp); //已经选择的菜谱，打开这个弹出窗体会提前显示。  
                _listCheckSpTemp.AddRange(listCheckSpTemp);
            }
            _IsShowTc = IsShowTc;
        }
        #endregion

        #region "事件处理"

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so _listsptj2 stays unset.
            this.Close();
        }

        /// <summary> 
        /// 载入时执行 
        /// </summary> 
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            //商品分类      
            BuildCategory(category);
            // Columns must exist before FillCategory, because it calls BindData and the handlers
            // read cells by column name.
            InitData();
            // Sorting by sort_id fixes the order in which categories fill the slots and the paging
            // pages.
            List<Tb_Spfl> listTemp = new BLL.Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            // The synthetic "全部" entry has id "0", which BindData treats as all categories.
            listTemp.Insert(0,new Tb_Spfl{ mc="全部", sort_id=0, id="0", id_father="0"});
            spflList = listTemp;
            // Ceiling division: with 9 slots and 20 categories, (20 + 9 - 1) / 9 = 3 pages.
            _categorycounts = (listTemp.Count + _categorysize - 1) / _categorysize;
            // Only the first fill uses top-level categories, while the paging buttons slice the
            // full spflList.
            listTemp = listTemp.Where(a => a.id_father == "0").ToList();
            FillCategory(category, listTemp, "0");
        }

        /// <summary>
        /// 商品分类
        /// </summary>
        /// <param name="category"></param>
        private void BuildCategory(FlowLayoutPanel category)
        {
            // The slots are built once; a second call keeps the existing controls.
            if (category.Controls.Count > 0)
            {
                return;
            }
            //清空
            category.Controls.Clear();
            //高是44（42+2）
            int height = 44;
            // One pixel less than the slot height, leaving room for the label's bottom margin
            // line.
            int childctrlheight = 43;
            //算出可以放置分类的数量
            _categorysize = category.Height / height - 2;

            int width = category.Width;

            // Header row that always sits at index 0 of category.Controls; FillCategory relies on
            // this and starts at index 1.
            FlowLayoutPanel head = new FlowLayoutPanel() //设置分类标签
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Padding = new Padding(0),
                Size = new System.Drawing.Size(width, height),
            };
            // The header label text is dark grey, not white, so the white-text search in
            // Category_Click never picks it.
            Label lbl = new Label()
            {
                Margin = new Padding(1),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new System.Drawing.Size(width - 2, childctrlheight - 1),
                Text = "菜品分类",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            head.Controls.Add(lbl);
            category.Controls.Add(head);

            //设置下面的几个分类
            for (int i = 1; i <= _categorysize; i++)
            {
                // Each slot starts hidden and becomes visible only when FillCategory has a
                // category for it.
                FlowLayoutPanel content = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new System.Drawing.Size(width, height),
                    Visible=false,
                };
                // The name "spfl" is how FillCategory finds this label again to set its text and
                // Tag.
                Label label = new Label()
                {
                    Name = "spfl",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(0, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new System.Drawing.Size(width - 2, childctrlheight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                content.Controls.Add(label);
                category.Controls.Add(content);
                // FillCategory stores the category id in Tag, and the click handler reads it back.
                label.Click += Category_Click;
            }
        }

        /// <summary>
        /// 商品分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Category_Click(object sender, EventArgs e)
        {
            // The highlighted slot is marked only by its colours, so the old one is found by its
            // white text and then reset.
            Label previousControl = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (previousControl != null)
            {
                previousControl.BackColor = Color.White;
                previousControl.ForeColor = Color.FromArgb(67, 67, 67);
            }
            Label control = sender as Label;
            if (control != null)
            {
                control.BackColor = Color.FromArgb(85, 155, 225);
                control.ForeColor = Color.White;
                // Tag + "" turns a null Tag into an empty string.
                _id_spfl = control.Tag + "";
                // A new category always starts at page 1, since the old page number may be past
                // its last page.
                _pageIndex = 1;
                BindData(_id_spfl);
            }          
        }

        /// <summary>
        /// 商品分类
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="parentID"></param>
        /// <param name="filterlist"></param>
        private void FillCategory(FlowLayoutPanel container, List<Tb_Spfl> list, string parentID, List<Tb_Spfl> filterlist = null)
        {
            // When filterlist is given (from the paging buttons) it replaces list; parentID is not
            // read.
            List<Tb_Spfl> childList = list ?? new List<Tb_Spfl>();
            if (filterlist != null)
            {
                childList = filterlist;
            }
            
            int i = 0;//标记当前childList索引
            // Loops over the slots only, skipping the header at index 0; j indexes the slot and i
            // indexes childList.
            for (int j = 0; j < container.Controls.Count - 1; j++)
            {
                Tb_Spfl sp = null;
                if (childList.Count > i)
                {
                    sp = childList[i];
                }
                Control content = container.Controls[j + 1];

                // Slots beyond the end of childList are hidden, for example the last 4 of 9 slots
                // when a page holds 5 categories.
                if (sp == null)
                {
                    content.Visible = false;
                    continue;
                }
                else
                {
                    content.Visible = true;
                }

                Control childControl = content.Controls.Find("spfl", true).FirstOrDefault();
                if (childControl != null)
                {
                    childControl.Text = sp.mc;
                    childControl.Tag = sp.id;
                }
                // The first slot of each fill becomes the selected category, so paging the
                // categories also switches the grid to that category's page 1.
                if (j == 0)
                {
                    Label previousControl = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (previousControl != null)
                    {
                        previousControl.BackColor = Color.White;
                        previousControl.ForeColor = Color.FromArgb(67, 67, 67);
                    }

                    childControl.BackColor = Color.FromArgb(85, 155, 225);
                    childControl.ForeColor = Color.White;
                    _id_spfl = childControl.Tag + "";
                    _pageIndex = 1;

                }
                // Runs once for each filled slot, always with the first slot's category, so the
                // grid ends up on that category's page 1.
                BindData(_id_spfl);
                i++;
            }

        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="selectedCategory">菜品分类</param>
        private void BindData(string selectedCategory = "0")
        {
            // The full dish list is fetched and filtered for deleted and flag_state 50/57 items
            // only on the first call.
            if (_list == null)
            {
                _list = new Tb_ShopspBLL().Search();
                _list = _list.Where(a => a.flag_delete == 0 && a.flag_state != 50 && a.flag_state != 57).ToList();
            }

            // Applied to the cache itself on every call, which only repeats the same filter.
            if (!_IsShowTc)
            {
                _list = _list.Where(a => a.flag_type != 2).ToList();
            }

            this.list = _list;
            string foodName = this.txtSearch.Text.Trim();
            if (selectedCategory != "0")
            {
                // The search goes through the name or through the upper-cased text within zjm, and
                // it combines with the category filter.
                list = list.Where(s => s.id_spfl == selectedCategory).ToList();
            }
            if (!string.IsNullOrEmpty(foodName))
            {
                list = list.Where(s => s.mc.Contains(foodName) || s.zjm.Contains(foodName.ToUpper())).ToList();
            }

            // Ceiling of count / 10, for example Math.Ceiling(23 / 10.0) = 3.
            _totalPage = Convert.ToInt32(Math.Ceiling((list.Count() * 1.0) / _pageSize));
            // Page window: page 3 of 23 items skips 20 and takes the last 3.
            List<Tb_Shopsp_Query> listTemp = list.OrderBy(s => s.sort_id).ThenBy(s => s.sort_id).Skip((_pageIndex - 1) * _pageSize).Take(_pageSize).ToList();
            
            this.lblPage.Text = string.Format("{0}/{1}", _pageIndex, _totalPage);
            
            foreach (var item in listTemp)
            {
                // The image first follows the item's old flag, but the next lines reset the flag
                // and set it again from _listCheckSp, which is the only source of truth.
                item.flag_select_checkImg = item.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                item.select_check = false;

                //把页面选择的菜谱与当前集合中的菜谱进行比较，选中的进行打勾
                if (_listCheckSp.Any(a => a == item.id))
                {
                    item.flag_select_checkImg = Properties.Resources.check_on;
                    // The header and row-click handlers read this flag through the hidden
                    // select_check column.
                    item.select_check = true;   //这句要这样写，外层的全选要依赖这个值
                }
            }
            // Clearing DataSource first forces the grid to rebuild its rows from the new list.
            dgvProducts.DataSource = null;
            checkBoxEx.Checked = false;
            this.dgvProducts.DataSource = listTemp;                       
            // Depends on the whole filtered list, not the page, so the empty image appears only
            // when nothing matches.
            this.panelNoData.Visible = list.Count() <= 0;
        }
        /// <summary>
        /// 查询 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Calls BindData with no argument, so a search covers every category, whatever slot is
            // highlighted.
            this._pageIndex = 1;
            BindData();

        }
        /// <summary>
        ///  按钮重置查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClean_Click(object sender, EventArgs e)
        {
            // Same as a search: page 1, all categories, current text.
            btnSearch_Click(null, null);
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs a search on each key release, through the same path as the search button.
            btnSearch_Click(null, null);
        }


        /// <summary>
        /// 初始化菜品列表的列
        /// </summary>
        private void InitData()
        {
            // Columns are added by hand; the loop below binds each one to the property named like
            // the column.
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn { ReadOnly = false, Name = "select_check", HeaderText = "操作", TrueValue=true, FalseValue=false });
            // The only column left editable; clicks on it (index 1) toggle selection in
            // dgvProducts_CellClick.
            dgvProducts.Columns.Add(new DataGridViewImageColumn { Name = "flag_select_checkImg", DataPropertyName = "flag_select_checkImg", HeaderText = "    " });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name="bm", HeaderText="编码", Width=150, MinimumWidth=150});
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name="mc", HeaderText="菜品名称", Width=200, MinimumWidth=200});
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name = "gg", HeaderText = "规格", Width = 50, MinimumWidth = 50 });
            dgvProducts.Columns.Add("dj_ls","销售价");
            dgvProducts.Columns.Add("dj_hy", "会员价");
            // Hidden id column, read by the selection handlers to update _listCheckSp.
            dgvProducts.Columns.Add("id", "id");
            foreach (DataGridViewColumn item in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    dgvProducts.Columns[item.Name].DataPropertyName = item.Name;
                }                                
                if (item.Name != "flag_select_checkImg")
                {
                    dgvProducts.Columns[item.Name].ReadOnly = true;
                }
                // select_check stays bound but hidden and only stores the tick state behind the
                // image.
                if (item.Name == "select_check")
                {
                    dgvProducts.Columns[item.Name].Visible = false;
                }
                if (item.Name == "id")
                {
                    dgvProducts.Columns[item.Name].Visible = false;
                }
            }

            //给datagridview添加头部的多选按钮
            checkBoxEx.BackColor = Color.Transparent;
            dgvProducts.Controls.Add(checkBoxEx);
            // Header checkbox ticks or clears every row on the current page.
            checkBoxEx.CheckedChangeEvent += new EventHandler(checkBoxEx1_CurrentCheckedChangeEvent);
        }
        #endregion 

        /// <summary>
        /// 重写方法ProcessCmdKey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter always tries to submit, then the key still goes on to the base handler.
            if (keyData == Keys.Return)//按回车
            {
                btnConfirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 输入框上的文字
        private void Label_Click(object sender, EventArgs e)
        {
            // The placeholder label lies over the text box, so a click on it is passed on as
            // focus.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }


        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The placeholder shows only while the box is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }
        #endregion

        //choosecontent_gridview头部按钮选择改变
        private void checkBoxEx1_CurrentCheckedChangeEvent(object sender, EventArgs e)
        {
            if ((sender as CheckBoxEx).Checked)
            {
                // Only the rows on the current page are ticked; the Any check keeps ids in the
                // list unique.
                for (var i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;

                    if (!_listCheckSp.Any(a => a == dgvProducts.Rows[i].Cells["id"].Value.ToString()))
                    {
                        _listCheckSp.Add(dgvProducts.Rows[i].Cells["id"].Value.ToString());
                    }
                    
                }
            }
            else
            {
                for (var i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                    // Removes the page's ids, leaving picks made on other pages.
                    _listCheckSp.Remove(dgvProducts.Rows[i].Cells["id"].Value.ToString());
                }
            }

            // Commits the edited cell values to the bound items.
            dgvProducts.EndEdit();
        }

        //取消选择,清空已选则的菜谱
        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Acts only when the clear checkbox becomes unchecked: every pick on every page is
            // dropped.
            if (!(sender as CheckBoxEx).Checked)
            {
                for (int i = 0; i < _list.Count; i++)
                {                    
                    _list[i].select_check = false;
                    _list[i].flag_select_checkImg = Properties.Resources.check_off;
                }
                // A fresh list replaces the old one, and BindData then shows the current category
                // with no ticks.
                _listCheckSp = null;
                _listCheckSp = new List<string>();                
                BindData(_id_spfl);

            }
        }

        //上一页
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Clamps at page 1, so clicking on page 1 only rebinds the same page.
            _pageIndex--;
            if (_pageIndex <= 1)//当前页》=上一页，上一页=1，当前页=1
                _pageIndex = 1;

            BindData(_id_spfl);
        }

        //下一页
        private void bodyNext_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            // Clamps at the last page, for example 3 + 1 = 4 goes back to 3 when there are 3
            // pages.
            if (_pageIndex >= _totalPage)//当前页》=下一页，上一页=， 当前页=
                _pageIndex = _totalPage;

            BindData(_id_spfl);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited before the ids are read.
            this.dgvProducts.EndEdit();
            // Inner join on id: only ids still present in the cached list give dishes, in _list
            // order.
            List<Tb_Shopsp_Query> listsptj = _list.Join(_listCheckSp, b => b.id, c => c, (b, c) => b).ToList();//已选择的没有被删除的菜谱

            // With nothing chosen, a message is shown and the form stays open.
            if (listsptj.Count() <= 0)
            {
                using (Messages messages = new Messages("请勾选菜品", false))
                {
                    messages.ShowDialog();
                }
                return;
            }


            _listsptj2 = listsptj;
            // DialogResult OK together with _listsptj2 is how the picked dishes leave the form.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Number of category pages, set on load from spflList.
        /// </summary>
        private int _categorycounts = 0;
        /// <summary>
        /// Zero-based index of the category page shown.
        /// </summary>
        private int _categoryindex = 0;
        /// <summary>
        /// Slots per category page, set by BuildCategory from the panel height.
        /// </summary>
        private int _categorysize = 0;
        #region 上一页,下一页
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Already on the first category page.
            if (_categoryindex < 1)
            {
                return;
            }
            _categoryindex--;
            // With 9 slots, going back to index 1 takes entries 9 to 17 of spflList.
            var newList = spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList();
            FillCategory(category, spflList, "0", newList);
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Already on the last category page.
            if (_categoryindex == (_categorycounts - 1))
            {
                return;
            }
            _categoryindex++;
            var newList = spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList();
            FillCategory(category, spflList, "0", newList);
        }
        #endregion

        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the image column of data rows toggles; the header row has index -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                //如果当前行被勾选
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                    _listCheckSp.Remove(dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                    _listCheckSp.Add(dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());
                }
            }
        }

        //设置DGV表头复选框位置
        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs when the header cell of the image column is painted, so the checkbox follows
            // column resizes and scrolling.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)//1是CheckBox列位置
            {
                Point p = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                p.Offset(dgvProducts.Left, dgvProducts.Top);
                // headerHeight holds the cell width and headerWidth its height.
                int headerHeight = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int headerWidth = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;
                // Centres horizontally; a 50-pixel cell at p.X 43 with a 50-pixel checkbox gives
                // (50 + 43 - 50) / 2 + 1 = 22.
                int h = (headerHeight + p.X - checkBoxEx.Width) / 2 + 1;
                int w = (headerWidth + p.Y - checkBoxEx.Height) / 2;
                checkBoxEx.Location = new Point(h, w);
                // After this the checkbox is as large as the header cell, which changes the
                // centring on the next paint.
                checkBoxEx.Size = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                checkBoxEx.Visible = true;
                // Keeps the checkbox above the header that was just painted.
                checkBoxEx.BringToFront();
            }
        }        
    }
}

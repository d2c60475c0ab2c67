/*
 * A modal product picker: on load it builds a fixed set of category rows on the left, defines the
 * grid columns, and binds the first page of products. The product list is fetched once into _list;
 * each rebind filters it by category, search text and the "only selected" toggle, then shows one
 * 10-row page. Selections live only in _listCheckSp as id_sp strings, so they survive paging,
 * category switches and searches. Row clicks, the header checkbox and the clear-all button update
 * that list. Submitting joins it back to _list, stores the matching products in _listsptj2 and
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;
using Utility;
using BLL;
using System.Linq;

namespace UI
{
    public partial class FrmShopspList_cfsp : FormBase
    {
        /// <summary>
        /// Product list loaded once on the first BindData call and reused afterwards; every filter
        /// starts from this cache.
        /// </summary>
        private List<Tb_Shopsp_Query> _list;//商品列表
        /// <summary>
        /// Result of the latest filtering in BindData, before paging; its count drives _totalPage
        /// and the no-data panel.
        /// </summary>
        List<Tb_Shopsp_Query> list;//商品列表
        /// <summary>
        /// Output of the dialog, set only by btnConfirm_Click to the products whose id_sp is in
        /// _listCheckSp.
        /// </summary>
        public List<Tb_Shopsp_Query> _listsptj2;
        int _pageSize = 10;
        /// <summary>
        /// 1-based page number for the grid, clamped by the previous/next handlers.
        /// </summary>
        int _pageIndex = 1;
        int _totalPage;

        /// <summary>
        /// Category id currently highlighted, read back from the label's Tag; "0" is the synthetic
        /// "全部" entry, which means no category filter.
        /// </summary>
        private String _id_spfl = string.Empty;
        List<Tb_Spfl> spflList = new List<Tb_Spfl>();

        /// <summary>
        /// When false, BindData drops rows with flag_type 2 from the cache.
        /// </summary>
        Boolean _IsShowTc;
        /// <param name="IsShowTc">是否显示套菜</param>
        public FrmShopspList_cfsp(List<string> listCheckSpTemp = null, Boolean IsShowTc = true)
        {
            InitializeComponent();
            // Field initializers run before this body, so _listCheckSp already exists here;
            // preselected ids come in checked when their rows are shown.
            if (listCheckSpTemp != null)
            {
                this._listCheckSp.AddRange(listCheckSpTemp);
                this._listCheckSpTemp.AddRange(listCheckSpTemp);
            }
            this._IsShowTc = IsShowTc;
        }

        #region 事件

        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            //分类初始化
            BuildCategory(category);

            //数据初始化
            InitData();

            //分类绑定数据
            var x = new BLL.Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            // The synthetic "全部" entry has id "0", which BindData treats as no category filter.
            // Its id_father of "0" keeps it in the top-level set below.
            x.Insert(0, new Tb_Spfl()
            {
                mc = "全部",
                sort_id = 0,
                id = "0",
                id_father = "0"
            });
            spflList = x;
            // Ceiling division into category pages, e.g. 20 entries with 9 rows per page gives (20
            // + 8) / 9 = 3 pages.
            _categorycounts = (x.Count + _categorysize - 1) / _categorysize;
            // The first fill uses only top-level categories, while btnUp/btnDown later page
            // through the full spflList.
            var t2 = x.Where(a => a.id_father == "0").ToList();
            FillCategory(category, t2, "0");

        }

        /// <summary>
        /// Creates a header row plus _categorysize hidden row panels, each holding one clickable
        /// label named "spfl". FillCategory later only changes the text, Tag and visibility of
        /// these rows and never adds controls.
        /// </summary>
        private void BuildCategory(FlowLayoutPanel category)
        {
            // Returns early if rows already exist, so a second call cannot duplicate them.
            if (category.Controls.Count > 0)
            {
                return;
            }
            category.Controls.Clear();
            int rowHeight = 44;
            int itemHeight = 43;
            // Rows that fit the panel height, minus two; with the designer height of 527, 527 / 44
            // = 11, leaving 9 category rows.
            _categorysize = category.Height / rowHeight - 2;

            int width = category.Width;
            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Padding = new Padding(0),
                Size = new Size(width, rowHeight),
            };
            Label headLable = new Label()
            {
                Margin = new Padding(1),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size(width - 2, itemHeight - 1),
                Text = "菜品分类",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            head.Controls.Add(headLable);
            category.Controls.Add(head);

            for (int i = 1; i <= _categorysize; i++)
            {
                FlowLayoutPanel top = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(width, rowHeight),
                    Visible = false,
                };

                #region 第一个分类
                Label top1 = new Label()
                {
                    Name = "spfl",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(0, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(width - 2, itemHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                top.Controls.Add(top1);
                category.Controls.Add(top);
                top1.Click += Category_Click;
                #endregion
            }
        }


        private void Category_Click(object sender, EventArgs e)
        {
            // The highlighted category is recognised only by its white text, so exactly one label
            // should be white at a time; this resets it before the clicked one is highlighted.
            Label label = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (label != null)
            {
                label.BackColor = Color.White;
                label.ForeColor = Color.FromArgb(67, 67, 67);
            }
            if (sender is Label l)
            {
                l.BackColor = Color.FromArgb(85, 155, 225);
                l.ForeColor = Color.White;
                _id_spfl = l.Tag + "";
                // A new category always starts at page 1, because the old page index may not exist
                // in the new filter.
                _pageIndex = 1; BindData(_id_spfl);
            }
        }

        /// <summary>
        /// 分类绑定数据
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="parentID"></param>
        /// <param name="filterlist"></param>
        private void FillCategory(FlowLayoutPanel container, List<Tb_Spfl> list, string parentID, List<Tb_Spfl> filterlist = null)
        {
            // container.Controls[0] is the header, so row j maps to Controls[j + 1]. Rows beyond
            // the supplied entries are hidden. When filterlist is given, it replaces list
            // entirely.
            List<Tb_Spfl> temp = list ?? new List<Tb_Spfl>();
            if (filterlist != null)
            {
                temp = filterlist;
            }
            int i = 0;
            for (int j = 0; j < container.Controls.Count - 1; j++)
            {
                Tb_Spfl obj = null;
                if (temp.Count > i)
                {
                    obj = temp[i];
                }
                Control panel = container.Controls[j + 1];
                if (obj == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    Control control = panel.Controls.Find("spfl", true).FirstOrDefault();
                    if (control != null)
                    {
                        control.Text = obj.mc;
                        control.Tag = obj.id;
                    }
                    if (obj.id_father != "0")
                    {
                        control.Text = control.Text;
                    }
                    // The first visible row becomes the selected category. Every refill, including
                    // category paging, therefore switches the grid to that category and resets to
                    // page 1.
                    if (j == 0)
                    {
                        Label label = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
                        if (label != null)
                        {
                            
                            label.BackColor = Color.White;
                            label.ForeColor = Color.FromArgb(67, 67, 67);
                        }
                        control.BackColor = Color.FromArgb(85, 155, 225);
                        control.ForeColor = Color.White;
                        _id_spfl = "" + control.Tag;
                        _pageIndex = 1;
                    }
                    // Runs once per visible row; each call uses the same _id_spfl set by row 0, so
                    // the grid ends up showing the first row's category.
                    BindData(_id_spfl);
                    i++;
                }
            }
        }

        #region 数据绑定
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData(string selectedCategory = "0")
        {
            // Only the first call queries the BLL, so products changed elsewhere while the dialog
            // is open are not picked up. Rows with flag_delete other than 0, or flag_state 50 or
            // 57, are excluded.
            if (_list == null)
            {
                _list = new Tb_ShopspBLL().Search();
                _list = _list.Where(a => a.flag_delete == 0 && a.flag_state != 50 && a.flag_state != 57).ToList();
            }
            //去掉套菜
            if (!this._IsShowTc)
            {
                _list = _list.Where(a => a.flag_type != 2).ToList();
            }



            list = _list;

            var foodName = txtSearch.Text.Trim();

            //分类查询
            if (selectedCategory != "0")
            {
                list = list.Where(s => s.id_spfl == selectedCategory).ToList();
            }

            //名称模糊搜索
            if (!string.IsNullOrEmpty(foodName))
            {
                // Matches the name as typed, or the zjm field against the upper-cased input, so
                // lower-case initials still match.
                list = list.Where(s => s.mc.Contains(foodName) || s.zjm.Contains(foodName.ToUpper())).ToList();
            }
            if (this.checkBoxEx1.Checked)
            {
                // With "只看已选" ticked, only products whose id_sp is in _listCheckSp remain, across
                // all pages.
                list = list.Where(a => this._listCheckSp.Any(t=>t==a.id_sp)).ToList();
            }

            // E.g. 23 matches give ceil(23 / 10) = 3 pages, and page 3 skips 20 and takes 3. An
            // empty result gives 0 pages and a "1/0" label.
            _totalPage = Convert.ToInt32(Math.Ceiling(list.Count() * 1.0 / _pageSize));
            var pageData = list.OrderBy(s => s.sort_id).ThenBy(s => s.sort_id).Skip((_pageIndex - 1) * _pageSize).Take(_pageSize).ToList();
            this.lblPage.Text = string.Format("{0}/{1}", this._pageIndex, this._totalPage);
            foreach (var s in pageData)
            {
                s.flag_select_checkImg = s.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                s.select_check = false;
                // The check state of shown rows is rebuilt from _listCheckSp, so ticks made on
                // other pages or in other categories reappear.
                if (_listCheckSp.Any(a=>a==s.id_sp))
                {
                    s.flag_select_checkImg=Properties.Resources.check_on;
                    s.select_check=true;
                }
            }
            // Clearing the source first makes the grid rebind fully to the new page list.
            dgvProducts.DataSource = null;
            // The header "select all" box applies only to the visible page, so it is unticked
            // whenever a new page is bound.
            this.checkBoxEx.Checked = false;
            dgvProducts.DataSource = pageData;
            panelNoData.Visible = list.Count() <= 0;
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Searching always restarts at page 1 and looks across all categories, although
            // _id_spfl keeps its old value.
            _pageIndex = 1;
            BindData("0");

        }

        /// <summary>
        /// 清空
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            btnSearch_Click(null, null);
        }

        private void txtSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // With auto-generation off, only the columns added here appear. The loop below binds
            // each one to the Tb_Shopsp_Query property of the same name.
            dgvProducts.AutoGenerateColumns = false;
            // Hidden bound column that carries each row's boolean check state. The handlers read
            // and write it by name.
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn { ReadOnly = false, Name = "select_check", HeaderText = "操作", TrueValue = true, FalseValue = false });//操作
            // Column index 1, the only editable column; dgvProducts_CellClick and the header
            // checkbox both depend on this position.
            dgvProducts.Columns.Add(new DataGridViewImageColumn { Name = "flag_select_checkImg", DataPropertyName = "flag_select_checkImg", HeaderText = "    " });//操作
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name = "bm", HeaderText = "编码" ,Width=150,MinimumWidth=150});
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name = "mc", HeaderText = "菜品名称",Width=200,MinimumWidth=200 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn { Name = "gg", HeaderText = "规格", Width = 50, MinimumWidth = 50 });
            dgvProducts.Columns.Add("dj_ls", "销售价");
            dgvProducts.Columns.Add("dj_hy", "会员价");
            // id and id_sp are hidden. id_sp is the key stored in _listCheckSp and used by
            // btnConfirm_Click's join.
            dgvProducts.Columns.Add("id", "id");
            dgvProducts.Columns.Add("id_sp", "id_sp");

            foreach (DataGridViewColumn col in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(col.Name))
                {

                    dgvProducts.Columns[col.Name].DataPropertyName = col.Name;
                }

                if (col.Name != "flag_select_checkImg")
                {
                    dgvProducts.Columns[col.Name].ReadOnly = true;
                }
                if (col.Name == "select_check")
                {
                    dgvProducts.Columns[col.Name].Visible = false;
                }
                if (col.Name == "id")
                {
                    dgvProducts.Columns[col.Name].Visible = false;
                }
                if (col.Name == "id_sp")
                {
                    dgvProducts.Columns[col.Name].Visible = false;
                }
            }
            this.checkBoxEx.BackColor = Color.Transparent;
            // The page-level "select all" checkbox is hosted inside the grid.
            // dgvProducts_CellPainting positions it over the header of column 1.
            this.dgvProducts.Controls.Add(this.checkBoxEx);
            this.checkBoxEx.CheckedChangeEvent += checkBoxEx1_CurrentCheckedChangeEvent;

        }

        CheckBoxEx checkBoxEx = new CheckBoxEx();
        /// <summary>
        /// 监听回车
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter submits the dialog from any focused control, and the key is still passed to
            // the base handler afterwards.
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(this.lblSearch))
            {
                this.txtSearch.Focus();
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(this.txtSearch))
            {
                // Shows the placeholder label only while the box is empty. Typing alone does not
                // filter; the search button does.
                this.lblSearch.Visible = this.txtSearch.Text.Length < 1;
            }
        }
        /// <summary>
        /// Ticks or unticks every row on the current page. Adding skips ids already present, so
        /// _listCheckSp keeps no duplicates from this path. Unticking removes each row's id,
        /// including ids added on other visits.
        /// </summary>
        void checkBoxEx1_CurrentCheckedChangeEvent(object sender, EventArgs e)
        {
            if ((sender as CheckBoxEx).Checked)
            {

                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                    if (!this._listCheckSp.Any(a => a == dgvProducts.Rows[i].Cells["id_sp"].Value.ToString()))
                    {
                        this._listCheckSp.Add(dgvProducts.Rows[i].Cells["id_sp"].Value.ToString());
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                    this._listCheckSp.Remove(dgvProducts.Rows[i].Cells["id_sp"].Value.ToString());
                }
            }
            // Commits the programmatic cell changes so the grid shows them immediately.
            dgvProducts.EndEdit();
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            _pageIndex--;
            // Clamps at the first page, so repeated clicks on page 1 just rebind page 1.
            if (_pageIndex <= 1)
            {
                _pageIndex = 1;
            }
            BindData(_id_spfl);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            // Clamps at the last page computed by the latest BindData.
            if (_pageIndex >= _totalPage)
            {
                _pageIndex = _totalPage;
            }
            BindData(_id_spfl);
        }
        /// <summary>
        /// Copy of the constructor's preselected ids, filled alongside _listCheckSp.
        /// </summary>
        List<string> _listCheckSpTemp = new List<string>();
        /// <summary>
        /// Selected product ids across all pages and filters, treated as the authoritative
        /// selection.
        /// </summary>
        List<string> _listCheckSp = new List<string>();
        /// <summary>
        /// 提交
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            dgvProducts.EndEdit();
            // Join keeps _list order and drops any selected id not in the cached list, such as
            // deleted or filtered-out products passed in by the caller.
            var result = _list.Join(_listCheckSp, b => b.id_sp, c => c, (b, c) => b).ToList();
            this._listsptj2 = result;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        int _categorycounts;
        int _categoryindex = 0;
        int _categorysize;

        /// <summary>
        /// 点击 上一页
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Category paging slices the full spflList, e.g. page index 1 with 9 rows takes
            // entries 9 to 17. FillCategory then selects the first of them.
            if (_categoryindex < 1)
            {
                return;
            }
            _categoryindex--;

            FillCategory(category, spflList, "0", spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList());


        }

        /// <summary>
        /// 点击 下一页
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Stops on the last category page, as counted in FrmAbnormal_Load.
            if (_categoryindex == _categorycounts - 1)
            {
                return;
            }
            _categoryindex++;
            FillCategory(category, spflList, "0", spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList());

        }
        #endregion
        #region 表格

        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the image column (index 1) toggle selection; RowIndex -1 is the
            // header and is ignored. The hidden select_check cell decides the direction of the
            // toggle.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (Convert.ToBoolean(this.dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value) == true)
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                    this._listCheckSp.Remove(dgvProducts.Rows[e.RowIndex].Cells["id_sp"].Value.ToString());
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                    this._listCheckSp.Add(dgvProducts.Rows[e.RowIndex].Cells["id_sp"].Value.ToString());
                }
            }
        }

        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs each time the header of column 1 is painted, so the hosted checkbox follows
            // column resizes and scrolling. It is sized to the header cell and brought to the
            // front so the grid does not cover it.
            if ((e.RowIndex == -1) & (e.ColumnIndex == 1))
            {
                Point location = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                location.Offset(this.dgvProducts.Left, this.dgvProducts.Top);
                int width = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int height = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;
                int x = (width + location.X - this.checkBoxEx.Width) / 2 + 1;
                int y = (height + location.Y - this.checkBoxEx.Height) / 2;



                this.checkBoxEx.Location = new Point(x, y);
                this.checkBoxEx.Size = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                this.checkBoxEx.Visible = true;
                this.checkBoxEx.BringToFront();

            }
        }
        #endregion

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Clears flags on every cached product, not just the visible page. A new empty list
            // then replaces _listCheckSp, and the grid is rebound with the current category.
            for (int i = 0; i < this._list.Count; i++)
            {
                this._list[i].select_check = false;
                this._list[i].flag_select_checkImg = Properties.Resources.check_off;
            }
            _listCheckSp = null;
            _listCheckSp = new List<string>();
            this.BindData(_id_spfl);

        }

        private void checkBoxEx1_CheckedChangeEvent_1(object sender, EventArgs e)
        {
            // Clearing the search text fires txtSearch_TextChanged, which restores the
            // placeholder, before the rebind applies the "only selected" filter to the current
            // category and page index.
            this.txtSearch.Text = string.Empty;
            this.BindData(this._id_spfl);
        }
    }
}

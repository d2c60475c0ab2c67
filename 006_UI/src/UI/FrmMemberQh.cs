/*
 * Shows one member's records in a paged grid and submits a pickup for the rows the user ticks. The
 * constructor builds the columns in InitData, then BindData fetches the member's records once into
 * _listsp2s and binds ten at a time. Ticks are kept as id_shopsp strings in _listCheckSp so they
 * survive page changes. The user types the amount in sl_qh and a note in bz, which write back into
 * the cached items. btnConfirm_Click validates the ticked items from the whole cache, joins them
 * with shop products, sends them through AddLsqh and offers to print a slip.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public partial class FrmMemberQh : FormBase
    {
        /// <summary>
        /// _pageIndex is 1-based and _totalPage is recomputed by every BindData call; ten rows are
        /// shown per page.
        /// </summary>
        int _pageSize = 10;
        int _pageIndex = 1;
        int _totalPage = 0;

        /// <summary>
        /// Full cached result for the member; BindData fetches only while this is null or empty, so
        /// paging reuses it, and each page is a slice of these same objects, so grid edits land
        /// here.
        /// </summary>
        List<Td_Ls_Jc_Zb_Query> _listsp2s;
        /// <summary>
        /// Only used inside BindData to decide whether the no-data panel shows; it is nulled again
        /// right after.
        /// </summary>
        List<Td_Ls_Jc_Zb_Query> listsp2 = new List<Td_Ls_Jc_Zb_Query>();
        string sSearchid_sp = string.Empty;
        Td_Ls_Jc_2BLL td_Ls_Jc_2BLL = new Td_Ls_Jc_2BLL();
        private CheckBoxEx checkBoxEx = new CheckBoxEx();

        Member _member;
        /// <summary>
        /// id_shopsp values of ticked items across all pages; BindData uses it to restore ticks
        /// when a page is rebound.
        /// </summary>
        List<string> _listCheckSp = new List<string>();
        public DataGridViewTextBoxEditingControl CellEdit;
        /// <summary>
        /// Order matters: InitializeComponent creates the grid, InitData adds its columns, and only
        /// then can BindData bind rows to them.
        /// </summary>
        public FrmMemberQh(Member member)
        {
            _member = member;
            InitializeComponent();
            InitData();
            BindData();
        }
        /// <summary>
        /// Resulting column indices are 0 select_check, 1 flag_select_checkImg, 2 barcode, 3 mc, 4
        /// dw, 5 sl_in, 6 sl_qm, 7 sl_qh, 8 bz, 9 id_shopsp; the painting, editing and click
        /// handlers test the numbers 7 and 8 directly, so reordering these lines changes which
        /// columns they act on.
        /// </summary>
        private void InitData()
        {
            dgvProducts.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn() { ReadOnly = false, Name = "select_check", HeaderText = "操作", TrueValue = true, FalseValue = false, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewImageColumn() { Name = "flag_select_checkImg", DataPropertyName = "flag_select_checkImg", HeaderText = "    ", SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", HeaderText = "编码", Width = 150, MinimumWidth = 150, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "mc", HeaderText = "菜品名称", Width = 200, MinimumWidth = 200, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dw", HeaderText = "规格", Width = 50, MinimumWidth = 50, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_in", HeaderText = "寄存数量", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_qm", HeaderText = "当前剩余", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_qh", HeaderText = "取货数量", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "bz", HeaderText = "备注", Width = 200, MinimumWidth = 200, SortMode = DataGridViewColumnSortMode.NotSortable });
            // This overload adds a plain text box column with the given name and header; it is
            // hidden below but still carries the id used for tick tracking.
            dgvProducts.Columns.Add("id_shopsp", "id_shopsp");

            // Setting DataPropertyName to the column name binds each column to the same-named
            // property of Td_Ls_Jc_Zb_Query, since AutoGenerateColumns is off.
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
                // select_check holds the real tick value while the visible image column only shows
                // it.
                if (col.Name == "select_check" || col.Name == "id_shopsp")
                {
                    dgvProducts.Columns[col.Name].Visible = false;
                }
            }
            // The header checkbox lives inside the grid's control collection; its position is set
            // on each header paint in dgvProducts_CellPainting.
            checkBoxEx.BackColor = Color.Transparent;
            dgvProducts.Controls.Add(checkBoxEx);
            checkBoxEx.CheckedChangeEvent += new System.EventHandler(checkBoxEx1_CurrentCheckedChangeEvent);

            dgvProducts.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Acts only on rows of the current page, since the grid holds one page. Checking adds each
        /// id once, while unchecking removes the ids and resets sl_qh to 0 and bz to empty. The
        /// sl_qh and bz columns are then made editable or read-only as a whole.
        /// </summary>
        private void checkBoxEx1_CurrentCheckedChangeEvent(object sender, EventArgs e)
        {
            CheckBoxEx checkbox = (CheckBoxEx)sender;
            if (checkbox.Checked)
            {
                for (int i = 0; i < this.dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                    if (!_listCheckSp.Any(a => a == dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString()))
                    {
                        _listCheckSp.Add(dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString());
                    }
                }
                foreach (DataGridViewColumn col in dgvProducts.Columns)
                {
                    if (col.Name == "sl_qh" || col.Name == "bz")
                    {
                        dgvProducts.Columns[col.Name].ReadOnly = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                    _listCheckSp.Remove(dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString());
                    dgvProducts.Rows[i].Cells["sl_qh"].Value = Convert.ToDecimal(0);
                    dgvProducts.Rows[i].Cells["bz"].Value = "";
                }
                foreach (DataGridViewColumn col in dgvProducts.Columns)
                {
                    if (col.Name == "sl_qh" || col.Name == "bz")
                    {
                        dgvProducts.Columns[col.Name].ReadOnly = true;
                    }
                }
            }
            // Commits the values just written so the bound items hold them before anything reads
            // the cache.
            dgvProducts.EndEdit();
        }
        /// <summary>
        /// The first delegate runs the fetch and returns br1 unchanged when the cache is already
        /// filled; the second updates the grid from the cache. Example: 23 records give ceiling(23
        /// / 10) = 3 pages, and page 3 is Skip(20).Take(10), three rows. With no records _totalPage
        /// is 0 and the no-data panel shows.
        /// </summary>
        private void BindData()
        {
            this.DoWorkAsync(
                 br1 =>
                 {
                     if (_listsp2s == null || _listsp2s.Count == 0)
                     {
                         br1 = td_Ls_Jc_2BLL.GetLsjcZb(_member.baseinfo.id);
                         if (br1.Success && br1.Data != null)
                         {
                             // br1.Data is treated as a JSON array of records.
                             _listsp2s = JsonConvert.DeserializeObject<List<Td_Ls_Jc_Zb_Query>>(br1.Data.ToString());
                         }
                     }
                     return br1;
                 },
               br1 =>
               {
                   List<Tb_Shopsp_Query> shopsps = new Tb_ShopspBLL().Search();
                   if (_listsp2s == null)
                   {
                       _listsp2s = new List<Td_Ls_Jc_Zb_Query>();
                   }
                   foreach (Td_Ls_Jc_Zb_Query item in _listsp2s)
                   {
                       // Only an empty dw is filled, from the gg of the first shop product whose
                       // id_sp equals the record's id_kcsp; with no match dw becomes null.
                       if (item.dw == "")
                       {
                           string dw = shopsps.Where(a => a.id_sp == item.id_kcsp).FirstOrDefault()?.gg;
                           item.dw = dw;
                       }
                   }

                   listsp2 = _listsp2s;
                   _totalPage = Convert.ToInt32(Math.Ceiling(_listsp2s.Count() * 1.0 / _pageSize));
                   var p = _listsp2s.Skip((_pageIndex - 1) * _pageSize).Take(_pageSize).ToList();
                   lblPage.Text = string.Format("{0}/{1}", _pageIndex, _totalPage);
                   dgvProducts.DataSource = null;
                   dgvProducts.DataSource = p;
                   panelNoData.Visible = listsp2.Count() <= 0;
                   listsp2 = null;
                   // Runs after binding and edits the page's objects in place: quantities are
                   // rounded with Digit, and the final tick state of each item comes from
                   // _listCheckSp, not from its earlier select_check value.
                   foreach (var item in p)
                   {
                       item.sl_qm = item.sl_qm.Digit(_sl_digit);
                       item.sl_in = item.sl_in.Digit(_sl_digit);
                       item.flag_select_checkImg = item.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                       item.select_check = false;
                       if (_listCheckSp.Any(a => a == item.id_shopsp))
                       {
                           item.flag_select_checkImg = Properties.Resources.check_on;
                           item.select_check = true;
                       }
                   }
               }, true, 10, null, true
             );
        }
        #region 数据保存区
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Clamped at 1, so clicking on the first page only rebinds the same page.
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            _pageIndex--;
            if (_pageIndex <= 1)
                _pageIndex = 1;
            this.BindData();
        }

        /// <summary>
        /// Clamped at _totalPage, so clicking on the last page rebinds it unchanged.
        /// </summary>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            _pageIndex++;
            if (_pageIndex >= _totalPage)
                _pageIndex = _totalPage;
            this.BindData();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit so a quantity still being typed reaches its bound item
            // before the cache is read.
            dgvProducts.EndEdit();
            if (dgvProducts != null)
            {
                // Reads ticks from the whole cache, so ticked items on pages not currently shown
                // are submitted too.
                List<Td_Ls_Jc_Zb_Query> gridList = _listsp2s.Where(a => a.select_check == true).ToList();
                this.DoWorkAsync(
                    br =>
                    {
                        // A negative quantity stops the request and returns the message in br
                        // without calling the server.
                        if (gridList.Where(a => a.sl_qh < 0).Count() > 0)
                        {
                            br.Message.Add("取货数量不能为空");
                            return br;
                        }
                        // Rejects any item whose amount exceeds what is left, e.g. sl_qm 5 with
                        // sl_qh 6 gives -1 and stops the request.
                        if (gridList.Where(a => a.sl_qm - a.sl_qh < 0).Count() > 0)
                        {
                            br.Message.Add("取货数量不能大于剩余数量");
                            return br;
                        }
                        List<Tb_Shopsp_Query> shopsps = new Tb_ShopspBLL().Search();

                        // Inner join on id_shopsp equal to the shop product id, so a ticked item
                        // without a matching product is left out of the request. sl_total is
                        // retail price times amount, e.g. dj_ls 12.5 and sl_qh 2 give 25.
                        var dataSource = gridList.Join(shopsps, b => b.id_shopsp, c => c.id, (b, c) =>
                        {
                            Td_Ls_Jc_2_Query m = new Td_Ls_Jc_2_Query();
                            m.id_shopsp = c.id;
                            m.id_kcsp = c.id_kcsp;
                            m.id_sp = c.id_sp;
                            m.zhl = 1;
                            m.sl = b.sl_qh;
                            m.sl_total = c.dj_ls * b.sl_qh;
                            m.barcode = b.barcode;
                            m.dw = b.dw;

                            m.dj_jh = c.dj_jh;
                            m.dj_ls = c.dj_ls;
                            m.shopspName = b.mc;
                            m.bz = b.bz ?? "";
                            return m;
                        }).ToList();
                        var sendValue = JsonConvert.SerializeObject(dataSource, "");
                        // Sends the serialized list with the member id; its result replaces br for
                        // the completion delegate.
                        br = td_Ls_Jc_2BLL.AddLsqh(_member.baseinfo.id, sendValue);
                        return br;
                    },
                    br =>
                    {
                        if (br.Success)
                        {
                            // On success Data is read as a Jcresult whose dh is shown in the
                            // prompt and printed on the slip.
                            Jcresult jc = JsonConvert.DeserializeObject<Jcresult>(br.Data.ToString());                            
                            using (Messages msg = new Messages("取货成功\r\n是否需要打印单据？\r\n单号：" + jc.dh, false, false, "打印", "不打印", 5))
                            {
                                if (msg.ShowDialog(this) == DialogResult.OK)
                                {
                                    // The print data passes gridList, the selected cache items,
                                    // not the joined request records.
                                    System.Collections.Hashtable hashtable = new System.Collections.Hashtable
                                    {
                                        { "dh",jc.dh},
                                        { "title","取货单"},
                                        { "name",_member.baseinfo.name},
                                        { "phone",_member.baseinfo.phone},
                                        { "date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                                        { "item",  gridList}
                                    };
                                    PrinterBLL pr = new PrinterBLL();
                                    pr.Print_JC(hashtable);
                                }
                            }
                            // The grid is unbound before the form closes; the form closes after a
                            // successful pickup whether or not printing was chosen.
                            dgvProducts.DataSource = null;
                            this.Close();
                        }
                        else
                        {
                            // Uses the first message from br, such as a validation message, or a
                            // fixed fallback text when there is none; it is logged and then shown.
                            string s = br.Message.FirstOrDefault();
                            s = string.IsNullOrEmpty(s) ? "菜品取货失败，无法连接远程服务器" : s;
                            FrmBase.Log.Info(s);
                            using (Messages msg = new Messages(s, true))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                    }, true, 0, null, true);
            }
        }
        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Opens the slip query modally and disposes it when it closes.
            using (FrmOrderQuery frmOrderQuery = new FrmOrderQuery("取货单据", "LS070", "LS070", "", this))
            {
                frmOrderQuery.ShowDialog();
            }
        }
        #endregion
        /// <summary>
        /// For data rows of columns 7 and 8 the cell is painted by hand: a white fill, a box inset
        /// 3 px on every side, and the value drawn 5 px right and 9 px down. Setting Handled skips
        /// the default painting. Example: a 100×42 cell at x 200 gets its box from x 203 to 297.
        /// </summary>
        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    using (Pen gridLinePen = new Pen(new SolidBrush(dgvProducts.GridColor)))
                    {
                        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.White), e.CellBounds);
                        //绘制边框-左边
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(0, 153, 204), 1), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Left + 3, e.CellBounds.Top + 3);
                        //绘制边框-下边
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(0, 153, 204), 1), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                        //绘制边框-右边
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(0, 153, 204), 1), e.CellBounds.Right - 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                        //绘制边框-上边
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(0, 153, 204), 1), e.CellBounds.Left + 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Top + 3);

                        if (e.Value != null)
                        {
                            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font,
                                new SolidBrush(Color.Black), e.CellBounds.X + 5, e.CellBounds.Y + 9, StringFormat.GenericDefault);
                        }
                    }
                    e.Handled = true;
                }
            }

            #region 绘制全选框
            // Repositions the header checkbox over the image column header on each header paint.
            // Example: point.X 50 after the grid offset, cell width 40 and checkbox width 16 give
            // x = (40 + 50 - 16) / 2 + 3 = 40. The size is set after the location, so the
            // centering uses the checkbox's width before resizing.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)
            {
                //绘制全选框
                Point point = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                point.Offset(dgvProducts.Left, dgvProducts.Top);
                int width = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int height = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;
                int x = (width + point.X - checkBoxEx.Width) / 2 + 3;
                int y = (height + point.Y - checkBoxEx.Height) / 2;
                checkBoxEx.Location = new Point(x, y);
                checkBoxEx.Size = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                checkBoxEx.Visible = true;
                checkBoxEx.BringToFront();
            }
            #endregion
        }

        private void dgvProducts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only the quantity column gets the digit filter; the editing control is cast to a
            // text box control, which the text box columns supply.
            if (this.dgvProducts.CurrentCellAddress.X == 7)//控制哪一列
            {
                CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                // Selecting all lets the first typed digit replace the current value.
                CellEdit.SelectAll();
                CellEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Cells_KeyPress);
            }
        }

        //框中输入数字验证
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Checked again because the grid can reuse the same editing control for other text
            // columns. Key codes 48 to 57 (digits), 46 (period) and 8 (backspace) pass, and all
            // others are dropped, so 'a' (97) is blocked and '5' (53) goes through.
            if ((this.dgvProducts.CurrentCellAddress.X == 7))//控制哪一列
            {
                if ((e.KeyChar <= 47 || e.KeyChar >= 58))
                {
                    e.Handled = true;
                }
                if (e.KeyChar == 46)
                {
                    e.Handled = false;
                }
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
        }

        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any data cell except columns 7 and 8 toggles the row's tick, so the user
            // can click into the quantity and note cells to edit them without unticking.
            if (e.RowIndex >= 0 && e.ColumnIndex != 7 && e.ColumnIndex != 8)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))
                {
                    // Unticking locks sl_qh and bz again and clears them, so they cannot be
                    // submitted later.
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                    _listCheckSp.Remove(dgvProducts.Rows[e.RowIndex].Cells["id_shopsp"].Value.ToString());
                    dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].ReadOnly = true;
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].ReadOnly = true;
                    dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].Value = Convert.ToDecimal(0);
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].Value = "";
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                    _listCheckSp.Add(dgvProducts.Rows[e.RowIndex].Cells["id_shopsp"].Value.ToString());
                    // Ticking unlocks only this row's sl_qh and bz cells.
                    dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].ReadOnly = false;
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].ReadOnly = false;
                }
            }
        }

        private void dgvProducts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dgvProducts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change as it is typed so the bound item and the total update at once.
            // The handler is detached during CommitEdit so the commit cannot re-enter it.
            if (dgvProducts.IsCurrentCellDirty == true)
            {
                this.dgvProducts.CurrentCellDirtyStateChanged -= new System.EventHandler(this.dgvProducts_CurrentCellDirtyStateChanged);
                dgvProducts.CommitEdit(DataGridViewDataErrorContexts.Commit);
                this.dgvProducts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvProducts_CurrentCellDirtyStateChanged);
                if (dgvProducts.CurrentCell.ColumnIndex == 7)
                {
                    // Sums sl_qh over all ticked items in the cache, not just this page, e.g.
                    // ticked amounts 2 and 1.5 show 3.5.
                    decimal sumNum = _listsp2s.Where(a => a.select_check == true).ToList().Sum(a => a.sl_qh);
                    label4.Text = LangUtil.GetLanguageText("总数量") + "：" + sumNum.Digit(_sl_digit);
                }
            }

        }
    }
}

/*
 * Records goods a member leaves in store. Load builds one editable row per non-deleted product
 * with quantity 0, and the grid shows the rows matching the search text plus any row already given
 * a quantity, so entries survive a new search. Confirm sends every row with a nonzero quantity on
 * a worker, reads the returned bill number and optionally prints it.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员寄货（会员列表 → 寄货）：按名称/条码/助记码查商品，填写寄存数量和备注，
    /// 通过 Td_Ls_Jc_2BLL.Add（/LsService/AddLsjc）寄存，成功后可打印寄货单（PrinterBLL.Print_JC）
    /// </summary>
    public partial class FrmMemberJh : FormBase
    {
        /// <summary>
        /// Member from the caller; Load closes the form when it is null.
        /// </summary>
        Member _member;
        /// <summary>
        /// 全部可寄存的商品（寄存数量、备注直接填在上面）
        /// </summary>
        List<Td_Ls_Jc_2_Query> _list = new List<Td_Ls_Jc_2_Query>();
        /// <summary>
        /// Products used only for keyword matching by name, barcode and zjm; rows in _list link to
        /// them by id_shopsp.
        /// </summary>
        List<Tb_Shopsp_Query> _shopsps = new List<Tb_Shopsp_Query>();

        public FrmMemberJh(Member member)
        {
            InitializeComponent();
            _member = member;
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", DataPropertyName = "barcode", HeaderText = "编码", Width = 150, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "shopspName", DataPropertyName = "shopspName", HeaderText = "菜品名称", Width = 200, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dw", DataPropertyName = "dw", HeaderText = "单位", Width = 60, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl", DataPropertyName = "sl", HeaderText = "寄存数量", Width = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "bz", DataPropertyName = "bz", HeaderText = "备注", Width = 200, SortMode = DataGridViewColumnSortMode.NotSortable });
        }

        private void FrmMemberJh_Load(object sender, EventArgs e)
        {
            if (_member == null)
            {
                using (Messages msg = new Messages("请选中会员再操作", false))
                {
                    msg.ShowDialog(this);
                }
                Close();
                return;
            }
            lblNameValue.Text = _member.baseinfo.name + "（" + _member.baseinfo.phone + "）";
            _shopsps = new Tb_ShopspBLL().Search().Where(t => t.flag_delete == 0).ToList();
            // Each row starts with zhl 1, quantity 0 and an empty note; a null unit or spec
            // becomes an empty string.
            _list = _shopsps.Select(c => new Td_Ls_Jc_2_Query
            {
                id_shopsp = c.id,
                id_kcsp = c.id_kcsp,
                id_sp = c.id_sp,
                zhl = 1,
                sl = 0,
                barcode = c.barcode,
                dw = c.dw ?? "",
                gg = c.gg ?? "",
                dj_jh = c.dj_jh,
                dj_ls = c.dj_ls,
                shopspName = c.mc,
                bz = ""
            }).ToList();
            BindData();
        }

        private void BindData()
        {
            // Commits a cell still in edit so its value reaches the row before the grid is
            // rebound.
            dgvProducts.EndEdit();
            // Matching is a case-insensitive substring on name, barcode and zjm; an empty keyword
            // matches every product.
            string keyword = txtSearch.Text.Trim().ToLower();
            var ids = _shopsps.Where(c => string.IsNullOrEmpty(keyword)
                || (c.mc ?? "").ToLower().Contains(keyword)
                || (c.barcode ?? "").ToLower().Contains(keyword)
                || (c.zjm ?? "").ToLower().Contains(keyword)).Select(c => c.id).ToList();
            // Cleared first so assigning the new list always rebinds the grid.
            dgvProducts.DataSource = null;
            // Rows with a quantity stay shown even when they don't match: enter 2 for one product,
            // search another name, and both rows show.
            dgvProducts.DataSource = _list.Where(t => ids.Contains(t.id_shopsp) || t.sl > 0).ToList();
            SumSl();
        }

        private void SumSl()
        {
            // The total covers all rows, not only those shown, rounded with _sl_digit.
            lblTotal.Text = LangUtil.GetLanguageText("总数量") + "：" + _list.Sum(a => a.sl).Digit(_sl_digit);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BindData();
            }
        }

        /// <summary>
        /// Recomputes the total after each edited cell.
        /// </summary>
        private void dgvProducts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SumSl();
        }

        /// <summary>
        /// Handling the event keeps the grid's default error dialog from appearing.
        /// </summary>
        private void dgvProducts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //寄存数量只收数字
            e.Cancel = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Commits the cell in edit so its quantity is counted.
            dgvProducts.EndEdit();
            // Only nonzero rows are sent; none gives the fill-in-quantity message, and any
            // negative row gives the below-zero message.
            List<Td_Ls_Jc_2_Query> items = _list.Where(a => a.sl != 0).ToList();
            string message = "";
            if (items.Count == 0)
            {
                message = "请填写寄存数量";
            }
            else if (items.Any(a => a.sl < 0))
            {
                message = "寄存数量不能小于0";
            }
            if (!string.IsNullOrEmpty(message))
            {
                using (Messages msg = new Messages(message, false))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            foreach (var item in items)
            {
                // sl_total holds retail price times quantity, e.g. dj_ls 12 and sl 3 give 36.
                item.sl_total = item.dj_ls * item.sl;
                item.bz = item.bz ?? "";
            }
            string id_hy = _member.baseinfo.id;
            this.DoWorkAsync(br =>
            {
                // The chosen rows go as one JSON text together with the member id.
                var sendValue = JsonConvert.SerializeObject(items, "");
                br = new Td_Ls_Jc_2BLL().Add(id_hy, sendValue);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    // The reply data is parsed into Jcresult for the bill number shown and
                    // printed.
                    Jcresult jc = JsonConvert.DeserializeObject<Jcresult>(br.Data.ToString());
                    using (Messages msg = new Messages("寄货成功\r\n是否需要打印单据？\r\n单号：" + jc.dh, false, false, "打印", "不打印", 5))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            Hashtable hashtable = new Hashtable
                            {
                                { "dh", jc.dh },
                                { "title", "寄货单" },
                                { "name", _member.baseinfo.name },
                                { "phone", _member.baseinfo.phone },
                                { "date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                                { "item", items }
                            };
                            new PrinterBLL().Print_JC(hashtable);
                        }
                    }
                    // Closes with OK whether or not the slip was printed.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                    // Falls back to a connection-error text when the server gives no message.
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "寄货失败，无法连接远程服务器" : s, true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true, 0, null, true);
        }
    }
}

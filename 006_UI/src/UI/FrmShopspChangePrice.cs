/*
 * Loads the non-deleted dishes once, filters them in memory on each search, and edits the retail
 * and member prices of the grid's current row. The saved object is the selected row itself: its
 * prices are changed in place before Tb_ShopspBLL.Update and put back if the update fails, so the
 * grid and the object show the stored prices either way.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 菜品调价：查找菜品，修改本店的零售价、会员价（tb_shopsp.dj_ls、dj_hy）
    /// </summary>
    public partial class FrmShopspChangePrice : FormBase
    {
        private List<Tb_Shopsp_Query> _list;
        private Tb_Shopsp_Query _shopsp;

        public FrmShopspChangePrice()
        {
            InitializeComponent();
            dgvList.AutoGenerateColumns = false;
            dgvList.SelectionChanged += dgvList_SelectionChanged;
        }

        private void FrmShopspChangePrice_Load(object sender, EventArgs e)
        {
            // Rows with a non-zero flag_delete are left out, and the list is not reloaded while
            // the form is open.
            _list = new Tb_ShopspBLL().Search().Where(t => t.flag_delete == 0).ToList();
            BindData();
        }

        private void BindData()
        {
            // Matching ignores case and covers the code, name, zjm and barcode; null fields count
            // as empty, and an empty key lists all rows.
            string key = txtSearch.Text.Trim().ToUpper();
            dgvList.DataSource = _list.Where(t => key.Length == 0
                || (t.bm ?? "").ToUpper().Contains(key)
                || (t.mc ?? "").ToUpper().Contains(key)
                || (t.zjm ?? "").ToUpper().Contains(key)
                || (t.barcode ?? "").ToUpper().Contains(key)).ToList();
        }

        private void dgvList_SelectionChanged(object sender, EventArgs e)
        {
            // _shopsp follows the current row; with no row, the label and both price boxes are
            // cleared.
            _shopsp = dgvList.CurrentRow?.DataBoundItem as Tb_Shopsp_Query;
            lblSp.Text = _shopsp == null ? "" : _shopsp.mc + (string.IsNullOrEmpty(_shopsp.gg) ? "" : "(" + _shopsp.gg + ")");
            // Prices are shown rounded to _dj_digit places.
            txtDjLs.Text = _shopsp == null ? "" : Math.Round(_shopsp.dj_ls, _dj_digit).ToString();
            txtDjHy.Text = _shopsp == null ? "" : Math.Round(_shopsp.dj_hy, _dj_digit).ToString();
        }

        private void Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBoxKeyPress(sender, e);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BindData();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_shopsp == null)
            {
                using (Messages messages = new Messages("请选择菜品", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            decimal dj_ls, dj_hy;
            // Both boxes must parse as decimals; if either fails, the dish is left unchanged.
            if (!decimal.TryParse(txtDjLs.Text.Trim(), out dj_ls) || !decimal.TryParse(txtDjHy.Text.Trim(), out dj_hy))
            {
                using (Messages messages = new Messages("请输入正确的价格", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // The old prices are kept for the log line and for putting back on failure.
            decimal old_ls = _shopsp.dj_ls, old_hy = _shopsp.dj_hy;
            // Math.Round uses banker's rounding by default, so 2.125 at two places becomes 2.12.
            _shopsp.dj_ls = Math.Round(dj_ls, _dj_digit);
            _shopsp.dj_hy = Math.Round(dj_hy, _dj_digit);
            string text;
            if (new Tb_ShopspBLL().Update(_shopsp))
            {
                FrmBase.Log.Info("菜品调价:" + _shopsp.mc + " id=" + _shopsp.id + " 零售价" + old_ls + "→" + _shopsp.dj_ls + " 会员价" + old_hy + "→" + _shopsp.dj_hy);
                text = "调价成功";
            }
            else
            {
                _shopsp.dj_ls = old_ls;
                _shopsp.dj_hy = old_hy;
                text = "调价失败";
            }
            // Refresh redraws the grid so the row shows the saved or restored prices.
            dgvList.Refresh();
            using (Messages messages = new Messages(text, true))
            {
                messages.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Loads the shop's dishes once on Load into _list, leaving out rows with flag_delete set. BindData
 * then filters that cache in memory on every search, without querying again. Matching rows are
 * projected into anonymous objects for the grid.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 菜品查询：按编码、名称、助记码或条码查本店菜品（tb_shopsp）的分类、规格、单位、价格和估清状态
    /// </summary>
    public partial class FrmFoodSearch : FormBase
    {
        private List<Tb_Shopsp_Query> _list;

        public FrmFoodSearch()
        {
            InitializeComponent();
            dgvList.AutoGenerateColumns = false;
        }

        private void FrmFoodSearch_Load(object sender, EventArgs e)
        {
            // Loaded only once, so changes made while the form is open are not seen until it is
            // reopened.
            _list = new Tb_ShopspBLL().Search().Where(t => t.flag_delete == 0).ToList();
            BindData();
        }

        private void BindData()
        {
            // Uppercasing the key and each field makes matching case-insensitive.
            string key = txtSearch.Text.Trim().ToUpper();
            // An empty key shows every cached row, and null fields count as empty strings. Prices
            // are rounded to _dj_digit, and gq holds text only when flag_gq is 1.
            dgvList.DataSource = _list.Where(t => key.Length == 0
                || (t.bm ?? "").ToUpper().Contains(key)
                || (t.mc ?? "").ToUpper().Contains(key)
                || (t.zjm ?? "").ToUpper().Contains(key)
                || (t.barcode ?? "").ToUpper().Contains(key))
                .Select(t => new
                {
                    t.bm,
                    t.mc,
                    t.gg,
                    t.mc_spfl,
                    t.dw,
                    dj_ls = Math.Round(t.dj_ls, _dj_digit),
                    dj_hy = Math.Round(t.dj_hy, _dj_digit),
                    gq = t.flag_gq == 1 ? "已估清" : ""
                }).ToList();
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

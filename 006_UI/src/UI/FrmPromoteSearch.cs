/*
 * Loads the promotion list once when the form opens and filters it in memory on each search,
 * showing one projected row per match.
 */
using BLL;
using Model;
using Promote;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 促销查询：当前有效的促销（tb_promote），按菜品名称、助记码或促销名称查找
    /// </summary>
    public partial class FrmPromoteSearch : FormBase
    {
        private List<Tb_Promote_Query> _list;

        public FrmPromoteSearch()
        {
            InitializeComponent();
            dgvList.AutoGenerateColumns = false;
        }

        private void FrmPromoteSearch_Load(object sender, EventArgs e)
        {
            // The list is not reloaded on later searches, so promotions changed elsewhere appear
            // only after the form is reopened.
            _list = new Tb_PromoteBLL().Search();
            BindData();
        }

        private void BindData()
        {
            // The key and each field are upper-cased, so matching ignores case; an empty key shows
            // every row, and null fields count as empty.
            string key = txtSearch.Text.Trim().ToUpper();
            // AutoGenerateColumns is off, so the grid's columns bind by name to the anonymous
            // properties rule_name, mc_sp, gg, content, day and time.
            dgvList.DataSource = _list.Where(t => key.Length == 0
                || (t.mc_sp ?? "").ToUpper().Contains(key)
                || (t.zjm ?? "").ToUpper().Contains(key)
                || (t.rule_name ?? "").ToUpper().Contains(key))
                .Select(t => new
                {
                    t.rule_name,
                    t.mc_sp,
                    t.gg,
                    content = StyleNameUtil.GetStyleName(t),
                    day = t.day_b.ToString("yyyy-MM-dd") + " ~ " + t.day_e.ToString("yyyy-MM-dd"),
                    time = t.time_b + " ~ " + t.time_e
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

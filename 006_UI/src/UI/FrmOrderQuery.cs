/*
 * Lists bills of one type in a date range, filtered by a keyword on the client, and shows a bill's
 * lines when its row is clicked. Both lists come from the same stored procedure through
 * Td_Ls_Jc_2BLL, the head by type and dates and the body by the body type and the bill id, and
 * arrive as JSON tables.
 */
using BLL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 单据查询（会员取货 → 取货单据）：按日期查后台单据（存储过程 /BusinessService/ProcedureQuery），
    /// 上表为单据，选中一张在下表显示明细
    /// </summary>
    public partial class FrmOrderQuery : FormBase
    {
        /// <summary>
        /// 单据查询用的存储过程
        /// </summary>
        const string PRONAME = "p_query_bill_detail";
        /// <summary>
        /// Bill type for the head query; _bm_djlx_body is used for the line query.
        /// </summary>
        string _bm_djlx;
        string _bm_djlx_body;
        Td_Ls_Jc_2BLL _bll = new Td_Ls_Jc_2BLL();

        /// <param name="title">标题</param>
        /// <param name="bm_djlx">单据类型（查单据）</param>
        /// <param name="bm_djlx_body">单据类型（查明细）</param>
        /// <param name="keyword">单号等关键字（空为全部）</param>
        /// <param name="parent">打开本窗体的窗体</param>
        public FrmOrderQuery(string title, string bm_djlx, string bm_djlx_body, string keyword, Form parent)
        {
            InitializeComponent();
            _bm_djlx = bm_djlx;
            _bm_djlx_body = bm_djlx_body;
            lblTitle.Text = title;
            txtKeyword.Text = keyword;
            // Owner is always set, but the form is centred on it only when one is given.
            Owner = parent;
            if (parent != null)
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            // Default range runs from one month back to today.
            dtpBegin.Value = DateTime.Today.AddMonths(-1);
            dtpEnd.Value = DateTime.Today;
        }

        private void FrmOrderQuery_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BindData()
        {
            // Whole days are sent, from 00:00:00 of the start day to 23:59:59 of the end day.
            string date_b = dtpBegin.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string date_e = dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // Read on the UI thread; the keyword is not sent to the server but applied to the
            // returned rows.
            string keyword = txtKeyword.Text.Trim();
            this.DoWorkAsync(br =>
            {
                br = _bll.ProcedureQuery(PRONAME, _bm_djlx, date_b, date_e);
                return br;
            }, br =>
            {
                // The lines grid is cleared on every search, since the bill it showed may no
                // longer be listed.
                dgvBody.DataSource = null;
                if (!br.Success)
                {
                    dgvHead.DataSource = null;
                    string s = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t));
                    using (Messages msg = new Messages(string.IsNullOrEmpty(s) ? "查询失败，无法连接远程服务器" : s, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                DataTable table = ToTable(br.Data);
                if (!string.IsNullOrEmpty(keyword))
                {
                    //任一列含关键字的单据
                    DataTable filter = table.Clone();
                    foreach (DataRow row in table.Rows)
                    {
                        // Case-sensitive substring over each cell's text, so keyword "0012" keeps
                        // a row holding 00123.
                        if (row.ItemArray.Any(v => v != null && v.ToString().Contains(keyword)))
                        {
                            filter.ImportRow(row);
                        }
                    }
                    table = filter;
                }
                dgvHead.DataSource = table;
            }, true, 10, null, true);
        }

        private void dgvHead_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and tables without an id column are ignored.
            if (e.RowIndex < 0 || !dgvHead.Columns.Contains("id"))
            {
                return;
            }
            string id = dgvHead.Rows[e.RowIndex].Cells["id"].Value?.ToString();
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            this.DoWorkAsync(br =>
            {
                br = _bll.ProcedureQuery_Body(PRONAME, _bm_djlx_body, id);
                return br;
            }, br =>
            {
                // A failed line query just empties the lower grid, with no message.
                dgvBody.DataSource = br.Success ? ToTable(br.Data) : null;
            }, true, 10, null, true);
        }

        /// <summary>
        /// 后台返回的 json 表
        /// </summary>
        private DataTable ToTable(object data)
        {
            // Null or empty data gives an empty table rather than null, so the grid binds to
            // nothing.
            string json = data?.ToString();
            if (string.IsNullOrEmpty(json))
            {
                return new DataTable();
            }
            return JsonConvert.DeserializeObject<DataTable>(json) ?? new DataTable();
        }
    }
}

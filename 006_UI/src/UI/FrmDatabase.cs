/*
 * Runs SQL text typed by the user against one of three SQLite files in the application's Data
 * folder. The first word of the statement decides the branch. A query fills the grid from a
 * DataTable, and any other statement reports the affected row count. Every execution is logged
 * first, and exceptions are caught, shown in the result label and logged as errors.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 数据库工具（主窗体 Ctrl+F12）：选择本地数据库（Data 下的 yposmain.db、yposbill.db、poslite.db），
    /// 执行 SQL；查询语句的结果显示在列表里，其它语句显示影响的行数
    /// </summary>
    public partial class FrmDatabase : FormBase
    {
        public FrmDatabase()
        {
            InitializeComponent();
            // The selected item's text becomes the file name, and index 0 makes yposmain.db the
            // default.
            cbDatabase.Items.AddRange(new object[] { "yposmain.db", "yposbill.db", "poslite.db" });
            cbDatabase.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            string sql = txtSql.Text.Trim();
            if (sql.Length == 0)
            {
                return;
            }
            // For example, the result is <app base>\Data\yposmain.db.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", cbDatabase.Text);
            FrmBase.Log.Info("数据库工具执行(" + cbDatabase.Text + "):" + sql);
            try
            {
                SQLiteHelper helper = new SQLiteHelper(path);
                // Splits at the first space, tab or line break into at most two parts and
                // lowercases the first. "SELECT\n* FROM t" gives "select". A statement starting
                // with anything else, such as a comment or a parenthesis, takes the non-query
                // branch.
                string head = sql.Split(new[] { ' ', '\r', '\n', '\t' }, 2)[0].ToLower();
                if (head == "select" || head == "pragma" || head == "with")
                {
                    DataTable table = helper.ExecuteDataTable(sql);
                    dgvResult.DataSource = table;
                    lblResult.Text = "查询到" + table.Rows.Count + "行";
                }
                else
                {
                    int count = helper.ExecuteNonQuery(sql);
                    dgvResult.DataSource = null;
                    lblResult.Text = "执行完成，影响" + count + "行";
                }
            }
            catch (Exception ex)
            {
                // Clears the grid so earlier results are not mistaken for output of the failed
                // statement.
                dgvResult.DataSource = null;
                lblResult.Text = ex.Message;
                FrmBase.Log.Error("数据库工具执行出错:" + ex.Message);
            }
        }
    }
}

/*
 * Lists exception bills from `Td_Pos_1BLL.GetExceptionPos` in a grid with a checkbox column.
 * Transfer sends each checked bill separately through `SaveBillBLL.Transfer` and logs the outcome,
 * then reloads the list and reports all failures in one message.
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
    /// 单据转移：已收款但还留在收银单表（td_pos_1，交易异常里未处理）的单据，
    /// 勾选后转为零售单（SaveBillBLL.Transfer：td_pos_* → td_ls_*，随后由上传线程上传）
    /// </summary>
    public partial class FrmTransfer : FormBase
    {
        public FrmTransfer()
        {
            InitializeComponent();
            // Columns come from the designer; without this, the grid would add a column for every
            // `Td_Pos_1` property.
            dgvList.AutoGenerateColumns = false;
        }

        private void FrmTransfer_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            List<Td_Pos_1> list = new Td_Pos_1BLL().GetExceptionPos();
            dgvList.DataSource = list;
            // If select-all was on, unchecking it raises `CheckedChanged`, which clears every
            // row's checkbox after the reload.
            chkAll.Checked = false;
            lblCount.Text = "共" + list.Count + "张单据";
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Select-all writes the box of every row, overwriting individual choices.
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                row.Cells[colCheck.Index].Value = chkAll.Checked;
            }
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // Commits a checkbox that is still being edited, so the last click counts in `Value`.
            dgvList.EndEdit();
            List<Td_Pos_1> heads = dgvList.Rows.Cast<DataGridViewRow>()
                .Where(t => Convert.ToBoolean(t.Cells[colCheck.Index].Value))
                .Select(t => (Td_Pos_1)t.DataBoundItem).ToList();
            if (heads.Count == 0)
            {
                using (Messages messages = new Messages("请选择单据", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            SaveBillBLL bll = new SaveBillBLL();
            List<string> fail = new List<string>();
            // A failed bill does not stop the rest; each result is logged, and failures are
            // collected as "number message".
            foreach (Td_Pos_1 head in heads)
            {
                BaseResult br = bll.Transfer(head.id);
                FrmBase.Log.Info("单据转移 ID:" + head.id + " 单号:" + head.dh + (br.Success ? " 成功" : " 失败:" + br.Message.FirstOrDefault()));
                if (!br.Success)
                {
                    fail.Add(head.dh + " " + br.Message.FirstOrDefault());
                }
            }
            // Reloads before the message, so bills that moved successfully have left the list when
            // it is shown.
            BindData();
            using (Messages messages = new Messages(fail.Count == 0 ? "转移成功" : "转移失败:" + string.Join(";", fail), true))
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

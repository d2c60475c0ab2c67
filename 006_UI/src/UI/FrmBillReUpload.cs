/*
 * Lists uploaded retail bills for a date range, lets the user tick rows and resends the ticked
 * bill ids. BindData queries the BLL for the range, sorts by rq, binds the grid and resets the
 * select-all box. The upload handler reads the tick column from the bound rows and logs the ids.
 * It then runs BillReUploadByAPI through DoWorkAsync and shows the outcome in a message box when
 * it completes.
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
    /// 单据重传：按日期查已上传的零售单（td_ls_1c），勾选后重新上传到后台（/lsservice/AddMTdLs）
    /// </summary>
    public partial class FrmBillReUpload : FormBase
    {
        public FrmBillReUpload()
        {
            InitializeComponent();
            // Columns come from the designer; auto-generation is off so only those columns appear.
            dgvList.AutoGenerateColumns = false;
            dtpBegin.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.Date;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            // The end bound is the last second of the end day. An end date of day D gives D
            // 23:59:59, so the whole day is included.
            List<Td_Ls_1c_Query> list = new Td_Ls_1cBLL().GetBillReloadList(dtpBegin.Value.Date, dtpEnd.Value.Date.AddDays(1).AddSeconds(-1));
            dgvList.DataSource = list.OrderBy(t => t.rq).ToList();
            // If the box was ticked, clearing it fires chkAll_CheckedChanged, which writes false
            // into every new row.
            chkAll.Checked = false;
            lblCount.Text = "共" + list.Count + "张单据";
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                row.Cells[colCheck.Index].Value = chkAll.Checked;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Commits a checkbox cell still in edit mode; otherwise the last click may not yet be
            // in the cell's Value.
            dgvList.EndEdit();
            // Convert.ToBoolean turns a null cell value into false, so rows never touched count as
            // unticked.
            List<string> ids = dgvList.Rows.Cast<DataGridViewRow>()
                .Where(t => Convert.ToBoolean(t.Cells[colCheck.Index].Value))
                .Select(t => ((Td_Ls_1c_Query)t.DataBoundItem).id).ToList();
            if (ids.Count == 0)
            {
                using (Messages messages = new Messages("请选择要重传的单据", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            FrmBase.Log.Info("单据重传:" + string.Join(",", ids));
            this.DoWorkAsync((BaseResult br) =>
            {
                return new Td_Ls_1cBLL().BillReUploadByAPI(ids);
            }, delegate (BaseResult br)
            {
                // On failure only the first entry of br.Message is shown.
                string text = br.Success ? "单据重传成功" : "单据重传失败:" + br.Message.FirstOrDefault();
                FrmBase.Log.Info(text);
                using (Messages messages = new Messages(text, true))
                {
                    messages.ShowDialog(this);
                }
            }, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

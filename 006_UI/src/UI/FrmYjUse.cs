/*
 * Queries deposits by keyword on a background thread and lists them newest first, each row tagged
 * with its query record. Confirm needs the deposit payment method among the passed methods and a
 * selected row. It copies the row into a `Tz_Yj`, raises `TransfEvent` with it and closes with OK.
 * Enter searches when the keyword box has focus and confirms otherwise; Escape cancels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 押金抵扣：结账时查出未使用的押金（押金单号、手机、姓名），选一笔抵扣本单，
    /// 确定时经 TransfEvent 回传所选押金，DialogResult.OK。押金的实际扣用（Tz_YjBLL.YjUse）在收款完成时做
    /// </summary>
    public partial class FrmYjUse : FormBase
    {
        public delegate void TransfDelegate(Tz_Yj model);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Used only to check that the deposit payment method is enabled.
        /// </summary>
        private List<Tb_Pay> _pays;
        /// <summary>
        /// Only shown and logged; the chosen deposit's amount is not checked against it here.
        /// </summary>
        private decimal _daishou;
        /// <summary>
        /// Rebuilt on every query; rows link to its items through their `Tag`.
        /// </summary>
        private List<Tz_Yj_Query> _yjs = new List<Tz_Yj_Query>();

        /// <param name="pays">可用的收银方式</param>
        /// <param name="daishou">本单待收金额</param>
        public FrmYjUse(List<Tb_Pay> pays, decimal daishou)
        {
            InitializeComponent();
            // A null list becomes empty, so confirm then reports that the deposit payment method
            // is not enabled.
            _pays = pays ?? new List<Tb_Pay>();
            _daishou = daishou;
            lblDaishou.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("待收"), daishou.Digit(_je_digit));
        }

        private void FrmYjUse_Shown(object sender, EventArgs e)
        {
            // Runs in `Shown`, so the form is visible before the asynchronous query starts.
            BindList();
            txtKeyword.Focus();
        }

        /// <summary>
        /// 查询未使用的押金
        /// </summary>
        private void BindList()
        {
            // The keyword is read on the UI thread, before the worker runs.
            string keyword = txtKeyword.Text.Trim();
            this.DoWorkAsync(br =>
            {
                // The board number filter is left empty, and `flag_state` "0" is the state filter
                // sent with every search.
                Hashtable ht = new Hashtable
                {
                    { "paihao", "" },
                    { "keyword", keyword },
                    { "flag_state", "0" }
                };
                return new Tz_YjBLL().GetList(ht);
            }, br =>
            {
                // Reset first, so a failed or empty query clears the list instead of leaving old
                // rows.
                _yjs = new List<Tz_Yj_Query>();
                if (br.Success && br.Data != null)
                {
                    // `br.Data` is expected to hold the JSON text of the deposit list; a null
                    // result becomes an empty list.
                    _yjs = JsonConvert.DeserializeObject<List<Tz_Yj_Query>>(br.Data.ToString()) ?? new List<Tz_Yj_Query>();
                }
                lvYj.Items.Clear();
                // Sorted by the `rq_create` string, which is chronological only while dates share
                // one fixed sortable format such as "yyyy-MM-dd HH:mm:ss".
                foreach (Tz_Yj_Query yj in _yjs.OrderByDescending(a => a.rq_create))
                {
                    ListViewItem item = new ListViewItem(yj.dh ?? string.Empty) { Tag = yj };
                    item.SubItems.Add(yj.kh_name ?? string.Empty);
                    item.SubItems.Add(yj.phone ?? string.Empty);
                    item.SubItems.Add(yj.je.Digit(_je_digit).ToString());
                    item.SubItems.Add(yj.rq_create ?? string.Empty);
                    lvYj.Items.Add(item);
                }
                // A failure with no non-empty message just shows the empty list, without a dialog.
                if (!br.Success && br.Message.FirstOrDefault(m => !string.IsNullOrEmpty(m)) != null)
                {
                    using (Messages m = new Messages(br.Message.FirstOrDefault(s => !string.IsNullOrEmpty(s)), false))
                    {
                        m.ShowDialog(this);
                    }
                }
            });
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindList();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter is consumed in both branches, so it never reaches the focused control.
                if (txtKeyword.Focused)
                {
                    BindList();
                }
                else
                {
                    btnConfirm_Click(null, null);
                }
                return true;
            }
            if (keyData == Keys.Escape)
            {
                btnClose_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Checked before the selection, so without the deposit payment method nothing can be
            // confirmed.
            if (_pays.FirstOrDefault(t => t.flag_type == (int)Model.Enums.PayType.Flag_YjPay) == null)
            {
                using (Messages m = new Messages("未启用押金支付方式", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Only the first selected row is used.
            Tz_Yj_Query yj = lvYj.SelectedItems.Count > 0 ? lvYj.SelectedItems[0].Tag as Tz_Yj_Query : null;
            if (yj == null)
            {
                using (Messages m = new Messages("请选择押金", false))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Both `je` and `je_qm` take the deposit's full amount.
            Tz_Yj model = new Tz_Yj
            {
                id = yj.id,
                dh = yj.dh,
                phone = yj.phone,
                kh_name = yj.kh_name,
                je = yj.je,
                je_qm = yj.je,
                id_pay = yj.id_pay,
                flag_state = yj.flag_state,
                rq_create = yj.rq_create
            };
            Log.Info(string.Format("选择押金抵扣 押金单号:{0} 金额:{1} 待收:{2}", model.dh, model.je, _daishou));
            // The event is raised before `Close`, so the subscriber has the deposit before
            // `ShowDialog` returns OK.
            TransfEvent?.Invoke(model);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

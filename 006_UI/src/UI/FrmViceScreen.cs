/*
 * Runs a customer-facing screen whose title is the local setting `mc_shop`, or a welcome text when
 * the setting is missing. Each `Fill` call replaces the whole list and recomputes the board
 * number, total quantity and total amount from the lines it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 副屏（顾客屏）：ts_local fp_enable=1 且有第二块屏时由 FrmMain 在第二块屏上打开；
    /// 点餐、结账界面的菜品或牌号变动时经 Fill 刷新顾客看到的菜品、数量、金额和牌号
    /// </summary>
    public partial class FrmViceScreen : FormBase
    {
        public FrmViceScreen()
        {
            InitializeComponent();
            lblTitle.Text = new BLL.Ts_LocalBLL().Get("mc_shop")?.value ?? "欢迎光临";
        }

        /// <summary>
        /// 显示当前单据的菜品
        /// </summary>
        /// <param name="lines">单据的菜品，null 或空表示没有菜品</param>
        public void Fill(List<Line> lines)
        {
            // A null list is shown as empty: no rows, no board number, zero quantity and zero
            // total.
            lines = lines ?? new List<Line>();
            // `BeginUpdate` and `EndUpdate` bracket the rebuild so the list redraws once, not once
            // per row.
            lvLines.BeginUpdate();
            lvLines.Items.Clear();
            foreach (Line line in lines)
            {
                ListViewItem item = new ListViewItem(line.mc ?? string.Empty);
                item.SubItems.Add(line.sl.Digit(_sl_digit).ToString());
                item.SubItems.Add(line.je_ys.Digit(_je_digit).ToString());
                lvLines.Items.Add(item);
            }
            lvLines.EndUpdate();
            // The board number comes from the first line only; it is blank when there are no lines
            // or the first line has none.
            string paihao = lines.FirstOrDefault()?.paihao;
            lblPaihao.Text = string.IsNullOrEmpty(paihao) ? string.Empty : LangUtil.GetLanguageText("牌号") + "：" + paihao;
            lblSl.Text = string.Format("{0}：{1}", LangUtil.GetLanguageText("数量"), lines.Sum(t => t.sl).Digit(_sl_digit));
            // The total per line is receivable plus packaging minus rounding-off: for example 30 +
            // 2 − 0.5 gives 31.5, summed over all lines and then rounded to `_je_digit`.
            lblTotal.Text = string.Format("{0}：¥{1}", LangUtil.GetLanguageText("合计"), lines.Sum(t => t.je_ys + t.je_dabao - t.je_moling_zd).Digit(_je_digit));
        }
    }
}

/*
 * A table control made of a DataGridView with a grey footer panel docked beneath it. InitData
 * rebuilds the grid's columns from a list of LsTableLine definitions and shows or hides the
 * footer. The grid's CellClick and CellPainting events are re-raised as this control's own events,
 * with the grid as sender, so forms can subscribe without reaching into flpLines. check_input is
 * only stored here and nothing in this control sets or reads it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controls
{
    /// <summary>
    /// 表格控件：flpLines 为表格，列由 InitData 按表头定义生成，panel_foot 为表格下方的合计栏
    /// </summary>
    public class UcDataGridView : UserControl
    {
        /// <summary>
        /// These signatures match the DataGridView events, so handlers receive the grid's own
        /// sender and arguments unchanged.
        /// </summary>
        public delegate void TransfDelegate_CellClick(object sender, DataGridViewCellEventArgs e);
        public delegate void TransfDelegate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e);

        /// <summary>
        /// 单元格点击
        /// </summary>
        public event TransfDelegate_CellClick TransfEvent_CellClick;

        /// <summary>
        /// 单元格绘制（表头自定义绘制用）
        /// </summary>
        public event TransfDelegate_CellPainting TransfEvent_CellPainting;

        /// <summary>
        /// 表格
        /// </summary>
        public DataGridView flpLines;

        /// <summary>
        /// 合计栏
        /// </summary>
        public Panel panel_foot;

        /// <summary>
        /// 输入已校验（窗体结束编辑并重算后置为true）
        /// </summary>
        public bool check_input { get; set; }

        public UcDataGridView()
        {
            // With AutoGenerateColumns off, binding a data source adds no columns. Only the
            // columns built by InitData appear, and they are filled through their
            // DataPropertyName.
            flpLines = new DataGridView
            {
                Name = "flpLines",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                EnableHeadersVisualStyles = false,
                ColumnHeadersHeight = 40,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing
            };
            flpLines.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
            flpLines.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            flpLines.RowTemplate.Height = 40;
            // A handler attached with no subscriber does nothing, because the null-conditional
            // invoke skips the call.
            flpLines.CellClick += (s, e) => TransfEvent_CellClick?.Invoke(s, e);
            flpLines.CellPainting += (s, e) => TransfEvent_CellPainting?.Invoke(s, e);

            panel_foot = new Panel
            {
                Name = "panel_foot",
                Dock = DockStyle.Bottom,
                Height = 40,
                BackColor = Color.FromArgb(242, 242, 242)
            };

            Controls.Add(flpLines);
            // The footer is added after the grid, so WinForms docks it first and it claims the
            // bottom strip; the Fill grid then takes the rest. Reversing the Add order would let
            // the grid spread under the footer.
            Controls.Add(panel_foot);
        }

        /// <summary>
        /// 按表头定义生成列
        /// </summary>
        /// <param name="heads">表头：key 标题，val 绑定字段，isshow 显示，isedit 可编辑，width_rate 宽度比例，align 0左 1中 2右</param>
        /// <param name="isShowFoot">是否显示合计栏</param>
        public void InitData(List<Model.LsTableLine> heads, bool isShowFoot)
        {
            // Clearing first makes each call replace the columns instead of appending to them.
            flpLines.Columns.Clear();
            foreach (Model.LsTableLine head in heads)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
                {
                    Name = head.val,
                    DataPropertyName = head.val,
                    HeaderText = head.key,
                    Visible = head.isshow,
                    ReadOnly = !head.isedit,
                    FillWeight = head.width_rate > 0 ? head.width_rate : 1,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                // Any align value other than 1 or 2 gives left alignment. The header cell uses the
                // same alignment as the body cells.
                DataGridViewContentAlignment alignment = head.align == 1 ? DataGridViewContentAlignment.MiddleCenter
                    : head.align == 2 ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                column.DefaultCellStyle.Alignment = alignment;
                column.HeaderCell.Style.Alignment = alignment;
                flpLines.Columns.Add(column);
            }
            // When the footer is hidden, the Fill-docked grid takes the whole height.
            panel_foot.Visible = isShowFoot;
        }
    }
}

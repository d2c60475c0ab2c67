/*
 * Exports either a DataGridView or a typed list to an Excel file through NPOI. Both paths pick the
 * workbook format from the file extension. CreateSheet builds the sheet with an optional merged
 * title row and a header row. Each record is then appended after the last existing row, every cell
 * is written through SetCellValue, and NPOIUtil.Save writes the file.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 报表导出 Excel（NPOI）：第一行标题，第二行列名，以下数据
    /// </summary>
    public static class ExcelHelperForCs
    {
        /// <summary>
        /// 导出表格中显示的列和行
        /// </summary>
        /// <param name="grid">表格</param>
        /// <param name="title">标题</param>
        /// <param name="fileName">文件（.xls 为 97-2003 格式，其余为 xlsx）</param>
        public static void ExportToExcel(DataGridView grid, string title, string fileName)
        {
            // Takes only visible columns, in on-screen order rather than collection order, so the
            // file matches what the user sees; columns[i].Index maps back to the underlying cell.
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible)
                .OrderBy(c => c.DisplayIndex)
                .ToList();

            IWorkbook workbook = NPOIUtil.CreateWorkbook(fileName);
            ISheet sheet = CreateSheet(workbook, title, columns.Select(c => c.HeaderText).ToList());
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                // Skips the grid's placeholder row for entering new data.
                if (gridRow.IsNewRow)
                {
                    continue;
                }
                // LastRowNum + 1 appends below the header: with a title the first data row is 2,
                // without one it is 1.
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int i = 0; i < columns.Count; i++)
                {
                    SetCellValue(row.CreateCell(i), gridRow.Cells[columns[i].Index].Value);
                }
            }
            NPOIUtil.Save(workbook, fileName);
        }

        /// <summary>
        /// 导出数据列表
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="header">要导出的列：属性名 → 列名</param>
        /// <param name="title">标题</param>
        /// <param name="fileName">文件（.xls 为 97-2003 格式，其余为 xlsx）</param>
        public static void ExportToExcel<T>(List<T> data, List<KeyValuePair<string, string>> header, string title, string fileName)
        {
            // A header key that names no public property of T gives null, and that column is
            // written as empty cells through the null-conditional below.
            List<PropertyInfo> properties = header.Select(h => typeof(T).GetProperty(h.Key)).ToList();

            IWorkbook workbook = NPOIUtil.CreateWorkbook(fileName);
            ISheet sheet = CreateSheet(workbook, title, header.Select(h => h.Value).ToList());
            foreach (T item in data)
            {
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int i = 0; i < properties.Count; i++)
                {
                    SetCellValue(row.CreateCell(i), properties[i]?.GetValue(item, null));
                }
            }
            NPOIUtil.Save(workbook, fileName);
        }

        /// <summary>
        /// 建工作表，写标题行（合并各列）和列名行
        /// </summary>
        private static ISheet CreateSheet(IWorkbook workbook, string title, List<string> headers)
        {
            // The sheet is named Sheet1 when there is no title; otherwise NPOI turns the title
            // into a valid sheet name.
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(title) ? "Sheet1" : WorkbookUtil.CreateSafeSheetName(title));
            int r = 0;
            if (!string.IsNullOrEmpty(title))
            {
                sheet.CreateRow(r).CreateCell(0).SetCellValue(title);
                // Merging needs at least two columns; with one column the title cell stands alone.
                if (headers.Count > 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(r, r, 0, headers.Count - 1));
                }
                r++;
            }
            IRow headerRow = sheet.CreateRow(r);
            for (int i = 0; i < headers.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(headers[i]);
            }
            return sheet;
        }

        /// <summary>
        /// 数值写成数字，其余写成文本
        /// </summary>
        private static void SetCellValue(ICell cell, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                cell.SetCellValue(string.Empty);
            }
            else if (value is decimal || value is double || value is float || value is int || value is long || value is short)
            {
                // All listed numeric types are stored as double so Excel treats them as numbers;
                // decimals beyond double precision get rounded.
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else if (value is DateTime time)
            {
                // Dates are written as text in a fixed format, not as Excel date cells.
                cell.SetCellValue(time.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                cell.SetCellValue(Convert.ToString(value));
            }
        }
    }
}

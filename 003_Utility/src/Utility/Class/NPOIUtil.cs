/*
 * Reads and writes Excel files with NPOI. ReadExcelWithNPOI turns the first sheet into Lang
 * records by matching header cell text to property names. TableToExcel writes a DataTable as text
 * cells. CreateWorkbook and Save are shared with the report exporter: CreateWorkbook picks the
 * binary or the OpenXML format from the extension, and Save creates the target directory and
 * overwrites the file.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// Excel 读写（NPOI）：语言包 Files\语言.xlsx 的读取与保存
    /// </summary>
    public static class NPOIUtil
    {
        /// <summary>
        /// 读取语言包 Excel：第一行是列名（Lang 的属性名 key、value），以下每行一条
        /// </summary>
        /// <param name="filePath">xlsx/xls 文件</param>
        public static List<Model.Lang> ReadExcelWithNPOI(string filePath)
        {
            List<Model.Lang> list = new List<Model.Lang>();
            // FileShare.ReadWrite lets the pack be read while another process still has the file
            // open for writing.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // WorkbookFactory detects xls or xlsx from the file content, not from the
                // extension.
                IWorkbook workbook = WorkbookFactory.Create(fs);
                ISheet sheet = workbook.GetSheetAt(0);
                // The first physical row is the header even when it is not row 0; a sheet without
                // one gives an empty list.
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null)
                {
                    return list;
                }
                // DataFormatter returns cell text as displayed, so numbers and dates become
                // strings before conversion.
                DataFormatter formatter = new DataFormatter();

                //列号 → 属性
                Dictionary<int, PropertyInfo> columns = new Dictionary<int, PropertyInfo>();
                // LastCellNum is one past the last cell, hence the strict comparison.
                for (int i = header.FirstCellNum; i < header.LastCellNum; i++)
                {
                    ICell cell = header.GetCell(i);
                    if (cell == null)
                    {
                        continue;
                    }
                    // Header text is trimmed and matched to properties case-insensitively, e.g.
                    // "Key " maps to key; unknown or read-only columns are ignored.
                    PropertyInfo property = typeof(Model.Lang).GetProperty(formatter.FormatCellValue(cell).Trim(),
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property != null && property.CanWrite)
                    {
                        columns[i] = property;
                    }
                }

                // Data starts right after the header row; missing rows inside the range are
                // skipped.
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    Model.Lang lang = new Model.Lang();
                    bool hasValue = false;
                    foreach (KeyValuePair<int, PropertyInfo> column in columns)
                    {
                        ICell cell = row.GetCell(column.Key);
                        string text = cell == null ? null : formatter.FormatCellValue(cell);
                        // An empty cell leaves the property at its default and does not count
                        // toward keeping the row.
                        if (string.IsNullOrEmpty(text))
                        {
                            continue;
                        }
                        hasValue = true;
                        column.Value.SetValue(lang, ConvertUtil.ToDestinationType(column.Value.PropertyType, text), null);
                    }
                    // Rows with no non-empty mapped cell are dropped, so blank lines in the sheet
                    // produce no records.
                    if (hasValue)
                    {
                        list.Add(lang);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// DataTable 保存为 Excel：第一行列名，以下每行一条（.xls 为 97-2003 格式，其余为 xlsx）
        /// </summary>
        public static void TableToExcel(DataTable dt, string file)
        {
            IWorkbook workbook = CreateWorkbook(file);
            // The sheet is named after the table, or Sheet1 when the table has no name.
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);

            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    object value = dt.Rows[r][i];
                    // Every value is written as text, numbers included; null and DBNull become
                    // empty cells.
                    row.CreateCell(i).SetCellValue(value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value));
                }
            }
            Save(workbook, file);
        }

        /// <summary>
        /// 按扩展名建工作簿：.xls 为 HSSF，其余为 XSSF
        /// </summary>
        internal static IWorkbook CreateWorkbook(string file)
        {
            // The extension is compared case-insensitively: "a.XLS" gets HSSF, while ".xlsx", any
            // other extension or none gets XSSF.
            if (string.Equals(Path.GetExtension(file), ".xls", StringComparison.OrdinalIgnoreCase))
            {
                return new HSSFWorkbook();
            }
            return new XSSFWorkbook();
        }

        /// <summary>
        /// 写入文件（目录不存在时建立）。程序给的路径用 \ 分隔（Files\语言.xlsx），Mono 下 Path 不在 \ 处分开：
        /// 目录按换成本机分隔符的路径取，文件仍写到给的路径（读的也是它）
        /// </summary>
        internal static void Save(IWorkbook workbook, string file)
        {
            // Example: on Mono, "Files\1.xlsx" becomes "Files/1.xlsx" for the directory lookup,
            // resolved against the current directory, while the stream below still opens the
            // original string.
            string dir = Path.GetDirectoryName(Path.GetFullPath(file.Replace('\\', Path.DirectorySeparatorChar)));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // FileMode.Create truncates an existing file, so the workbook replaces its contents
            // entirely.
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }
    }
}

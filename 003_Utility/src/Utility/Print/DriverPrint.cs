/*
 * Receives IPrinter calls as rows of cells (text, images and dashed lines) laid out in millimetres
 * across the printable width. Finish measures all rows on a 1x1 bitmap to get the total height,
 * then sets a custom paper size from that height and prints silently through a PrintDocument.
 * PrintPage draws the rows starting at _nextRow and ends a page when the next row no longer fits.
 * Rows are cleared after printing, so one instance can lay out and print several tickets in turn.
 * Cell calls always go to the last row, creating one if there is none, and Finish must be the
 * final call for each ticket.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Model;

namespace Utility
{
    /// <summary>
    /// 驱动打印：排好的行用打印机驱动（PrintDocument）打到指定的打印机，打印机名为空时打到系统默认打印机
    /// </summary>
    public class DriverPrint : IPrinter
    {
        #region 变量
        /// <summary>
        /// 小票字体
        /// </summary>
        private const string FontName = "宋体";
        private readonly string _printerName;
        /// <summary>
        /// All cell Start and Width fractions are multiplied by this width in millimetres.
        /// </summary>
        private readonly float _pageWidth;
        /// <summary>
        /// The margin is converted from hundredths of an inch to millimetres. For example, 100
        /// becomes 25.4 mm.
        /// </summary>
        private readonly float _marginLeft;
        /// <summary>
        /// A row's height is its tallest cell. Cells in one row are placed by their own Start and
        /// Width values, not one after another.
        /// </summary>
        private readonly List<List<Cell>> _rows = new List<List<Cell>>();
        /// <summary>
        /// This is kept between PrintPage calls so that each new page resumes at the first row not
        /// yet drawn.
        /// </summary>
        private int _nextRow;
        /// <summary>
        /// 打印页上的字号比例：Mono（libgdiplus）的打印页把磅按 96 dpi 换算，字大了 4/3，画时缩回；别处为 1
        /// </summary>
        private static readonly float PrintFontScale = Type.GetType("Mono.Runtime") != null ? 72f / 96f : 1f;
        /// <summary>
        /// Starts at 1 and is set to PrintFontScale at the start of every page. Measuring and
        /// drawing scale every font by it.
        /// </summary>
        private float _fontScale = 1f;
        #endregion

        /// <param name="printerName">打印机名，为空时用系统默认打印机</param>
        /// <param name="paperWidth">纸宽</param>
        /// <param name="marginLeft">左边距（1/100英寸），空为0</param>
        public DriverPrint(string printerName, PaperWidth paperWidth, int? marginLeft = null)
        {
            _printerName = printerName;
            // The enum value is read as the paper width in millimetres: 58 gives 48 mm, 76 gives
            // 64 mm, and any other value gives 72 mm.
            _pageWidth = PrintableWidth((int)paperWidth);
            _marginLeft = (marginLeft ?? 0) * 0.254f;
        }

        /// <summary>
        /// 纸宽（毫米）对应的可打印宽度（毫米）
        /// </summary>
        private static float PrintableWidth(int paperMM)
        {
            switch (paperMM)
            {
                case 58:
                    return 48f;
                case 76:
                    return 64f;
                default:
                    return 72f;
            }
        }

        #region IPrinter
        public void NewRow()
        {
            _rows.Add(new List<Cell>());
        }

        /// <summary>
        /// Start and width are fractions of the printable width. For example, start 0.5 with width
        /// 0.5 fills the right half.
        /// </summary>
        public void PrintText(string text, float fontSize, StringAlignment alignment = StringAlignment.Near, float width = 1f, float start = 0f, bool isBold = false)
        {
            // A null text is stored as "", so measuring and drawing never receive null.
            CurrentRow().Add(new Cell
            {
                Kind = CellKind.Text,
                Text = text ?? "",
                FontSize = fontSize,
                Alignment = alignment,
                Width = width,
                Start = start,
                Bold = isBold
            });
        }

        public void PrintImage(Image image, StringAlignment alignment, int width, int height)
        {
            // A null image adds no cell, so the row keeps only its other cells.
            if (image == null)
            {
                return;
            }
            CurrentRow().Add(new Cell
            {
                Kind = CellKind.Image,
                Image = image,
                Alignment = alignment,
                ImageWidth = width * 0.254f,
                ImageHeight = height * 0.254f
            });
        }

        public void PrintLine(float fontSize = 9)
        {
            CurrentRow().Add(new Cell { Kind = CellKind.Line, FontSize = fontSize, Width = 1f });
        }

        public void Finish()
        {
            float total;
            // The height is measured before printing, on a bitmap Graphics set to points, because
            // the paper size must be known before Print starts.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.PageUnit = GraphicsUnit.Point;
                total = _rows.Sum(r => RowHeight(g, r));
            }
            using (PrintDocument pd = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(_printerName))
                {
                    pd.PrinterSettings.PrinterName = _printerName;
                }
                pd.PrintController = new StandardPrintController();//静默打印
                pd.DocumentName = "小票";
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // PaperSize takes hundredths of an inch. For example, 72 mm of width with no
                // margin gives 283.46, rounded up to 284. A total of 100 mm gives a height of 394
                // + 50.
                int paperWidth = (int)Math.Ceiling((_pageWidth + _marginLeft) / 0.254f);
                int paperHeight = (int)Math.Ceiling(total / 0.254f) + 50;
                pd.DefaultPageSettings.PaperSize = new PaperSize("Custom", paperWidth, paperHeight);
                // The index is reset before Print, so every Finish starts drawing from the first
                // row.
                _nextRow = 0;
                pd.PrintPage += PrintPage;
                pd.Print();
            }
            //打印后重新排下一张（多份打印时同一个打印机逐份排、逐份打）
            _rows.Clear();
        }
        #endregion

        #region 排版
        private List<Cell> CurrentRow()
        {
            // An empty list gets a first row, so cell calls need no NewRow before them.
            if (_rows.Count == 0)
            {
                NewRow();
            }
            return _rows[_rows.Count - 1];
        }

        /// <summary>
        /// 逐页画行，一页放不下时换页（排版单位为毫米，画时换成磅：Mono 的打印页不论 PageUnit 都按磅放置，磅在两处一样）
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            _fontScale = PrintFontScale;
            g.PageUnit = GraphicsUnit.Point;
            // PageBounds is in hundredths of an inch; multiplying by 0.254 gives millimetres, the
            // unit of y and row heights.
            float pageHeight = e.PageBounds.Height * 0.254f;
            float y = 0;
            while (_nextRow < _rows.Count)
            {
                List<Cell> row = _rows[_nextRow];
                float h = RowHeight(g, row);
                // The y > 0 test always lets the first row onto a page, so a row taller than the
                // page is still printed instead of requesting new pages forever.
                if (y > 0 && y + h > pageHeight)
                {
                    e.HasMorePages = true;
                    return;
                }
                foreach (Cell cell in row)
                {
                    DrawCell(g, cell, y, h);
                }
                y += h;
                _nextRow++;
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// 毫米换成横向的磅
        /// </summary>
        private static float X(Graphics g, float mm)
        {
            // Both axes use the same factor and ignore g. One millimetre is about 2.835 points.
            return mm * 72f / 25.4f;
        }

        /// <summary>
        /// 毫米换成纵向的磅
        /// </summary>
        private static float Y(Graphics g, float mm)
        {
            return mm * 72f / 25.4f;
        }

        /// <summary>
        /// 纵向的磅换成毫米
        /// </summary>
        private static float MM(Graphics g, float pixel)
        {
            // This is the inverse of Y, turning a height measured in points back into millimetres.
            return pixel * 25.4f / 72f;
        }

        /// <summary>
        /// 一行的高度（毫米）
        /// </summary>
        private float RowHeight(Graphics g, List<Cell> row)
        {
            // A row with no cells has height 0, so an empty NewRow adds no space.
            float h = 0;
            foreach (Cell cell in row)
            {
                h = Math.Max(h, CellHeight(g, cell));
            }
            return h;
        }

        private float CellHeight(Graphics g, Cell cell)
        {
            switch (cell.Kind)
            {
                case CellKind.Image:
                    return ImageSize(cell).Height;
                case CellKind.Line:
                    using (Font font = new Font(FontName, cell.FontSize * _fontScale, FontStyle.Regular, GraphicsUnit.Point))
                    {
                        // A dashed line takes one font line of height at its own font size.
                        return MM(g, font.GetHeight(g));
                    }
                default:
                    using (Font font = CellFont(cell))
                    using (StringFormat sf = CellFormat(cell))
                    {
                        float w = X(g, CellRect(cell).Width);
                        // Text wraps at the cell width in points. An empty text is measured as a
                        // space, and the result is never less than one font line, so a blank cell
                        // still takes a line.
                        float h = g.MeasureString(cell.Text.Length == 0 ? " " : cell.Text, font, new SizeF(w, 100000f), sf).Height;
                        return MM(g, Math.Max(h, font.GetHeight(g)));
                    }
            }
        }

        private void DrawCell(Graphics g, Cell cell, float y, float rowHeight)
        {
            switch (cell.Kind)
            {
                case CellKind.Image:
                    {
                        SizeF size = ImageSize(cell);
                        // Near alignment places the image at the left edge, Center gives half the
                        // leftover width, and Far places it at the right edge.
                        float x = cell.Alignment == StringAlignment.Center ? (_pageWidth - size.Width) / 2
                            : cell.Alignment == StringAlignment.Far ? _pageWidth - size.Width : 0;
                        g.DrawImage(cell.Image, X(g, _marginLeft + x), Y(g, y), X(g, size.Width), Y(g, size.Height));
                        break;
                    }
                case CellKind.Line:
                    using (Font font = new Font(FontName, cell.FontSize * _fontScale, FontStyle.Regular, GraphicsUnit.Point))
                    {
                        // Measuring "--" minus "-" gives the width of one dash without the padding
                        // that MeasureString adds. For example, 72 mm is about 204 pt; with a 3 pt
                        // dash that gives 68, so 67 dashes are drawn. The count never drops below
                        // 1.
                        float dash = g.MeasureString("--", font).Width - g.MeasureString("-", font).Width;
                        int count = dash > 0 ? (int)(X(g, _pageWidth) / dash) : 0;
                        g.DrawString(new string('-', Math.Max(count - 1, 1)), font, Brushes.Black, X(g, _marginLeft), Y(g, y));
                    }
                    break;
                default:
                    using (Font font = CellFont(cell))
                    using (StringFormat sf = CellFormat(cell))
                    {
                        RectangleF r = CellRect(cell);
                        // The text box is as tall as the whole row, so shorter cells are
                        // top-aligned within the tallest one.
                        g.DrawString(cell.Text, font, Brushes.Black, new RectangleF(X(g, _marginLeft + r.X), Y(g, y), X(g, r.Width), Y(g, rowHeight)), sf);
                    }
                    break;
            }
        }

        /// <summary>
        /// 文字段所占的横向位置（毫米）
        /// </summary>
        private RectangleF CellRect(Cell cell)
        {
            // Start is clamped to 0..1 and the width is cut to what remains. For example, on a 72
            // mm page, start 0.8 with width 0.5 gives x 57.6 and a width of 14.4 rather than 36.
            // The width is at least 1 mm.
            float x = Math.Max(0f, Math.Min(cell.Start, 1f)) * _pageWidth;
            float w = Math.Max(0f, cell.Width) * _pageWidth;
            if (x + w > _pageWidth)
            {
                w = _pageWidth - x;
            }
            return new RectangleF(x, 0, Math.Max(w, 1f), 0);
        }

        /// <summary>
        /// 图片大小（毫米），宽过纸宽时按比例缩小
        /// </summary>
        private SizeF ImageSize(Cell cell)
        {
            float w = cell.ImageWidth;
            float h = cell.ImageHeight;
            // A wide image is scaled down keeping its proportions. For example, 100x50 mm on a 72
            // mm page becomes 72x36.
            if (w > _pageWidth && w > 0)
            {
                h = h * _pageWidth / w;
                w = _pageWidth;
            }
            return new SizeF(w, h);
        }

        private Font CellFont(Cell cell)
        {
            // A font size of zero or less falls back to 9 pt before scaling.
            return new Font(FontName, (cell.FontSize > 0 ? cell.FontSize : 9f) * _fontScale, cell.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }

        private static StringFormat CellFormat(Cell cell)
        {
            return new StringFormat { Alignment = cell.Alignment, LineAlignment = StringAlignment.Near };
        }
        #endregion

        #region 行内元素
        private enum CellKind
        {
            Text,
            Image,
            Line
        }

        /// <summary>
        /// 行内的一段文字、一张图片或一条虚线
        /// </summary>
        private class Cell
        {
            public CellKind Kind;
            public string Text;
            public float FontSize;
            public StringAlignment Alignment;
            public float Width;
            public float Start;
            public bool Bold;
            public Image Image;
            public float ImageWidth;
            public float ImageHeight;
        }
        #endregion
    }
}

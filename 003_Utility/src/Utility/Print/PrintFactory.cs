/*
 * Draws label content straight onto a PrintPage Graphics. Every helper draws at the vertical
 * position y and then moves y down by the height it used, so callers pass the same ref y from call
 * to call to stack rows down the page. Most text helpers build a font sized in millimetres on each
 * call and measure it against the visible clip width, which lets GDI+ wrap the text inside that
 * width. Three of the PrintLhjy overloads forward to the one that takes maxChars, passing an empty
 * right string, and that overload uses Split for fixed-count line breaks. The QR helpers render a
 * 200×200 bitmap through ZXingHelper and scale it to their own size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 直接在打印页（PrintPage 的 Graphics）上画的打印方法，厨打标签用。
    /// y 为当前纵向位置（页面单位 1/100 英寸），每画一行往下移
    /// </summary>
    public static class PrintFactory
    {
        /// <summary>
        /// All helpers sit in this nested class, so callers reach them as
        /// PrintFactory.PrintService; the outer class holds nothing else.
        /// </summary>
        public static class PrintService
        {
            #region 变量
            /// <summary>
            /// Every helper draws in this one font family; only the size, the style and the unit
            /// change between them.
            /// </summary>
            private const string FontName = "宋体";
            /// <summary>
            /// 默认字号（毫米）
            /// </summary>
            private const float DefaultSize = 2f;
            #endregion

            /// <summary>
            /// 画一行文字（分割线等），再往下空 space
            /// </summary>
            public static void PrintLine(Graphics g, string text, int space, ref int y)
            {
                // Null or empty text draws nothing and adds no text height, but space is still
                // added, so PrintLine(g, null, 10, ref y) leaves a plain gap of 10 units.
                if (!string.IsNullOrEmpty(text))
                {
                    using (Font font = new Font(FontName, DefaultSize, FontStyle.Regular, GraphicsUnit.Millimeter))
                    {
                        g.DrawString(text, font, Brushes.Black, 0, y);
                        // DrawString at a point does no wrapping, so the text takes exactly one
                        // font line height and y moves down by that amount, rounded up.
                        y += (int)Math.Ceiling(font.GetHeight(g));
                    }
                }
                y += space;
            }

            /// <summary>
            /// 左边文字、右边文字（右对齐）各占一行的两端
            /// </summary>
            public static void PrintLhjy(Graphics g, string left, string right, ref int y)
            {
                PrintLhjy(g, left, right, ref y, 0);
            }

            /// <summary>
            /// 左边文字每 maxChars 个字换行（0为按纸宽换行），右边文字在第一行右对齐
            /// </summary>
            public static void PrintLhjy(Graphics g, string left, string right, ref int y, int maxChars)
            {
                // This is the full printable width in page units. The right text is aligned to its
                // far edge, and the first left line is narrowed by the width of the right text.
                float width = g.VisibleClipBounds.Width;
                using (Font font = new Font(FontName, DefaultSize, FontStyle.Regular, GraphicsUnit.Millimeter))
                using (StringFormat far = new StringFormat { Alignment = StringAlignment.Far })
                {
                    // This is the smallest step per row, so an empty or short line still moves y
                    // down by one full font height.
                    int lineHeight = (int)Math.Ceiling(font.GetHeight(g));
                    if (!string.IsNullOrEmpty(right))
                    {
                        // The right text is drawn in the first row's band before y moves, so it
                        // lines up with the first left line.
                        g.DrawString(right, font, Brushes.Black, new RectangleF(0, y, width, lineHeight), far);
                    }
                    float rightWidth = string.IsNullOrEmpty(right) ? 0 : g.MeasureString(right, font).Width;
                    // Null left text is treated as empty, which gives no lines.
                    List<string> lines = Split(left ?? "", maxChars);
                    for (int i = 0; i < lines.Count; i++)
                    {
                        float w = i == 0 ? width - rightWidth : width;
                        // The very tall box lets GDI+ wrap the line inside w and report the
                        // wrapped height. Math.Max keeps the width at 1 or more even when the
                        // right text fills the whole row.
                        SizeF size = g.MeasureString(lines[i], font, new SizeF(Math.Max(w, 1f), 10000f));
                        g.DrawString(lines[i], font, Brushes.Black, new RectangleF(0, y, Math.Max(w, 1f), size.Height));
                        // One chunk from Split can wrap onto several printed rows, so y moves down
                        // by the measured height or by one line height, whichever is larger.
                        y += Math.Max(lineHeight, (int)Math.Ceiling(size.Height));
                    }
                    // With empty left text the loop never runs, so this still reserves the row
                    // that the right text was drawn on.
                    if (lines.Count == 0)
                    {
                        y += lineHeight;
                    }
                }
            }

            /// <summary>
            /// 按纸宽换行的文字，不换行的按纸宽自动折行
            /// </summary>
            public static void PrintLhjy(Graphics g, string text, ref int y)
            {
                PrintLhjy(g, text, "", ref y, 0);
            }

            /// <summary>
            /// 每 maxChars 个字换行的文字
            /// </summary>
            public static void PrintLhjy(Graphics g, string text, ref int y, int maxChars)
            {
                PrintLhjy(g, text, "", ref y, maxChars);
            }

            /// <summary>
            /// 指定字号（毫米）的文字
            /// </summary>
            public static void PrintLhjy(Graphics g, string text, float size, ref int y)
            {
                PrintLhjy(g, text, size, 0, ref y);
            }

            /// <summary>
            /// 指定字号（毫米）的文字，再往下空 space
            /// </summary>
            public static void PrintLhjy(Graphics g, string text, float size, int space, ref int y)
            {
                float width = g.VisibleClipBounds.Width;
                // The size is in millimetres, not points, and a size of 0 or below uses the 2 mm
                // default.
                using (Font font = new Font(FontName, size > 0 ? size : DefaultSize, FontStyle.Regular, GraphicsUnit.Millimeter))
                {
                    SizeF s = g.MeasureString(text ?? "", font, new SizeF(Math.Max(width, 1f), 10000f));
                    g.DrawString(text ?? "", font, Brushes.Black, new RectangleF(0, y, Math.Max(width, 1f), s.Height));
                    // y moves down by the wrapped height, at least one line, plus the extra space.
                    y += Math.Max((int)Math.Ceiling(font.GetHeight(g)), (int)Math.Ceiling(s.Height)) + space;
                }
            }

            /// <summary>
            /// 居中的粗体大字（字号为磅）
            /// </summary>
            public static void PrintBigBoldText(Graphics g, string text, int fontSize, ref int y)
            {
                float width = g.VisibleClipBounds.Width;
                // Unlike the other helpers, fontSize here is in points and the text is bold.
                using (Font font = new Font(FontName, fontSize, FontStyle.Bold, GraphicsUnit.Point))
                using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                {
                    // The text is measured with the same centring format and width as it is drawn
                    // with, so the height matches the drawn layout.
                    SizeF s = g.MeasureString(text ?? "", font, new SizeF(Math.Max(width, 1f), 10000f), center);
                    g.DrawString(text ?? "", font, Brushes.Black, new RectangleF(0, y, Math.Max(width, 1f), s.Height), center);
                    y += (int)Math.Ceiling(s.Height);
                }
            }

            /// <summary>
            /// 居中的二维码，边长为给定宽度的一半
            /// </summary>
            public static void PrintWxQrcode(Graphics g, string content, int width, ref int y)
            {
                // Without content nothing is drawn and y stays where it is.
                if (string.IsNullOrEmpty(content))
                {
                    return;
                }
                // The side is half of the width the caller passed, but never less than 20. For
                // example, a width of 280 gives a side of 140, drawn from x = (280 - 140) / 2 =
                // 70. The width comes from the caller, not from the page clip.
                int size = Math.Max(width / 2, 20);
                using (Bitmap qrcode = ZXingHelper.Generate_qrcode(content, 200, 200))
                {
                    g.DrawImage(qrcode, (width - size) / 2, y, size, size);
                }
                y += size;
            }

            /// <summary>
            /// 左边二维码（链接），右边说明文字
            /// </summary>
            public static void PrintDBQrcode(Graphics g, string text, string url, ref int y)
            {
                if (string.IsNullOrEmpty(url))
                {
                    return;
                }
                // The code is 100 units on a side, which is 1 inch when the page unit is 1/100
                // inch. The text column starts 5 units to its right.
                const int size = 100;
                using (Bitmap qrcode = ZXingHelper.Generate_qrcode(url, 200, 200))
                {
                    g.DrawImage(qrcode, 0, y, size, size);
                }
                if (!string.IsNullOrEmpty(text))
                {
                    float width = g.VisibleClipBounds.Width;
                    using (Font font = new Font(FontName, DefaultSize, FontStyle.Regular, GraphicsUnit.Millimeter))
                    {
                        // The text wraps inside a box beside the code that is exactly as tall as
                        // the code, so y only moves down by the QR size.
                        g.DrawString(text, font, Brushes.Black, new RectangleF(size + 5, y, Math.Max(width - size - 5, 1f), size));
                    }
                }
                y += size;
            }

            /// <summary>
            /// 按字数切成多行（0为不切）
            /// </summary>
            private static List<string> Split(string text, int maxChars)
            {
                List<string> lines = new List<string>();
                // Empty text gives no lines, and PrintLhjy handles that case by reserving one line
                // height.
                if (text.Length == 0)
                {
                    return lines;
                }
                // A maxChars of 0 or below keeps the text whole, and wrapping is then left to the
                // layout width that DrawString is given.
                if (maxChars <= 0)
                {
                    lines.Add(text);
                    return lines;
                }
                // The text is cut into chunks by UTF-16 char count: "ABCDEFG" with 3 gives "ABC",
                // "DEF" and "G", and the last chunk takes whatever is left.
                for (int i = 0; i < text.Length; i += maxChars)
                {
                    lines.Add(text.Substring(i, Math.Min(maxChars, text.Length - i)));
                }
                return lines;
            }
        }
    }
}

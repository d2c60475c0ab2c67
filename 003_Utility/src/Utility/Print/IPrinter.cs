using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 小票打印机：按行排版，NewRow 开新行，同一行可放多段文字（start、width 为占纸宽的比例），Finish 送打印
    /// </summary>
    public interface IPrinter
    {
        /// <summary>
        /// 开始新的一行
        /// </summary>
        void NewRow();

        /// <summary>
        /// 在当前行打一段文字
        /// </summary>
        /// <param name="text">文字，超出宽度自动换行</param>
        /// <param name="fontSize">字号（磅）</param>
        /// <param name="alignment">在所占宽度内的对齐</param>
        /// <param name="width">所占宽度（纸宽的比例）</param>
        /// <param name="start">起始位置（纸宽的比例）</param>
        /// <param name="isBold">是否加粗</param>
        void PrintText(string text, float fontSize, StringAlignment alignment = StringAlignment.Near, float width = 1f, float start = 0f, bool isBold = false);

        /// <summary>
        /// 在当前行打图片（宽高单位为1/100英寸，超出纸宽按比例缩小）
        /// </summary>
        void PrintImage(Image image, StringAlignment alignment, int width, int height);

        /// <summary>
        /// 在当前行打一条虚线
        /// </summary>
        /// <param name="fontSize">虚线字号（磅）</param>
        void PrintLine(float fontSize = 9);

        /// <summary>
        /// 结束并送打印
        /// </summary>
        void Finish();
    }
}

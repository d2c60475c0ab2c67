using System.Drawing;

namespace Utility
{
    /// <summary>
    /// 皮肤颜色（提示框标题栏和按钮）
    /// </summary>
    public static class SkinUtil
    {
        /// <summary>
        /// 标题栏蓝
        /// </summary>
        public static readonly Color Blue = Color.FromArgb(18, 183, 245);

        /// <summary>
        /// 标题栏蓝（鼠标经过）
        /// </summary>
        public static readonly Color BlueMove = Color.FromArgb(16, 160, 215);

        /// <summary>
        /// 按钮白
        /// </summary>
        public static readonly Color White = Color.White;

        /// <summary>
        /// 按钮白（鼠标经过）
        /// </summary>
        public static readonly Color WhiteMove = Color.FromArgb(235, 235, 235);
    }
}

/*
 * Same key rows as KeyboardMedium: delete, clear and confirm on the right and one full-width 0 key
 * at the bottom.
 */
namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 小号数字键盘，带确定键（券码、卡号输入）
    /// </summary>
    public class KeyboardXSmallPro : KeyboardBase
    {
        private static readonly string[][] Layout =
        {
            new[] { "1", "2", "3", "删除" },
            new[] { "4", "5", "6", "清空" },
            new[] { "7", "8", "9", "确定" },
            new[] { "0" }
        };

        public KeyboardXSmallPro() : base(Layout)
        {
        }
    }
}

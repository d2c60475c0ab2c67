/*
 * Keypad with delete, clear and confirm on the right, and a single 0 key that LayoutKeys stretches
 * across the whole bottom row.
 */
namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 中号数字键盘（会员号、密码输入）
    /// </summary>
    public class KeyboardMedium : KeyboardBase
    {
        private static readonly string[][] Layout =
        {
            new[] { "1", "2", "3", "删除" },
            new[] { "4", "5", "6", "清空" },
            new[] { "7", "8", "9", "确定" },
            new[] { "0" }
        };

        public KeyboardMedium() : base(Layout)
        {
        }
    }
}

/*
 * Phone-style keypad with 1 2 3 on top and clear, 0 and delete on the bottom row; it has no
 * confirm key.
 */
namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 小号数字键盘（券码输入）
    /// </summary>
    public class KeyboardXSmall : KeyboardBase
    {
        private static readonly string[][] Layout =
        {
            new[] { "1", "2", "3" },
            new[] { "4", "5", "6" },
            new[] { "7", "8", "9" },
            new[] { "清空", "0", "删除" }
        };

        public KeyboardXSmall() : base(Layout)
        {
        }
    }
}

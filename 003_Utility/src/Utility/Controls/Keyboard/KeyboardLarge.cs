/*
 * Four-row keypad with delete, clear and confirm in the right column; its bottom row of decimal
 * point, 0 and 00 has three keys, which LayoutKeys makes wider.
 */
namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 大号数字键盘（收款金额输入）
    /// </summary>
    public class KeyboardLarge : KeyboardBase
    {
        private static readonly string[][] Layout =
        {
            new[] { "1", "2", "3", "删除" },
            new[] { "4", "5", "6", "清空" },
            new[] { "7", "8", "9", "确定" },
            new[] { ".", "0", "00" }
        };

        public KeyboardLarge() : base(Layout)
        {
        }
    }
}

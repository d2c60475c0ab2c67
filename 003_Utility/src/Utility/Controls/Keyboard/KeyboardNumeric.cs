/*
 * Calculator-style keypad with 7 8 9 on top and a bottom row of decimal point, 0 and delete; it
 * has no clear or confirm key.
 */
namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 数字键盘（称重输入重量）
    /// </summary>
    public class KeyboardNumeric : KeyboardBase
    {
        private static readonly string[][] Layout =
        {
            new[] { "7", "8", "9" },
            new[] { "4", "5", "6" },
            new[] { "1", "2", "3" },
            new[] { ".", "0", "删除" }
        };

        public KeyboardNumeric() : base(Layout)
        {
        }
    }
}

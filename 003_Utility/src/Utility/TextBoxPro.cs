/*
 * A TextBox that exposes its Text as TValue under its own designer category and adds no other
 * behaviour.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 文本框：TValue 为输入值
    /// </summary>
    public class TextBoxPro : TextBox
    {
        /// <summary>
        /// 输入的值
        /// </summary>
        [Category("TextBoxPro")]
        public string TValue
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}

/*
 * A TextBox whose TValue reads and writes Text directly. It raises Tvalue_Changed after the base
 * TextChanged handlers on every text change, including changes made through TValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 文本框：TValue 为输入值，值改变时触发 Tvalue_Changed
    /// </summary>
    public class TextBoxNew : TextBox
    {
        /// <summary>
        /// 值改变
        /// </summary>
        public event EventHandler Tvalue_Changed;

        /// <summary>
        /// 输入的值
        /// </summary>
        [Category("TextBoxNew")]
        public string TValue
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Tvalue_Changed?.Invoke(this, e);
        }
    }
}

/*
 * Extends the WinForms check box with a designer-visible alias for Text and a second event raised
 * on each check-state change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 复选框：TextValue 为显示文字，勾选状态改变时触发 CheckedChangeEvent
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
        /// <summary>
        /// 勾选状态改变
        /// </summary>
        public event EventHandler CheckedChangeEvent;

        /// <summary>
        /// 显示的文字
        /// </summary>
        [Category("CheckBoxEx")]
        public string TextValue
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Raised after the base call, so ordinary CheckedChanged subscribers run first; with
            // no subscribers nothing happens.
            CheckedChangeEvent?.Invoke(this, e);
        }
    }
}

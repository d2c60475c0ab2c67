/*
 * A radio button whose group is set by GroupName instead of by a shared parent. A click checks it,
 * and once it is checked it walks the form's whole control tree and unchecks every other checked
 * UCRadioButton with the same GroupName. CheckedChangeEvent fires for the new button and for each
 * unchecked one, because unchecking a button runs its own OnCheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 单选按钮：同一窗体内 GroupName 相同的按钮互斥，选中状态改变时触发 CheckedChangeEvent
    /// </summary>
    public class UCRadioButton : RadioButton
    {
        /// <summary>
        /// 选中状态改变
        /// </summary>
        public event EventHandler CheckedChangeEvent;

        public UCRadioButton()
        {
            // This turns off the built-in auto-checking, which groups buttons only by parent, so
            // OnClick and UncheckGroup alone decide the checked state.
            AutoCheck = false;
        }

        /// <summary>
        /// 分组名，同组只能选中一个
        /// </summary>
        [Category("UCRadioButton")]
        public string GroupName { get; set; }

        /// <summary>
        /// 显示的文字
        /// </summary>
        [Category("UCRadioButton")]
        public string TextValue
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked)
            {
                // Without a form the search falls back to the parent, so only siblings and their
                // child controls are searched.
                Control root = (Control)FindForm() ?? Parent;
                if (root != null)
                {
                    UncheckGroup(root.Controls);
                }
            }
            CheckedChangeEvent?.Invoke(this, e);
        }

        private void UncheckGroup(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Null GroupName values compare equal, so all buttons without a group act as one
                // group.
                if (c is UCRadioButton rb && rb != this && rb.Checked && rb.GroupName == GroupName)
                {
                    rb.Checked = false;
                }
                if (c.HasChildren)
                {
                    UncheckGroup(c.Controls);
                }
            }
        }
    }
}

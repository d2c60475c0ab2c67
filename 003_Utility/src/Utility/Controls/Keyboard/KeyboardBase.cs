/*
 * Lays out an on-screen keyboard from rows of key captions, sizing keys evenly within each row,
 * and turns each click into input for a form's focused control. OnKey and TargetForm are virtual,
 * so subclasses can redirect keys. By default, SendKey receives the form that contains the
 * keyboard. Text boxes are edited directly through their selection. Other controls get focus and
 * synthesized keystrokes through SendKeys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controls.Keyboard
{
    /// <summary>
    /// 屏幕键盘的公共部分：按行排列按键，点击按键把字符送到当前窗体获得焦点的输入框。
    /// 特殊键："删除"退格，"清空"清空输入框，"确定"回车，"空格"输入空格。
    /// </summary>
    public abstract class KeyboardBase : UserControl
    {
        private readonly List<List<XLabel>> _rows = new List<List<XLabel>>();
        private const int Gap = 6;

        protected KeyboardBase(string[][] rows)
        {
            // The keyboard cannot take focus, so clicking keys leaves focus on the input being
            // typed into.
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.White;
            SetKeys(rows);
        }

        /// <summary>
        /// 重新设置按键
        /// </summary>
        protected void SetKeys(string[][] rows)
        {
            // Old keys are removed and disposed before new ones are built, so SetKeys can swap
            // layouts at runtime.
            SuspendLayout();
            foreach (List<XLabel> row in _rows)
            {
                foreach (XLabel key in row)
                {
                    Controls.Remove(key);
                    key.Dispose();
                }
            }
            _rows.Clear();
            foreach (string[] row in rows)
            {
                List<XLabel> keys = new List<XLabel>();
                foreach (string text in row)
                {
                    XLabel key = new XLabel
                    {
                        Text = text,
                        Name = "key_" + text,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        BackColor = Color.Transparent,
                        _BackColor = IsFunctionKey(text) ? Color.FromArgb(242, 242, 242) : Color.White,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(220, 220, 220),
                        _Radius = 4,
                        Cursor = Cursors.Hand
                    };
                    key.Click += Key_Click;
                    keys.Add(key);
                    Controls.Add(key);
                }
                _rows.Add(keys);
            }
            ResumeLayout(false);
            // Layout is manual, so LayoutKeys runs explicitly once the keys exist.
            LayoutKeys();
        }

        /// <summary>
        /// 当前的全部按键
        /// </summary>
        protected IEnumerable<XLabel> KeyLabels
        {
            get
            {
                foreach (List<XLabel> row in _rows)
                {
                    foreach (XLabel key in row)
                    {
                        yield return key;
                    }
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutKeys();
        }

        /// <summary>
        /// 按行平均分配按键大小
        /// </summary>
        private void LayoutKeys()
        {
            if (_rows.Count == 0)
            {
                return;
            }
            // The height is shared across rows after a 6-pixel gap above, between and below them;
            // e.g. 4 rows in 250 pixels give (250 - 30) / 4 = 55.
            int h = (ClientSize.Height - Gap * (_rows.Count + 1)) / _rows.Count;
            for (int r = 0; r < _rows.Count; r++)
            {
                List<XLabel> row = _rows[r];
                if (row.Count == 0)
                {
                    continue;
                }
                // Each row computes its own width, so a shorter row gets wider keys; e.g. 4 keys
                // in 400 pixels give (400 - 30) / 4 = 92, and 3 keys give 128.
                int w = (ClientSize.Width - Gap * (row.Count + 1)) / row.Count;
                for (int c = 0; c < row.Count; c++)
                {
                    // Math.Max keeps every key at least 1 pixel when the control is too small for
                    // the gaps.
                    row[c].Bounds = new Rectangle(Gap + c * (w + Gap), Gap + r * (h + Gap), Math.Max(w, 1), Math.Max(h, 1));
                }
            }
        }

        private static bool IsFunctionKey(string text)
        {
            // Any multi-character caption other than 00, such as 删除 or 确定, counts as a function
            // key; this only changes its background color.
            return text.Length > 1 && text != "00";
        }

        private void Key_Click(object sender, EventArgs e)
        {
            // The caption itself is the key value, so captions double as key codes.
            OnKey(((XLabel)sender).Text);
        }

        /// <summary>
        /// 按键处理，默认送到目标窗体的输入框
        /// </summary>
        protected virtual void OnKey(string key)
        {
            // FindForm is null until the keyboard sits on a form, and SendKey then does nothing.
            SendKey(TargetForm, key);
        }

        /// <summary>
        /// 接收按键的窗体
        /// </summary>
        protected virtual Form TargetForm
        {
            get { return FindForm(); }
        }

        /// <summary>
        /// 把一个按键送到窗体当前获得焦点的控件
        /// </summary>
        public static void SendKey(Form form, string key)
        {
            if (form == null)
            {
                return;
            }
            Control target = form.ActiveControl;
            // Descends through nested containers such as user controls to reach the innermost
            // focused control.
            while (target is ContainerControl container && container.ActiveControl != null)
            {
                target = container.ActiveControl;
            }
            if (target == null)
            {
                return;
            }
            if (target is TextBoxBase box)
            {
                switch (key)
                {
                    case "删除":
                        // Deletes the selection if there is one, otherwise the character before
                        // the caret, and then restores the caret because replacing Text moves it.
                        if (box.SelectionLength > 0)
                        {
                            box.SelectedText = "";
                        }
                        else if (box.SelectionStart > 0)
                        {
                            int start = box.SelectionStart;
                            box.Text = box.Text.Remove(start - 1, 1);
                            box.SelectionStart = start - 1;
                        }
                        return;
                    case "清空":
                        box.Text = "";
                        return;
                    case "确定":
                        // Enter is synthesized so handlers listening for the Enter key react as
                        // they would to a real keypress.
                        box.Focus();
                        SendKeys.SendWait("{ENTER}");
                        return;
                    case "空格":
                        // A space replaces any selection, like typing; unlike the default branch,
                        // it is not checked against MaxLength.
                        box.SelectedText = " ";
                        return;
                    default:
                        // Input that would exceed MaxLength once the selection is replaced is
                        // dropped whole; e.g. MaxLength 6 with 5 characters and no selection
                        // rejects 00 but accepts 0.
                        if (box.MaxLength > 0 && box.TextLength - box.SelectionLength + key.Length > box.MaxLength)
                        {
                            return;
                        }
                        box.SelectedText = key;
                        return;
                }
            }
            // Other targets get focus first because SendKeys types into whichever control has
            // focus.
            target.Focus();
            switch (key)
            {
                case "删除":
                    SendKeys.SendWait("{BACKSPACE}");
                    break;
                case "清空":
                    target.Text = "";
                    break;
                case "确定":
                    SendKeys.SendWait("{ENTER}");
                    break;
                case "空格":
                    SendKeys.SendWait(" ");
                    break;
                default:
                    SendKeys.SendWait(Escape(key));
                    break;
            }
        }

        /// <summary>
        /// SendKeys 的特殊字符加花括号
        /// </summary>
        private static string Escape(string key)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in key)
            {
                // Characters that SendKeys treats as commands are wrapped in braces so they are
                // typed literally, e.g. + becomes {+}.
                if ("+^%~(){}[]".IndexOf(ch) >= 0)
                {
                    sb.Append('{').Append(ch).Append('}');
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
    }
}

/*
 * An on-screen keyboard form that never takes focus. It shows a numeric or a full key layout
 * through its nested KeyPad. Before passing an ordinary key to KeyboardBase, KeyPad looks up the
 * target form through RememberTarget and activates it if needed, so the keystroke lands in that
 * form's focused input. Close and case-toggle keys are handled inside the keyboard itself.
 * KeyboardStyle can switch layouts at any time, and doing so resets the case.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility.Controls.Keyboard;

namespace Utility
{
    /// <summary>
    /// 屏幕键盘窗体：不抢焦点，按键送到打开它的窗体里获得焦点的输入框。
    /// KeyboardStyle(true) 数字键盘，KeyboardStyle(false) 全键盘（字母、数字）
    /// </summary>
    public class FrmKeyboard : Form
    {
        #region 键盘布局
        /// <summary>
        /// Rows may differ in length; this last row has three keys.
        /// </summary>
        private static readonly string[][] NumericLayout =
        {
            new[] { "7", "8", "9", "删除" },
            new[] { "4", "5", "6", "清空" },
            new[] { "1", "2", "3", "确定" },
            new[] { ".", "0", "关闭" }
        };

        /// <summary>
        /// The 大写 key in the fourth row toggles letter case. Only the single-character letter keys
        /// are affected.
        /// </summary>
        private static readonly string[][] FullLayout =
        {
            new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "删除" },
            new[] { "q", "w", "e", "r", "t", "y", "u", "i", "o", "p", "清空" },
            new[] { "a", "s", "d", "f", "g", "h", "j", "k", "l", "确定" },
            new[] { "大写", "z", "x", "c", "v", "b", "n", "m", ".", "@", "-" },
            new[] { "空格", "关闭" }
        };
        #endregion

        private readonly KeyPad _keyPad;
        /// <summary>
        /// This keeps the last non-keyboard form seen as active, so keys still have a destination
        /// after that form stops being the active one.
        /// </summary>
        private Form _target;

        public FrmKeyboard()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(228, 228, 228);
            Padding = new Padding(1);
            _keyPad = new KeyPad(this) { Dock = DockStyle.Fill };
            Controls.Add(_keyPad);
            // A new keyboard starts with the numeric layout.
            KeyboardStyle();
        }

        /// <summary>
        /// 设置键盘样式
        /// </summary>
        /// <param name="isNumeric">true 数字键盘，false 全键盘</param>
        public void KeyboardStyle(bool isNumeric = true)
        {
            _keyPad.SetLayout(isNumeric ? NumericLayout : FullLayout);
            // The form is resized after the layout is set, so the key area docked with Fill is
            // re-laid out at the new size.
            Size = isNumeric ? new Size(320, 260) : new Size(760, 300);
        }

        /// <summary>
        /// Together with the style below, this keeps the other form active both when the keyboard
        /// is shown and when it is clicked. Its focused input therefore keeps the caret.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x08000000; //WS_EX_NOACTIVATE
                return cp;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The target is captured at show time, while the form that opened the keyboard is
            // still the active one.
            RememberTarget();
        }

        /// <summary>
        /// 记下当前活动的（非键盘）窗体，按键送到它
        /// </summary>
        private Form RememberTarget()
        {
            // An active form that is null or another keyboard leaves the previous target in place.
            Form active = Form.ActiveForm;
            if (active != null && !(active is FrmKeyboard))
            {
                _target = active;
            }
            if (_target == null || _target.IsDisposed)
            {
                // The fallback is the last visible open form that is not a keyboard. If no such
                // form exists, the target stays null.
                _target = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is FrmKeyboard) && f.Visible);
            }
            return _target;
        }

        /// <summary>
        /// 键盘的按键区
        /// </summary>
        private class KeyPad : KeyboardBase
        {
            private readonly FrmKeyboard _owner;
            private bool _upper;

            /// <summary>
            /// The base constructor starts with the numeric layout; FrmKeyboard's constructor then
            /// applies a layout through KeyboardStyle.
            /// </summary>
            public KeyPad(FrmKeyboard owner) : base(NumericLayout)
            {
                _owner = owner;
            }

            public void SetLayout(string[][] rows)
            {
                // A new layout arrives with lowercase letters, so the flag is reset to keep the
                // case-toggle key in step with the labels.
                _upper = false;
                SetKeys(rows);
            }

            protected override Form TargetForm
            {
                get { return _owner.RememberTarget(); }
            }

            protected override void OnKey(string key)
            {
                switch (key)
                {
                    case "关闭":
                        _owner.Close();
                        return;
                    case "大写":
                    case "小写":
                        // The toggle rewrites the labels in place. For example, "q" becomes "Q",
                        // and the case key's text switches between 大写 and 小写, which is why both
                        // texts are matched above. Single-character keys that are not letters,
                        // such as digits, "." and "@", are left unchanged.
                        _upper = !_upper;
                        foreach (XLabel label in KeyLabels)
                        {
                            if (label.Text.Length == 1 && char.IsLetter(label.Text[0]))
                            {
                                label.Text = _upper ? label.Text.ToUpper() : label.Text.ToLower();
                            }
                            else if (label.Text == "大写" || label.Text == "小写")
                            {
                                label.Text = _upper ? "小写" : "大写";
                            }
                        }
                        return;
                    default:
                        Form target = TargetForm;
                        // Because the keyboard never activates, the target is usually already
                        // active. Activate is called only when some other form has become active.
                        if (target != null && target != Form.ActiveForm)
                        {
                            target.Activate();
                        }
                        base.OnKey(key);
                        return;
                }
            }
        }
    }
}

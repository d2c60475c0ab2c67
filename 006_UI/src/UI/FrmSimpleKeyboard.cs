/*
 * Provides an on-screen keyboard that never takes focus: neither clicking it nor showing it
 * activates it, so the focused text box in the host form keeps focus and receives the keys. Each
 * key goes through OnKey, which finds the target box with FindTarget, edits it, gives focus back
 * and, when isautosearch is set, raises TransfEvent. FindTarget looks at the active or last open
 * form when the keyboard is top-level, or at its parent's form when it is embedded, and remembers
 * the last box found.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utility.Controls.Keyboard;

namespace UI
{
    /// <summary>
    /// 简易屏幕键盘（搜索框用）：数字、字母、删除、清空、关闭。
    /// 不抢焦点，按键写入打开它的窗体里获得焦点的输入框；
    /// 可嵌入窗体（TopLevel = false）显示，也可单独显示。
    /// isautosearch 为 true 时每次输入后触发 TransfEvent（调用方据此自动搜索）
    /// </summary>
    public partial class FrmSimpleKeyboard : FormBase
    {
        #region 键盘布局
        private static readonly string[][] KeyLayout =
        {
            new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" },
            new[] { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P" },
            new[] { "A", "S", "D", "F", "G", "H", "J", "K", "L", "删除" },
            new[] { "Z", "X", "C", "V", "B", "N", "M", "清空", "关闭" }
        };
        #endregion

        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_NOACTIVATE = 3;

        public delegate void TransfDelegate();

        /// <summary>
        /// 输入内容变化（isautosearch 为 true 时触发）
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// 输入后自动搜索
        /// </summary>
        public bool isautosearch { get; set; }

        /// <summary>
        /// 接收输入的输入框
        /// </summary>
        private TextBoxBase _target;

        public FrmSimpleKeyboard()
        {
            InitializeComponent();
        }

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

        protected override void WndProc(ref Message m)
        {
            //点击键盘不激活键盘，焦点留在输入框
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (IntPtr)MA_NOACTIVATE;
                // Returning without calling base keeps the default handling from activating the
                // window.
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Looking up the box as soon as the keyboard appears records it before any key is
                // pressed, so a later lookup that finds no box still has one to use.
                FindTarget();
            }
        }

        /// <summary>
        /// 找到宿主窗体当前获得焦点的输入框；找不到时沿用上次的输入框
        /// </summary>
        private TextBoxBase FindTarget()
        {
            Form host = null;
            if (TopLevel)
            {
                host = Form.ActiveForm;
                if (host == null || host == this)
                {
                    // When the keyboard itself is active, or no form is, the last visible form in
                    // Application.OpenForms that is not a keyboard becomes the host.
                    host = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != this && f.Visible && !(f is FrmSimpleKeyboard));
                }
            }
            else if (Parent != null)
            {
                host = Parent.FindForm();
            }

            Control control = host;
            // Walks down the chain of active controls through nested containers, stopping when a
            // container has none or when its active control is the keyboard.
            while (control is ContainerControl container && container.ActiveControl != null && container.ActiveControl != this)
            {
                control = container.ActiveControl;
            }
            if (control is TextBoxBase box)
            {
                _target = box;
            }
            // A remembered box that has since been disposed is dropped, so OnKey then does
            // nothing.
            if (_target != null && _target.IsDisposed)
            {
                _target = null;
            }
            return _target;
        }

        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="key"></param>
        private void OnKey(string key)
        {
            if (key == "关闭")
            {
                Close();
                return;
            }
            TextBoxBase box = FindTarget();
            if (box == null)
            {
                return;
            }
            switch (key)
            {
                case "删除":
                    if (box.SelectionLength > 0)
                    {
                        box.SelectedText = "";
                    }
                    else if (box.SelectionStart > 0)
                    {
                        int start = box.SelectionStart;
                        // Setting Text moves the caret, so the caret is put back one place left of
                        // where it was.
                        box.Text = box.Text.Remove(start - 1, 1);
                        box.SelectionStart = start - 1;
                    }
                    break;
                case "清空":
                    box.Text = "";
                    break;
                default:
                    // A key is refused if the text would exceed MaxLength once the selection is
                    // replaced: with MaxLength 10 and 10 characters, "A" is ignored, but with 2 of
                    // them selected it fits.
                    if (box.MaxLength > 0 && box.TextLength - box.SelectionLength + key.Length > box.MaxLength)
                    {
                        return;
                    }
                    box.SelectedText = key;
                    break;
            }
            box.Focus();
            if (isautosearch)
            {
                TransfEvent?.Invoke();
            }
        }

        /// <summary>
        /// 键盘的按键区
        /// </summary>
        private class KeyPad : KeyboardBase
        {
            private readonly FrmSimpleKeyboard _owner;

            public KeyPad(FrmSimpleKeyboard owner) : base(KeyLayout)
            {
                _owner = owner;
            }

            protected override void OnKey(string key)
            {
                // The pad only forwards keys, so all editing rules live in
                // FrmSimpleKeyboard.OnKey.
                _owner.OnKey(key);
            }
        }
    }
}

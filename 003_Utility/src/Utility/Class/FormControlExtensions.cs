/*
 * Control-tree helpers: one collects controls of a given type, optionally recursing into children;
 * the other empties a container and disposes what it held.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 窗体控件扩展
    /// </summary>
    public static class FormControlExtensions
    {
        /// <summary>
        /// 找出控件集合中类型为 T 的控件
        /// </summary>
        /// <param name="controls">控件集合</param>
        /// <param name="searchAllChildren">是否连子控件里的一起找</param>
        public static List<T> Find<T>(this Control.ControlCollection controls, bool searchAllChildren) where T : Control
        {
            List<T> list = new List<T>();
            foreach (Control control in controls)
            {
                // A matching control is still searched inside when recursion is on, so nested T
                // controls under a T are found too; a parent is listed before its children.
                if (control is T t)
                {
                    list.Add(t);
                }
                if (searchAllChildren && control.HasChildren)
                {
                    list.AddRange(control.Controls.Find<T>(true));
                }
            }
            return list;
        }

        /// <summary>
        /// 移除并释放容器里的全部子控件（重新生成内容前调用）
        /// </summary>
        /// <param name="container">容器</param>
        public static void RemoveControls(this Control container)
        {
            container.SuspendLayout();
            // Always removes index 0 until empty, since each removal shifts the rest down. Each
            // removed control is disposed and must not be reused. Suspending layout makes the
            // container lay out once, at the end.
            while (container.Controls.Count > 0)
            {
                Control control = container.Controls[0];
                container.Controls.RemoveAt(0);
                control.Dispose();
            }
            container.ResumeLayout();
        }
    }
}

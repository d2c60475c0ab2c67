/*
 * Adds drag-to-scroll to a scrollable panel. It registers the panel in a weak table and hooks
 * mouse events on the panel and every descendant, including controls added later. Mouse down
 * stores the cursor and scroll position in the panel's ScrollState, move scrolls by the cursor
 * offset, and up ends the drag. Every handler looks up the nearest registered ancestor, so one set
 * of static handlers serves all panels.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Utility.Common
{
    /// <summary>
    /// 触屏拖动滚动：在面板（及其中的控件）上按住拖动即滚动面板
    /// </summary>
    public static class PanelScrollHelper
    {
        /// <summary>
        /// 拖动状态
        /// </summary>
        private class ScrollState
        {
            public bool Down;
            public Point Start;
            public Point ScrollStart;
        }

        /// <summary>
        /// ConditionalWeakTable keys do not keep panels alive, so a collected panel loses its state
        /// without any unregister call.
        /// </summary>
        private static readonly ConditionalWeakTable<ScrollableControl, ScrollState> _states = new ConditionalWeakTable<ScrollableControl, ScrollState>();

        /// <summary>
        /// 让面板可拖动滚动；面板中现有和以后加入的控件都可拖动。可重复调用
        /// </summary>
        public static void InitializePanelScroll(this ScrollableControl panel)
        {
            // GetValue creates state only for an unregistered panel, so repeated calls keep the
            // existing state.
            _states.GetValue(panel, p => new ScrollState());
            Attach(panel);
        }

        private static void Attach(Control control)
        {
            // Removing each handler before adding it keeps it attached once, even when Attach runs
            // again on the same control.
            control.MouseDown -= Control_MouseDown;
            control.MouseDown += Control_MouseDown;
            control.MouseMove -= Control_MouseMove;
            control.MouseMove += Control_MouseMove;
            control.MouseUp -= Control_MouseUp;
            control.MouseUp += Control_MouseUp;
            control.ControlAdded -= Control_ControlAdded;
            control.ControlAdded += Control_ControlAdded;
            foreach (Control child in control.Controls)
            {
                Attach(child);
            }
        }

        private static void Control_ControlAdded(object sender, ControlEventArgs e)
        {
            // New children are attached recursively, so controls nested inside an added container
            // are covered as well.
            Attach(e.Control);
        }

        /// <summary>
        /// 控件所在的可拖动面板
        /// </summary>
        private static ScrollableControl FindPanel(Control control, out ScrollState state)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                // The nearest registered ancestor wins, so with nested registered panels the inner
                // one scrolls.
                if (c is ScrollableControl panel && _states.TryGetValue(panel, out state))
                {
                    return panel;
                }
            }
            state = null;
            return null;
        }

        private static void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ScrollableControl panel = FindPanel(sender as Control, out ScrollState state);
            if (panel == null)
            {
                return;
            }
            state.Down = true;
            // Screen coordinates are used because the control under the finger moves with the
            // scroll, which would skew its client coordinates.
            state.Start = Control.MousePosition;
            // AutoScrollPosition reads back as negative values but is set with positive ones, so
            // it is negated here to match the setter used on move.
            state.ScrollStart = new Point(-panel.AutoScrollPosition.X, -panel.AutoScrollPosition.Y);
        }

        private static void Control_MouseMove(object sender, MouseEventArgs e)
        {
            ScrollableControl panel = FindPanel(sender as Control, out ScrollState state);
            if (panel == null || !state.Down)
            {
                return;
            }
            Point now = Control.MousePosition;
            // e.g. starting at scroll 200 and dragging down 50 pixels sets 150, so the content
            // follows the finger.
            panel.AutoScrollPosition = new Point(state.ScrollStart.X - (now.X - state.Start.X), state.ScrollStart.Y - (now.Y - state.Start.Y));
        }

        private static void Control_MouseUp(object sender, MouseEventArgs e)
        {
            ScrollableControl panel = FindPanel(sender as Control, out ScrollState state);
            if (panel != null)
            {
                // Releasing over any control of the same panel ends the drag; a release outside
                // the panel's controls is not seen here.
                state.Down = false;
            }
        }
    }
}

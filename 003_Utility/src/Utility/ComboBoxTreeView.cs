/*
 * A ComboBox that replaces its own list with a checkable TreeView hosted in a ToolStripDropDown.
 * Opening the combo closes the native list and shows the tree under the control. Closing the popup
 * collects every checked node below the root and puts BuildTag's result in Tag. It then shows a
 * single caption item. Subclasses choose which node Tag type ends up in the list by overriding
 * BuildTag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 下拉树（多选）：下拉时弹出带勾选框的TreeView，收起时把勾选节点的Tag（菜品分类）放进 Tag，文字显示勾选的名称。
    /// 根节点为"全部"，IsNeedAll为false时根节点不可勾选。
    /// </summary>
    public class ComboBoxTreeView : ComboBox
    {
        private readonly TreeView _treeView;
        private readonly ToolStripDropDown _dropDown;

        public ComboBoxTreeView(TreeView treeView)
        {
            _treeView = treeView;
            // Hooked once here, so the IsNeedAll check applies to the tree for the combo's
            // lifetime.
            _treeView.BeforeCheck += TreeView_BeforeCheck;
            ToolStripControlHost host = new ToolStripControlHost(_treeView)
            {
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                AutoSize = false
            };
            _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            _dropDown.Items.Add(host);
            _dropDown.Closed += DropDown_Closed;
        }

        /// <summary>
        /// 是否允许选"全部"（根节点）
        /// </summary>
        [Category("ComboBoxTreeView")]
        [DefaultValue(true)]
        public bool IsNeedAll { get; set; } = true;

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // Deferred with BeginInvoke so the native list is closed and the tree is shown after
            // the current drop-down handling finishes.
            BeginInvoke(new Action(() =>
            {
                DroppedDown = false;
                ShowTree();
            }));
        }

        /// <summary>
        /// 在下拉框下面弹出树
        /// </summary>
        private void ShowTree()
        {
            ToolStripControlHost host = (ToolStripControlHost)_dropDown.Items[0];
            host.Size = new System.Drawing.Size(Width, DropDownHeight);
            _treeView.Size = host.Size;
            // Showing at (0, Height) puts the popup's top-left corner at the combo's bottom edge;
            // it matches the combo width and DropDownHeight.
            _dropDown.Show(this, 0, Height);
            _treeView.Focus();
        }

        private void TreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Only user actions are cancelled; TreeViewAction.Unknown, which code-driven Checked
            // changes report, still lets the root be checked programmatically.
            if (!IsNeedAll && e.Node.Parent == null && e.Action != TreeViewAction.Unknown)
            {
                e.Cancel = true;
            }
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            CollectChecked(_treeView.Nodes, nodes);
            TreeNode root = _treeView.Nodes.Count > 0 ? _treeView.Nodes[0] : null;
            // The root is excluded, so checking it only changes the caption; children appear in
            // Tag only when they are checked themselves.
            List<TreeNode> selected = nodes.Where(n => n.Parent != null).ToList();
            string title;
            // A checked root shows its own text instead of the comma-joined names; with nothing
            // checked, the caption is empty and Tag is null.
            if (root != null && root.Checked)
            {
                title = root.Text;
            }
            else
            {
                title = string.Join(",", selected.Select(n => n.Text));
            }
            Tag = selected.Count > 0 ? BuildTag(selected) : null;
            // The items are replaced by one entry holding the caption, and SelectedIndex 0 makes
            // it the displayed text.
            Items.Clear();
            Items.Add(title);
            SelectedIndex = 0;
        }

        /// <summary>
        /// 勾选节点的Tag转成列表（菜品分类）
        /// </summary>
        protected virtual object BuildTag(List<TreeNode> nodes)
        {
            // Nodes whose Tag is not a Tb_Spfl are left out of the list.
            return nodes.Select(n => n.Tag).OfType<Model.Tb_Spfl>().ToList();
        }

        private static void CollectChecked(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    list.Add(node);
                }
                // Depth-first recursion collects checked nodes at any depth in tree display order.
                CollectChecked(node.Nodes, list);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The popup is never added to Controls, so it is disposed explicitly here.
                _dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

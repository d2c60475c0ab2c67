/*
 * Variant of ComboBoxTreeView whose Tag after closing holds the checked nodes' Tb_Dinnerarea tags;
 * other tag types are left out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 下拉树（多选）：桌台区域，收起时 Tag 为勾选的桌台区域列表
    /// </summary>
    public class ComboBoxTreeView_area : ComboBoxTreeView
    {
        public ComboBoxTreeView_area(TreeView treeView) : base(treeView)
        {
        }

        protected override object BuildTag(List<TreeNode> nodes)
        {
            return nodes.Select(n => n.Tag).OfType<Model.Tb_Dinnerarea>().ToList();
        }
    }
}

using System;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// A tree whose nodes carry an <see cref="IMasterDetailTreeViewNodeInfo"/> in their <see cref="TreeNode.Tag"/>: selecting
    /// a node asks it for its control and raises <see cref="DetailsControlChanged"/>, so the window shows that control beside
    /// the tree.
    /// </summary>
    public class MasterDetailTreeView : TreeView
    {
        public event EventHandler<MasterDetailTreeViewEventArgs> DetailsControlChanged;

        /// <summary>Gives <paramref name="node"/> what it shows when selected.</summary>
        public static void AssignNodeInfo(TreeNode node, IMasterDetailTreeViewNodeInfo nodeInfo)
        {
            node.Tag = nodeInfo;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            var control = (e.Node?.Tag as IMasterDetailTreeViewNodeInfo)?.GetControl();
            DetailsControlChanged?.Invoke(this, new MasterDetailTreeViewEventArgs(e.Node, control));
        }
    }
}

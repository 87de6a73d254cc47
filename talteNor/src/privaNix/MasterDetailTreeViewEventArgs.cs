using System;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// The node selected in a <see cref="MasterDetailTreeView"/> and the control it shows (null for a node without one).
    /// </summary>
    public class MasterDetailTreeViewEventArgs : EventArgs
    {
        public MasterDetailTreeViewEventArgs(TreeNode node, Control detailsControl)
        {
            SelectedNode = node;
            DetailsControl = detailsControl;
        }

        public TreeNode SelectedNode { get; }

        public Control DetailsControl { get; }
    }
}

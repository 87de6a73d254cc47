using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// What a node of a <see cref="MasterDetailTreeView"/> shows beside the tree: the tree asks for the control each time the
    /// node is selected.
    /// </summary>
    public interface IMasterDetailTreeViewNodeInfo
    {
        Control GetControl();
    }
}

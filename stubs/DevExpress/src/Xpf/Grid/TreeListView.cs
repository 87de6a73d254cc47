// Stand-in for DevExpress.Xpf.Grid.TreeListView (DevExpress WPF grid): the tree view of a grid, shown as a plain WPF tree view.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class TreeListView : TreeView
    {
    }
}

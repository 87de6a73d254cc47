// Stand-in for DevExpress.Xpf.Docking.DocumentGroup (DevExpress WPF docking): a tab group of documents, shown as plain WPF tabs.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public class DocumentGroup : TabControl
    {
    }
}

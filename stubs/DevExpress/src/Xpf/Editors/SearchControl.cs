// Stand-in for DevExpress.Xpf.Editors.SearchControl (DevExpress WPF editors): a search box, shown as a plain WPF text box.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class SearchControl : TextBox
    {
    }
}

// Stand-in for DevExpress.Xpf.Core.DropDownButton (DevExpress WPF): a button that opens its pop-up content.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public class DropDownButton : Button
    {
        public object PopupContent { get; set; }
    }
}

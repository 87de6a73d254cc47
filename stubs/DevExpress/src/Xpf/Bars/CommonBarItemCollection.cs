// Stand-in for DevExpress.Xpf.Bars.CommonBarItemCollection (DevExpress WPF bars): the entries of a menu.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Bars
{
    public class CommonBarItemCollection : Collection<IBarItem>
    {
    }
}

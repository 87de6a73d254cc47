// Stand-in for DevExpress.Xpf.Core.DXContentPresenter (DevExpress WPF): a plain WPF content presenter.
using System.Windows.Controls;

namespace DevExpress.Xpf.Core
{
    public class DXContentPresenter : ContentPresenter
    {
    }
}

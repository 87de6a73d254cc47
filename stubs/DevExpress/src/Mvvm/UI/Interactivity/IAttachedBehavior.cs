// Stand-in for DevExpress MVVM's interactivity: what a behaviour collection attaches and detaches.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public interface IAttachedBehavior
    {
        void Attach(DependencyObject obj);

        void Detach();
    }
}

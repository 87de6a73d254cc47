// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior<T> (DevExpress MVVM): a behaviour attached to one object of T.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior<T> : Behavior
        where T : DependencyObject
    {
        public T AssociatedObject => (T)AssociatedDependencyObject;
    }
}

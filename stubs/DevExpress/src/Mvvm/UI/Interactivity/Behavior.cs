// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior<T> (DevExpress MVVM): a behaviour attached to one object.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior<T> : DependencyObject, IAttachedBehavior
        where T : DependencyObject
    {
        public T AssociatedObject { get; private set; }

        void IAttachedBehavior.Attach(DependencyObject obj)
        {
            AssociatedObject = (T)obj;
            OnAttached();
        }

        void IAttachedBehavior.Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}

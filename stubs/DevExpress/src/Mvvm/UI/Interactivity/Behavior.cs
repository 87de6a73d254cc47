// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior (DevExpress MVVM): a behaviour attached to one object; as a
// freezable in its object's behaviour collection it binds to the object's data context.
using System;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior : Freezable, IAttachedBehavior
    {
        protected DependencyObject AssociatedDependencyObject { get; private set; }

        void IAttachedBehavior.Attach(DependencyObject obj)
        {
            AssociatedDependencyObject = obj;
            OnAttached();
        }

        void IAttachedBehavior.Detach()
        {
            OnDetaching();
            AssociatedDependencyObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }
}

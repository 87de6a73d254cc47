using System.Windows;

namespace CYLATRO.Wawi.Style.Behaviors
{
    /// <summary>
    /// A behaviour that works with the data context of the element it is attached to: <see cref="DataContextAttached" />
    /// runs for each data context of type <typeparamref name="TContext" /> the element gets (and the one it has on
    /// attaching), <see cref="DataContextDetached" /> for the one it leaves or has on detaching.
    /// </summary>
    public abstract class BehaviorWithDataContextBase<T, TContext> : BehaviorBase<T>
        where T : FrameworkElement
        where TContext : class
    {
        protected TContext AssociatedDataContext { get; private set; }

        protected abstract void DataContextAttached(TContext attachedContext);

        protected abstract void DataContextDetached(TContext detachedContext);

        protected override void OnSetup()
        {
            base.OnSetup();
            AssociatedObject.DataContextChanged += OnDataContextChanged;
            Attach(AssociatedObject.DataContext as TContext);
        }

        protected override void OnCleanup()
        {
            AssociatedObject.DataContextChanged -= OnDataContextChanged;
            Detach();
            base.OnCleanup();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Detach();
            Attach(e.NewValue as TContext);
        }

        private void Attach(TContext context)
        {
            if (context != null)
            {
                AssociatedDataContext = context;
                DataContextAttached(context);
            }
        }

        private void Detach()
        {
            var context = AssociatedDataContext;
            if (context != null)
            {
                DataContextDetached(context);
                AssociatedDataContext = null;
            }
        }
    }
}

using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;

namespace CYLATRO.Wawi.Style.Behaviors
{
    /// <summary>
    /// The base of the desktop program's behaviours: on attaching it runs <see cref="OnFirstHookUp" /> once, then
    /// <see cref="OnSetup" /> and <see cref="SubscribeForEvents" />; on detaching <see cref="UnsubscribeFromEvents" />
    /// and <see cref="OnCleanup" />.
    /// </summary>
    public abstract class BehaviorBase<T> : Behavior<T>
        where T : DependencyObject
    {
        private bool _hookedUp;

        protected override void OnAttached()
        {
            base.OnAttached();
            if (!_hookedUp)
            {
                _hookedUp = true;
                OnFirstHookUp();
            }

            OnSetup();
            SubscribeForEvents(AssociatedObject);
        }

        protected override void OnDetaching()
        {
            UnsubscribeFromEvents(AssociatedObject);
            OnCleanup();
            base.OnDetaching();
        }

        protected virtual void OnFirstHookUp()
        {
        }

        protected virtual void OnSetup()
        {
        }

        protected virtual void OnCleanup()
        {
        }

        protected virtual void SubscribeForEvents(T control)
        {
        }

        protected virtual void UnsubscribeFromEvents(T control)
        {
        }
    }
}

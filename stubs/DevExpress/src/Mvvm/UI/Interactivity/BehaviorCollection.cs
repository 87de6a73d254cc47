// Stand-in for DevExpress.Mvvm.UI.Interactivity.BehaviorCollection (DevExpress MVVM): the behaviours of one object,
// attached to it while they are in the collection.
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject _owner;

        public BehaviorCollection(DependencyObject owner)
        {
            _owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (IAttachedBehavior removed in e.OldItems?.OfType<IAttachedBehavior>() ?? Enumerable.Empty<IAttachedBehavior>())
            {
                removed.Detach();
            }

            foreach (IAttachedBehavior added in e.NewItems?.OfType<IAttachedBehavior>() ?? Enumerable.Empty<IAttachedBehavior>())
            {
                added.Attach(_owner);
            }
        }
    }
}

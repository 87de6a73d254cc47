/*
 * Passes reads and writes straight to the wrapped list while recording each write in three lists
 * of added, deleted and modified items. Every write goes through Added or Removed, which keep
 * those lists consistent and then call the matching hook. Items that raise PropertyChanged are
 * subscribed while they are in the list, and each such event marks the item modified unless it was
 * newly added.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// Wraps a list and keeps which items were added, removed, or changed (an item that raises
    /// <see cref="INotifyPropertyChanged.PropertyChanged"/>) since the list was handed in. An item added and removed again
    /// counts as neither. Derived lists hook <see cref="OnItemAdded"/>, <see cref="OnItemDeleted"/> and
    /// <see cref="OnItemModified"/> to write the change through.
    /// </summary>
    public class ChangeTrackingListDecorator<TList, T> : IChangeTrackingList<T>, IListDecorator<T>
        where TList : IList<T>
    {
        private readonly TList _inner;
        private readonly List<T> _added = new List<T>();
        private readonly List<T> _deleted = new List<T>();
        private readonly List<T> _modified = new List<T>();

        public ChangeTrackingListDecorator(TList inner)
        {
            _inner = inner;
            foreach (T item in inner)
            {
                // Subscribes the items already present, so that their later property changes count
                // as modifications.
                Attach(item);
            }
        }

        IList<T> IListDecorator<T>.DecoratedList => _inner;

        public bool HasChanged => _added.Count > 0 || _deleted.Count > 0 || _modified.Count > 0;

        public int Count => _inner.Count;

        public bool IsReadOnly => false;

        public T this[int index]
        {
            get => _inner[index];
            // Replacing an item counts as removing the old one and adding the new one; assigning
            // the same item to its own index ends with it in neither list.
            set
            {
                T old = _inner[index];
                _inner[index] = value;
                Removed(old);
                Added(value);
            }
        }

        /// <summary>
        /// Returns copies, so later changes to the decorator do not alter what the caller holds.
        /// </summary>
        public IEnumerable<T> GetAddedItems() => _added.ToList();

        public IEnumerable<T> GetDeletedItems() => _deleted.ToList();

        public IEnumerable<T> GetModifiedItems() => _modified.ToList();

        public void Add(T item)
        {
            _inner.Add(item);
            Added(item);
        }

        public void Insert(int index, T item)
        {
            _inner.Insert(index, item);
            Added(item);
        }

        public bool Remove(T item)
        {
            // An item not found in the wrapped list leaves the records untouched.
            if (!_inner.Remove(item))
            {
                return false;
            }

            Removed(item);
            return true;
        }

        public void RemoveAt(int index)
        {
            T item = _inner[index];
            _inner.RemoveAt(index);
            Removed(item);
        }

        public void Clear()
        {
            // Takes a snapshot first because Remove shrinks the wrapped list during the loop;
            // OnItemDeleted runs once per item.
            foreach (T item in _inner.ToList())
            {
                Remove(item);
            }
        }

        public bool Contains(T item) => _inner.Contains(item);

        public int IndexOf(T item) => _inner.IndexOf(item);

        public void CopyTo(T[] array, int arrayIndex) => _inner.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _inner.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected virtual void OnItemAdded(T item)
        {
        }

        protected virtual void OnItemDeleted(T item)
        {
        }

        protected virtual void OnItemModified(T item)
        {
        }

        private void Added(T item)
        {
            Attach(item);
            // Re-adding a deleted item cancels the deletion instead: removing X and adding X back
            // leaves X in neither list.
            if (!_deleted.Remove(item))
            {
                _added.Add(item);
            }

            OnItemAdded(item);
        }

        private void Removed(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                // Stops listening, so a removed item's later changes no longer mark it modified.
                notifying.PropertyChanged -= Item_PropertyChanged;
            }

            _modified.Remove(item);
            // Removing an item added since wrapping undoes the add instead of recording a
            // deletion.
            if (!_added.Remove(item))
            {
                _deleted.Add(item);
            }

            OnItemDeleted(item);
        }

        private void Attach(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                // Unsubscribing first keeps at most one subscription per item when it is attached
                // again.
                notifying.PropertyChanged -= Item_PropertyChanged;
                notifying.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            T item = (T)sender;
            // Added items are not also listed as modified, and each item appears in the modified
            // list at most once.
            if (!_added.Contains(item) && !_modified.Contains(item))
            {
                _modified.Add(item);
            }

            // The hook runs on every property change, including changes to added items.
            OnItemModified(item);
        }
    }
}

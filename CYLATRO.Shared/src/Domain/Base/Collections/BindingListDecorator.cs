using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// Wraps a list so that bound controls follow it: each change made through this decorator, and each property change
    /// of an item, raises <see cref="ListChanged"/>.
    /// </summary>
    public class BindingListDecorator<TList, T> : IList<T>, IBindingList, IListDecorator<T>
        where TList : IList<T>
    {
        private readonly TList _inner;

        public BindingListDecorator(TList inner)
        {
            _inner = inner;
            foreach (T item in inner)
            {
                Attach(item);
            }
        }

        public event ListChangedEventHandler ListChanged;

        /// <summary>The list decorated.</summary>
        protected TList Inner => _inner;

        IList<T> IListDecorator<T>.Inner => _inner;

        public int Count => _inner.Count;

        public bool IsReadOnly => false;

        bool IList.IsFixedSize => false;

        bool ICollection.IsSynchronized => false;

        object ICollection.SyncRoot => this;

        bool IBindingList.AllowEdit => true;

        bool IBindingList.AllowNew => false;

        bool IBindingList.AllowRemove => true;

        bool IBindingList.IsSorted => false;

        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;

        PropertyDescriptor IBindingList.SortProperty => null;

        bool IBindingList.SupportsChangeNotification => true;

        bool IBindingList.SupportsSearching => false;

        bool IBindingList.SupportsSorting => false;

        public T this[int index]
        {
            get => _inner[index];
            set
            {
                Detach(_inner[index]);
                _inner[index] = value;
                Attach(value);
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
            }
        }

        object IList.this[int index]
        {
            get => this[index];
            set => this[index] = (T)value;
        }

        public void Add(T item)
        {
            _inner.Add(item);
            Attach(item);
            OnItemAdded(item);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, _inner.IndexOf(item)));
        }

        public void Insert(int index, T item)
        {
            _inner.Insert(index, item);
            Attach(item);
            OnItemAdded(item);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }

        public bool Remove(T item)
        {
            int index = _inner.IndexOf(item);
            if (index < 0)
            {
                return false;
            }

            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            T item = _inner[index];
            _inner.RemoveAt(index);
            Detach(item);
            OnItemRemoved(item);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public void Clear()
        {
            var items = new List<T>(_inner);
            _inner.Clear();
            foreach (T item in items)
            {
                Detach(item);
                OnItemRemoved(item);
            }

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public bool Contains(T item) => _inner.Contains(item);

        public int IndexOf(T item) => _inner.IndexOf(item);

        public void CopyTo(T[] array, int arrayIndex) => _inner.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _inner.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        int IList.Add(object value)
        {
            Add((T)value);
            return IndexOf((T)value);
        }

        bool IList.Contains(object value) => value is T item && Contains(item);

        int IList.IndexOf(object value) => value is T item ? IndexOf(item) : -1;

        void IList.Insert(int index, object value) => Insert(index, (T)value);

        void IList.Remove(object value)
        {
            if (value is T item)
            {
                Remove(item);
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            foreach (T item in _inner)
            {
                array.SetValue(item, index++);
            }
        }

        object IBindingList.AddNew() => throw new NotSupportedException();

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();

        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.RemoveSort() => throw new NotSupportedException();

        /// <summary>Runs after <paramref name="item"/> was added through this decorator.</summary>
        protected virtual void OnItemAdded(T item)
        {
        }

        /// <summary>Runs after <paramref name="item"/> was removed through this decorator.</summary>
        protected virtual void OnItemRemoved(T item)
        {
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            ListChanged?.Invoke(this, e);
        }

        private void Attach(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= Item_PropertyChanged;
                notifying.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void Detach(T item)
        {
            if (item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= Item_PropertyChanged;
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            int index = _inner.IndexOf((T)sender);
            if (index >= 0)
            {
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
            }
        }
    }
}

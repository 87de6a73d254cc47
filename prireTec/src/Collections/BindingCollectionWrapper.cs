/*
 * Presents a DeltaList to a view as an IList<T> and IBindingList without deriving from it: each
 * read, write and event subscription goes straight to WrappedList, so the view's edits land where
 * that list records them as added, modified or deleted. The wrapper holds no items or state of its
 * own besides that reference. Sorting, searching and finding are not offered; the other
 * IBindingList answers come from the wrapped list or are fixed here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Die Liste, an die eine Ansicht bindet: sie reicht jeden Zugriff an die umhüllte <see cref="DeltaList{T}"/> weiter,
    /// die sich die Änderungen merkt und sie schreibt (<see cref="WrappedList"/>).
    /// </summary>
    public class BindingCollectionWrapper<TList, T> : IList<T>, IBindingList
        where TList : DeltaList<T>
    {
        public BindingCollectionWrapper(TList wrappedList)
        {
            WrappedList = wrappedList;
        }

        public TList WrappedList { get; }

        private IBindingList Binding => WrappedList;

        public event ListChangedEventHandler ListChanged
        {
            // A handler subscribes to the wrapped list itself, so the sender it receives is that
            // list, not the wrapper.
            add => WrappedList.ListChanged += value;
            remove => WrappedList.ListChanged -= value;
        }

        public T this[int index]
        {
            get => WrappedList[index];
            // Replacing an entry goes to the wrapped list's indexer; the ItemChanged it raises
            // makes DeltaList record the new entry as modified, unless it was added since loading.
            set => WrappedList[index] = value;
        }

        object IList.this[int index]
        {
            get => WrappedList[index];
            // The cast throws InvalidCastException for a value of another type; null passes only
            // where T accepts null.
            set => WrappedList[index] = (T)value;
        }

        public int Count => WrappedList.Count;

        public bool IsReadOnly => false;

        bool IList.IsFixedSize => false;

        object ICollection.SyncRoot => Binding.SyncRoot;

        bool ICollection.IsSynchronized => false;

        bool IBindingList.AllowNew => Binding.AllowNew;

        bool IBindingList.AllowEdit => Binding.AllowEdit;

        bool IBindingList.AllowRemove => Binding.AllowRemove;

        bool IBindingList.SupportsChangeNotification => true;

        bool IBindingList.SupportsSearching => false;

        bool IBindingList.SupportsSorting => false;

        bool IBindingList.IsSorted => false;

        PropertyDescriptor IBindingList.SortProperty => null;

        ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;

        public void Add(T item) => WrappedList.Add(item);

        int IList.Add(object value)
        {
            WrappedList.Add((T)value);
            // Count - 1 is the new entry's index because Add appends at the end: with 3 entries
            // before, the added one is at index 2.
            return WrappedList.Count - 1;
        }

        public void Clear() => WrappedList.Clear();

        public bool Contains(T item) => WrappedList.Contains(item);

        /// <summary>
        /// A value that is not a T is reported absent, just as the IList IndexOf gives -1 and the
        /// IList Remove ignores it.
        /// </summary>
        bool IList.Contains(object value) => value is T item && WrappedList.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => WrappedList.CopyTo(array, arrayIndex);

        void ICollection.CopyTo(Array array, int index) => Binding.CopyTo(array, index);

        public IEnumerator<T> GetEnumerator() => WrappedList.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => WrappedList.GetEnumerator();

        public int IndexOf(T item) => WrappedList.IndexOf(item);

        int IList.IndexOf(object value) => value is T item ? WrappedList.IndexOf(item) : -1;

        public void Insert(int index, T item) => WrappedList.Insert(index, item);

        void IList.Insert(int index, object value) => WrappedList.Insert(index, (T)value);

        public bool Remove(T item) => WrappedList.Remove(item);

        void IList.Remove(object value)
        {
            if (value is T item)
            {
                WrappedList.Remove(item);
            }
        }

        public void RemoveAt(int index) => WrappedList.RemoveAt(index);

        /// <summary>
        /// Answered by the wrapped BindingList's own AddNew, whose AllowNew the wrapper also passes
        /// on.
        /// </summary>
        object IBindingList.AddNew() => Binding.AddNew();

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }

        /// <summary>
        /// Sorting and finding throw NotSupportedException, matching SupportsSorting and
        /// SupportsSearching being false; the index methods do nothing.
        /// </summary>
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();

        int IBindingList.Find(PropertyDescriptor property, object key) => throw new NotSupportedException();

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.RemoveSort() => throw new NotSupportedException();
    }
}

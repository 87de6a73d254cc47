using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Die Datenquelle einer Liste, an die eine Ansicht bindet: jede Änderung über die Sammlung geht an die umhüllte
    /// Liste (<see cref="WrappedList"/>), die hinzugefügte, geänderte und entfernte Einträge getrennt führt; was davon
    /// geschrieben wird, entscheidet die abgeleitete Datenquelle in <see cref="SyncToDatabase"/>.
    /// </summary>
    public abstract class BindingCollectionDataSourceBase<T> : Collection<T>, IBindingList, ICanSaveToDatabase
    {
        protected BindingCollectionDataSourceBase(IList<T> items)
            : this(new ChangeList(items))
        {
        }

        private BindingCollectionDataSourceBase(ChangeList wrappedList)
            : base(wrappedList)
        {
            WrappedList = wrappedList;
        }

        protected ChangeList WrappedList { get; }

        public abstract void SyncToDatabase();

        public event ListChangedEventHandler ListChanged
        {
            add => Binding.ListChanged += value;
            remove => Binding.ListChanged -= value;
        }

        private IBindingList Binding => WrappedList;

        public bool AllowEdit => Binding.AllowEdit;

        public bool AllowNew => false;

        public bool AllowRemove => Binding.AllowRemove;

        public bool SupportsChangeNotification => true;

        public bool SupportsSearching => false;

        public bool SupportsSorting => false;

        public bool IsSorted => false;

        public ListSortDirection SortDirection => ListSortDirection.Ascending;

        public PropertyDescriptor SortProperty => null;

        public object AddNew() => throw new NotSupportedException();

        public void AddIndex(PropertyDescriptor property)
        {
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();

        public void RemoveSort() => throw new NotSupportedException();

        public int Find(PropertyDescriptor property, object key) => throw new NotSupportedException();

        /// <summary>Die umhüllte Liste mit ihren Änderungen seit dem Laden.</summary>
        public sealed class ChangeList : DeltaList<T>
        {
            public ChangeList(IList<T> items)
                : base(items)
            {
            }

            public IEnumerable<T> AddedItems => AddedItemsList.ToArray();

            public IEnumerable<T> ModifiedItems => ModifiedItemsList.ToArray();

            public IEnumerable<T> DeletedItems => DeletedItemsList.ToArray();
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// Wraps a list so that bound controls follow it: each change made through this decorator, and each property change
    /// of an item, raises <see cref="BindingList{T}.ListChanged"/>.
    /// </summary>
    public class BindingListDecorator<TList, T> : BindingList<T>, IListDecorator<TList, T>
        where TList : IList<T>
    {
        private readonly TList _inner;

        public BindingListDecorator(TList inner)
            : base(inner)
        {
            _inner = inner;
            AllowNew = false;
        }

        /// <summary>The list decorated.</summary>
        protected TList Inner => _inner;

        IList<T> IListDecorator<T>.DecoratedList => _inner;

        TList IListDecorator<TList, T>.DecoratedList => _inner;

        protected override void InsertItem(int index, T item)
        {
            Quietly(() => base.InsertItem(index, item));
            OnItemAdded(item);
            Raise(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            Quietly(() => base.RemoveItem(index));
            OnItemRemoved(item);
            Raise(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        protected override void ClearItems()
        {
            var items = new List<T>(this);
            Quietly(() => base.ClearItems());
            foreach (T item in items)
            {
                OnItemRemoved(item);
            }

            Raise(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>Runs after <paramref name="item"/> was added through this decorator.</summary>
        protected virtual void OnItemAdded(T item)
        {
        }

        /// <summary>Runs after <paramref name="item"/> was removed through this decorator.</summary>
        protected virtual void OnItemRemoved(T item)
        {
        }

        /// <summary>
        /// Changes the list without the binding list's own notice, so that <see cref="OnItemAdded"/> and
        /// <see cref="OnItemRemoved"/> run before the list tells of the change.
        /// </summary>
        private void Quietly(Action change)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                change();
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
        }

        private void Raise(ListChangedEventArgs e)
        {
            if (RaiseListChangedEvents)
            {
                OnListChanged(e);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CYLATRO.Mvvm.BindingList
{
    /// <summary>
    /// A list that tells its view about each added and removed item. Made with a function, <see cref="Refresh" />
    /// reads its items anew from it.
    /// </summary>
    public class ObservableBindingList<T> : ObservableCollection<T>, IBindingList<T>
    {
        private readonly Func<IEnumerable<T>> _lesen;

        public ObservableBindingList()
        {
        }

        public ObservableBindingList(Func<IEnumerable<T>> lesen)
        {
            _lesen = lesen;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                Add(item);
            }
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                Remove(item);
            }
        }

        public void Refresh()
        {
            Clear();
            if (_lesen != null)
            {
                AddRange(_lesen());
            }
        }
    }
}

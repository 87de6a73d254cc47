using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CYLATRO.Mvvm.DataSource
{
    /// <summary>
    /// Rows read from a function: <see cref="Refresh" /> reads them anew and tells the view.
    /// </summary>
    public class ObservableDataSource<T> : ObservableCollection<T>, IDataSource<T>
    {
        private readonly Func<IEnumerable<T>> _lesen;

        public ObservableDataSource(Func<IEnumerable<T>> lesen)
        {
            _lesen = lesen;
        }

        public void Refresh()
        {
            Clear();
            foreach (var item in _lesen())
            {
                Add(item);
            }
        }
    }
}

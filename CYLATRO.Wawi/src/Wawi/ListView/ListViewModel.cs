using System.Collections.Generic;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.ListView.Contracts;

namespace CYLATRO.Wawi.ListView
{
    /// <summary>
    /// The rows a list view shows and the ones the user selected.
    /// </summary>
    public class ListViewModel<T> : IListViewModel<T>
    {
        public IDataSource<T> DataSource { get; set; }

        public IList<T> SelectedItems { get; } = new List<T>();
    }
}

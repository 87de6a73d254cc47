using System.Collections.Generic;
using CYLATRO.Mvvm.DataSource;

namespace CYLATRO.Wawi.ListView.Contracts
{
    /// <summary>
    /// The view model of a list or grid: the rows it shows and the rows the user has selected.
    /// </summary>
    public interface IListViewModel<T>
    {
        IDataSource<T> DataSource { get; }

        IList<T> SelectedItems { get; }
    }
}

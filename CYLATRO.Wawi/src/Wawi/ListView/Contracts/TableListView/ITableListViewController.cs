using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ListView.Contracts.TableListView
{
    /// <summary>
    /// Drives a table list: its rows, its view model, the selection and the user's saved layout.
    /// </summary>
    public interface ITableListViewController<T>
    {
        IEnumerable<T> DataSource { get; set; }

        ITableListViewModel<T> ViewModel { get; }

        event EventHandler<SelectionChangedEventArgs<T>> ItemSelectionChanged;

        Task LoadListViewLayoutForCurrentUserAsync(ListViewLayoutKey layoutKey);

        Task SaveListViewLayoutForCurrentUserAsync();
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.ListView.Contracts;

namespace CYLATRO.Wawi.ListView
{
    /// <summary>
    /// Reads its data source anew on each refresh and hands it to its list view model; the selection is cleared,
    /// as its rows may be gone. No wait screen stands in for <c>showSplashScreen</c>.
    /// </summary>
    public class ListViewController<T> : IListViewController<T>
    {
        private readonly ListViewModel<T> _viewModel = new ListViewModel<T>();

        public IDataSource<T> DataSource { get; set; }

        public IListViewModel<T> ViewModel => _viewModel;

        public void RefreshData(bool showSplashScreen)
        {
            (DataSource as ObservableDataSource<T>)?.Refresh();
            _viewModel.DataSource = DataSource;
            _viewModel.SelectedItems.Clear();
        }

        public Task RefreshDataAsync(bool showSplashScreen = false, CancellationToken cancellationToken = default)
        {
            RefreshData(showSplashScreen);
            return Task.CompletedTask;
        }

        public void Add(T item)
        {
            (DataSource as ICollection<T>)?.Add(item);
        }

        public void Remove(T item)
        {
            (DataSource as ICollection<T>)?.Remove(item);
            _viewModel.SelectedItems.Remove(item);
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                Remove(item);
            }
        }

        public void Select(T item)
        {
            _viewModel.SelectedItems.Clear();
            _viewModel.SelectedItems.Add(item);
        }
    }
}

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
    }
}

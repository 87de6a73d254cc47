using CYLATRO.Mvvm.DataSource;

namespace CYLATRO.Wawi.ListView.Contracts
{
    /// <summary>
    /// Fills a list view: <see cref="RefreshData" /> shows the rows of <see cref="DataSource" /> in <see cref="ViewModel" />.
    /// </summary>
    public interface IListViewController<T>
    {
        IDataSource<T> DataSource { get; set; }

        IListViewModel<T> ViewModel { get; }

        void RefreshData(bool showSplashScreen);
    }
}

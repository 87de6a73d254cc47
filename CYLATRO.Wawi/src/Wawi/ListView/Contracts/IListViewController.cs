using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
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

        Task RefreshDataAsync(bool showSplashScreen = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds a row to the data source.
        /// </summary>
        void Add(T item);

        void Remove(T item);

        void RemoveRange(IEnumerable<T> items);

        /// <summary>
        /// Makes <paramref name="item"/> the selected row.
        /// </summary>
        void Select(T item);
    }
}

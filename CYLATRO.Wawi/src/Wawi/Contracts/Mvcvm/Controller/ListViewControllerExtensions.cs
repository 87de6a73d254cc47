using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ListView.Contracts;

namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    public static class ListViewControllerExtensions
    {
        /// <summary>
        /// Readies a list the view model shows: its controller loads the rows of its data source.
        /// </summary>
        public static Task InitializeControllerAsync<T>(this ViewModelBase viewModel, IListViewController<T> controller, CancellationToken cancellationToken = default)
        {
            return controller.RefreshDataAsync(cancellationToken: cancellationToken);
        }
    }
}

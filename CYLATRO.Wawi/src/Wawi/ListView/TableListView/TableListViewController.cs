using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ListView.Contracts.TableListView;

namespace CYLATRO.Wawi.ListView.TableListView
{
    /// <summary>
    /// Hands the rows to the table list's view model and passes its selection changes on. The layout key names the
    /// layout the view keeps; the columns come from the rows' <see cref="TableListViewColumnAttribute"/>s.
    /// </summary>
    public class TableListViewController<T> : ITableListViewController<T>
    {
        private readonly TableListViewModel<T> _viewModel = new TableListViewModel<T>();

        public TableListViewController()
        {
            _viewModel.SelectionChanged += (sender, e) => ItemSelectionChanged?.Invoke(this, e);
        }

        public event EventHandler<SelectionChangedEventArgs<T>> ItemSelectionChanged;

        public IEnumerable<T> DataSource
        {
            get => _viewModel.Items;
            set
            {
                _viewModel.Items = value ?? new T[0];
                _viewModel.SelectedItems.Clear();
            }
        }

        public ITableListViewModel<T> ViewModel => _viewModel;

        public ListViewLayoutKey LayoutKey { get; private set; }

        public Task LoadListViewLayoutForCurrentUserAsync(ListViewLayoutKey layoutKey)
        {
            LayoutKey = layoutKey;
            return Task.CompletedTask;
        }

        public Task SaveListViewLayoutForCurrentUserAsync()
        {
            return Task.CompletedTask;
        }
    }
}

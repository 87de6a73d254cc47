using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using prireTec;

namespace CYLATRO.Wawi.ListView.TableListView
{
    /// <summary>
    /// Hands the rows to the table list's view model and passes its selection changes on. The layout key names the
    /// layout the view keeps; the columns come from the rows' <see cref="TableListViewColumnAttribute"/>s, and the
    /// logged-in user's saved layout (dbo.tUserLayout, through <see cref="ILayoutDataGateway" />) arranges them.
    /// </summary>
    public class TableListViewController<T> : ITableListViewController<T>
    {
        private readonly TableListViewModel<T> _viewModel = new TableListViewModel<T>();
        private readonly ILayoutDataGateway _layoutDataGateway;

        public TableListViewController(ILayoutDataGateway layoutDataGateway)
        {
            _layoutDataGateway = layoutDataGateway;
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

        private static BenutzerKey CurrentUser => new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer);

        /// <summary>
        /// Arranges the columns as the user saved the layout <paramref name="layoutKey" />; without a saved one they stay
        /// as the row type gives them. Later saves go under this key.
        /// </summary>
        public Task LoadListViewLayoutForCurrentUserAsync(ListViewLayoutKey layoutKey)
        {
            LayoutKey = layoutKey;
            return Task.Run(() =>
            {
                var layout = LayoutSerializer.Deserialize(_layoutDataGateway.GetLayout(CurrentUser, layoutKey.Key), new List<TableListViewColumn>());
                _viewModel.ApplyLayout(layout);
            });
        }

        /// <summary>
        /// Saves the columns as they are now under the layout key last loaded; nothing before a layout was loaded.
        /// </summary>
        public Task SaveListViewLayoutForCurrentUserAsync()
        {
            var layoutKey = LayoutKey;
            if (layoutKey == null)
            {
                return Task.CompletedTask;
            }

            var layout = LayoutSerializer.Serialize(_viewModel.Columns);
            return Task.Run(() => _layoutDataGateway.SaveLayout(CurrentUser, layoutKey.Key, layout));
        }
    }
}

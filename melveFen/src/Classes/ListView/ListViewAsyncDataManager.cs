namespace melveFen.Classes.ListView;

using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using talteNor.Actions;

/// <summary>
/// Fills a list view from its data source off the UI thread: at once and each time the source reports
/// DataChanged. The list shows the loading state meanwhile, and the status label the number of rows. A source that
/// sorts itself (<see cref="IListViewSortableCollection"/>) is sorted by the column whose header is clicked, where the
/// column's <see cref="ListViewColumnAttribute.Sortable"/> allows it: ascending, descending on the next click. Disposing
/// stops it following the source.
/// </summary>
public sealed class ListViewAsyncDataManager<T> : IDisposable
{
    private readonly DataListView _listView;
    private readonly IListViewDataSource<T> _dataSource;
    private readonly Label _statusLabel;
    private int _loadNumber;
    private bool _disposed;
    private string _sortColumn;
    private SortOrder _sortOrder;

    public ListViewAsyncDataManager(DataListView listView, IListViewDataSource<T> dataSource, Label statusLabel = null)
    {
        _listView = listView;
        _dataSource = dataSource;
        _statusLabel = statusLabel;
        _dataSource.DataChanged += DataSource_DataChanged;
        if (_dataSource is IListViewSortableCollection)
            _listView.ColumnClick += ListView_ColumnClick;
        Load();
    }

    /// <summary>Runs each time a load has been shown in the list.</summary>
    public SimpleAction ActionDataCompleted { get; } = new SimpleAction();

    private void DataSource_DataChanged(object sender, EventArgs e)
    {
        Load();
    }

    private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        var name = _listView.Columns[e.Column].Name;
        if (typeof(T).GetProperty(name)?.GetCustomAttribute<ListViewColumnAttribute>(true)?.Sortable != true)
            return;
        _sortOrder = name == _sortColumn && _sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        _sortColumn = name;
        ((IListViewSortableCollection)_dataSource).Sort(new[] { new SortInfo(new SortColumn(name), _sortOrder) });
    }

    /// <summary>The clicked column as the source sorts by it: the row property it shows.</summary>
    private sealed class SortColumn : IListViewColumn
    {
        public SortColumn(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string Identifier => PropertyName;

        public string PropertyName { get; }

        public bool Sortable => true;
    }

    private void Load()
    {
        // Only the last load started is shown; an earlier one that ends later is dropped.
        var loadNumber = ++_loadNumber;
        _listView.IsLoading = true;
        Task.Run(() => _dataSource.GetData().ToList()).ContinueWith(task =>
        {
            if (_disposed || loadNumber != _loadNumber || _listView.IsDisposed)
                return;
            // The source cancels a query still running when the next starts (VerwaltungDataSourceBase): an older load whose
            // query started after this one's cancelled it, and its own result is dropped, so this load runs again.
            if (task.IsCanceled || task.IsFaulted && task.Exception.GetBaseException() is OperationCanceledException)
            {
                Load();
                return;
            }
            _listView.IsLoading = false;
            if (task.IsFaulted)
                throw task.Exception.GetBaseException();
            _listView.DataSource = task.Result;
            if (_statusLabel != null)
                _statusLabel.Text = task.Result.Count.ToString();
            ActionDataCompleted.Fire();
        }, SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current);
    }

    public void Dispose()
    {
        _disposed = true;
        _dataSource.DataChanged -= DataSource_DataChanged;
        _listView.ColumnClick -= ListView_ColumnClick;
    }
}

namespace melveFen.Classes.ListView;

using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using prireTec.Collections;
using talteNor.Actions;

/// <summary>
/// Fills a tree list from its data source off the UI thread, as <see cref="ListViewAsyncDataManager{T}"/> does for a
/// list: at once and each time the source reports DataChanged. The rows are put into the collection that the tree
/// shows, which then reports the change once. Disposing stops it following the source.
/// </summary>
public sealed class TreeViewAsyncDataManager<T> : IDisposable
{
    private readonly DataTreeView _treeView;
    private readonly BindingCollection<T> _collection;
    private readonly IListViewDataSource<T> _dataSource;
    private readonly Label _statusLabel;
    private int _loadNumber;
    private bool _disposed;

    public TreeViewAsyncDataManager(DataTreeView treeView, BindingCollection<T> collection, IListViewDataSource<T> dataSource, Label statusLabel = null)
    {
        _treeView = treeView;
        _collection = collection;
        _dataSource = dataSource;
        _statusLabel = statusLabel;
        _treeView.DataSource = _collection;
        _dataSource.DataChanged += DataSource_DataChanged;
        Load();
    }

    /// <summary>Runs each time a load has been shown in the tree.</summary>
    public SimpleAction ActionDataCompleted { get; } = new SimpleAction();

    private void DataSource_DataChanged(object sender, EventArgs e)
    {
        Load();
    }

    private void Load()
    {
        // Only the last load started is shown; an earlier one that ends later is dropped.
        var loadNumber = ++_loadNumber;
        _treeView.IsLoading = true;
        Task.Run(() => _dataSource.GetData().ToList()).ContinueWith(task =>
        {
            if (_disposed || loadNumber != _loadNumber || _treeView.IsDisposed)
                return;
            _treeView.IsLoading = false;
            if (task.IsFaulted)
                throw task.Exception.GetBaseException();
            _collection.SuspendNotifications();
            _collection.Clear();
            _collection.AddRange(task.Result);
            _collection.ResumeNotifications();
            if (_statusLabel != null)
                _statusLabel.Text = task.Result.Count.ToString();
            ActionDataCompleted.Fire();
        }, SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current);
    }

    public void Dispose()
    {
        _disposed = true;
        _dataSource.DataChanged -= DataSource_DataChanged;
    }
}

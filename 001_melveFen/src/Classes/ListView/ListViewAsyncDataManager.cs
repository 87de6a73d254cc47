namespace melveFen.Classes.ListView;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using talteNor.Actions;

/// <summary>
/// Fills a <see cref="DataListView"/> from an <see cref="IListViewDataSource{T}"/> off the UI thread: once at the start
/// and again whenever the source raises DataChanged; the label shows the number of rows.
/// </summary>
public sealed class ListViewAsyncDataManager<T> : IDisposable
{
    private readonly DataListView _listView;
    private readonly IListViewDataSource<T> _dataSource;
    private readonly Label? _infoLabel;
    private int _ladevorgang;
    private bool _disposed;

    public ListViewAsyncDataManager(DataListView listView, IListViewDataSource<T> dataSource, Label? infoLabel)
    {
        _listView = listView ?? throw new ArgumentNullException(nameof(listView));
        _dataSource = dataSource ?? throw new ArgumentNullException(nameof(dataSource));
        _infoLabel = infoLabel;
        _dataSource.DataChanged += HandleDataChanged;
        Lade();
    }

    /// <summary>
    /// Runs each time the rows of a load stand in the list.
    /// </summary>
    public SimpleAction ActionDataCompleted { get; } = new SimpleAction();

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        _dataSource.DataChanged -= HandleDataChanged;
    }

    private void HandleDataChanged(object sender, EventArgs e)
    {
        if (_listView.InvokeRequired)
        {
            _listView.BeginInvoke(new Action(Lade));
        }
        else
        {
            Lade();
        }
    }

    private async void Lade()
    {
        // Only the latest load fills the list; an older one that ends later is dropped.
        int ladevorgang = ++_ladevorgang;
        _listView.IsLoading = true;
        List<T> zeilen = await Task.Run(() => _dataSource.GetData().ToList());
        if (_disposed || ladevorgang != _ladevorgang)
        {
            return;
        }
        _listView.DataSource = zeilen;
        _listView.IsLoading = false;
        if (_infoLabel != null)
        {
            _infoLabel.Text = zeilen.Count.ToString();
        }
        ActionDataCompleted.Fire();
    }
}

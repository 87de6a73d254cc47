/*
 * Supplies connector log entries to the list view: GetData and GetCount query the repository with
 * the same Filter, and each entry is wrapped in a ConnectorLogeintragItem. Any change of a filter
 * property raises DataChanged through Refresh, so the list reloads with the new criteria.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Logging.Sync;
using prireTec.DbaLayer.Logging.Sync.Repository;

namespace melveFen.Forms.Logging.Controls.Connector;

/// <summary>
/// The connector sessions' entries for the list view, as the POS and DBES entries: any filter change reloads the list.
/// </summary>
internal sealed class ConnectorLogeintragDataSource : IListViewDataSource<ConnectorLogeintragItem>
{
    private readonly ConnectorLogeintragRepository _repository = new();

    public ConnectorLogeintragDataSource(IEnumerable<FilterKonto> alleKonten)
    {
        Filter = new ConnectorLogeintragFilter(alleKonten);
        Filter.PropertyChanged += FilterOnPropertyChanged;
    }

    public ConnectorLogeintragFilter Filter { get; }

    public event EventHandler<EventArgs>? DataChanged;

    public IEnumerable<ConnectorLogeintragItem> GetData() => _repository.FindAll(Filter).Select(eintrag => new ConnectorLogeintragItem(eintrag));

    public int GetCount() => _repository.Count(Filter);

    /// <summary>
    /// Also called directly to reload with unchanged criteria.
    /// </summary>
    public void Refresh() => DataChanged?.Invoke(this, EventArgs.Empty);

    private void FilterOnPropertyChanged(object? sender, PropertyChangedEventArgs e) => Refresh();
}

/*
 * Supplies POS log entries to a list view through a repository queried with one filter object. Any
 * property change on the filter, or an explicit Refresh, raises DataChanged. Neither of them
 * fetches data, so listeners must call GetData or GetCount afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Logging.Sync;
using prireTec.DbaLayer.Logging.Sync.Repository;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Forms.Logging.Controls.Pos;

[HasSettings("PosServer")]
internal sealed class PosLogeintragDataSource : IListViewDataSource<PosLogeintragItem>
{
    private readonly PosLogeintragRepository _repository = new();

    public PosLogeintragDataSource(IEnumerable<FilterKonto> alleKonten)
    {
        Filter = new PosLogeintragFilter(alleKonten);
        // The handler stays subscribed for this source's lifetime, because Filter has no setter
        // and is never replaced.
        Filter.PropertyChanged += FilterOnPropertyChanged;
    }

    #region Properties

    [IsSetting(nameof(Filter))]
    public PosLogeintragFilter Filter { get; }

    #endregion

    #region Events

    public event EventHandler<EventArgs>? DataChanged;

    #endregion

    #region Methods

    /// <summary>
    /// Each repository entry is wrapped in a list item as the result is enumerated, using the same
    /// filter that GetCount uses.
    /// </summary>
    public IEnumerable<PosLogeintragItem> GetData() => _repository.FindAll(Filter).Select(eintrag => new PosLogeintragItem(eintrag));

    public int GetCount() => _repository.Count(Filter);

    public void Refresh() => RaiseDataChanged();

    private void FilterOnPropertyChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs) => Refresh();

    private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);

    private void RaiseDataChanged() => OnDataChanged(EventArgs.Empty);

    #endregion
}

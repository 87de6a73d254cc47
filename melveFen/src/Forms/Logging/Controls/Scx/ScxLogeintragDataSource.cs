using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Logging.Sync;
using prireTec.DbaLayer.Logging.Sync.Repository;

namespace melveFen.Forms.Logging.Controls.Scx;

/// <summary>
/// The SCX sessions' entries for the list view, as the other sessions' entries: any filter change reloads the list.
/// </summary>
internal sealed class ScxLogeintragDataSource : IListViewDataSource<ScxLogeintragItem>
{
    private readonly ScxLogeintragRepository _repository = new();

    public ScxLogeintragDataSource(IEnumerable<FilterKonto> alleKonten)
    {
        Filter = new ScxLogeintragFilter(alleKonten);
        Filter.PropertyChanged += FilterOnPropertyChanged;
    }

    public ScxLogeintragFilter Filter { get; }

    public event EventHandler<EventArgs>? DataChanged;

    public IEnumerable<ScxLogeintragItem> GetData() => _repository.FindAll(Filter).Select(eintrag => new ScxLogeintragItem(eintrag));

    public int GetCount() => _repository.Count(Filter);

    /// <summary>
    /// Every entry of the chosen session, whatever the other criteria (the export of the whole session); null while no
    /// session is chosen.
    /// </summary>
    public IEnumerable<ScxLogeintragItem>? GetAllDataByLogsitzung()
    {
        if (Filter.Sitzung is null)
            return null;

        var sitzung = new ScxLogeintragFilter(Filter.AlleKonten) { Sitzung = Filter.Sitzung, Schweregrad = LogeintragSchweregrad.Verbose };
        return _repository.FindAll(sitzung).Select(eintrag => new ScxLogeintragItem(eintrag)).ToList();
    }

    public void Refresh() => DataChanged?.Invoke(this, EventArgs.Empty);

    private void FilterOnPropertyChanged(object? sender, PropertyChangedEventArgs e) => Refresh();
}

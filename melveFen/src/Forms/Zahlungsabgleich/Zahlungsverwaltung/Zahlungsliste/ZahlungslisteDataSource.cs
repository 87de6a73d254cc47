/*
 * Supplies payment rows to a list view from a repository, using one shared filter object for both
 * the query and the count. A Search raised by the filter, or a call to Refresh, becomes
 * DataChanged so the view can reload. Sort turns the view's column sort state into the filter's
 * sorting list.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Common.Forms.ListView;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;
using CYLATRO.Common.Forms.ListView.Common;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;

[HasSettings("Zahlungen")]
public class ZahlungslisteDataSource : IListViewDataSource<ZahlungViewModel>, IListViewSortableCollection
{
    private readonly ZahlungFilter _filter = new();
    private readonly ZahlungRepository _repository = new();
    public ZahlungslisteDataSource()
    {
        // This subscription is made once for the lifetime of the source, so every Search on the
        // shared filter triggers a reload.
        _filter.Search += (sender, args) =>
        {
            RaiseDataChanged();
        };
    }

    [IsSettingAttribute("Filter")]
    public ZahlungFilter Filter
    {
        get => _filter;
    }

    /// <summary>
    /// Aktualisiert die Datenquelle durch Auslösen von <see cref="DataChanged"/>.
    /// </summary>
    public void Refresh()
    {
        RaiseDataChanged();
    }

    public event EventHandler<EventArgs> DataChanged;

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    /// <summary>
    /// Hilfsmethode zum Auslösen von <see cref="DataChanged"/> mit <see cref="EventArgs.Empty"/>.
    /// </summary>
    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    public IEnumerable<ZahlungViewModel> GetData()
    {
        // Each repository record is wrapped in a new view model lazily, as the sequence is
        // enumerated.
        return _repository
            .FindAll(Filter)
            .Select((zahlung) => new ZahlungViewModel(zahlung));
    }

    public int GetCount()
    {
        return _repository.Count(Filter);
    }

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        // If the filter has no sorting support, the call does nothing.
        if (_filter is not IFilterSupportsSorting filter)
        {
            return;
        }
        var sorting = sortInfo
            .Select((si) => new FilterSortInfo(GetPropertyName(si.Column), si.SortOrder.Transform()))
            .ToList();
        // The existing Sorting is left untouched when the new list matches it element by element,
        // for example when the same column and direction are requested again.
        if (sorting.SequenceEqual(filter.Sorting))
        {
            return;
        }
        filter.Sorting = sorting;
    }

    /// <summary>
    /// Uses the column's property name, falling back to its identifier when that name is null or
    /// empty; a null column yields null.
    /// </summary>
    private string? GetPropertyName(IListViewColumn? column)
    {
        if (column == null)
        {
            return null;
        }
        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }
        return column.Identifier;
    }
}

/*
 * Supplies the outgoing-payment list. GetData and GetCount both query the repository with the
 * current Filter, and each entity is wrapped in a view model that resolves users through a lookup
 * built once. The filter's Search event and Refresh both raise DataChanged, so listeners reload.
 * Sort turns column sort requests into the filter's Sorting when the filter supports it.
 */
using CYLATRO.Data.Contracts;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;
using prireTec.DbaLayer.Zahlungsabgleich.Repository.Business;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

[HasSettings("Zahlungsausgänge")]
public sealed class ZahlungsausgangslisteDataSource : IListViewDataSource<ZahlungsausgangViewModel>, IListViewSortableCollection
{
    private readonly IKontoRepository _kontoRepository;
    /// <summary>
    /// Users are read once, at construction, keyed by kBenutzer; ToDictionary throws on duplicate
    /// keys.
    /// </summary>
    private readonly IDictionary<int, cylatroBenutzer> _benutzerDictionary = cylatroBenutzerList.FindAll().ToDictionary(item => item.kBenutzer);
    private readonly ZahlungsausganguebersichtRepository _repository = new();

    public ZahlungsausgangslisteDataSource(IKontoRepository kontoRepository)
    {
        _kontoRepository = kontoRepository;
        // The filter receives the method rather than a list, so accounts are queried whenever the
        // filter calls it.
        Filter = new ZahlungsausgangFilter(GetSichtbareKonten);
        Filter.Search +=
            (sender, args) => { RaiseDataChanged(); };
    }

    [IsSetting("Filter")]
    public ZahlungsausgangFilter Filter { get; }

    public event EventHandler<EventArgs>? DataChanged;

    private IEnumerable<FilterKonto> GetSichtbareKonten()
    {
        // Accounts are ordered by display name, and FilterKonto.None is prepended after sorting,
        // so it always comes first.
        return _kontoRepository.GetKonten().Select(konto => new FilterKonto(konto.Anzeigename, konto.Id)).OrderBy(konto => konto.Name).Prepend(FilterKonto.None);
    }

    public void Refresh()
    {
        RaiseDataChanged();
    }

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    /// <summary>
    /// The column's PropertyName is preferred; if it is null or empty, the Identifier is used, and
    /// a null column gives null.
    /// </summary>
    private string? GetPropertyName(IListViewColumn column)
    {
        if (column is null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return column.Identifier;
    }

    public IEnumerable<ZahlungsausgangViewModel> GetData()
    {
        return _repository.FindAll(Filter).Select(zahlungsausgang =>
            new ZahlungsausgangViewModel(zahlungsausgang, _benutzerDictionary));
    }

    public int GetCount()
    {
        // The count uses the same filter as GetData, so it matches the rows loaded.
        return _repository.Count(Filter);
    }

    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        // A filter without sorting support leaves the sort request ignored.
        if (Filter is IFilterSupportsSorting filterSortable)
        {
            // Only sortable columns are kept, in the given order.
            var newSorting = sortInfo.Where(si => si.Column.Sortable).
                Select(si => new FilterSortInfo(GetPropertyName(si.Column), si.SortOrder.Transform())).
                ToList();
            // An unchanged sorting, compared element by element, returns early without touching
            // the filter.
            if (filterSortable.Sorting is not null && newSorting.SequenceEqual(filterSortable.Sorting))
            {
                return;
            }

            // This method raises no DataChanged itself.
            filterSortable.Sorting = newSorting;
        }
    }
}

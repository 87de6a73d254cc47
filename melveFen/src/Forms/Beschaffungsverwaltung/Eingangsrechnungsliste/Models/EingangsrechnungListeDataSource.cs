/*
 * Supplies the incoming-invoice list by passing its current filter to a repository and wrapping
 * every returned invoice in a view model.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;

public class EingangsrechnungListeDataSource : CustomListViewDataSourceBase<EingangsrechnungViewModel, EingangsrechnungFilter>
{
    /// <summary>
    /// One repository instance serves every data request of this data source.
    /// </summary>
    private readonly EingangsrechnungRepository _repository = new();

    public EingangsrechnungListeDataSource() : base(new EingangsrechnungFilter())
    {
    }

    /// <summary>
    /// Select is deferred, so view models are built only as the caller enumerates, and built anew
    /// on each enumeration.
    /// </summary>
    protected override IEnumerable<EingangsrechnungViewModel> GetDataInternal()
    {
        return _repository
            .FindAll(Filter)
            .Select(eingangsrechnung => new EingangsrechnungViewModel(eingangsrechnung));
    }
}

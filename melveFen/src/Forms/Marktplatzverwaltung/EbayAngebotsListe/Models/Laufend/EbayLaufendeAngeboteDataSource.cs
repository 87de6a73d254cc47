/*
 * Supplies the list of running eBay listings: the constructor fixes the shared filter to the
 * Laufend mode, and both the row count and the rows come from EbayLaufendeAngeboteRepository
 * queried with that same filter, each result wrapped in an EbayLaufendesAngebotViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Laufend;
internal class EbayLaufendeAngeboteDataSource : EbayAngeboteDatasourceAbstract<EbayLaufendesAngebotViewModel>
{
    private readonly EbayLaufendeAngeboteRepository _repository = new();

    internal EbayLaufendeAngeboteDataSource() : base(new EbayAngeboteFilter())
    {
        Filter.Modus = MarktplatzKnotenTyp.Laufend;
    }

    public override int GetCount()
    {
        return _repository.Count(Filter);
    }

    protected override IEnumerable<EbayLaufendesAngebotViewModel> GetDataInternal()
    {
        return _repository
            .FindAll(Filter)
            .Select(ebayAngebot => new EbayLaufendesAngebotViewModel(ebayAngebot));
    }
}

/*
 * Supplies the list of non-running eBay listings: the constructor sets the shared filter to the
 * NichtLaufend mode, and both the count and the rows come from EbayAngebotDummyRepository queried
 * with that filter, each entry wrapped in an EbayNichtLaufendesAngebotViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.NichtLaufend;
internal class EbayNichtLaufendeAngeboteDataSource : EbayAngeboteDatasourceAbstract<EbayNichtLaufendesAngebotViewModel>
{
    private readonly EbayAngebotDummyRepository _repository = new();

    internal EbayNichtLaufendeAngeboteDataSource() : base(new EbayAngeboteFilter())
    {
        Filter.Modus = MarktplatzKnotenTyp.NichtLaufend;
    }

    public override int GetCount()
    {
        return _repository.Count(Filter);
    }

    protected override IEnumerable<EbayNichtLaufendesAngebotViewModel> GetDataInternal()
    {
        return _repository
            .FindAll(Filter)
            .Select(ebayAngebot => new EbayNichtLaufendesAngebotViewModel(ebayAngebot));
    }
}

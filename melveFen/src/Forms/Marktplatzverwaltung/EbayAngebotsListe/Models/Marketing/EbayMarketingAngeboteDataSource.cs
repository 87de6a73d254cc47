/*
 * Supplies the marketing listing view: the constructor sets the filter mode to Marketing, and the
 * rows come from the repository's FindEbayNegotiationEligibleItems query, each wrapped in an
 * EbayMarketingAngebotViewModel, while GetCount uses the repository's general Count with the same
 * filter.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Marketing;
internal class EbayMarketingAngeboteDataSource : EbayAngeboteDatasourceAbstract<EbayMarketingAngebotViewModel>
{
    private readonly EbayMarketingAngeboteRepository _repository = new();

    internal EbayMarketingAngeboteDataSource() : base(new EbayAngeboteFilter())
    {
        Filter.Modus = MarktplatzKnotenTyp.Marketing;
    }

    public override int GetCount()
    {
        return _repository.Count(Filter);
    }

    protected override IEnumerable<EbayMarketingAngebotViewModel> GetDataInternal()
    {
        return _repository
            .FindEbayNegotiationEligibleItems(Filter)
            .Select(ebayAngebot => new EbayMarketingAngebotViewModel(ebayAngebot));
    }
}

/*
 * Feeds the eBay offer list with offers still to be listed: the constructor sets the filter's
 * mode, and the count and the data query both pass that same filter to one repository, so they
 * describe the same set.
 */
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Einzustellend;

internal class EbayEinzustellendeAngeboteDataSource : EbayAngeboteDatasourceAbstract<EbayEinzustellendesAngebotViewModel>
{
    private readonly EbayAngebotEinzustellendRepository _repository = new();

    internal EbayEinzustellendeAngeboteDataSource() : base(new EbayAngeboteFilter())
    {
        this.Filter.Modus = MarktplatzKnotenTyp.Einzustellend;
    }

    public override int GetCount()
    {
        return this._repository.Count(this.Filter);
    }

    protected override IEnumerable<EbayEinzustellendesAngebotViewModel> GetDataInternal()
    {
        // Select wraps each repository row in a view model lazily, only as the result is
        // enumerated.
        return this._repository.FindAll(this.Filter).Select(ebayAngebot => new EbayEinzustellendesAngebotViewModel(ebayAngebot));
    }
}

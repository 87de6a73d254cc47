/*
 * Supplies the listing templates view: the constructor sets the filter mode to Vorlagen, and the
 * rows come from EbayAngebotDummyRepository, each wrapped in an EbayAngebotsvorlageViewModel.
 * Unlike the sibling data sources it does not override GetCount, so counting falls to the
 * inherited implementation.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models.Vorlagen;

internal class EbayAngebotsvorlagenDataSource : EbayAngeboteDatasourceAbstract<EbayAngebotsvorlageViewModel>
{
    private readonly EbayAngebotDummyRepository _repository = new();

    internal EbayAngebotsvorlagenDataSource() : base(new EbayAngeboteFilter())
    {
        Filter.Modus = MarktplatzKnotenTyp.Vorlagen;
    }

    protected override IEnumerable<EbayAngebotsvorlageViewModel> GetDataInternal()
    {
        return _repository
            .FindAll(Filter)
            .Select(ebayAngebot => new EbayAngebotsvorlageViewModel(ebayAngebot));
    }
}

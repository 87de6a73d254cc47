/*
 * Supplies the rows for the list of self-created Amazon product pages: it queries the repository
 * with the current filter and wraps each item it finds in a row view model.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonItemListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonSelbsterstellteProduktseiten.Models;

public class AmazonSelbsterstellteProduktseitenListDatasource : CustomListViewDataSourceBase<AmazonSelbsterstelleProduktseiteViewModel, AmazonItemFilter>
{
    private readonly AmazonItemRepository _repository = new();

    internal AmazonSelbsterstellteProduktseitenListDatasource() : base(new AmazonItemFilter())
    {
    }

    protected override IEnumerable<AmazonSelbsterstelleProduktseiteViewModel> GetDataInternal()
    {
        // FindAll runs when this method is called, but Select is lazy, so each wrapper is built
        // only as the result is enumerated, one per item.
        return _repository.FindAll(Filter).Select(ebayAngebot => new AmazonSelbsterstelleProduktseiteViewModel(ebayAngebot));
    }
}

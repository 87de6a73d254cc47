/*
 * Supplies the open eBay orders list view with its rows. The filter starts out limited to orders
 * neither shipped nor paid. Each data request passes the filter's current state to the repository
 * and wraps each returned transaction in a view model.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;

public class EbayBestellungslisteOffenDatasource : CustomListViewDataSourceBase<EbayOffeneBestellungViewmodel, EbayTransactionFilter> {
    private readonly EbayTransactionRepository _repository = new();

    public EbayBestellungslisteOffenDatasource() : base(new EbayTransactionFilter()) {
        // Runs after the base constructor has stored the new filter, so every instance starts with
        // this order state.
        Filter.OrderState = OrderState.NotShippedAndNotPaid;
    }

    protected override IEnumerable<EbayOffeneBestellungViewmodel> GetDataInternal() {
        // Select is deferred, so the view models are built only when the caller enumerates the
        // result.
        return _repository.FindAll(Filter).Select(ebayAngebot => new EbayOffeneBestellungViewmodel(ebayAngebot));
    }
}

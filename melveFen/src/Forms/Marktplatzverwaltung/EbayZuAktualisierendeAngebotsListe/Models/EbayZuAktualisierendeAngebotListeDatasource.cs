/*
 * Supplies a list view with eBay offer rows. The base class is handed a fresh filter at
 * construction, and GetDataInternal passes that filter to a repository query and wraps each
 * returned entity in a view model.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models
{
    public class EbayZuAktualisierendeAngebotListeDatasource : CustomListViewDataSourceBase<EbayZuAktualisierendesAngebotViewModel, EbayZuAktualisierendeAngeboteFilter>
    {
        private readonly EbayZuAktualisierendeAngeboteRepository _repository = new EbayZuAktualisierendeAngeboteRepository();

        internal EbayZuAktualisierendeAngebotListeDatasource() : base(new EbayZuAktualisierendeAngeboteFilter())
        {
        }

        protected override IEnumerable<EbayZuAktualisierendesAngebotViewModel> GetDataInternal()
        {
            // Select is deferred, so the view models are built only when the result is enumerated,
            // and again on each enumeration.
            return _repository.FindAll(Filter).Select((ebayAngebot => new EbayZuAktualisierendesAngebotViewModel(ebayAngebot)));
        }
    }
}

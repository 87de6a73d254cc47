/*
 * Supplies the rows of the order list. The base class is built with a fresh BestellungFilter, and
 * GetDataInternal passes that filter to the repository and wraps each result in a
 * BestellungViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models
{
    public class BestellungslisteDataSource : CustomListViewDataSourceBase<BestellungViewModel, BestellungFilter>
    {
        public BestellungslisteDataSource() : base(new BestellungFilter())
        {
        }

        private readonly BestellungRepository _bestellungRepository = BestellungRepository.LoadUsingStandardImplementations();
        
        protected override IEnumerable<BestellungViewModel> GetDataInternal()
        {
            // Select is deferred, so each enumeration of the result creates new view-model
            // instances over the found orders.
            return _bestellungRepository.FindAll(Filter).Select(bestellung => new BestellungViewModel(bestellung));
        }
    }
}

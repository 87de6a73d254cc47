/*
 * Supplies the order list with rows: it queries BestellungRepository with the base class's current
 * filter and wraps each result in a BestellungViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models
{
    public class BestellungslisteDataSource : CustomListViewDataSourceBase<BestellungViewModel, BestellungFilter>
    {
        private readonly BestellungRepository _repository = new();

        public BestellungslisteDataSource() : base(new BestellungFilter())
        {
        }

        protected override IEnumerable<BestellungViewModel> GetDataInternal()
        {
            var orderData = _repository.FindAll(Filter);
            // Select is deferred, so the view models are created only when the result is
            // enumerated, and each enumeration creates new ones.
            return orderData.Select(bestellung => new BestellungViewModel(bestellung));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    /// <summary>
    /// Feeds the incoming invoice list: each load asks the repository for the invoices that the filter chooses.
    /// </summary>
    public class EingangsrechnungListeDataSource : CustomListViewDataSourceBase<EingangsrechnungViewModel, EingangsrechnungFilter>
    {
        private readonly EingangsrechnungRepository _repository = new EingangsrechnungRepository();

        public EingangsrechnungListeDataSource() : base(new EingangsrechnungFilter())
        {
        }

        protected override IEnumerable<EingangsrechnungViewModel> GetDataInternal()
        {
            return _repository.FindAll(Filter).Select(eingangsrechnung => new EingangsrechnungViewModel(eingangsrechnung));
        }
    }
}

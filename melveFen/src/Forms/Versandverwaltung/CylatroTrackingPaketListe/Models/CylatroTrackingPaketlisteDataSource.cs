/*
 * Supplies rows to the package list view. The base class holds a CylatroTrackingPackageFilter,
 * created empty here, and GetDataInternal asks the repository for the records matching it.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;
using prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models
{
    /// <summary>
    /// Fuer das Listenview
    /// </summary>
    public class CylatroTrackingPaketlisteDataSource : CustomListViewDataSourceBase<CylatroTrackingPaket, CylatroTrackingPackageFilter>
    {
        private readonly CylatroTrackingPaketRepository _repository = new CylatroTrackingPaketRepository();

        public CylatroTrackingPaketlisteDataSource ()
            : base(new CylatroTrackingPackageFilter())
        {
        }

        protected override IEnumerable<CylatroTrackingPaket> GetDataInternal ()
        {
            // Each repository record is wrapped in a CylatroTrackingPaket; Select is deferred, so
            // the wrapping happens only as the caller enumerates the result.
            return _repository.FindAll(Filter).Select(auftrag => new CylatroTrackingPaket(auftrag));
        }
    }
}

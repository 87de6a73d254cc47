/*
 * Supplies supplier rows to a list view. It runs a LieferantFilter against a LieferantRepository
 * and wraps each result in a LieferantViewModel.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models
{
    public class LieferantenlisteDataSource : CustomListViewDataSourceBase<LieferantViewModel, LieferantFilter>
    {
        /// <summary>
        /// The base class receives a new filter, and GetDataInternal reads it back through
        /// this.Filter.
        /// </summary>
        public LieferantenlisteDataSource() : base(new LieferantFilter())
        {
            this.repository = new LieferantRepository();
        }

        private readonly LieferantRepository repository;

        /// <summary>
        /// Select is deferred, so view models are created only when the result is enumerated, and a
        /// fresh set is built on each enumeration.
        /// </summary>
        protected override IEnumerable<LieferantViewModel> GetDataInternal()
        {
            return this.repository
                       .FindAll( this.Filter )
                       .Select( lieferant => new LieferantViewModel( lieferant ) );
        }
    }
}

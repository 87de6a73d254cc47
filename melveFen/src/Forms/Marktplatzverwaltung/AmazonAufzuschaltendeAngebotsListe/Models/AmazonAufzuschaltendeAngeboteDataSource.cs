/*
 * Supplies the rows of a custom list view: the base class keeps the filter built in the
 * constructor, and GetDataInternal hands it to the repository's FindAll and wraps each record it
 * returns in a view model.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Models
{
    public class AmazonAufzuschaltendeAngeboteDataSource : CustomListViewDataSourceBase<AmazonAufzuschaltendesAngebotViewModel, AmazonAufzuschaltendeAngeboteFilter>
    {
        private readonly AmazonAufzuschaltendeAngeboteRepository _amazonAufzuschaltendeAngeboteRepository
            = new AmazonAufzuschaltendeAngeboteRepository();

        internal AmazonAufzuschaltendeAngeboteDataSource() : base(new AmazonAufzuschaltendeAngeboteFilter())
        {
        }

        protected override IEnumerable<AmazonAufzuschaltendesAngebotViewModel> GetDataInternal()
        {
            // Select is deferred, so the view models are built only when the caller enumerates the
            // result. Each enumeration builds them again.
            return _amazonAufzuschaltendeAngeboteRepository
                .FindAll(Filter)
                .Select(ebayAngebot =>
                {
                    return new AmazonAufzuschaltendesAngebotViewModel(ebayAngebot);
                });
        }
    }
}

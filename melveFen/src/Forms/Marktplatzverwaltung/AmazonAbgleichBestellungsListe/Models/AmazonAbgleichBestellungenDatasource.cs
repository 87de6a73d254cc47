/*
 * Supplies the rows for the Amazon order-matching list. It asks the repository for every order
 * that matches the current filter and wraps each one in a view model.
 */
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models
{
    public class AmazonAbgleichBestellungenDatasource : CustomListViewDataSourceBase<AmazonAbgleichBestellungViewModel, AmazonAbgleichBestellungFilter>
    {
        /// <summary>
        /// One repository instance is created per data source and reused for every load.
        /// </summary>
        private readonly AmazonAbgleichBestellungRepository _amazonAbgleichBestellungRepository = new AmazonAbgleichBestellungRepository();
        
        /// <summary>
        /// The base class receives a fresh, empty filter. GetDataInternal later passes that filter
        /// to the repository as Filter.
        /// </summary>
        internal AmazonAbgleichBestellungenDatasource() : base(new AmazonAbgleichBestellungFilter())
        {
        }

        protected override System.Collections.Generic.IEnumerable<AmazonAbgleichBestellungViewModel> GetDataInternal()
        {
            // FindAll runs when this method is called. Select is deferred, so each view model is
            // created only when the caller enumerates the result.
            return _amazonAbgleichBestellungRepository.FindAll(Filter).Select((AmazonAbgleichBestellungBase ebayAngebot) =>
            {
                return new AmazonAbgleichBestellungViewModel(ebayAngebot);
            });

        }
    }    
}

/*
 * Supplies a list view with Amazon order rows by querying the repository with the current filter
 * and wrapping each result in an AmazonBestellungViewModel.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models
{
    public class AmazonBestellverwaltungDatasource : CustomListViewDataSourceBase<AmazonBestellungViewModel, AmazonBestellungsFilter>
    {
        private readonly AmazonBestellungsRepository _repository = new AmazonBestellungsRepository();

        /// <summary>
        /// Starts with a new, default AmazonBestellungsFilter handed to the base class.
        /// </summary>
        public AmazonBestellverwaltungDatasource() : base(new AmazonBestellungsFilter()) { }

        protected override IEnumerable<AmazonBestellungViewModel> GetDataInternal()
        {
            // Select is deferred, so view models are built only as the caller enumerates.
            return _repository.FindAll(this.Filter).Select(ebayAngebot => new AmazonBestellungViewModel(ebayAngebot));
        }
    }
}

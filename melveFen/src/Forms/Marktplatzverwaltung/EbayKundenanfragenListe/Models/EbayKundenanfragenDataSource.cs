/*
 * Supplies list-view rows of eBay customer inquiries by querying the repository with the filter
 * held by the base class and wrapping each returned record in a view model.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using global::melveFen.Classes.ListView;
    using global::prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenanfragenListe;
    using global::prireTec.DbaLayer.Marktplatzverwaltung.Repository;

    public class EbayKundenanfragenDataSource : CustomListViewDataSourceBase<EbayKundenanfrageViewmodel, EbayKundenanfrageFilter>
    {
        private readonly EbayKundenanfrageRepository _repository = new EbayKundenanfrageRepository();

        /// <summary>
        /// Starts with a new filter object, which the base class exposes as Filter for every later
        /// query.
        /// </summary>
        internal EbayKundenanfragenDataSource() : base(new EbayKundenanfrageFilter())
        {
        }

        #region Implementation of CustomListViewDataSourceBase<EbayKundenanfrageViewmodel,EbayKundenanfrageFilter>

        protected override IEnumerable<EbayKundenanfrageViewmodel> GetDataInternal()
        {
            // FindAll runs on each call, but Select is deferred, so view models are built only as
            // the caller enumerates.
            return _repository.FindAll(Filter).Select(ebayAngebot => new EbayKundenanfrageViewmodel(ebayAngebot));
        }

        #endregion
    }
}

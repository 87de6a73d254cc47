/*
 * Supplies rows for the eBay price-proposal list: the base class gets a fresh filter, and each
 * data request queries the repository with that filter and wraps every returned record in a view
 * model.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models
{
    using System.Collections.Generic;
    using System.Linq;

    using Classes.ListView;

    using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

    public class EbayPreisvorschlaegeDataSource : CustomListViewDataSourceBase<EbayPreisvorschlagViewmodel, prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe.EbayPreisvorschlagsFilter>
    {
        /// <summary>
        /// Each data source creates its own repository instance and keeps it for its lifetime.
        /// </summary>
        private readonly EbayPreisvorschlagRepository _ebayPreisvorschlagRepository = new();

        internal EbayPreisvorschlaegeDataSource()
            : base(new prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe.EbayPreisvorschlagsFilter())
        {
        }

        protected override IEnumerable<EbayPreisvorschlagViewmodel> GetDataInternal()
        {
            // Select is lazy, so view models are only created as the caller enumerates the result.
            return _ebayPreisvorschlagRepository.FindAll(Filter).Select(ebayAngebot => new EbayPreisvorschlagViewmodel(ebayAngebot));
        }
    }
}

using System.Collections.Generic;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// The running eBay listings for which offers to interested buyers can be sent: fixed-price listings.
    /// </summary>
    public class EbayMarketingAngeboteRepository : EbayAngeboteRepositoryBase
    {
        public IEnumerable<EbayAngebotBase> FindEbayNegotiationEligibleItems(EbayAngeboteFilter filter)
        {
            return FindAll(filter);
        }
    }
}

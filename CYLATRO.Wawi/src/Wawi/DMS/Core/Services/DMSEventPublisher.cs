// Stand-in for the document management service (DMS) of the vendor's cloud, which is not part of this build.
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.DMS.Core.Contracts.DMS;

namespace CYLATRO.DMS.Core.Services
{
    /// <summary>
    /// Stand-in: the document management service that receives these events is not part of this build; the events go nowhere.
    /// </summary>
    public class DMSEventPublisher : IDMSEventPublisher
    {
        // Stand-in: no DMS receives the event.
        public void PublishSalesOrderFireAndForget(VerkaufAuftragKey auftrag, string ereignis, DateTime zeitpunkt)
        {
        }

        // Stand-in: no DMS receives the event.
        public void PublishOfferFireAndForget(VerkaufAuftragKey angebot, string ereignis, DateTime zeitpunkt)
        {
        }

        // Stand-in: no DMS receives the event.
        public void PublishSupplierPriceInquiryFireAndForget(LieferantenBestellungKey preisanfrage, string ereignis, DateTime zeitpunkt)
        {
        }
    }
}

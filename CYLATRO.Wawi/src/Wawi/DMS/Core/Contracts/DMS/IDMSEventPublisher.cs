using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.DMS.Core.Contracts.DMS
{
    /// <summary>
    /// Tells the document management (DMS) that a document of a sale came to be, without waiting for it.
    /// </summary>
    public interface IDMSEventPublisher
    {
        /// <summary>A sales order's document event (e.g. NEW_DOCUMENT) at <paramref name="zeitpunkt" />.</summary>
        void PublishSalesOrderFireAndForget(VerkaufAuftragKey auftrag, string ereignis, DateTime zeitpunkt);

        /// <summary>An offer's document event (e.g. NEW_DOCUMENT) at <paramref name="zeitpunkt" />.</summary>
        void PublishOfferFireAndForget(VerkaufAuftragKey angebot, string ereignis, DateTime zeitpunkt);

        /// <summary>A price inquiry's document event (NEW_DOCUMENT, MODIFICATION) at <paramref name="zeitpunkt" />.</summary>
        void PublishSupplierPriceInquiryFireAndForget(LieferantenBestellungKey preisanfrage, string ereignis, DateTime zeitpunkt);
    }
}

using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.DMS.Core.Contracts.DMS
{
    /// <summary>
    /// The document events of the publisher with a time that may be unknown.
    /// </summary>
    public static class DMSEventPublisherKeyExtensions
    {
        /// <summary>A sales order's document event at <paramref name="zeitpunkt" />, else now.</summary>
        public static void PublishSalesOrderFireAndForget(this IDMSEventPublisher publisher, VerkaufAuftragKey auftrag, string ereignis, DateTime? zeitpunkt)
        {
            publisher.PublishSalesOrderFireAndForget(auftrag, ereignis, zeitpunkt ?? DateTime.Now);
        }
    }
}

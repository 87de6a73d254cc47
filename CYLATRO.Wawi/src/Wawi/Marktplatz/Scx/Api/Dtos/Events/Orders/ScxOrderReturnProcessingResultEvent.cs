using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>
    /// A channel's answer to a return that the seller handed it (in no file, written from the return service that takes it):
    /// whether the channel took it and, where not, its errors. <see cref="SellerReturnId"/> is the Wawi's return
    /// (dbo.tRMRetoure.kRMRetoure), which the service looks up as the notice's record.
    /// </summary>
    public class ScxOrderReturnProcessingResultEvent
    {
        public string EventId { get; set; }

        public string SellerId { get; set; }

        public int SellerReturnId { get; set; }

        public bool IsAccepted { get; set; }

        public List<ScxProcessingError> ProcessingErrorList { get; set; }
    }
}

using System.Collections.Generic;

namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// The outcome of creating a label for one package: its ids, the label PDF and the messages; StatusCode "0" is
    /// success.
    /// </summary>
    public class LabelResponse
    {
        public string ReferenceId { get; set; }

        public string ShipmentOrderId { get; set; }

        public string ShipmentId { get; set; }

        public string TrackingId { get; set; }

        public string EnclosedReturnTrackingId { get; set; }

        public byte[] PdfLabel { get; set; }

        public List<string> Messages { get; set; } = new List<string>();

        public List<Message> DetailedMessages { get; set; } = new List<Message>();

        public string StatusCode { get; set; }
    }
}

using System.Collections.Generic;

namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// The outcome of cancelling the label of one package: its messages; StatusCode "0" is success.
    /// </summary>
    public class DeleteShipmentResponse
    {
        public string ReferenceId { get; set; }

        public List<string> Messages { get; set; } = new List<string>();

        public List<Message> DetailedMessages { get; set; } = new List<Message>();

        public string StatusCode { get; set; }
    }
}

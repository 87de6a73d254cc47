// Stand-in for Mollie.Api's chargeback (not served): a chargeback of a payment, with its reason, as Mollie answers it.
using System;

namespace Mollie.Api.Models.Chargeback.Response
{
    public class ChargebackResponse
    {
        public string Id { get; set; }

        public Amount Amount { get; set; }

        public DateTime CreatedAt { get; set; }

        public ChargebackResponseReason Reason { get; set; }

        public string PaymentId { get; set; }
    }

    public class ChargebackResponseReason
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}

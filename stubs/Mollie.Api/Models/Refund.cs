// Stand-in for Mollie.Api's refunds (not served): a refund to create, and a refund as Mollie answers it.
using System;

namespace Mollie.Api.Models.Refund.Request
{
    public class RefundRequest
    {
        public Amount Amount { get; set; }

        public string Description { get; set; }

        public bool? Testmode { get; set; }
    }
}

namespace Mollie.Api.Models.Refund.Response
{
    public class RefundResponse
    {
        public string Id { get; set; }

        public Amount Amount { get; set; }

        public string Description { get; set; }

        public string Status { get; set; }

        public string PaymentId { get; set; }

        public DateTime? CreatedAt { get; set; }
    }
}

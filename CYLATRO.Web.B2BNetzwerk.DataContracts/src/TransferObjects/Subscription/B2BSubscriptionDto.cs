/*
 * Records a subscription between a Sender and a Receiver for one product, given by ProductId and
 * Jpid, with a bool Status and timestamps.
 */
using System;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Subscription
{
    public class B2BSubscriptionDto
    {
        public string Receiver { get; set; }

        public string Sender { get; set; }

        public int ProductId { get; set; }

        public string Jpid { get; set; }

        public bool Status { get; set; }

        public DateTime UpdatedAt { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}

/*
 * Carries both sets of notifications, the request id and the HTTP status of a cancellation,
 * through the interface a purchase's answer also implements.
 */
using System.Net;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;

namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand
{
    /// <summary>
    /// The answer to cancelling a bought label.
    /// </summary>
    public class CancelPurchaseShippingLabelResponse : IPrimeShippingLabelResponse
    {
        /// <summary>
        /// Created with the object and get-only, so it is never null and callers fill its lists.
        /// </summary>
        public NotificationList Notifications { get; } = new NotificationList();

        public NotificationList ClientNotifications { get; } = new NotificationList();

        public string RequestId { get; set; }

        public HttpStatusCode Status { get; set; }
    }
}

using System.Linq;
using System.Net;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;

namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// The answer to buying the label of one package, for the order PackageOrderId (kAuftrag).
    /// </summary>
    public class PurchaseShippingLabelResponse : IPrimeShippingLabelResponse
    {
        public int PackageOrderId { get; set; }

        public PurchaseShippingLabelData Data { get; set; }

        public NotificationList Notifications { get; } = new NotificationList();

        public NotificationList ClientNotifications { get; } = new NotificationList();

        public string RequestId { get; set; }

        public HttpStatusCode Status { get; set; }

        /// <summary>Whether Amazon or the client reported an error.</summary>
        public bool HasErrors => Notifications.Error.Any() || ClientNotifications.Error.Any();
    }
}

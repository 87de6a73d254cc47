using System.Net;
using CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models;

namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand
{
    /// <summary>
    /// An answer of Amazon's shipping API for seller-fulfilled Prime labels: Amazon's notifications, the client's own
    /// (ClientNotifications), the request's id and its HTTP status.
    /// </summary>
    public interface IPrimeShippingLabelResponse
    {
        NotificationList Notifications { get; }

        NotificationList ClientNotifications { get; }

        string RequestId { get; }

        HttpStatusCode Status { get; }
    }
}

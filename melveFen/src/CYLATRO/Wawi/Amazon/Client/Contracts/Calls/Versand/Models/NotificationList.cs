using System.Collections.Generic;

namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.Models
{
    /// <summary>
    /// The notifications of an answer, by how serious they are.
    /// </summary>
    public class NotificationList
    {
        public IList<Notification> Error { get; } = new List<Notification>();

        public IList<Notification> Warning { get; } = new List<Notification>();

        public IList<Notification> Info { get; } = new List<Notification>();
    }
}

using System.Collections.Generic;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications
{
    /// <summary>The messages that the eBay service adds to an answer, by level.</summary>
    public class NotificationsModel
    {
        public List<NotificationModel> Info { get; set; } = new List<NotificationModel>();

        public List<NotificationModel> Warning { get; set; } = new List<NotificationModel>();

        public List<NotificationModel> Error { get; set; } = new List<NotificationModel>();
    }
}

using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Database.Repositories.SCX
{
    /// <summary>
    /// The details of the further channels' events (SCX.tNotificationDetail), on the session its caller hands in.
    /// </summary>
    public class NotificationDetailRepository
    {
        private readonly IDatabaseConnection _connection;

        public NotificationDetailRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The details of the event, in the order they were stored.</summary>
        public IList<NotificationDetailEntity> FindByNotificationId(int notificationId)
        {
            return _connection.Query<NotificationDetailEntity>(
                @"SELECT tNotificationDetail.kNotification AS NotificationId, tNotificationDetail.cCode AS Code, tNotificationDetail.cNachricht AS Message
FROM SCX.tNotificationDetail
WHERE tNotificationDetail.kNotification = @NotificationId
ORDER BY tNotificationDetail.kNotificationDetail",
                new Dictionary<string, object> { { "@NotificationId", notificationId } }).ToList();
        }
    }
}

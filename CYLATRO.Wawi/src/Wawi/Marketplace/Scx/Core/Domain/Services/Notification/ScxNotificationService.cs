using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Notification
{
    /// <summary>
    /// Changes the further channels' events in SCX.tNotification (and their details in SCX.tNotificationDetail). Each call
    /// opens a connection of the factory that the container hands in and changes all events given in one batch.
    /// </summary>
    public class ScxNotificationService : IScxNotificationService
    {
        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxNotificationService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public void DeleteById(IEnumerable<ScxNotificationKey> notificationKeys)
        {
            Execute(notificationKeys,
                "DELETE FROM SCX.tNotificationDetail WHERE kNotification = @kNotification",
                "DELETE FROM SCX.tNotification WHERE kNotification = @kNotification");
        }

        public void AlsGelesenSetzen(IEnumerable<ScxNotificationKey> notificationKeys)
        {
            Execute(notificationKeys, "UPDATE SCX.tNotification SET nGelesen = 1 WHERE kNotification = @kNotification");
        }

        private void Execute(IEnumerable<ScxNotificationKey> notificationKeys, params string[] statements)
        {
            var keys = notificationKeys.ToList();
            if (keys.Count == 0)
            {
                return;
            }

            using (var connection = _connectionFactory())
            using (var batch = connection.BeginBatch())
            {
                foreach (var key in keys)
                {
                    foreach (var statement in statements)
                    {
                        batch.ExecuteNonQuery(statement, new { kNotification = key.kNotification });
                    }
                }
            }
        }
    }
}

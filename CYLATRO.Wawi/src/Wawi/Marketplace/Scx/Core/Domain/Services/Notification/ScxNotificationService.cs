/*
 * Reads and writes SCX event notices with SQL on connections from an injected factory, and
 * disposes each connection before the call returns. Deleting and marking as read share one batch
 * helper that runs the given statements for each key. The duplicate check asks the database which
 * event ids it already holds. Both save overloads end in the DTO overload, which inserts each
 * notice and then its details under the key the insert returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.SCX;
using CYLATRO.Database.Repositories.SCX;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Validator;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Notification
{
    /// <summary>
    /// Changes the further channels' events in SCX.tNotification (and their details in SCX.tNotificationDetail). Each call
    /// opens a connection of the factory that the container hands in and changes all events given in one batch.
    /// </summary>
    public class ScxNotificationService : IScxNotificationService
    {
        /// <summary>
        /// Called once for each public call; the connection it returns is disposed by that call's
        /// using block.
        /// </summary>
        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxNotificationService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public void DeleteById(IEnumerable<ScxNotificationKey> notificationKeys)
        {
            // The detail statement is listed first, so each key's details are deleted before its
            // notice row.
            Execute(notificationKeys,
                "DELETE FROM SCX.tNotificationDetail WHERE kNotification = @kNotification",
                "DELETE FROM SCX.tNotification WHERE kNotification = @kNotification");
        }

        public void AlsGelesenSetzen(IEnumerable<ScxNotificationKey> notificationKeys)
        {
            Execute(notificationKeys, "UPDATE SCX.tNotification SET nGelesen = 1 WHERE kNotification = @kNotification");
        }

        public IEnumerable<T> CompareWithDatabaseAndGetOnlyNewEvents<T>(IDictionary<string, T> events)
        {
            // An empty dictionary returns an empty list without opening a connection.
            if (events.Count == 0)
            {
                return new List<T>();
            }

            using (var connection = _connectionFactory())
            {
                // The known ids go into a set for fast lookup; the dictionary's keys are passed as
                // a list for the IN filter.
                var known = new HashSet<string>(connection.Query<string>(
                    "SELECT tNotification.cEventId FROM SCX.tNotification WHERE tNotification.cEventId IN @EventIds", new { EventIds = events.Keys.ToList() }));
                // Example: for events with ids "a" and "b", where the table already holds "a",
                // only the value under "b" is returned. The result is materialized before the
                // connection is disposed.
                return events.Where(item => !known.Contains(item.Key)).Select(item => item.Value).ToList();
            }
        }

        public void SaveNotifications(IEnumerable<ScxNotificationDto> notifications)
        {
            using (var connection = _connectionFactory())
            {
                foreach (var notification in notifications)
                {
                    // A null ReferenceId or ShopKey is stored as 0, the creation date is stored in
                    // UTC, and nGelesen starts at 0. OUTPUT INSERTED returns the new
                    // kNotification, which the detail rows below need.
                    var key = connection.ExecuteScalar<int>(@"INSERT INTO SCX.tNotification (nTyp, nSeverity, kEntity, kShop, cReferenz, dErstelltUtc, nGelesen, cEventId)
OUTPUT INSERTED.kNotification
VALUES (@Typ, @Severity, @Entity, @ShopId, @Reference, @Erstellt, 0, @EventId)", new
                    {
                        Typ = (byte)notification.Type,
                        Severity = (byte)notification.Severity,
                        Entity = notification.ReferenceId ?? 0,
                        ShopId = notification.ShopKey?.kShop ?? 0,
                        notification.Reference,
                        Erstellt = notification.CreationDate.ToUniversalTime(),
                        notification.EventId
                    });
                    // Null details are treated as none.
                    foreach (var detail in notification.DetailEntities ?? new List<ScxNotificationDetailDto>())
                    {
                        connection.ExecuteNonQuery("INSERT INTO SCX.tNotificationDetail (kNotification, cCode, cNachricht) VALUES (@Notification, @Code, @Message)",
                            new { Notification = key, detail.Code, detail.Message });
                    }
                }
            }
        }

        public void SaveNotifications(IEnumerable<NotificationEntity> notifications)
        {
            // Converts each entity to a DTO, with ShopId wrapped in a ShopKey, so that the insert
            // logic exists only in the DTO overload.
            SaveNotifications(notifications.Select(notification => new ScxNotificationDto
            {
                Severity = (ScxNotificationSeverity)notification.Severity,
                Type = (ScxNotificationType)notification.Type,
                CreationDate = notification.CreationDate,
                EventId = notification.EventId,
                ShopKey = new ShopKey(notification.ShopId),
                Reference = notification.Reference,
                DetailEntities = notification.DetailEntities.Select(detail => new ScxNotificationDetailDto { Code = detail.Code, Message = detail.Message }).ToList()
            }).ToList());
        }

        /// <summary>
        /// An iterator: nothing runs until the result is enumerated. It yields the message first,
        /// then one detail for each validation error.
        /// </summary>
        public IEnumerable<NotificationDetailEntity> CreateNotificationDetails(string message, IScxValidationResult validation)
        {
            yield return new NotificationDetailEntity { Message = message };
            foreach (var error in validation.Errors)
            {
                yield return new NotificationDetailEntity { Message = error };
            }
        }

        private void Execute(IEnumerable<ScxNotificationKey> notificationKeys, params string[] statements)
        {
            // Enumerates the keys once, and returns without a connection when there are none.
            var keys = notificationKeys.ToList();
            if (keys.Count == 0)
            {
                return;
            }

            // Every statement for every key runs in one batch. Example: two keys with two
            // statements give four executions, in the order detail 1, notice 1, detail 2, notice
            // 2.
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

/*
 * Filters incoming SCX order events down to those without a notification, and writes notifications
 * with their detail messages, both through its own logged SQL adapter on the context's connection.
 * The filter only finds events whose notification SyncToDatabase has already written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;

/// <summary>
/// Writes the SCX sync's notifications into the further channels' events (SCX.tNotification with its details in
/// SCX.tNotificationDetail; in no file, written from the order creation that calls it): one per SCX event, the event kept
/// in tNotification.cEventId (chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
/// </summary>
public class ScxNotificationService
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxNotificationService(ScxContext context)
    {
        // The adapter logs under this class's type and runs its statements on the context's
        // connection.
        _sql = new ScxSqlLoggerAdapter(context.Logger.CreateProxy(typeof(ScxNotificationService)), context.Connection);
    }

    /// <summary>The events that have no notification yet.</summary>
    public IEnumerable<ScxChannelOrderEvent> GetNewEventsFromEventsForNotificiations(IEnumerable<ScxChannelOrderEvent> events)
    {
        // Materialized once, since the events are read both for their ids and for the final
        // filter.
        var list = events.ToList();
        var known = new HashSet<string>();
        // Null, empty and repeated ids are kept out of the lookup; each set from InSetsOf(300)
        // gets its own query.
        foreach (var chunk in list.Select(item => item.EventId).Where(id => !string.IsNullOrEmpty(id)).Distinct().InSetsOf(300))
        {
            // Parameters are named Event0, Event1 and so on by position within the set, so each
            // query binds its own list.
            var parameters = chunk.Select((eventId, index) => DbValue.Create($"Event{index}", eventId, DbType.String)).ToList();
            known.UnionWith(_sql.CaptureSqlQuery<string>(
                $"SELECT tNotification.cEventId FROM SCX.tNotification WHERE tNotification.cEventId IN ({string.Join(", ", parameters.Select(item => item.ParameterName))})",
                parameters));
        }

        // An event with a null or empty id never matches a known id, so it always passes as new;
        // repeats of a new id all pass.
        return list.Where(item => item.EventId == null || !known.Contains(item.EventId)).ToList();
    }

    /// <summary>Writes each notification with its messages.</summary>
    public void SyncToDatabase(List<ScxNotification> notifications)
    {
        foreach (var notification in notifications)
        {
            // kEntity and nGelesen are always written as 0, and the creation time is converted to
            // UTC; OUTPUT returns the new key that the details need.
            var key = _sql.CaptureSqlScalar<int>(@"INSERT INTO SCX.tNotification (nTyp, nSeverity, kEntity, kShop, cReferenz, dErstelltUtc, nGelesen, cEventId)
OUTPUT INSERTED.kNotification
VALUES (@Typ, @Severity, 0, @ShopId, @Reference, @Erstellt, 0, @EventId)",
                new { Typ = (byte)notification.Type, Severity = (byte)notification.Severity, notification.ShopId, notification.Reference, Erstellt = notification.CreationDate.ToUniversalTime(), notification.EventId });
            // A null detail list writes the notification alone.
            foreach (var detail in notification.NotificationDetails ?? new List<ScxNotificationDetail>())
            {
                _sql.CaptureSqlNonQuery("INSERT INTO SCX.tNotificationDetail (kNotification, cNachricht) VALUES (@Notification, @Message)",
                    new { Notification = key, detail.Message });
            }
        }
    }
}

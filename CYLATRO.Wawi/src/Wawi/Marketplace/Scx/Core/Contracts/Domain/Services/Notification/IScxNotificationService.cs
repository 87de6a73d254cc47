using System.Collections.Generic;
using CYLATRO.Database.Entities.SCX;
using CYLATRO.Database.Repositories.SCX;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Validator;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Notification
{
    /// <summary>
    /// Changes the further channels' events.
    /// </summary>
    public interface IScxNotificationService
    {
        /// <summary>Deletes the events with their details.</summary>
        void DeleteById(IEnumerable<ScxNotificationKey> notificationKeys);

        /// <summary>Marks the events as read.</summary>
        void AlsGelesenSetzen(IEnumerable<ScxNotificationKey> notificationKeys);

        /// <summary>The events (by their id) of which no notice is kept yet.</summary>
        IEnumerable<T> CompareWithDatabaseAndGetOnlyNewEvents<T>(IDictionary<string, T> events);

        /// <summary>Writes the notices with their messages.</summary>
        void SaveNotifications(IEnumerable<ScxNotificationDto> notifications);

        /// <summary>Writes the events as SCX.tNotification keeps them, with their details.</summary>
        void SaveNotifications(IEnumerable<NotificationEntity> notifications);

        /// <summary>The details of an event about an invalid SCX event: the message, then each member that the event lacks.</summary>
        IEnumerable<NotificationDetailEntity> CreateNotificationDetails(string message, IScxValidationResult validation);
    }
}

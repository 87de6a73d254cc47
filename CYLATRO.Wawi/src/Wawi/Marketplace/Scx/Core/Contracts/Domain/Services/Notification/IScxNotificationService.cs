using System.Collections.Generic;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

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
    }
}

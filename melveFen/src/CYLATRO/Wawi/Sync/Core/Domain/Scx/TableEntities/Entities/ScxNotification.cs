using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>
/// An event of the further channels that the SCX sync writes for the marketplace window's events list (SCX.tNotification;
/// in no file, written from the order creation that writes it), with the SCX event it was made for.
/// </summary>
public class ScxNotification
{
    public ScxNotificationSeverity Severity { get; set; }

    public ScxNotificationType Type { get; set; }

    public DateTime CreationDate { get; set; }

    /// <summary>The SCX event the notification is about (SCX.tNotification.cEventId, chosen); one notification each.</summary>
    public string EventId { get; set; }

    public int ShopId { get; set; }

    /// <summary>What the notification refers to, e.g. the order's external number.</summary>
    public string Reference { get; set; }

    public List<ScxNotificationDetail> NotificationDetails { get; set; } = new List<ScxNotificationDetail>();
}

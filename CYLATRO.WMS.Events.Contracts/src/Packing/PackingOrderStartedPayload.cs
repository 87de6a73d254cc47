/*
 * Packing-start event payload keyed by pick list and order, with optional user id and workstation;
 * its domain comes from IPackingEventPayload.
 */
using System;
using static CYLATRO.WMS.Events.Contracts.TopicSegments;


namespace CYLATRO.WMS.Events.Contracts.Packing;

/// <summary>DTO for PackingOrderStarted.</summary>
public sealed record PackingOrderStartedPayload(int PickListId, int OrderId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new(1);
    public static TopicNoun Noun => Nouns.Order;
    /// <summary>
    /// States.Started is also used by ShippingLabelStartedPayload; only the noun and domain tell
    /// the two apart.
    /// </summary>
    public static TopicState State => States.Started;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

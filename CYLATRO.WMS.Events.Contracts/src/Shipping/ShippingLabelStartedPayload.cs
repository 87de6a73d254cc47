/*
 * Shipping label-start event payload for one order and a read-only list of shipment ids, with
 * optional user id and workstation.
 */
using System;
using System.Collections.Generic;
using static CYLATRO.WMS.Events.Contracts.TopicSegments;


namespace CYLATRO.WMS.Events.Contracts.Shipping;

/// <summary>DTO for ShippingLabelStarted.</summary>
public sealed record ShippingLabelStartedPayload(int OrderId, IReadOnlyList<int> ShipmentIds, int? UserId, string Workstation) : IShippingEventPayload
{
    public static TopicVersion Version => new(1);
    /// <summary>
    /// This payload uses the Label noun instead of the Order noun the packing payloads use; its
    /// domain comes from IShippingEventPayload.
    /// </summary>
    public static TopicNoun Noun => Nouns.Label;
    public static TopicState State => States.Started;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

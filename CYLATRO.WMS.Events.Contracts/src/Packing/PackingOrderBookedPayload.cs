/*
 * Booked packing-order event payload; its fields match the partial-booking payload, and its domain
 * comes from IPackingEventPayload.
 */
using System;
using static CYLATRO.WMS.Events.Contracts.TopicSegments;


namespace CYLATRO.WMS.Events.Contracts.Packing;

/// <summary>DTO for PackingOrderBooked.</summary>
public sealed record PackingOrderBookedPayload(int OrderId, int DeliveryNoteId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new(1);
    public static TopicNoun Noun => Nouns.Order;
    /// <summary>
    /// Booked is the only segment that differs from the partial-booking payload, so it alone tells
    /// the two events apart.
    /// </summary>
    public static TopicState State => States.Booked;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

/*
 * Packing event payload with order, delivery note, optional user id and workstation, tagged
 * version 1, Order noun, BookedPartially state, public cloud scope.
 */
using System;
using static CYLATRO.WMS.Events.Contracts.TopicSegments;


namespace CYLATRO.WMS.Events.Contracts.Packing;

/// <summary>DTO for PackingOrderBookedPartially.</summary>
public sealed record PackingOrderBookedPartiallyPayload(int OrderId, int DeliveryNoteId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new(1);
    public static TopicNoun Noun => Nouns.Order;
    /// <summary>
    /// Only this state value sets it apart from PackingOrderBookedPayload, whose fields and other
    /// segments match.
    /// </summary>
    public static TopicState State => States.BookedPartially;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

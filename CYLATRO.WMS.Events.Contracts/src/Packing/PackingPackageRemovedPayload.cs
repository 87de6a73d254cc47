/*
 * Event payload for a package removed from an order at a workstation; it shares noun Package with
 * the created payload and differs only in state Removed, version 1, cloud-public.
 */
namespace CYLATRO.WMS.Events.Contracts.Packing;

public sealed record PackingPackageRemovedPayload(int OrderId, string PackageId, int ShippingMethodId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new TopicVersion(1);
    public static TopicNoun Noun => TopicSegments.Nouns.Package;
    public static TopicState State => TopicSegments.States.Removed;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

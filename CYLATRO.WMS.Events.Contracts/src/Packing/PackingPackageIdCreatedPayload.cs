/*
 * Same fields as the package-created payload, but its topic noun is PackageId rather than Package,
 * so the two differ only there; version 1, state Created, cloud-public.
 */
namespace CYLATRO.WMS.Events.Contracts.Packing;

public sealed record PackingPackageIdCreatedPayload(int OrderId, string PackageId, int ShippingMethodId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new TopicVersion(1);
    public static TopicNoun Noun => TopicSegments.Nouns.PackageId;
    public static TopicState State => TopicSegments.States.Created;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

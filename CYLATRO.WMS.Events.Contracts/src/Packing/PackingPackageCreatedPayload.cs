/*
 * Event payload for a package created while packing an order; its static members give topic
 * version 1, noun Package, state Created and cloud-public scope.
 */
namespace CYLATRO.WMS.Events.Contracts.Packing;

public sealed record PackingPackageCreatedPayload(int OrderId, string PackageId, int ShippingMethodId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new TopicVersion(1);
    public static TopicNoun Noun => TopicSegments.Nouns.Package;
    public static TopicState State => TopicSegments.States.Created;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

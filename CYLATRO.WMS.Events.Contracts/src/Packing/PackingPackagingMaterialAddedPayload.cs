/*
 * Event payload for packaging material, given by its article id, added to a package of an order;
 * UserId may be null. Topic: version 1, noun PackagingMaterial, state Added, cloud-public.
 */
namespace CYLATRO.WMS.Events.Contracts.Packing;

public sealed record PackingPackagingMaterialAddedPayload(int OrderId, int MaterialArticleId, string PackageId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new TopicVersion(1);
    public static TopicNoun Noun => TopicSegments.Nouns.PackagingMaterial;
    public static TopicState State => TopicSegments.States.Added;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

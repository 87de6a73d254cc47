/*
 * Mirror of the material-added payload with identical fields; only its topic state, Removed,
 * differs, alongside version 1, noun PackagingMaterial and cloud-public scope.
 */
namespace CYLATRO.WMS.Events.Contracts.Packing;

public sealed record PackingPackagingMaterialRemovedPayload(int OrderId, int MaterialArticleId, string PackageId, int? UserId, string Workstation) : IPackingEventPayload
{
    public static TopicVersion Version => new TopicVersion(1);
    public static TopicNoun Noun => TopicSegments.Nouns.PackagingMaterial;
    public static TopicState State => TopicSegments.States.Removed;
    public static WmsEventScope Scope => WmsEventScope.CloudPublic;
}

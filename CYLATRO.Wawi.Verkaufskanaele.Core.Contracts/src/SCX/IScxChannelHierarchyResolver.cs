using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX;

/// <summary>
/// For a SCX channel-type Seller Attribute Request listing, returns its channel identity plus the
/// channel-type children whose listings must share the parent region. The read is deliberately
/// bounded: channel discovery and catalog persistence happen through
/// <see cref="IScxChannelCatalogRefreshService"/>.
/// </summary>
public interface IScxChannelHierarchyResolver
{
    /// <summary>
    /// Resolve the requested channel and its direct non-deleted channel-type children. Caller must
    /// guarantee a non-empty, non-whitespace <paramref name="channelCode"/>; the implementation
    /// trims it before use. The first element is always the found channel key. A direct child whose
    /// Wawi discovery descriptor is missing is skipped.
    /// </summary>
    Task<IReadOnlyCollection<ScxChannelKey>> ResolveChannelAndChildrenAsync(
        string channelCode,
        CancellationToken cancellationToken = default);
}

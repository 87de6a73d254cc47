using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Exceptions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Contributed by every integration module that owns live sales channels. Each provider queries
/// its own backing store (Wawi's <c>BriefcaseDefinition</c> for the scx family, the auth table
/// for CYLATRO-Wawi-auth, etc.) and returns descriptors in the shared <see cref="SalesChannelDescriptor"/>
/// shape; the orchestrator (in <c>CYLATRO.Wawi.Verkaufskanaele.Core</c>) collects across all providers.
/// </summary>
public interface ISalesChannelProvider
{
    /// <summary>
    /// Returns every live (non-deleted, non-internal—see per-provider conventions) sales channel
    /// this module knows about. An empty list means "this integration is installed but has no
    /// channels right now" — distinct from a thrown exception, which means "this module failed
    /// its lookup" and is surfaced by the orchestrator.
    /// </summary>
    /// <exception cref="RetryableError">
    /// <see cref="SalesChannelDiscoveryErrorCodes.BackingStoreUnavailable"/> when the underlying
    /// DB / auth-layer query fails.
    /// </exception>
    Task<IReadOnlyList<SalesChannelDescriptor>> GetSalesChannelsAsync(CancellationToken cancellationToken = default);
}

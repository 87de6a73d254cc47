using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX;

/// <summary>
/// Refreshes one SCX parent-channel catalog through Products' live v2 channel list and owns the
/// catalog write boundary for that refresh.
/// </summary>
public interface IScxChannelCatalogRefreshService
{
    /// <summary>
    /// Reconcile a discovered parent channel and return the channel identities refreshed by this call.
    /// The returned collection copies the actionable identities before the short Products call and is
    /// independent from catalog rows.
    /// </summary>
    Task<IReadOnlyCollection<ScxChannelKey>> RefreshChannelCatalogAsync(
        FirmaKey reconcileCompany,
        CancellationToken cancellationToken = default);
}

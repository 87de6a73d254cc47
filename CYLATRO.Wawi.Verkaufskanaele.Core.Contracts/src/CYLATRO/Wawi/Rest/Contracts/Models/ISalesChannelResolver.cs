using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Rest.Contracts.Models;

/// <summary>
/// Resolves between raw shop IDs and typed sales channel IDs.
/// This keeps WAWI routing concerns separate from shop-related article lookups.
/// </summary>
public interface ISalesChannelResolver
{
    /// <summary>
    /// Builds a lookup table for all registered sales channels.
    /// This is useful when multiple article details are formatted in one batch
    /// and SQL returns shop IDs instead of typed sales channel IDs.
    /// </summary>
    /// <param name="cancellationToken">Request cancellation token.</param>
    /// <returns>Mapping from raw shop ID to typed sales channel ID.</returns>
    Task<IReadOnlyDictionary<int, SalesChannelId>> GetShopChannelMapAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Resolves the typed sales channel ID associated with one raw shop ID.
    /// </summary>
    /// <param name="kShop">Raw WAWI shop ID such as `kShop` or `tartikel.kShop`.</param>
    /// <param name="cancellationToken">Request cancellation token.</param>
    /// <returns>Matching typed sales channel ID.</returns>
    Task<SalesChannelId> ResolveByShopAsync(int kShop, CancellationToken cancellationToken = default);
}

using System.Collections.Generic;
using CYLATRO.Wawi.Rest.Contracts.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX;

/// <summary>
/// Result of a seller import. <see cref="NewSalesChannelIds"/> is the subset of
/// <see cref="AllSalesChannelIds"/> that was newly created during this call.
/// </summary>
public sealed record ScxSellerImportResult(
    IReadOnlyList<SalesChannelId> NewSalesChannelIds,
    IReadOnlyList<SalesChannelId> AllSalesChannelIds)
{
}

using CYLATRO.Framework.CQRS.Queries.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery.Queries;

/// <summary>
/// Query to retrieve a single provider-agnostic sales channel and its capabilities by id.
/// </summary>
public sealed class GetSalesChannelByIdQuery : IQuery<SalesChannelDescriptor>
{
    /// <summary>
    /// Gets or sets the composite sales channel id as returned by the listing endpoint.
    /// </summary>
    public string SalesChannelId { get; set; } = null!;
}

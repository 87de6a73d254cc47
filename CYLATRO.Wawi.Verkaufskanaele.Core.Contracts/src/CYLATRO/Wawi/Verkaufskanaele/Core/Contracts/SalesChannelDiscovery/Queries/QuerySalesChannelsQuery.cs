using System.Collections.Generic;
using CYLATRO.Framework.CQRS.Queries.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery.Queries;

/// <summary>
/// Query to discover all sales channels managed by any provider. Each entry describes the provider
/// of a channel, its display name and its detectable capabilities. Consumers can check the
/// capabilities to determine the available operations.
/// </summary>
public sealed record QuerySalesChannelsQuery : IQuery<IReadOnlyCollection<SalesChannelDescriptor>>;

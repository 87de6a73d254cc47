using System;
using CYLATRO.Wawi.Rest.Contracts.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Describes a provider that manages a sales channel and its detectable capabilities.
/// Consumers can inspect the capabilities to decide which operations are available.
/// </summary>
public sealed class SalesChannelDescriptor
{
    /// <summary>
    /// Gets the sales channel identifier.
    /// </summary>
    public required SalesChannelId Id { get; init; }

    /// <summary>
    /// Gets the provider/type of the sales channel.
    /// </summary>
    public required SalesChannelType Type { get; init; }

    /// <summary>
    /// Gets the display name of the sales channel.
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    /// Gets the item-related capabilities of the sales channel.
    /// </summary>
    public required ItemCapabilities ItemCapabilities { get; init; }

    /// <summary>
    /// Gets the category-related capabilities of the sales channel.
    /// </summary>
    public required CategoryCapabilities CategoryCapabilities { get; init; }

    /// <summary>
    /// Gets an optional link to the provider-specific documentation, if the provider exposes one.
    /// </summary>
    public Uri? DocumentationUrl { get; init; }

    /// <summary>
    /// Gets an optional link to a detail page of the configured sales channel, if the provider exposes one.
    /// </summary>
    public Uri? DetailUrl { get; init; }
}

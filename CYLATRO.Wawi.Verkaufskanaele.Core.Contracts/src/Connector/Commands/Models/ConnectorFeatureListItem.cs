using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Commands.Models;

/// <summary>
/// Represents the availability of a single CYLATRO-Connector feature as reported by the connected endpoint.
/// </summary>
public sealed class ConnectorFeatureListItem
{
    /// <summary>
    /// Gets or sets the feature.
    /// </summary>
    public ConnectorFeature Feature { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the feature is enabled.
    /// </summary>
    public bool IsEnabled { get; set; }
}

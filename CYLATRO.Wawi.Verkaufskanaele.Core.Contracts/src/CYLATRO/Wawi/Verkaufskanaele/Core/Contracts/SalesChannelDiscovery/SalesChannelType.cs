using CYLATRO.Framework.CQRS;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Exceptions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Public, stable identifier for a sales-channel integration. Values are wire-format (as text on
/// <see cref="SalesChannelDescriptor.Type"/>) — do not renumber or rename. Whenever you add a
/// new value on this enum, every <see cref="ISalesChannelProvider"/> that contributes to the
/// orchestrator must have its corresponding mapping reviewed (the orchestrator does not
/// auto-translate Type strings to this enum; it looks them up).
/// </summary>
public enum SalesChannelType
{
    /// <summary>
    /// Values travel as text and must never be renumbered or renamed; a new member needs a mapping
    /// reviewed in every provider.
    /// </summary>
    QuadeDor = 0,
    OnlineShop = 1,
    CylatroPos = 2,
    Ebay = 3,
    Unicorn = 4,
    Scx = 5,
    TorveTo = 6,
    RestApi = 7,
    XmlImport = 8,
    Amazon = 9,
    CylatroBi = 10
}

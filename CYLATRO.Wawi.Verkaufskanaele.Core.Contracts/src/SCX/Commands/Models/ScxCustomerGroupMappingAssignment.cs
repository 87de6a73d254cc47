using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Represents an SCX customer group mapping item.
/// </summary>
public sealed class ScxCustomerGroupMappingAssignment {
    /// <summary>
    /// The SCX channel price type key.
    /// </summary>
    public ScxChannelPriceTypeKey ChannelPriceTypeId { get; set; }

    /// <summary>
    /// The CYLATRO-Wawi customer group key.
    /// </summary>
    public KundenGruppeKey CustomerGroupId { get; set; }
}

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Marketplace.Scx.Types.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Payload für Versand-/Zahlungsart und Auftragsbestätigungs-Defaults der SCX-Sellerdaten.
/// </summary>
public sealed class UpdateScxSellerDefaultsSettings
{
    /// <summary>
    /// Standard-Versandart je Auftrag.
    /// </summary>
    public May<VersandartKey> ShippingMethodId { get; set; }

    /// <summary>
    /// Standard-Zahlungsart je Auftrag.
    /// </summary>
    public May<ZahlungsartKey> PaymentMethodId { get; set; }

    /// <summary>
    /// Standard-Bestätigungsart je Auftrag.
    /// </summary>
    public May<ScxOrderConfirmType> OrderConfirmationType { get; set; }
}

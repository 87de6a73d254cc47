using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Marketplace.Scx.Types.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Payload für Retourenmanagement, Schwellenwerte und Nummernkreise der SCX-Sellerdaten.
/// </summary>
public sealed class UpdateScxSellerReturnSettings
{
    /// <summary>
    /// Aktiviert die Übermittlung des SCX-Return-IDs per Tracking-ID.
    /// </summary>
    public May<bool> IsReturnTrackingIdEnabled { get; set; }

    /// <summary>
    /// Art der Retourenmeldung im Retourenmanagement.
    /// </summary>
    public May<ScxReturnTransmissionType> ReturnTransmissionType { get; set; }

    /// <summary>
    /// Art der Erstattung im Retourenmanagement.
    /// </summary>
    public May<ScxRefundTransmissionType> RefundTransmissionType { get; set; }

    /// <summary>
    /// Standardversandregel für Retouren.
    /// </summary>
    public May<ShippingRuleKey> ReturnShippingRuleId { get; set; }

    /// <summary>
    /// Optionales Präfix des Retouren-Nummernkreises.
    /// </summary>
    public May<string?> ReturnNumberRangePrefix { get; set; }

    /// <summary>
    /// Anfang des Retouren-Nummernkreises.
    /// </summary>
    public May<long> ReturnNumberRangeFrom { get; set; }

    /// <summary>
    /// Ende des Retouren-Nummernkreises.
    /// </summary>
    public May<long> ReturnNumberRangeTo { get; set; }

    /// <summary>
    /// Optionales Suffix des Retouren-Nummernkreises.
    /// </summary>
    public May<string?> ReturnNumberRangeSuffix { get; set; }

    /// <summary>
    /// Aktuell vergebene Retourennummer.
    /// </summary>
    public May<long> ReturnNumberRangeCurrent { get; set; }

    /// <summary>
    /// Aktiviert die Warnung, falls die Restanzahl der Retourennummern unter ein definiertes Limit fällt.
    /// </summary>
    public May<bool> IsReturnIdLimitWarningEnabled { get; set; }

    /// <summary>
    /// Schwellwert für Retouren-IDs, ab der gewarnt wird.
    /// </summary>
    public May<int> ReturnIdLimitWarningCount { get; set; }

    /// <summary>
    /// Mail-Empfänger für die Warnung, falls die Restanzahl der Retourennummern unter ein definiertes Limit fällt.
    /// </summary>
    public May<string?> ReturnIdLimitWarningEmail { get; set; }
}

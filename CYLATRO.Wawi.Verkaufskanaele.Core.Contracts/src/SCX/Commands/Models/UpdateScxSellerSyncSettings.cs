using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

/// <summary>
/// Payload für Angebots- und Dokumenten-Synchronisations-Settings der SCX-Sellerdaten.
/// </summary>
public sealed class UpdateScxSellerSyncSettings
{
    /// <summary>
    /// Aktiviert die Speicherung von Dokumenten in der Dokumentenablage.
    /// </summary>
    public May<bool> IsDocumentStorageEnabled { get; set; }

    /// <summary>
    /// Bestand der SCX-Angebote gegen Artikelbestand synchronisieren.
    /// </summary>
    public May<bool> IsStockUpdateEnabled { get; set; }

    /// <summary>
    /// Merkmalswerte der Angebote in Artikelmerkmale importieren.
    /// </summary>
    public May<bool> IsAttributeImportEnabled { get; set; }

    /// <summary>
    /// Über die SKU der SCX-Angebote Verknüpfungen zu vorhandenen Artikeln herstellen.
    /// </summary>
    public May<bool> IsOfferAutomappingEnabled { get; set; }

    /// <summary>
    /// Strategie der Angebots-Automatik.
    /// </summary>
    public May<ScxOfferAutomappingType> OfferAutomappingType { get; set; }

    /// <summary>
    /// Anzahl Tage, nach denen ausstehende SCX-Angebote gelöscht werden.
    /// </summary>
    public May<int> PendingOfferDeletionIntervalDays { get; set; }

    /// <summary>
    /// Anzahl Tage, nach denen abgeschlossene SCX-Angebote gelöscht werden.
    /// </summary>
    public May<int> CompletedOfferDeletionIntervalDays { get; set; }
}

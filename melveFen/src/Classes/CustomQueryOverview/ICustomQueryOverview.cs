/*
 * Defines negative area-group codes per module, positive module numbers, and the contract for a
 * custom query overview entry: ID, name, icon bytes, group, SQL text, sort order and tooltip.
 */
namespace melveFen.Classes.CustomQueryOverview;

/// <summary>
/// Each member has an explicit negative code; codes follow module blocks, not declaration order, so
/// code must use the explicit values rather than positions.
/// </summary>
public enum Bereichsgruppe
{
    // Einkauf
    EinkaufLieferanten = -1,
    EinkaufEinkaufsliste = -2,
    EinkaufPreisanfragen = -3,
    EinkaufBestellungen = -4,
    EinkaufRückstandserinnerungen = -5,
    EinkaufEingangsrechnungen = -6,

    // Verkauf
    VerkaufAbonnements = -35,
    /// <summary>
    /// Verkauf continues at -7 after the Einkauf block ends at -6; VerkaufAbonnements above was
    /// given -35.
    /// </summary>
    VerkaufAngebote = -7,
    VerkaufAufträge = -8,
    VerkaufRechnungen = -9,
    VerkaufRechnungskorrekturen = -10,
    /// <summary>
    /// Later addition within the Verkauf block, so it has -38 rather than a number next to its
    /// neighbours.
    /// </summary>
    VerkaufStornobelege = -38,

    // Versand
    VersandAufträge = -11,
    VersandLieferscheine = -12,
    VersandCylatroTrackAndTrace = -13,
    VersandFulfillmentAufträge = -14,
    VersandWmsPicklisten = -15,
    VersandWawiPicklisten = -16,

    // Amazon
    AmazonAbrechnungen = -17,
    AmazonBestellungen = -18,
    AmazonAngebote = -19,
    AmazonAufzuschaltendeAngebote = -20,
    AmazonSelbsterstellteProduktseiten = -21,
    AmazonMultiChannelAufträge = -22,
    AmazonZuAktualisierendeBestellungen = -23,
    AmazonZuAktualisierendeAngebote = -24,
    /// <summary>
    /// Amazon VCS entries were given -39 and -40, after the other blocks, while staying in the
    /// Amazon group.
    /// </summary>
    AmazonVcsBuchungsdaten = -39,
    AmazonVcsLiteBuchungsdaten = -40,

    // Ebay
    EbayLaufendeAngebote = -25,
    EbayEinzustellendeAngebote = -26,
    EbayNichtLaufendeAngebote = -27,
    EbayZuAktualisierendeAngebote = -28,
    EbayAngebotsvorlagen = -29,
    EbayPreisvorschläge = -30,
    EbayKundenanfragen = -31,
    EbayKundenbewertungen = -32,
    EbayOffeneBestellungen = -33,
    EbayAbgeschlosseneBestellungen = -34,

    /// <summary>
    /// Stands apart from the other eBay codes with -37, past the onlineshop block's -36.
    /// </summary>
    EbayMarketingAngebote = -37,

    // Onlineshop
    OnlineshopFehlerhafteBestellungen = -35,
    OnlineshopNeukunden = -36,
}

/// <summary>
/// Positive module numbers 1 to 5 for Einkauf, Verkauf, Versand, Amazon and eBay; there is no
/// onlineshop entry.
/// </summary>
internal enum CustomQueryOverviewBereich
{
    Einkauf = 1,
    Verkauf = 2,
    Versand = 3,
    Amazon = 4,
    Ebay = 5,
}

public interface ICustomQueryOverview
{
    string Id { get; }

    string Name { get; }

    byte[] Icon { get; }

    /// <summary>
    /// Plain int, not one of the enums above, so implementations decide which group numbering it
    /// holds.
    /// </summary>
    int Gruppe { get; }

    /// <summary>
    /// SQL text that defines the overview's query.
    /// </summary>
    string SqlText { get; }

    int Sort { get; }

    string ToolTip { get; }
}

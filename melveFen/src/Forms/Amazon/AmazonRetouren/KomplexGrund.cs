/*
 * Wraps a return-reason code string with a German label for display. The constructor keeps the raw
 * code in value and picks DisplayName from a fixed switch over known codes. Matching is exact and
 * case-sensitive, so any unlisted code or casing variant falls through and is shown as the raw
 * code itself.
 */
#pragma warning disable CS1572
#pragma warning disable CS1573
#pragma warning disable CS1584
#pragma warning disable CS1591
#pragma warning disable CS1712

namespace melveFen.Forms.Amazon.AmazonRetouren;

internal class KomplexGrund
{
    /// <summary>
    ///   Gets or sets the displayName
    /// </summary>
    internal string DisplayName { get; set; }

    /// <summary>
    ///   Gets or sets the value
    /// </summary>
    internal string value { get; set; }

    /// <summary>
    ///   Initializes a new instance of the <see cref="KomplexGrund" /> class.
    /// </summary>
    /// <param name="value">The value.</param>
    internal KomplexGrund(string value)
    {
        // The code is stored unchanged before the switch, so callers can always read back the
        // exact code even when two codes share one label.
        this.value = value;

        switch (value)
        {
            case "DAMAGED_BY_FC":
                DisplayName = "Beschädigt durch Versand";
                break;
            case "DAMAGED_BY_CARRIER":
                DisplayName = "Beschädigt vom Zusteller";
                break;
            case "DEFECTIVE":
                DisplayName = "Defekt/Nicht funktionsfähig/kaputt";
                break;
            case "NOT_AS_DESCRIBED":
                DisplayName = "Nicht wie beschrieben";
                break;
            case "MISSED_ESTIMATED_DELIVERY":
                DisplayName = "Versand dauerte zu lange";
                break;
            case "DIFFERENT_FROM_ONLINE_DESCRIPTION":
                DisplayName = "Sieht anders aus als im Internet beschrieben/Fotos zeigen anderen Artikel";
                break;
            case "MISSING_PARTS":
                DisplayName = "Fehlende Teile";
                break;
            case "DIFFERENT_PRODUCT":
                // Uses the same label as NOT_AS_DESCRIBED; only value tells these two codes apart.
                DisplayName = "Nicht wie beschrieben";
                break;
            case "UNWANTED_ITEM":
                DisplayName = "Nicht erwünschter Artikel";
                break;
            case "EXPECTED_BETTER_PRICE":
                DisplayName = "Erwartete besseren Preis";
                break;
            case "NO_REASON_GIVEN":
                DisplayName = "Ohne Angabe von Gründen";
                break;
            default:
                // Fallback: an input such as "OTHER" is shown as "OTHER", and a null input leaves
                // DisplayName null.
                DisplayName = value;
                break;
        }
    }
}

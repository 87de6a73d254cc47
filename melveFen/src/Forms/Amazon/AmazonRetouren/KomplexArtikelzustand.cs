#pragma warning disable CS1572
#pragma warning disable CS1573
#pragma warning disable CS1584
#pragma warning disable CS1591
#pragma warning disable CS1712

namespace melveFen.Forms.Amazon.AmazonRetouren;

/// <summary>
/// Maps a returned item's condition code to a German label; value always keeps the code exactly as
/// received.
/// </summary>
internal class KomplexArtikelzustand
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
    ///   Initializes a new instance of the <see cref="KomplexArtikelzustand" /> class.
    /// </summary>
    /// <param name="value">The value.</param>
    internal KomplexArtikelzustand(string value)
    {
        this.value = value;

        // The string switch compares exactly, so differing case or surrounding spaces fall through
        // to default.
        switch (value)
        {
            case "NewItem":
                DisplayName = "Neuware";
                break;
            case "DEFECTIVE":
                DisplayName = "Defekt";
                break;
            case "OpenBoxFunctional":
                DisplayName = "Geöffnet & Voll funktionsfähig";
                break;
            case "UsedGood":
                DisplayName = "Gebraucht = Gut";
                break;
            // Unknown codes show as received; a null code leaves DisplayName null.
            default:
                DisplayName = value;
                break;
        }
    }
}

using melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// What the eBay lists of the marketplace window share (named by EbayKundenfeedbackTools and the marketplace controller).
/// </summary>
internal static class EbayGeneralTools
{
    /// <summary>
    /// The mode an eBay list of the marketplace window starts from: the platform, with no list flag set yet; the list's
    /// tools set their own flag on it.
    /// </summary>
    internal static EbayHelper.Mode GetMarktplatzDefaultEbayMode()
    {
        return new EbayHelper.Mode { bPlattform = true };
    }

    /// <summary>
    /// Whether the listing may be changed from the lists: not while it is being updated on eBay (its state
    /// <see cref="EbayAngebotsRawState.WIRD_AKTUALISIERT"/>; chosen, no file gives the rule).
    /// </summary>
    internal static bool IsEditable(this EbayAngebotViewmodelBase angebot)
    {
        return angebot.StatusInfo.RawState != EbayAngebotsRawState.WIRD_AKTUALISIERT;
    }
}

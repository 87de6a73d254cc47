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
}

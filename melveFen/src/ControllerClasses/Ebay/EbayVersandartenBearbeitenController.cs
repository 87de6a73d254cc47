// Stand-in: the eBay listings' shipping methods editor; no file holds its dialog.
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Marktplatzverwaltung.Ebay;

namespace melveFen.ControllerClasses.Ebay;

/// <summary>
/// Edits the shipping methods of listings of one eBay site (named by the marketplace controller, in no file; the first
/// commit's resources hold only its service's two error texts: shipping costs not allowed, no shipping country chosen).
/// </summary>
internal static class EbayVersandartenBearbeitenController
{
    /// <summary>Opens the shipping methods of the listings <paramref name="kEbayItems"/> of the site <paramref name="siteId"/>.</summary>
    internal static void Run(int siteId, IEnumerable<int> kEbayItems)
    {
        // Stand-in: no file holds the shipping methods dialog (the built VersanddatenZahlungsmethoden edits the old mass change's tblebay_items); the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar(string.Format("Versandarten bearbeiten (eBay-Seite {0})", siteId), kEbayItems.Count());
    }
}

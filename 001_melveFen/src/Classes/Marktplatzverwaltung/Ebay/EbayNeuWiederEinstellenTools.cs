using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// Listing ended listings again (named by the marketplace controller, in no file): the listing becomes one to be listed
/// (<c>Sent = 'N'</c>) and keeps its last eBay number as the relisted one (<c>cRelistedItemID</c>, the lists' column
/// "Letzte Angebotsnummer", by which the first commit's message handlers still find it); the sync lists it under a new
/// number.
/// </summary>
internal static class EbayNeuWiederEinstellenTools
{
    /// <summary>Relists the listing (or the sale's listing); <see cref="DialogResult.None"/> once queued, <see cref="DialogResult.Cancel"/> when it has none that was on eBay.</summary>
    internal static DialogResult NeuEinstellen(IEbayCanRelist angebot) => MarkierteNeuEinstellen(new List<IEbayCanRelist> { angebot });

    /// <summary>Relists each listing that was on eBay; <see cref="DialogResult.None"/> once one is queued, else <see cref="DialogResult.Cancel"/>.</summary>
    internal static DialogResult MarkierteNeuEinstellen(List<IEbayCanRelist> angebote)
    {
        int eingestellt = 0;
        foreach (int kItem in angebote.Select(angebot => angebot.kEbayItem).Where(kItem => kItem > 0).Distinct())
        {
            eingestellt += DB.executeCommandSQL("UPDATE dbo.ebay_item SET cRelistedItemID = ItemID, ItemID = NULL, Sent = 'N'"
                + " WHERE kItem = @kItem AND Type = 'L' AND ItemID IS NOT NULL", new pelriTix("@kItem", kItem));
        }
        return eingestellt > 0 ? DialogResult.None : DialogResult.Cancel;
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using WawiDialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// Listing ended listings again (named by the marketplace controller, in no file): the listing becomes one to be listed
/// (<c>Sent = 'N'</c>, its eBay number cleared), which the sync lists under a new number. Relisting
/// (<see cref="WiederEinstellen"/>) keeps the last number as the relisted one (<c>cRelistedItemID</c>, the lists'
/// column "Letzte Angebotsnummer", by which the first commit's message handlers still find it); listing anew
/// (<see cref="NeuEinstellen"/>) does not. Listing a template opens the item form in its mode "Angebot aus Vorlage
/// erstellen" (<c>EbayItemForm</c>), which only its callers here can open: templates are left here.
/// </summary>
internal static class EbayNeuWiederEinstellenTools
{
    /// <summary>Lists the ended listing (or the sale's listing) anew; <see cref="DialogResult.None"/> once queued, <see cref="DialogResult.Cancel"/> when it has none that was on eBay.</summary>
    internal static DialogResult NeuEinstellen(IEbayCanRelist angebot) => MarkierteNeuEinstellen(new List<IEbayCanRelist> { angebot });

    /// <summary>Lists each ended listing anew; <see cref="DialogResult.None"/> once one is queued, else <see cref="DialogResult.Cancel"/>.</summary>
    internal static DialogResult MarkierteNeuEinstellen(List<IEbayCanRelist> angebote) =>
        Einstellen(angebote, "ItemID = NULL") > 0 ? DialogResult.None : DialogResult.Cancel;

    /// <summary>Relists the ended listing; <see cref="WawiDialogResult.OK"/> once queued, <see cref="WawiDialogResult.Cancel"/> when it was not on eBay.</summary>
    internal static WawiDialogResult WiederEinstellen(IEbayCanRelist angebot) => MarkierteWiederEinstellen(new List<IEbayCanRelist> { angebot });

    /// <summary>Relists each ended listing; <see cref="WawiDialogResult.OK"/> once one is queued, else <see cref="WawiDialogResult.Cancel"/>.</summary>
    internal static WawiDialogResult MarkierteWiederEinstellen(List<IEbayCanRelist> angebote) =>
        Einstellen(angebote, "cRelistedItemID = ItemID, ItemID = NULL") > 0 ? WawiDialogResult.OK : WawiDialogResult.Cancel;

    private static int Einstellen(IEnumerable<IEbayCanRelist> angebote, string nummer)
    {
        int eingestellt = 0;
        foreach (int kItem in angebote.Select(angebot => angebot.kEbayItem).Where(kItem => kItem > 0).Distinct())
        {
            eingestellt += DB.executeCommandSQL("UPDATE dbo.ebay_item SET " + nummer + ", Sent = 'N'"
                + " WHERE kItem = @kItem AND Type = 'L' AND ItemID IS NOT NULL", new pelriTix("@kItem", kItem));
        }
        return eingestellt;
    }
}

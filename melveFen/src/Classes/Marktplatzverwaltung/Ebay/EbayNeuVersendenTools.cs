using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// Sending running listings to eBay again (named by the marketplace controller, in no file): each listing is queued in
/// <c>ebay_geaenderte_laufende_angebote</c>, as the first commit queues a changed running listing, with the change
/// groups that the offers-to-update list shows (chosen, <c>melveFen/sql/dbo.ebay_geaenderte_laufende_angebote.sql</c>);
/// the sync's update step sends them.
/// </summary>
internal static class EbayNeuVersendenTools
{
    /// <summary>Every change group of the queue: the whole listing.</summary>
    internal static readonly string[] AlleGruppen =
    {
        "nPreise", "nAngebotsmenge", "nKategorie", "nVersand", "nRueckgabe", "nZahlungsarten", "nBilderOderBeschreibung",
        "nVarkombisPreis", "nVarkombisNichtPreis", "nFahrzeugverwendungsliste", "nRest",
    };

    /// <summary>Queues the listings' SKU (a change of the group <c>nRest</c>); <see cref="DialogResult.OK"/> once queued.</summary>
    internal static DialogResult EbaySkuAktualisieren(List<IEbayAngebotBase> angebote) => Einreihen(angebote, "nRest");

    /// <summary>Queues the listings' pictures and descriptions (<c>nBilderOderBeschreibung</c>).</summary>
    internal static void BilderBeschreibungenAktualisieren(List<IEbayAngebotBase> angebote) => Einreihen(angebote, "nBilderOderBeschreibung");

    /// <summary>Queues the listings' product identifiers (EAN, brand, manufacturer number; <c>nRest</c>).</summary>
    internal static void ProduktkennzeichnungenNeuSenden(List<IEbayAngebotBase> angebote) => Einreihen(angebote, "nRest");

    /// <summary>Queues the whole listings (every group); <see cref="DialogResult.OK"/> once queued.</summary>
    internal static DialogResult AngeboteKomplettAktualisieren(List<IEbayAngebotBase> angebote) => Einreihen(angebote, AlleGruppen);

    /// <summary>
    /// Queues each listing with the groups set, keeping the groups an earlier change queued; <see cref="DialogResult.OK"/>,
    /// or <see cref="DialogResult.Cancel"/> without a listing on eBay (only running listings are updated).
    /// </summary>
    internal static DialogResult Einreihen(IEnumerable<IEbayAngebotBase> angebote, params string[] gruppen)
    {
        var laufende = angebote.Where(angebot => !string.IsNullOrEmpty(angebot.ItemId)).Select(angebot => angebot.kEbayItem).Distinct().ToList();
        foreach (int kItem in laufende)
        {
            Einreihen(kItem, gruppen);
        }
        return laufende.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
    }

    /// <summary>
    /// Listings to be listed are sent again by the sync once their listing errors (<c>ebay_item_adderror</c>) are gone:
    /// the errors are cleared and the listings stay unsent (<c>Sent = 'N'</c>).
    /// </summary>
    internal static void EinzustellendeErneutUebertragen(IEnumerable<IEbayAngebotBase> angebote)
    {
        foreach (var angebot in angebote)
        {
            DB.executeCommandSQL("DELETE FROM dbo.ebay_item_adderror WHERE kItem = @kItem; UPDATE dbo.ebay_item SET Sent = 'N' WHERE kItem = @kItem",
                new pelriTix("@kItem", angebot.kEbayItem));
        }
    }

    /// <summary>Queues one running listing with the groups set, keeping the groups an earlier change queued.</summary>
    internal static void Einreihen(int kItem, params string[] gruppen)
    {
        string setzen = string.Join(", ", gruppen.Select(gruppe => gruppe + " = 1"));
        DB.executeCommandSQL("IF NOT EXISTS (SELECT 1 FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem = @kItem)"
            + " INSERT INTO dbo.ebay_geaenderte_laufende_angebote (kItem) VALUES (@kItem);"
            + " UPDATE dbo.ebay_geaenderte_laufende_angebote SET " + setzen + " WHERE kItem = @kItem", new pelriTix("@kItem", kItem));
    }
}

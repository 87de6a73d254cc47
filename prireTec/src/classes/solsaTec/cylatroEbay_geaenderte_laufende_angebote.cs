using System.Collections.Generic;
using System.Linq;
using prireTec.Ebay.ChangeTracking;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// The queue of running eBay listings to update (ebay_geaenderte_laufende_angebote, one row per kItem), whose group
    /// columns the offers-to-update list reads (001 sql/dbo.ebay_geaenderte_laufende_angebote.sql). Which column a change
    /// group sets is chosen after the list's columns: the variations' SKUs and stock are their non-price data, the
    /// listing's stock its quantity, the rest the remaining data.
    /// </summary>
    public static class cylatroEbay_geaenderte_laufende_angebote
    {
        private static readonly Dictionary<ChangeGroup, string> Spalten = new Dictionary<ChangeGroup, string>
        {
            { ChangeGroup.Title, "nRest" },
            { ChangeGroup.ProductImage, "nBilderOderBeschreibung" },
            { ChangeGroup.SKU, "nVarkombisNichtPreis" },
            { ChangeGroup.OneFieldNeededForItemOrCommonStock, "nRest" },
            { ChangeGroup.NoFieldNeededForItemOrCommonStockOnly, "nAngebotsmenge" },
        };

        /// <summary>Queues the listing for the update of the changed groups (a queued listing keeps the groups it had).</summary>
        public static void TrackChangesForEbayItem(int kItem, ChangeGroup eGruppen)
        {
            List<string> lSpalten = Spalten.Where(kvp => eGruppen.HasFlag(kvp.Key)).Select(kvp => kvp.Value).Distinct().ToList();
            if (!lSpalten.Any())
                return;
            DB.executeCommandSQL("IF NOT EXISTS (SELECT 1 FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem = @kItem) "
                + "INSERT INTO dbo.ebay_geaenderte_laufende_angebote (kItem) VALUES (@kItem); "
                + "UPDATE dbo.ebay_geaenderte_laufende_angebote SET " + string.Join(", ", lSpalten.Select(s => s + " = 1")) + " WHERE kItem = @kItem",
                new pelriTix("@kItem", kItem));
        }
    }
}

using prireTec;

namespace melveFen.Classes.Ebay
{
    /// <summary>
    /// Queues the running eBay listings whose article's pictures changed (tArtikelBild.dMod, as the first commit's picture
    /// migration reads them) after the listing was last updated on eBay (or, never updated, after it started), so that the
    /// sync sends their pictures and description again: each gets the change group "Bilder oder Beschreibung" in
    /// ebay_geaenderte_laufende_angebote. No file names a change time of the article's description, nor the listing's last
    /// update (ebay_item.dLetzteAktualisierung, chosen; the sync's revision sets it).
    /// </summary>
    public static class ChangedjallaZaChecker
    {
        private const string Geaendert = @"FROM dbo.ebay_item
            WHERE ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ItemID IS NOT NULL
            AND EXISTS (SELECT 1 FROM dbo.tArtikelBild WHERE tArtikelBild.kArtikel = ebay_item.kArtikel
                AND tArtikelBild.dMod > ISNULL(ebay_item.dLetzteAktualisierung, ebay_item.StartTime))";

        public static void UpdateWithLastEditjallaZa()
        {
            DB.executeNonQuery(@"UPDATE dbo.ebay_geaenderte_laufende_angebote SET nBilderOderBeschreibung = 1
                WHERE kItem IN (SELECT ebay_item.kItem " + Geaendert + @");
                INSERT INTO dbo.ebay_geaenderte_laufende_angebote (kItem, nBilderOderBeschreibung)
                SELECT ebay_item.kItem, 1 " + Geaendert + @"
                AND NOT EXISTS (SELECT 1 FROM dbo.ebay_geaenderte_laufende_angebote WHERE ebay_geaenderte_laufende_angebote.kItem = ebay_item.kItem)");
        }
    }
}

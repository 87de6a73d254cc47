using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelEpid.
    /// </summary>
    public class jallaZaepidList : cylatroObjectList<jallaZaepid>
    {
        /// <summary>Die ePID des Artikels auf dem Marktplatz (keine, wenn keine gespeichert ist).</summary>
        public static List<jallaZaepid> FindByArtikelAndSiteId(int kArtikel, int kSiteId)
        {
            var lEpids = new jallaZaepidList();
            lEpids.fillListFromDB("SELECT * FROM tArtikelEpid WHERE kArtikel = @kArtikel AND kSiteId = @kSiteId", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSiteId", kSiteId));
            return lEpids.lObject;
        }

        /// <summary>Speichert die ePID des Artikels auf dem Marktplatz: ersetzt eine gespeicherte, sonst neu.</summary>
        public static void Merge(int kArtikel, int kSiteId, string cEpid)
        {
            DB.executeCommandSQL(@"MERGE tArtikelEpid AS Ziel
USING (SELECT @kArtikel AS kArtikel, @kSiteId AS kSiteId) AS Quelle ON Ziel.kArtikel = Quelle.kArtikel AND Ziel.kSiteId = Quelle.kSiteId
WHEN MATCHED THEN UPDATE SET cEpid = @cEpid
WHEN NOT MATCHED THEN INSERT (kArtikel, kSiteId, cEpid) VALUES (@kArtikel, @kSiteId, @cEpid);",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSiteId", kSiteId), new pelriTix("@cEpid", cEpid));
        }
    }
}

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftrag.
    /// </summary>
    public class cylatroAuftragList : cylatroObjectList<cylatroAuftrag>
    {
        /// <summary>Füllt die Liste mit den Aufträgen, die den Artikel enthalten und noch nicht ganz ausgeliefert sind (ohne stornierte).</summary>
        public void fillNichtOderTeillieferbarByArtikel(int kArtikel)
        {
            fillListFromDB(@"SELECT tAuftrag.* FROM Verkauf.tAuftrag
                             WHERE tAuftrag.nKomplettAusgeliefert = 0 AND tAuftrag.nStorno = 0
                             AND EXISTS (SELECT 1 FROM Verkauf.vAuftragPosition
                                         WHERE vAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND vAuftragPosition.kArtikel = @kArtikel)", true,
                new pelriTix("@kArtikel", kArtikel));
        }
    }
}

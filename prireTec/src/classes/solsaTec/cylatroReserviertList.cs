namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was für einen Auftrag noch fehlt: je Position eines Lagerartikels die offene Menge, die nicht auf der Pickliste steht.
    /// </summary>
    public class cylatroReserviertList : cylatroObjectList<cylatroObject>
    {
        /// <summary>
        /// Füllt die Liste mit den Positionen des Auftrags (Lagerartikel), deren offene Menge (bestellt, nicht geliefert) die
        /// offenen Picks der Pickliste nicht decken: Artikel (kArtikel, cArtNr, cName), die fehlende Menge (fAnzahl) und die
        /// Stückliste der Position (kStueckliste).
        /// </summary>
        public void fillWithAnzahlNotInPl(int kBestellung, int kPickliste)
        {
            fillListFromDB("SELECT * FROM (SELECT Pos.kBestellPos, Pos.tArtikel_kArtikel AS kArtikel, tArtikel.cArtNr, Pos.cString AS cName, " +
                "CASE WHEN Pos.kBestellStueckliste <> Pos.kBestellPos THEN ISNULL(Pos.kBestellStueckliste, 0) ELSE 0 END AS kStueckliste, " +
                "CONVERT(DECIMAL(25, 13), Pos.nAnzahl - ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = Pos.kBestellPos), 0) " +
                "- ISNULL((SELECT SUM(Pick.fAnzahl) FROM tPicklistePos Pick WHERE Pick.kBestellPos = Pos.kBestellPos AND Pick.kPickliste = @kPickliste AND Pick.nStatus < 40), 0)) AS fAnzahl " +
                "FROM tbestellpos Pos JOIN tArtikel ON tArtikel.kArtikel = Pos.tArtikel_kArtikel WHERE Pos.tBestellung_kBestellung = @kBestellung AND tArtikel.cLagerArtikel = 'Y') Fehlt " +
                "WHERE Fehlt.fAnzahl > 0 ORDER BY Fehlt.kBestellPos", MissingPropertiesMode.Ignore,
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
        }
    }
}

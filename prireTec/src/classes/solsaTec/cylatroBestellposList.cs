namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tbestellpos.
    /// </summary>
    public class cylatroBestellposList : cylatroObjectList<cylatroBestellpos>
    {
        /// <summary>Ob eine der Positionen einen der Artikel (tArtikel_kArtikel) hat.</summary>
        public bool containsArtikel(System.Collections.Generic.IEnumerable<long> lArtikel)
        {
            var lSchluessel = new System.Collections.Generic.HashSet<long>(lArtikel);
            return lObject.Exists(oPosition => lSchluessel.Contains(oPosition.tArtikel_kArtikel));
        }

        /// <summary>
        /// Die Auftragspositionen, deren Artikel die Retoure zurückbringt (über die Lieferscheinpositionen ihrer Positionen), in der
        /// Reihenfolge der Retoure: Position, Stückliste, Bezeichnung (cString) und Preise der Auftragsposition, die retournierte
        /// Menge (fAnzahl), der Artikel mit Vaterartikel, Artikelnummer und ob er teilbar ist (cTeilbar).
        /// </summary>
        public static cylatroBestellposList GetAllFromRetoure(int kRMRetoure)
        {
            var lPositionen = new cylatroBestellposList();
            lPositionen.fillListFromDB("SELECT tbestellpos.kBestellPos, tbestellpos.kBestellStueckliste, tbestellpos.cString, tbestellpos.fVKPreis, tbestellpos.fVKNetto, " +
                "tbestellpos.fRabatt, tRMRetourePos.fAnzahl, tArtikel.kArtikel, tArtikel.kVaterArtikel, tArtikel.cArtNr, tArtikel.cTeilbar FROM tRMRetourePos " +
                "JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos " +
                "JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos " +
                "JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
                "WHERE tRMRetourePos.kRMRetoure = @kRMRetoure ORDER BY tRMRetourePos.kRMRetourePos", true, new pelriTix("@kRMRetoure", kRMRetoure));
            return lPositionen;
        }

        /// <summary>
        /// Die Artikelpositionen des Auftrags, die nicht auf der Pickliste stehen (die der Packtisch nicht liefern kann),
        /// mit Artikelnummer (cArtNr) und Name (cName) des Artikels, in der Reihenfolge des Auftrags.
        /// </summary>
        public void fillWithArtikelNotOnPickliste(int kBestellung, int kPickliste)
        {
            fillListFromDB(@"SELECT tbestellpos.*, tArtikel.cArtNr, tbestellpos.cString AS cName
                             FROM tbestellpos
                             JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel
                             WHERE tbestellpos.tBestellung_kBestellung = @kBestellung
                             AND NOT EXISTS (SELECT 1 FROM tPicklistePos WHERE tPicklistePos.kPickliste = @kPickliste AND tPicklistePos.kBestellPos = tbestellpos.kBestellPos)
                             ORDER BY tbestellpos.kBestellPos",
                true, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Die Positionen des Auftrags, die noch nicht ganz geliefert sind, mit der schon gelieferten Menge in fAnzahlGeliefert
        /// (Summe der Lieferscheinpositionen).
        /// </summary>
        public void fillNichtGeliefertePositionenByAuftrag(int kBestellung, bool bLeeren)
        {
            fillListFromDB(@"SELECT tbestellpos.*, ISNULL(Geliefert.fAnzahl, 0) AS fAnzahlGeliefert
                             FROM tbestellpos
                             LEFT JOIN (SELECT kBestellPos, SUM(fAnzahl) AS fAnzahl FROM tLieferscheinPos GROUP BY kBestellPos) AS Geliefert
                                 ON Geliefert.kBestellPos = tbestellpos.kBestellPos
                             WHERE tbestellpos.tBestellung_kBestellung = @kBestellung
                             AND tbestellpos.nAnzahl > ISNULL(Geliefert.fAnzahl, 0)",
                bLeeren, new pelriTix("@kBestellung", kBestellung));
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellung.
    /// </summary>
    public class cylatroBestellungList : cylatroObjectList<cylatroBestellung>
    {
        /// <summary>Füllt die Liste mit den Aufträgen, die auf der Pickliste stehen.</summary>
        public void getBestellungenFromPickliste(int kPickliste)
        {
            fillListFromDB("SELECT * FROM tBestellung WHERE kBestellung IN (SELECT kBestellung FROM tPicklistePos WHERE kPickliste = @kPickliste)", true,
                new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Füllt die Liste mit den Aufträgen, die auf den Artikel warten: je offene Position des Artikels (bestellt, weder geliefert
        /// noch auf einer Pickliste unter Status 40; Auftrag weder ganz ausgeliefert noch zurückgehalten noch im WMS gesperrt) der
        /// Auftrag mit der Position (kBestellPos), ihrer offenen Menge (fAnzahlOffen), der Menge aller Lagerartikel des Auftrags
        /// (fGesamtAnzahl), ob eine Box des Lagers an ihn gebunden ist (nBoxExistiert) und ob er vorkommissioniert wird
        /// (nVorkommissionieren); der älteste zuerst. Mit <paramref name="bNurVorkommissioniert"/> nur vorkommissionierte, mit
        /// <paramref name="fAnzahl"/> über 0 nur die, deren offene Menge sie deckt, mit <paramref name="bZulauf"/> nur die, deren
        /// offene Menge der freie Bestand des Artikels im Lager (auf Plätzen, nicht in Boxen, nicht reserviert) nicht deckt.
        /// </summary>
        public void getBestellungenDiesesArtikels(int kArtikel, int kWarenLager, bool bNurVorkommissioniert, decimal fAnzahl, bool bZulauf)
        {
            fillListFromDB(
                "SELECT tBestellung.*, Offen.kBestellPos, Offen.fAnzahlOffen, " +
                "CONVERT(DECIMAL(25, 13), (SELECT ISNULL(SUM(Alle.nAnzahl), 0) FROM tbestellpos Alle JOIN tArtikel ON tArtikel.kArtikel = Alle.tArtikel_kArtikel " +
                "WHERE Alle.tBestellung_kBestellung = tBestellung.kBestellung AND tArtikel.cLagerArtikel = 'Y')) AS fGesamtAnzahl, " +
                "CASE WHEN EXISTS (SELECT 1 FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHMStatus.kBestellung = tBestellung.kBestellung " +
                "AND tLHM.kWarenlager = @kWarenLager) THEN 1 ELSE 0 END AS nBoxExistiert, ISNULL(Freigabe.nVorkommissionieren, 0) AS nVorkommissionieren " +
                "FROM (SELECT Pos.tBestellung_kBestellung AS kBestellung, Pos.kBestellPos, CONVERT(DECIMAL(25, 13), Pos.nAnzahl " +
                "- ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = Pos.kBestellPos), 0) " +
                "- ISNULL((SELECT SUM(tPicklistePos.fAnzahl) FROM tPicklistePos WHERE tPicklistePos.kBestellPos = Pos.kBestellPos AND tPicklistePos.nStatus < 40), 0)) AS fAnzahlOffen " +
                "FROM tbestellpos Pos WHERE Pos.tArtikel_kArtikel = @kArtikel) Offen " +
                "JOIN tBestellung ON tBestellung.kBestellung = Offen.kBestellung " +
                "LEFT JOIN tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tBestellung.kBestellung AND Freigabe.nAktiv = 1 " +
                "WHERE Offen.fAnzahlOffen > 0 AND tBestellung.nKomplettAusgeliefert = 0 AND ISNULL(tBestellung.kRueckhalteGrund, 0) = 0 AND ISNULL(Freigabe.nSperre, 0) = 0 " +
                "AND (@bNurVorkommissioniert = 0 OR Freigabe.nVorkommissionieren = 1) AND (@fAnzahl <= 0 OR Offen.fAnzahlOffen <= @fAnzahl) " +
                "AND (@bZulauf = 0 OR Offen.fAnzahlOffen > (SELECT ISNULL(SUM(Eingang.fAnzahlAktuell - Eingang.fAnzahlReserviertPickpos), 0) FROM tWarenLagerEingang Eingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz WHERE Eingang.kArtikel = @kArtikel " +
                "AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND Eingang.kLHM IS NULL)) " +
                "ORDER BY tBestellung.kBestellung, Offen.kBestellPos", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@bNurVorkommissioniert", bNurVorkommissioniert ? 1 : 0),
                new pelriTix("@fAnzahl", fAnzahl), new pelriTix("@bZulauf", bZulauf ? 1 : 0));
        }

        /// <summary>Die Aufträge, die vom Auftrag abgesplittet wurden (kSplitBestellung).</summary>
        public static cylatroBestellungList FindBySplitBestellung(int kBestellung)
        {
            var lAuftraege = new cylatroBestellungList();
            lAuftraege.fillListFromDB("SELECT * FROM tBestellung WHERE kSplitBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lAuftraege;
        }
    }
}

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLHM.
    /// </summary>
    public class cylatroLhmList : cylatroObjectList<cylatroLhm>
    {
        /// <summary>
        /// Füllt die Liste mit den Boxen (tLHM) des Lagers mit ihrer Nummer von <paramref name="cVon"/> bis
        /// <paramref name="cBis"/> (leer: ohne Grenze), für die Bestellung (Bestellnummer) und mit dem Artikel (eine seiner
        /// Nummern), wo angegeben; dazu Platz (cWarenlagerPlatz), Status (nLhmStatus), Bestellung (cBestellung) und was in der
        /// Box liegt (fInBoxGesAnz), nach Nummer. Die Auswahlen des WMS nach Status (1), Sperre (leer oder 999) und
        /// Freigabe (0) stehen für alle; andere wirken hier nicht.
        /// </summary>
        public void getBoxenInfo(int kWarenLager, string cVon, string cBis, int nStatus, bool bAufsteigend, string cBestellung, string cArtikel,
            string cSperre, int nWMSFreigabe)
        {
            fillListFromDB(
                "SELECT tLHM.*, tWarenLagerPlatz.cName AS cWarenlagerPlatz, tLHMStatus.nStatus AS nLhmStatus, tLHMStatus.kBestellung, " +
                "tBestellung.cBestellNr AS cBestellung, ISNULL(tInBox.fMenge, 0) AS fInBoxGesAnz FROM tLHM " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung " +
                "LEFT JOIN (SELECT kLHM, CONVERT(FLOAT, SUM(fAnzahlAktuell)) AS fMenge FROM tWarenLagerEingang WHERE fAnzahlAktuell > 0 GROUP BY kLHM) tInBox ON tInBox.kLHM = tLHM.kLHM " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND (@cVon = '' OR tLHM.cLHMId >= @cVon) AND (@cBis = '' OR tLHM.cLHMId <= @cBis) " +
                "AND (@cBestellung = '' OR tBestellung.cBestellNr = @cBestellung) " +
                "AND (@cArtikel = '' OR EXISTS (SELECT 1 FROM tWarenLagerEingang JOIN tArtikelSpeicher ON tArtikelSpeicher.kArtikel = tWarenLagerEingang.kArtikel " +
                "AND tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1 WHERE tWarenLagerEingang.kLHM = tLHM.kLHM AND tWarenLagerEingang.fAnzahlAktuell > 0)) " +
                "ORDER BY tLHM.cLHMId" + (bAufsteigend ? "" : " DESC"), true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cVon", cVon ?? ""), new pelriTix("@cBis", cBis ?? ""),
                new pelriTix("@cBestellung", cBestellung ?? ""), new pelriTix("@cArtikel", cArtikel ?? ""));
        }
    }
}

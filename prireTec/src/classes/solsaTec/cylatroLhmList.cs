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

        /// <summary>
        /// Füllt die Liste mit den Boxen des Lagers, die zum Verpacken bereit sind (gepickt oder zusammengeführt: Stand 20 bis 25)
        /// und deren Nummer im Boxenbereich des Arbeitsplatzes liegt (<paramref name="nBis"/> 0: ohne obere Grenze), nach Nummer;
        /// dazu ihr Stand (nLhmStatus) und Auftrag.
        /// </summary>
        public void fillWithAlleBoxenZumVerpacken(int kWarenLager, int nVon, int nBis)
        {
            fillListFromDB("SELECT tLHM.*, tLHMStatus.nStatus AS nLhmStatus, tLHMStatus.kBestellung FROM tLHM " +
                "JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND tLHMStatus.nStatus BETWEEN @nGepickt AND @nGemergt " +
                "AND TRY_CONVERT(INT, tLHM.cLHMId) >= @nVon AND (@nBis <= 0 OR TRY_CONVERT(INT, tLHM.cLHMId) <= @nBis) ORDER BY TRY_CONVERT(INT, tLHM.cLHMId)", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nGepickt", (int)cylatroLhmstatusBase.eStatus.Gepickt),
                new pelriTix("@nGemergt", (int)cylatroLhmstatusBase.eStatus.gemergt), new pelriTix("@nVon", nVon), new pelriTix("@nBis", nBis));
        }

        /// <summary>Die Boxen auf dem Lagerplatz, nach Nummer.</summary>
        public static cylatroLhmList FindByWarenLagerPlatz(int kWarenLagerPlatz)
        {
            var lBoxen = new cylatroLhmList();
            lBoxen.fillListFromDB("SELECT * FROM tLHM WHERE kWarenLagerPlatz = @kWarenLagerPlatz ORDER BY cLHMId", true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            return lBoxen;
        }

        /// <summary>Die freien Boxen auf dem Lagerplatz (leer und an keinen Auftrag gebunden), nach Nummer.</summary>
        public static cylatroLhmList FindFreieBoxen(int kWarenLagerPlatz)
        {
            var lBoxen = new cylatroLhmList();
            lBoxen.fillListFromDB("SELECT tLHM.* FROM tLHM LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHM.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND ISNULL(tLHMStatus.kBestellung, 0) = 0 AND NOT EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kLHM = tLHM.kLHM " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0) ORDER BY tLHM.cLHMId", true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            return lBoxen;
        }

        /// <summary>
        /// Füllt die Liste mit den Boxen auf dem Lagerplatz (dem Pickwagen), in denen Ware liegt, mit dem Auftrag, an den sie
        /// gebunden sind (kBestellung, cBestellNr), nach Nummer.
        /// </summary>
        public void getBoxenAufPlatzRoKo(int kWarenLagerPlatz)
        {
            fillListFromDB("SELECT tLHM.*, tLHMStatus.kBestellung, tBestellung.cBestellNr FROM tLHM LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung WHERE tLHM.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kLHM = tLHM.kLHM AND tWarenLagerEingang.fAnzahlAktuell > 0) ORDER BY tLHM.cLHMId",
                true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>
        /// Füllt die Liste mit den Boxen des Lagers auf dem Lagerplatz (dem Pickwagen) wie <see cref="getBoxenInfo"/>; dazu, was
        /// vom Auftrag der Box in ihr liegt (fBestellInBoxAnz), was von ihm noch zu picken ist (fPickPosAnz) und was sonst in ihr
        /// liegt (fAndereAnz).
        /// </summary>
        public void getBoxenInfoFuerPlatz(int kWarenLager, int kWarenLagerPlatz)
        {
            fillListFromDB(
                "SELECT Box.*, Box.fInBoxGesAnz - Box.fBestellInBoxAnz AS fAndereAnz FROM (SELECT tLHM.*, tWarenLagerPlatz.cName AS cWarenlagerPlatz, tLHMStatus.nStatus AS nLhmStatus, " +
                "tLHMStatus.dZeitstempel, tBestellung.cBestellNr AS cBestellung, " +
                "CONVERT(FLOAT, ISNULL((SELECT SUM(fAnzahlAktuell) FROM tWarenLagerEingang WHERE tWarenLagerEingang.kLHM = tLHM.kLHM AND fAnzahlAktuell > 0), 0)) AS fInBoxGesAnz, " +
                "CONVERT(FLOAT, ISNULL((SELECT SUM(Pos.fAnzahl) FROM tPicklistePos Pos JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang " +
                "WHERE Eingang.kLHM = tLHM.kLHM AND Pos.kBestellung = tLHMStatus.kBestellung AND Pos.nStatus >= 20), 0)) AS fBestellInBoxAnz, " +
                "CONVERT(FLOAT, ISNULL((SELECT SUM(Pos.fAnzahl) FROM tPicklistePos Pos WHERE Pos.kBestellung = tLHMStatus.kBestellung AND Pos.nStatus < 20), 0)) AS fPickPosAnz " +
                "FROM tLHM JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND tLHM.kWarenLagerPlatz = @kWarenLagerPlatz) Box ORDER BY Box.cLHMId", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>Je Stand die Zahl der Boxen des Lagers darin (nStatus, nLhms); eine Box ohne Stand zählt als neu.</summary>
        public void fillWithStatus(int kWarenLager)
        {
            fillListFromDB("SELECT ISNULL(tLHMStatus.nStatus, @nNeu) AS nStatus, COUNT(*) AS nLhms FROM tLHM " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHM.kWarenlager = @kWarenLager " +
                "GROUP BY ISNULL(tLHMStatus.nStatus, @nNeu) ORDER BY 1", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nNeu", (int)cylatroLhmstatus.eStatus.Neu));
        }

        /// <summary>
        /// Füllt die Liste mit den Picklistenpositionen des Artikels, deren Ware in der Box liegt (über ihren Wareneingang,
        /// nicht ausgeliefert), nur die des Auftrags <paramref name="kBestellung"/>, wo gesetzt (über 0): je Position Pickliste,
        /// Auftrag, Charge, MHD, Box (nBox), der Stand der Box (nLHMStatus) und ihre Menge (fAnzahlInBox), wie die Zeilendetails
        /// der Boxenübersicht sie zeigen.
        /// </summary>
        public void getBoxenArtikelDetailInfo(int kLHM, int kArtikel, int kBestellung)
        {
            fillListFromDB("SELECT Pos.kPicklistePos, Pos.kPickliste, Pos.kBestellung, Pos.kArtikel, tArtikel.cArtNr, tBestellung.cBestellNr, " +
                "ISNULL(Eingang.cChargenNr, '') AS cChargenNr, ISNULL(CONVERT(VARCHAR(10), Eingang.dMHD, 104), '') AS dMHD, Eingang.kLHM AS nBox, " +
                "ISNULL(tLHMStatus.nStatus, 0) AS nLHMStatus, CONVERT(DECIMAL(25, 13), Pos.fAnzahl) AS fAnzahlInBox FROM tPicklistePos Pos " +
                "JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "WHERE Eingang.kLHM = @kLHM AND Pos.kArtikel = @kArtikel AND Pos.nStatus < 40 AND (@kBestellung = 0 OR Pos.kBestellung = @kBestellung) " +
                "ORDER BY Pos.kPickliste, Pos.kPicklistePos", true,
                new pelriTix("@kLHM", kLHM), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kBestellung", System.Math.Max(kBestellung, 0)));
        }

        /// <summary>
        /// Füllt die Liste mit dem, was in der Box (Nummer <paramref name="cLHMId"/> im Lager) liegt: je Auftragsposition die
        /// Menge der Picklistenpositionen in der Box (Menge, Status ab 30 und unter 40) mit Artikel, Nummern, Anmerkung, Stückliste
        /// und Konfiguration; je Gebinde (kGebinde, fGebAnzahl, cGebindeEAN) und Lieferantenartikelnummer (cLiefArtNr) des Artikels
        /// eine Zeile mehr. Alles in der Box ist gepickt, also ein Lagerartikel (nFreiPosTyp -1).
        /// </summary>
        public void getArtikelDateByLhmId(string cLHMId, int kWarenLager)
        {
            fillListFromDB(
                "SELECT tBestellpos.tBestellung_kBestellung, tBestellpos.kBestellPos AS kBestellpos, ISNULL(tBestellpos.kBestellStueckliste, 0) AS kBestellstueckliste, " +
                "ISNULL(tBestellpos.kKonfigitem, 0) AS kKonfigitem, ISNULL(tBestellpos.cUnique, '') AS cUnique, tArtikel.kArtikel, tArtikel.cArtNr, tBestellpos.cString AS cName, " +
                "InBox.Menge, -1 AS nFreiPosTyp, 0 AS nIsVater, 1 AS nCheckVisible, 0 AS nIsChecked, " +
                "ISNULL(tArtikel.cBarcode, '') AS cBarcode, ISNULL(tArtikel.cISBN, '') AS cISBN, ISNULL(tArtikel.cHAN, '') AS cHAN, ISNULL(tArtikel.cUPC, '') AS cUPC, " +
                "ISNULL(tArtikel.cASIN, '') AS cASIN, ISNULL(tArtikel.cAnmerkung, '') AS cAnmerkung, CASE WHEN ISNULL(tBestellpos.kKonfigitem, 0) > 0 THEN 1 ELSE 0 END AS nIsKonfiArt, " +
                "ISNULL(tGebinde.kGebinde, 0) AS kGebinde, CONVERT(DECIMAL(25, 13), ISNULL(tGebinde.fAnzahl, 0)) AS fGebAnzahl, ISNULL(tGebinde.cEAN, '') AS cGebindeEAN, " +
                "ISNULL(tLiefArtikel.cLiefArtNr, '') AS cLiefArtNr " +
                "FROM (SELECT Pos.kBestellPos, CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS Menge FROM tPicklistePos Pos " +
                "JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "WHERE tLHM.cLHMId = @cLHMId AND tLHM.kWarenlager = @kWarenLager AND Pos.nStatus >= 30 AND Pos.nStatus < 40 GROUP BY Pos.kBestellPos) InBox " +
                "JOIN tBestellpos ON tBestellpos.kBestellPos = InBox.kBestellPos JOIN tArtikel ON tArtikel.kArtikel = tBestellpos.tArtikel_kArtikel " +
                "LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel LEFT JOIN tLiefArtikel ON tLiefArtikel.tArtikel_kArtikel = tArtikel.kArtikel " +
                "ORDER BY tBestellpos.kBestellPos", true,
                new pelriTix("@cLHMId", cLHMId ?? ""), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Boxen des Lagers, deren Papiere gedruckt sind (Stand 30) und die seit mindestens
        /// <paramref name="nStunden"/> Stunden nicht versendet wurden, mit dem Zeitpunkt des Stands (dZeitstempel).
        /// </summary>
        public void fillWithAllBoxesInStatusDruckedSeitXStunden(int nStunden, int kWarenLager)
        {
            fillListFromDB("SELECT tLHM.*, tLHMStatus.dZeitstempel FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND tLHMStatus.nStatus = @nGedruckt AND tLHMStatus.dZeitstempel <= DATEADD(HOUR, -@nStunden, GETDATE()) " +
                "ORDER BY tLHMStatus.dZeitstempel", true, new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@nGedruckt", (int)cylatroLhmstatus.eStatus.Druck_Fertig), new pelriTix("@nStunden", nStunden));
        }

        /// <summary>
        /// Füllt die Liste mit den Boxen des Lagers, in denen von einer Stückliste (kStueckliste) oder einem Konfigurationsartikel
        /// (cUnique) des Auftrags der Box weniger liegt, als bestellt ist, obwohl ein Teil davon schon drin liegt; mit der
        /// Nummer der Box (clhmid) und des Auftrags (cbestellnr), je Stückliste und Konfiguration eine Zeile.
        /// </summary>
        public void fillWithStücklistenProblemen(int kWarenLager)
        {
            const string cInBox = "FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung " +
                "JOIN tWarenLagerEingang Eingang ON Eingang.kLHM = tLHM.kLHM JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang " +
                "AND Pos.kBestellung = tBestellung.kBestellung AND Pos.nStatus >= 30 AND Pos.nStatus < 40 JOIN tbestellpos Bestellpos ON Bestellpos.kBestellPos = Pos.kBestellPos " +
                "WHERE tLHM.kWarenlager = @kWarenLager ";
            fillListFromDB(
                "SELECT tLHM.kLHM, tLHM.cLHMId AS clhmid, tBestellung.cBestellNr AS cbestellnr, Bestellpos.kBestellStueckliste AS kStueckliste, '' AS cUnique " + cInBox +
                "AND Bestellpos.kBestellStueckliste > 0 GROUP BY tLHM.kLHM, tLHM.cLHMId, tBestellung.kBestellung, tBestellung.cBestellNr, Bestellpos.kBestellStueckliste " +
                "HAVING SUM(Pos.fAnzahl) < (SELECT SUM(Teil.nAnzahl) FROM tbestellpos Teil WHERE Teil.tBestellung_kBestellung = tBestellung.kBestellung " +
                "AND Teil.kBestellStueckliste = Bestellpos.kBestellStueckliste AND Teil.kBestellPos <> Teil.kBestellStueckliste) " +
                "UNION ALL " +
                "SELECT tLHM.kLHM, tLHM.cLHMId, tBestellung.cBestellNr, 0, Bestellpos.cUnique " + cInBox +
                "AND ISNULL(Bestellpos.cUnique, '') <> '' GROUP BY tLHM.kLHM, tLHM.cLHMId, tBestellung.kBestellung, tBestellung.cBestellNr, Bestellpos.cUnique " +
                "HAVING SUM(Pos.fAnzahl) < (SELECT SUM(Teil.nAnzahl) FROM tbestellpos Teil WHERE Teil.tBestellung_kBestellung = tBestellung.kBestellung " +
                "AND Teil.cUnique = Bestellpos.cUnique) ORDER BY 2", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Boxen des Lagers auf Plätzen der beiden Platztypen, nur auf dem Platz, wo er größer 0 ist; dazu
        /// Platz (cWarenlagerPlatz), Status (nLhmStatus), Bestellung (cBestellung) und was in der Box liegt (fInBoxGesAnz), nach Nummer.
        /// </summary>
        public void fillWithBoxenFromLhm(int kWarenLagerPlatz, int kWarenLager, int nPlatztyp1, int nPlatztyp2)
        {
            fillListFromDB(
                "SELECT tLHM.*, tWarenLagerPlatz.cName AS cWarenlagerPlatz, tLHMStatus.nStatus AS nLhmStatus, tLHMStatus.kBestellung, " +
                "tBestellung.cBestellNr AS cBestellung, ISNULL(tInBox.fMenge, 0) AS fInBoxGesAnz FROM tLHM " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung " +
                "LEFT JOIN (SELECT kLHM, CONVERT(FLOAT, SUM(fAnzahlAktuell)) AS fMenge FROM tWarenLagerEingang WHERE fAnzahlAktuell > 0 GROUP BY kLHM) tInBox ON tInBox.kLHM = tLHM.kLHM " +
                "WHERE tLHM.kWarenlager = @kWarenLager AND tWarenLagerPlatz.kWarenLagerPlatzTyp IN (@nPlatztyp1, @nPlatztyp2) " +
                "AND (@kWarenLagerPlatz = 0 OR tLHM.kWarenLagerPlatz = @kWarenLagerPlatz) ORDER BY tLHM.cLHMId", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nPlatztyp1", nPlatztyp1), new pelriTix("@nPlatztyp2", nPlatztyp2),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }
    }
}

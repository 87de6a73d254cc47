using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklistePos.
    /// </summary>
    public class cylatroPicklisteposList : cylatroObjectList<cylatroPicklistepos>
    {
        /// <summary>
        /// Spalten eines Picks (die Positionen eines Artikels auf einem Platz, offen oder gepickt): Platz (cLagerPlatz) und Lager,
        /// Artikel (vWMSArtikel, bGebinde: er hat Gebinde), Menge (fPickMenge), kleinster Status und Priorität.
        /// </summary>
        private const string cPickSpalten =
            "SELECT Pos.kPickliste, Pos.kArtikel, Pos.kWarenLagerPlatz, tWarenLagerPlatz.kWarenLager, tWarenLagerPlatz.cName AS cLagerPlatz, " +
            "tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.cASIN, tArtikel.nMHD, tArtikel.nCharge, " +
            "CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, " +
            "CASE WHEN EXISTS (SELECT 1 FROM tGebinde WHERE tGebinde.kArtikel = Pos.kArtikel) THEN 1 ELSE 0 END AS bGebinde, " +
            "MIN(Pos.nStatus) AS nStatus, CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS fPickMenge, MIN(ISNULL(Pos.nPickPrio, 0)) AS nPickPrio{0} " +
            "FROM tPicklistePos Pos JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
            "JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
            "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
            "WHERE Pos.kPickliste = @kPickliste " +
            "GROUP BY Pos.kPickliste, Pos.kArtikel, Pos.kWarenLagerPlatz, tWarenLagerPlatz.kWarenLager, tWarenLagerPlatz.cName, tArtikel.cArtNr, tArtikel.cName, " +
            "tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.cASIN, tArtikel.nMHD, tArtikel.nCharge, tArtikel.cTeilbar, " +
            "CASE WHEN Pos.nStatus < 20 THEN 0 ELSE 1 END{1} " +
            "ORDER BY CASE WHEN MIN(Pos.nStatus) < 20 THEN 0 ELSE 1 END, MIN(ISNULL(Pos.nPickPrio, 0)), tWarenLagerPlatz.cName, tArtikel.cArtNr";

        /// <summary>
        /// Füllt die Liste mit den Picks der Pickliste, je Artikel und Platz einer: die offenen (Status unter 20) zuerst, nach
        /// Priorität und Platz, dann die gepickten.
        /// </summary>
        public void fillPickPosToPick(int kPickliste)
        {
            fillListFromDB(string.Format(cPickSpalten, "", ""), true, new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Wie <see cref="fillPickPosToPick"/>, je Auftrag getrennt (für die Box des Auftrags auf dem Pickwagen); dazu die Box
        /// (kLHM, cLHMId), in der Gepicktes liegt.
        /// </summary>
        public void fillPickPosToRollKomm(int kPickliste)
        {
            fillListFromDB(string.Format(cPickSpalten, ", Pos.kBestellung, MIN(tLHM.kLHM) AS kLHM, MIN(tLHM.cLHMId) AS cLHMId", ", Pos.kBestellung"), true,
                new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Füllt die Liste mit den offenen Positionen (Status unter 20) der Pickliste mit dem Artikel auf dem Platz.</summary>
        public void fillAllPickPosFromOnePick(int kPickliste, int kWarenLagerPlatz, int kArtikel)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel AND nStatus < 20",
                true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Wie <see cref="fillAllPickPosFromOnePick"/>, nur die des Auftrags.</summary>
        public void fillAllPickPosFromOnePickRoKo(int kPickliste, int kWarenLagerPlatz, int kArtikel, int kBestellung)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel " +
                "AND kBestellung = @kBestellung AND nStatus < 20", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Füllt die Liste mit den offenen Positionen (Status unter 20) aller Picklisten mit dem Artikel auf dem Platz.</summary>
        public void fillAllPickPosFromOnePlatz(int kWarenLagerPlatz, int kArtikel)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel AND nStatus < 20", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Füllt die Liste mit dem, was von der Pickliste noch in keine Box gelegt ist (Status unter 30), je Auftrag, Artikel,
        /// Charge und MHD: Artikel, Auftrag (cBestellNr), die Box des Gepickten (kLHM, cLHMId), offene Menge (fGesAnzahl) und
        /// was davon schon in Boxen liegt (fGesAnzahlInBox).
        /// </summary>
        public void fillWithNotInBoxPos(int kPickliste, int kWarenLager)
        {
            fillListFromDB(
                "SELECT Pos.kArtikel, Pos.kBestellung, tBestellung.cBestellNr, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cASIN, " +
                "tArtikel.cUPC, tArtikel.cISBN, tArtikel.nCharge, tArtikel.nMHD, CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, " +
                "ISNULL(Eingang.cChargenNr, '') AS cCharge, ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '') AS cMHD, MIN(tLHM.kLHM) AS kLHM, MIN(tLHM.cLHMId) AS cLHMId, " +
                "CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS fGesAnzahl, CONVERT(FLOAT, ISNULL((SELECT SUM(InBox.fAnzahl) FROM tPicklistePos InBox WHERE InBox.kPickliste = Pos.kPickliste " +
                "AND InBox.kBestellung = Pos.kBestellung AND InBox.kArtikel = Pos.kArtikel AND InBox.nStatus >= 30), 0)) AS fGesAnzahlInBox " +
                "FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus < 30 " +
                "GROUP BY Pos.kPickliste, Pos.kArtikel, Pos.kBestellung, tBestellung.cBestellNr, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, " +
                "tArtikel.cASIN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.nCharge, tArtikel.nMHD, tArtikel.cTeilbar, ISNULL(Eingang.cChargenNr, ''), " +
                "ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '') ORDER BY tBestellung.cBestellNr, tArtikel.cArtNr", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Positionen der Pickliste, die schon in einer Box liegen (Status 30 bis unter 40): Artikel
        /// (cIsArtNr, cBarcode), Box (kLHM, cIsLhmId), Auftrag (cIsBestellNr) und Menge. <paramref name="bOption"/> lassen
        /// die Aufrufer weg oder geben false mit; es wirkt nicht.
        /// </summary>
        public void getAlreadyPicked(int kPickliste, int kWarenLager, bool bOption = false)
        {
            fillListFromDB(
                "SELECT Pos.*, tArtikel.cArtNr AS cIsArtNr, tArtikel.cBarcode, tLHM.kLHM, tLHM.cLHMId AS cIsLhmId, tBestellung.cBestellNr AS cIsBestellNr " +
                "FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus >= 30 AND Pos.nStatus < 40 " +
                "ORDER BY tLHM.cLHMId, tArtikel.cArtNr", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Speichert jede Position (siehe <see cref="cylatroObjectList{T}.saveInDB"/>).</summary>
        public void Save()
        {
            saveInDB();
        }

        /// <summary>
        /// Löscht die Positionen und gibt, was sie auf ihrem Wareneingang reserviert haben, wieder frei.
        /// <paramref name="bOption"/> geben die Aufrufer als true mit oder lassen es weg; es wirkt nicht.
        /// </summary>
        public void deleteInDB(bool bOption = true)
        {
            foreach (cylatroPicklistepos oPosition in this.ToList())
            {
                DB.executeCommandSQL("UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = fAnzahlReserviertPickpos - Pos.fAnzahl " +
                    "FROM tWarenLagerEingang JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = tWarenLagerEingang.kWarenLagerEingang WHERE Pos.kPicklistePos = @kPicklistePos; " +
                    "DELETE FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos", new pelriTix("@kPicklistePos", oPosition.kPicklistePos));
                Remove(oPosition);
            }
        }

        /// <summary>
        /// Die Positionen der Pickliste, die der Packtisch zeigt: mit <paramref name="bPacktisch"/> die der noch nicht ganz
        /// ausgelieferten Aufträge, sonst die noch nicht ausgelieferten (Status unter 40); nur die mit dem Stand
        /// <paramref name="cStatus"/> (leer oder 0: alle); je Position Artikelnummer, Barcode und Name des Artikels, Auftrag
        /// (cBestellNr) und Platz (cWarenLagerPlatz), nach Pickpriorität.
        /// </summary>
        public void fillListAllPickpos(int kPickliste, string cStatus, bool bPacktisch)
        {
            int.TryParse(cStatus, out int nStatus);
            fillListFromDB("SELECT Pos.*, tArtikel.cArtNr, ISNULL(tArtikel.cBarcode, '') AS cBarcode, tArtikelBeschreibung.cName, tBestellung.cBestellNr, " +
                "tWarenLagerPlatz.cName AS cWarenLagerPlatz FROM tPicklistePos Pos JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel " +
                "AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1 " +
                "JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
                "WHERE Pos.kPickliste = @kPickliste AND (@bPacktisch = 0 AND Pos.nStatus < 40 OR @bPacktisch = 1 AND tBestellung.nKomplettAusgeliefert = 0) " +
                "AND (@nStatus = 0 OR Pos.nStatus = @nStatus) ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kPicklistePos", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@bPacktisch", bPacktisch ? 1 : 0), new pelriTix("@nStatus", nStatus));
        }

        /// <summary>Die Vergleiche, die <see cref="fillByStatus"/> nimmt.</summary>
        private static readonly string[] aVergleiche = { "=", "<", ">", "<=", ">=", "<>" };

        /// <summary>
        /// Lädt die Positionen der Pickliste, deren Status mit <paramref name="cVergleich"/> (=, &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;) zu
        /// <paramref name="nStatus"/> passt; ein anderer Vergleich wirft.
        /// </summary>
        public void fillByStatus(int kPickliste, int nStatus, string cVergleich)
        {
            if (System.Array.IndexOf(aVergleiche, cVergleich) < 0)
                throw new System.ArgumentException("Unbekannter Vergleich: " + cVergleich, nameof(cVergleich));
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND nStatus " + cVergleich + " @nStatus ORDER BY nPickPrio, kPicklistePos", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@nStatus", nStatus));
        }

        /// <summary>
        /// Spalten eines Artikels einer Auftragsposition zum Verpacken (tbestellpos Bestellpos, tArtikel): Nummern, Name, Gewicht,
        /// Teilbarkeit, Anmerkung, Konfiguration und Stückliste; je Gebinde und Lieferantenartikelnummer des Artikels eine Zeile.
        /// </summary>
        private const string cVerpackArtikelSpalten =
            "Bestellpos.kBestellPos, ISNULL(Bestellpos.tArtikel_kArtikel, 0) AS kArtikel, ISNULL(tArtikel.cArtNr, Bestellpos.cArtNr) AS cArtNr, Bestellpos.cString AS cArtName, " +
            "Bestellpos.cString AS cName, ISNULL(tArtikel.cBarcode, '') AS cBarcode, ISNULL(tArtikel.cISBN, '') AS cISBN, ISNULL(tArtikel.cHAN, '') AS cHAN, " +
            "ISNULL(tArtikel.cUPC, '') AS cUPC, ISNULL(tArtikel.cASIN, '') AS cASIN, ISNULL(tArtikel.cTeilbar, 'N') AS cTeilbar, ISNULL(tArtikel.cLagerArtikel, 'N') AS cLagerArtikel, " +
            "CONVERT(FLOAT, ISNULL(tArtikel.fGewicht, 0)) AS fGewicht, ISNULL(tArtikel.cAnmerkung, '') AS cArtAnmerkung, ISNULL(Bestellpos.cUnique, '') AS cUnique, " +
            "ISNULL(Bestellpos.kKonfigitem, 0) AS kKonfigitem, CASE WHEN ISNULL(Bestellpos.kKonfigitem, 0) > 0 THEN 1 ELSE 0 END AS nIsKonfiArt, " +
            "CASE WHEN ISNULL(Bestellpos.kKonfigitem, 0) > 0 THEN 1 ELSE 0 END AS nIsKonfi, ISNULL(Bestellpos.kBestellStueckliste, 0) AS kstueckliste, " +
            "ISNULL(tArtikel.nSeriennummernVerfolgung, 0) AS nSeriennummernVerfolgung, ISNULL(tLiefArtikel.cLiefArtNr, '') AS cLiefArtNr, " +
            "ISNULL(tGebinde.kGebinde, 0) AS kGebinde, CONVERT(FLOAT, ISNULL(tGebinde.fAnzahl, 0)) AS fGebAnzahl, ISNULL(tGebinde.cEAN, '') AS cGebindeEAN, " +
            "ISNULL(tGebinde.cUPC, '') AS cGebindeUPC, " +
            // Die Art einer Position ohne Lagerbestand im WMS: 0 frei (ohne Artikel), 1 Variation, 2 ohne Lagerbestand, 3 inaktiv, 6 Stücklistenvater.
            "CASE WHEN ISNULL(Bestellpos.tArtikel_kArtikel, 0) = 0 THEN 0 WHEN Bestellpos.kBestellStueckliste = Bestellpos.kBestellPos THEN 6 " +
            "WHEN tArtikel.cLagerVariation = 'Y' THEN 1 WHEN tArtikel.cAktiv <> 'Y' THEN 3 WHEN tArtikel.cLagerArtikel <> 'Y' THEN 2 ELSE -1 END AS nFreiPosTyp ";

        private const string cVerpackArtikelJoins =
            "LEFT JOIN tArtikel ON tArtikel.kArtikel = Bestellpos.tArtikel_kArtikel LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel " +
            "LEFT JOIN tLiefArtikel ON tLiefArtikel.tArtikel_kArtikel = tArtikel.kArtikel ";

        /// <summary>Die Menge einer Auftragsposition, die noch nicht geliefert ist.</summary>
        private const string cOffenSpalte =
            "CONVERT(DECIMAL(25, 13), Bestellpos.nAnzahl - ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos WHERE tLieferscheinPos.kBestellPos = Bestellpos.kBestellPos), 0))";

        /// <summary>
        /// Der nächste Auftrag der Pickliste im Lager, der zu verpacken ist (eine Position unter Status 40), mit dem Artikel
        /// (eine seiner Nummern; leer: jeder), nach Pickpriorität und Auftrag; mit <paramref name="bPacktisch"/> jeder noch nicht
        /// ganz ausgelieferte Auftrag der Pickliste. 0, wenn keiner mehr offen ist.
        /// </summary>
        public static int EazyShippingGetNextBestellung(int kPickliste, int kWarenLager, string cArtikel, bool bPacktisch)
        {
            string cBestellung = DB.getScalar(
                "SELECT TOP 1 Pos.kBestellung FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste " +
                "JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung LEFT JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager " +
                "AND (@bPacktisch = 0 AND Pos.nStatus < 40 OR @bPacktisch = 1 AND tBestellung.nKomplettAusgeliefert = 0) " +
                "AND (@cArtikel = '' OR tArtikel.cArtNr = @cArtikel OR tArtikel.cBarcode = @cArtikel OR EXISTS (SELECT 1 FROM tArtikelSpeicher " +
                "WHERE tArtikelSpeicher.kArtikel = Pos.kArtikel AND tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1)) " +
                "ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kBestellung",
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtikel", cArtikel ?? ""),
                new pelriTix("@bPacktisch", bPacktisch ? 1 : 0));
            int kBestellung;
            return int.TryParse(cBestellung, out kBestellung) ? kBestellung : 0;
        }

        /// <summary>
        /// Füllt die Liste mit dem, was vom Auftrag auf der Pickliste zu verpacken ist: je Picklistenposition unter Status 40 (ob sie
        /// Bestand hat: nHatPickposBestand) ihr Artikel (<see cref="cVerpackArtikelSpalten"/>), ob er Charge oder MHD verlangt
        /// (nArtChargeMand, nArtMhdMand) und wie viele verschiedene in ihren Eingängen liegen (nChargeCnt, nMHDCnt; nur mit
        /// <paramref name="bCharge"/>, <paramref name="bMHD"/>); auf jeder Zeile der Auftrag: WMS-Sperre, Teillieferung, ob er
        /// unbezahlt ist und nicht vor Zahlung geliefert wird, Menge aller Lagerartikel, was nicht auf der Pickliste steht
        /// (nMengeNotInPickliste), Stand und Aufträge der Pickliste, Direktverpacken des Lagers, Versandart mit Zusatzgewicht,
        /// Umlagerung, Hinweis, Anmerkung und Kommentar. Mit <paramref name="bPacktisch"/> nur die Zeile des Auftrags.
        /// </summary>
        public void fillWithAllDataFromFirstBestellung(bool bMHD, bool bCharge, int kPickliste, int kWarenLager, int kBestellung, bool bPacktisch)
        {
            const string cAuftrag =
                "tBestellung.kBestellung AS tBestellung_kBestellung, ISNULL(tBestellung.tVersandArt_kVersandArt, 0) AS kVersandArt, " +
                "ISNULL(Freigabe.nSperre, 0) AS bestellungwmsfreigabeSperre, ISNULL(Freigabe.nTeillieferungErlaubt, 0) AS nTeillieferungErlaubt, " +
                "CASE WHEN tBestellung.dBezahlt IS NULL AND ISNULL(tZahlungsArt.nAusliefernVorZahlung, 0) = 0 THEN 1 ELSE 0 END AS bBestellungNichtBezahlt, " +
                "CONVERT(DECIMAL(25, 13), (SELECT ISNULL(SUM(Alle.nAnzahl), 0) FROM tbestellpos Alle JOIN tArtikel Lager ON Lager.kArtikel = Alle.tArtikel_kArtikel " +
                "WHERE Alle.tBestellung_kBestellung = tBestellung.kBestellung AND Lager.cLagerArtikel = 'Y')) AS fGesamtAnzahlFuerAuftrag, " +
                "CONVERT(INT, CEILING((SELECT ISNULL(SUM(Alle.nAnzahl), 0) FROM tbestellpos Alle JOIN tArtikel Lager ON Lager.kArtikel = Alle.tArtikel_kArtikel " +
                "WHERE Alle.tBestellung_kBestellung = tBestellung.kBestellung AND Lager.cLagerArtikel = 'Y') " +
                "- ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos JOIN tbestellpos Alle ON Alle.kBestellPos = tLieferscheinPos.kBestellPos " +
                "WHERE Alle.tBestellung_kBestellung = tBestellung.kBestellung), 0) " +
                "- ISNULL((SELECT SUM(Auf.fAnzahl) FROM tPicklistePos Auf WHERE Auf.kPickliste = @kPickliste AND Auf.kBestellung = tBestellung.kBestellung), 0))) AS nMengeNotInPickliste, " +
                "ISNULL(tPickliste.nStatus, 0) AS nPLStatus, (SELECT COUNT(DISTINCT Auf.kBestellung) FROM tPicklistePos Auf WHERE Auf.kPickliste = @kPickliste) AS nBestellungen, " +
                "ISNULL(tWarenLagerOptionen.nDirektBuchenAktiv, 0) AS nDirektVerpacken, CONVERT(DECIMAL(25, 13), ISNULL(tVersandArt.fZusatzGewicht, 0)) AS fZusatzGewicht, " +
                "ISNULL((SELECT TOP 1 tUmlagerung.kUmlagerung FROM tUmlagerung WHERE tUmlagerung.kBestellung = tBestellung.kBestellung ORDER BY tUmlagerung.kUmlagerung DESC), 0) AS kUmlagerung, " +
                "ISNULL(tBestellung.cHinweis, '') AS cBestellHinweis, ISNULL(tBestellung.cAnmerkung, '') AS cBestellAnmerkung, ISNULL(tBestellung.cKommentar, '') AS cKundenkommentar ";
            const string cAuftragJoins =
                "LEFT JOIN tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tBestellung.kBestellung AND Freigabe.nAktiv = 1 " +
                "LEFT JOIN tZahlungsArt ON tZahlungsArt.kZahlungsArt = tBestellung.kZahlungsArt LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tBestellung.tVersandArt_kVersandArt " +
                "LEFT JOIN tPickliste ON tPickliste.kPickliste = @kPickliste LEFT JOIN tWarenLagerOptionen ON tWarenLagerOptionen.kWarenLager = @kWarenLager ";
            var aParameter = new[] { new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kBestellung", kBestellung),
                new pelriTix("@bMHD", bMHD ? 1 : 0), new pelriTix("@bCharge", bCharge ? 1 : 0) };
            if (bPacktisch)
            {
                fillListFromDB("SELECT " + cAuftrag + "FROM tBestellung " + cAuftragJoins + "WHERE tBestellung.kBestellung = @kBestellung", true, aParameter);
                return;
            }
            fillListFromDB(
                "SELECT Pos.kPicklistePos, Pos.kPickliste, Pos.kBestellung, Pos.kWarenlagereingang, CONVERT(DECIMAL(25, 13), Pos.fAnzahl) AS fAnzahl, " +
                "CASE WHEN ISNULL(Pos.kWarenlagereingang, 0) > 0 THEN 1 ELSE 0 END AS nHatPickposBestand, " +
                "CASE WHEN tArtikel.cLagerVariation = 'Y' THEN 1 ELSE 0 END AS nIstVariation, " +
                "ISNULL(tArtikel.nCharge, 0) AS nArtChargeMand, ISNULL(tArtikel.nMHD, 0) AS nArtMhdMand, " +
                "CASE WHEN @bCharge = 1 THEN (SELECT COUNT(DISTINCT Eingang.cChargenNr) FROM tPicklistePos Gleich JOIN tWarenLagerEingang Eingang " +
                "ON Eingang.kWarenLagerEingang = Gleich.kWarenlagereingang WHERE Gleich.kPickliste = Pos.kPickliste AND Gleich.kBestellung = Pos.kBestellung " +
                "AND Gleich.kArtikel = Pos.kArtikel AND ISNULL(Eingang.cChargenNr, '') <> '') ELSE 0 END AS nChargeCnt, " +
                "CASE WHEN @bMHD = 1 THEN (SELECT COUNT(DISTINCT Eingang.dMHD) FROM tPicklistePos Gleich JOIN tWarenLagerEingang Eingang " +
                "ON Eingang.kWarenLagerEingang = Gleich.kWarenlagereingang WHERE Gleich.kPickliste = Pos.kPickliste AND Gleich.kBestellung = Pos.kBestellung " +
                "AND Gleich.kArtikel = Pos.kArtikel) ELSE 0 END AS nMHDCnt, " +
                cVerpackArtikelSpalten + ", " + cAuftrag +
                "FROM tPicklistePos Pos JOIN tbestellpos Bestellpos ON Bestellpos.kBestellPos = Pos.kBestellPos JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                cVerpackArtikelJoins + cAuftragJoins +
                "WHERE Pos.kPickliste = @kPickliste AND Pos.kBestellung = @kBestellung AND Pos.nStatus < 40 ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kPicklistePos",
                true, aParameter);
        }

        /// <summary>
        /// Füllt die Liste mit den Positionen des Auftrags, die das WMS nicht aus dem Lager nimmt (<see cref="cVerpackArtikelSpalten"/>,
        /// nFreiPosTyp nicht -1): frei, Variation, ohne Lagerbestand, inaktiv, Stücklistenvater; mit der noch nicht gelieferten Menge
        /// (fAnzahlPicked, fAnzahl). <paramref name="kWarenLager"/> wirkt hier nicht.
        /// </summary>
        public void fillBEstellposWithAllNoWMSPosToObjekt(int kBestellung, int kWarenLager)
        {
            fillListFromDB(
                "SELECT * FROM (SELECT 0 AS kPicklistePos, " + cOffenSpalte + " AS fAnzahlPicked, " + cOffenSpalte + " AS fAnzahl, " + cVerpackArtikelSpalten +
                "FROM tbestellpos Bestellpos " + cVerpackArtikelJoins + "WHERE Bestellpos.tBestellung_kBestellung = @kBestellung AND Bestellpos.nType IN (1, 11)) Frei " +
                "WHERE Frei.nFreiPosTyp <> -1 AND Frei.fAnzahl > 0 ORDER BY Frei.kBestellPos", true, new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>
        /// Wie <see cref="fillBEstellposWithAllNoWMSPosToObjekt"/>, aber nur die Positionen, die auf der Pickliste stehen, mit ihrer
        /// Picklistenposition (kPicklistePos) und deren Menge.
        /// </summary>
        public void fillBEstellposWithAllNoWMSPosToObjektOnPickliste(int kBestellung, int kPickliste)
        {
            fillListFromDB(
                "SELECT * FROM (SELECT Pos.kPicklistePos, CONVERT(DECIMAL(25, 13), Pos.fAnzahl) AS fAnzahlPicked, CONVERT(DECIMAL(25, 13), Pos.fAnzahl) AS fAnzahl, " +
                cVerpackArtikelSpalten + "FROM tPicklistePos Pos JOIN tbestellpos Bestellpos ON Bestellpos.kBestellPos = Pos.kBestellPos " + cVerpackArtikelJoins +
                "WHERE Pos.kPickliste = @kPickliste AND Pos.kBestellung = @kBestellung AND Pos.nStatus < 40) Frei " +
                "WHERE Frei.nFreiPosTyp <> -1 ORDER BY Frei.kBestellPos", true, new pelriTix("@kBestellung", kBestellung), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Füllt die Liste mit den Bestandteilen der Stückliste (Positionen des Auftrags mit kBestellStueckliste, ohne den Vater):
        /// <see cref="cVerpackArtikelSpalten"/>, die noch nicht gelieferte Menge (fAnzahl) und die bestellte (fMengeBestellPos).
        /// <paramref name="kWarenLager"/> wirkt hier nicht.
        /// </summary>
        public void fillWithNoWMSStücklistenPosObjekt(int kStueckliste, int kBestellung, int kWarenLager)
        {
            fillListFromDB(
                "SELECT 0 AS kPicklistePos, " + cOffenSpalte + " AS fAnzahl, CONVERT(DECIMAL(25, 13), Bestellpos.nAnzahl) AS fMengeBestellPos, " + cVerpackArtikelSpalten +
                "FROM tbestellpos Bestellpos " + cVerpackArtikelJoins + "WHERE Bestellpos.tBestellung_kBestellung = @kBestellung AND Bestellpos.kBestellStueckliste = @kStueckliste " +
                "AND Bestellpos.kBestellPos <> @kStueckliste ORDER BY Bestellpos.kBestellPos", true,
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kStueckliste", kStueckliste));
        }

        /// <summary>
        /// Wie <see cref="fillWithNoWMSStücklistenPosObjekt"/>, aber nur die Bestandteile auf der Pickliste (Status unter 40), mit
        /// ihrer Picklistenposition und deren Menge.
        /// </summary>
        public void fillWithNoWMSStücklistenPosObjektOnPickliste(int kStueckliste, int kBestellung, int kPickliste)
        {
            fillListFromDB(
                "SELECT Pos.kPicklistePos, CONVERT(DECIMAL(25, 13), Pos.fAnzahl) AS fAnzahl, CONVERT(DECIMAL(25, 13), Bestellpos.nAnzahl) AS fMengeBestellPos, " +
                cVerpackArtikelSpalten + "FROM tPicklistePos Pos JOIN tbestellpos Bestellpos ON Bestellpos.kBestellPos = Pos.kBestellPos " + cVerpackArtikelJoins +
                "WHERE Pos.kPickliste = @kPickliste AND Pos.kBestellung = @kBestellung AND Bestellpos.kBestellStueckliste = @kStueckliste " +
                "AND Bestellpos.kBestellPos <> @kStueckliste AND Pos.nStatus < 40 ORDER BY Pos.kPicklistePos", true,
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kStueckliste", kStueckliste), new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Je Stand die Menge (fAnzahl) der nicht ausgelieferten Picklistenpositionen des Lagers (nStatus).</summary>
        /// <summary>Je Stand (nStatus) die Zahl der Positionen der Pickliste (nPickPos).</summary>
        public void fillWithAllGroupByStatus(int kPickliste)
        {
            fillListFromDB("SELECT nStatus, COUNT(*) AS nPickPos FROM tPicklistePos WHERE kPickliste = @kPickliste GROUP BY nStatus ORDER BY nStatus", true,
                new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Die Positionen der Pickliste mit dem Artikel auf dem Platz (eine Zeile der gruppierten Liste der Picklistendetails),
        /// mit denselben Filtern wie die Liste: Stand (leer oder 0: alle), Artikelnummer, Barcode oder Name, Auftragsnummer
        /// (Teile davon), Charge und MHD (TT.MM.JJJJ; beide nur mit Restbestand); je Position Auftrag (kBestellung,
        /// cBestellNr), Charge (cChargenNr), MHD (dMHD) und die Box ihres Wareneingangs (nBox).
        /// </summary>
        public void fillListOffenePickpositionenDetails(string kPickliste, string kWarenlagerplatz, string kArtikel, string cStatus, string cArtikel,
            string cBestellung, string cCharge, string cMHD)
        {
            int.TryParse(cStatus, out int nStatus);
            fillListFromDB(@"SELECT tPicklistePos.*, tBestellung.kBestellung, tBestellung.cBestellNr, ISNULL(tWarenLagerEingang.cChargenNr, '') AS cChargenNr,
                    ISNULL(CONVERT(VARCHAR(10), tWarenLagerEingang.dMHD, 104), '') AS dMHD, ISNULL(tWarenLagerEingang.kLHM, 0) AS nBox
                FROM tPicklistePos
                JOIN tArtikel ON tArtikel.kArtikel = tPicklistePos.kArtikel
                JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1
                JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                JOIN tBestellpos ON tBestellpos.kBestellPos = tPicklistePos.kBestellPos
                JOIN tBestellung ON tBestellung.kBestellung = tBestellpos.tBestellung_kBestellung
                LEFT JOIN tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tPicklistePos.kWarenlagereingang
                WHERE tPicklistePos.kPickliste = @kPickliste AND tPicklistePos.kWarenLagerPlatz = @kWarenLagerPlatz AND tPicklistePos.kArtikel = @kArtikel
                AND (@nStatus = 0 OR tPicklistePos.nStatus = @nStatus)
                AND (@cBestellung = '' OR tBestellung.cBestellNr LIKE '%' + @cBestellung + '%')
                AND (@cArtikel = '' OR tArtikel.cArtNr LIKE '%' + @cArtikel + '%' OR tArtikel.cBarcode LIKE '%' + @cArtikel + '%' OR tArtikelBeschreibung.cName LIKE '%' + @cArtikel + '%')
                AND (@cCharge = '' OR (tWarenLagerEingang.cChargenNr = @cCharge AND tWarenLagerEingang.fAnzahlAktuell > 0))
                AND (@cMHD = '' OR (CONVERT(VARCHAR(10), tWarenLagerEingang.dMHD, 104) = @cMHD AND tWarenLagerEingang.fAnzahlAktuell > 0))
                ORDER BY tBestellung.cBestellNr, tPicklistePos.kPicklistePos", true,
                new pelriTix("@kPickliste", int.TryParse(kPickliste, out int kListe) ? kListe : 0),
                new pelriTix("@kWarenLagerPlatz", int.TryParse(kWarenlagerplatz, out int kPlatz) ? kPlatz : 0),
                new pelriTix("@kArtikel", int.TryParse(kArtikel, out int kArt) ? kArt : 0),
                new pelriTix("@nStatus", nStatus), new pelriTix("@cBestellung", (cBestellung ?? "").Trim()), new pelriTix("@cArtikel", (cArtikel ?? "").Trim()),
                new pelriTix("@cCharge", (cCharge ?? "").Trim()), new pelriTix("@cMHD", (cMHD ?? "").Trim()));
        }

        public void fillWithAnzahlInAllStatus(int kWarenLager)
        {
            fillListFromDB("SELECT Pos.nStatus, CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS fAnzahl FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste " +
                "WHERE tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus < 40 GROUP BY Pos.nStatus ORDER BY Pos.nStatus", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Je Stand die Zahl der Aufträge (nBestellungen), deren am wenigsten weite nicht ausgelieferte Picklistenposition im Lager
        /// diesen Stand hat (nStatus).
        /// </summary>
        public void fillWithBestellungenInMinStatus(int kWarenLager)
        {
            fillListFromDB("SELECT Auftrag.nStatus, COUNT(*) AS nBestellungen FROM (SELECT Pos.kBestellung, MIN(Pos.nStatus) AS nStatus FROM tPicklistePos Pos " +
                "JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste WHERE tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus < 40 GROUP BY Pos.kBestellung) Auftrag " +
                "GROUP BY Auftrag.nStatus ORDER BY Auftrag.nStatus", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Die Picklistenpositionen eines Artikels, in jedem Stand.</summary>
        public static cylatroPicklisteposList FindByArtikel(int kArtikel)
        {
            var lPositionen = new cylatroPicklisteposList();
            lPositionen.fillListFromDB("SELECT * FROM tPicklistePos WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lPositionen;
        }

        /// <summary>
        /// Die offenen Positionen der Pickliste (Status unter 20), die der mobile Packtisch pickt, in der Reihenfolge des Pickens
        /// (Priorität, Position): je Position Auftrag, Artikel (cArtNr, cBarcode, cName, sein erstes Bild kArtikelBild), Platz
        /// (kWarenlagerPlatz, cLagerplatz) und Menge (fAnzahl).
        /// </summary>
        public static cylatroPicklisteposList GetAllPicksForMobilerPacktisch(int kPickliste)
        {
            var lPicks = new cylatroPicklisteposList();
            lPicks.fillListFromDB("SELECT Pos.*, tArtikel.cArtNr, tArtikel.cBarcode, tArtikel.cName, tWarenLagerPlatz.cName AS cLagerplatz, " +
                "(SELECT TOP 1 tArtikelbildPlattform.kBild FROM tArtikelbildPlattform WHERE tArtikelbildPlattform.kArtikel = Pos.kArtikel " +
                "ORDER BY tArtikelbildPlattform.nNr, tArtikelbildPlattform.kArtikelbildPlattform) AS kArtikelBild " +
                "FROM tPicklistePos Pos JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
                "WHERE Pos.kPickliste = @kPickliste AND Pos.nStatus < 20 ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kPicklistePos", true,
                new pelriTix("@kPickliste", kPickliste));
            return lPicks;
        }

        /// <summary>
        /// Füllt die Liste mit den Positionen der Pickliste im Lager, die die Problemlösung eines Picks zurück an einen Platz bucht
        /// oder ausbucht: des Artikels und Auftrags im Stand <paramref name="nStatus"/>; wo angegeben (über 0, nicht leer) nur die
        /// in der Box, auf dem Platz und mit dem MHD und der Charge ihres Wareneingangs. Dazu die Artikelnummer (cArtNr) und der
        /// Platz, von dem gepickt wurde (cWarenlagerPlatzUrsprung).
        /// </summary>
        public void fillListPickBackToStock(int kPickliste, int kWarenLager, int kArtikel, int nStatus, int kBestellung, int kLHM, string dMHD,
            string cChargenNr, int kWarenLagerPlatz)
        {
            System.DateTime dDatum;
            bool bMHD = System.DateTime.TryParse(dMHD, out dDatum) && dDatum > System.DateTime.MinValue;
            fillListFromDB("SELECT Pos.*, tArtikel.cArtNr, tWarenLagerPlatz.cName AS cWarenlagerPlatzUrsprung FROM tPicklistePos Pos " +
                "JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.kArtikel = @kArtikel AND Pos.nStatus = @nStatus " +
                "AND Pos.kBestellung = @kBestellung AND (@kLHM = 0 OR Eingang.kLHM = @kLHM) AND (@kWarenLagerPlatz = 0 OR Pos.kWarenLagerPlatz = @kWarenLagerPlatz) " +
                "AND (@cChargenNr = '' OR Eingang.cChargenNr = @cChargenNr) AND (@dMHD IS NULL OR CONVERT(DATE, Eingang.dMHD) = @dMHD) ORDER BY Pos.kPicklistePos", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@nStatus", nStatus), new pelriTix("@kBestellung", kBestellung), new pelriTix("@kLHM", kLHM),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@cChargenNr", (cChargenNr ?? "").Trim()),
                new pelriTix("@dMHD", bMHD ? (object)dDatum.Date : System.DBNull.Value));
        }

        /// <summary>Die Picklistenpositionen des Auftrags (kBestellung), in jedem Stand.</summary>
        public static cylatroPicklisteposList FindByBestellung(int kBestellung)
        {
            var lPositionen = new cylatroPicklisteposList();
            lPositionen.fillListFromDB("SELECT * FROM tPicklistePos WHERE kBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lPositionen;
        }

        /// <summary>Die Picklistenpositionen des Auftrags (kBestellung), die noch nicht ausgeliefert sind (Stand unter 40), mit dem Lager ihrer Pickliste (kWarenLager).</summary>
        public static cylatroPicklisteposList FindOffeneByBestellung(int kBestellung)
        {
            var lPositionen = new cylatroPicklisteposList();
            lPositionen.fillListFromDB("SELECT tPicklistePos.*, tPickliste.kWarenLager FROM tPicklistePos JOIN tPickliste ON tPickliste.kPickliste = tPicklistePos.kPickliste " +
                "WHERE tPicklistePos.kBestellung = @kBestellung AND tPicklistePos.nStatus < 40 ORDER BY tPicklistePos.kPicklistePos", true, new pelriTix("@kBestellung", kBestellung));
            return lPositionen;
        }

        /// <summary>Die Positionen der Auftragsposition im Stand, mit dem Lager ihres Platzes (kWarenLager).</summary>
        public void fillByAuftragsPosition(int kBestellPos, cylatroPicklisteposstatusBase.Status eStatus)
        {
            fillListFromDB("SELECT tPicklistePos.*, tWarenLagerPlatz.kWarenLager FROM tPicklistePos " +
                "LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tPicklistePos.kWarenLagerPlatz " +
                "WHERE tPicklistePos.kBestellPos = @kBestellPos AND tPicklistePos.nStatus = @nStatus ORDER BY tPicklistePos.kPicklistePos", true,
                new pelriTix("@kBestellPos", kBestellPos), new pelriTix("@nStatus", (int)eStatus));
        }

        /// <summary>Die Positionen der Pickliste.</summary>
        public static cylatroPicklisteposList FindByPickliste(int kPickliste)
        {
            var lListe = new cylatroPicklisteposList();
            lListe.fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste", true, new pelriTix("@kPickliste", kPickliste));
            return lListe;
        }

        /// <summary>Die Positionen der Pickliste im Lager, die noch in keiner Box sind (Status unter 30), mit ihrem Artikel (cArtNr, cName).</summary>
        public void getNotInBoxPos(int kPickliste, int kWarenLager)
        {
            fillListFromDB("SELECT Pos.*, tArtikel.cArtNr, tArtikel.cName FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste " +
                "JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus < 30 " +
                "ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kPicklistePos", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Die Positionen der Auftragsposition, die in Arbeit sind (auf einer Pickliste, Status unter 40), mit Pickliste, Platz
        /// (cWarenLagerPlatz), Charge und MHD ihres Wareneingangs.
        /// </summary>
        public void getAllInWork(int kBestellPos)
        {
            fillListFromDB("SELECT Pos.*, tWarenLagerPlatz.cName AS cWarenLagerPlatz, Eingang.cChargenNr, Eingang.dMHD FROM tPicklistePos Pos " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang " +
                "LEFT JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
                "WHERE Pos.kBestellPos = @kBestellPos AND Pos.nStatus < 40 ORDER BY Pos.kPickliste, Pos.kPicklistePos", true, new pelriTix("@kBestellPos", kBestellPos));
        }

        /// <summary>
        /// Die Positionen des Auftrags, an den die Box (ihre Id) des Lagers gebunden ist, die noch nicht in der Box liegen (Status unter
        /// 30), mit ihrem Artikel (cArtNr, cName): was für eine Teillieferung fehlt.
        /// </summary>
        public void fillWithFehlMengeInBox(string cLhmId, int kWarenLager)
        {
            fillListFromDB("SELECT Pos.*, tArtikel.cArtNr, tArtikel.cName FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "JOIN tPicklistePos Pos ON Pos.kBestellung = tLHMStatus.kBestellung JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "WHERE tLHM.cLHMId = @cLhmId AND tLHM.kWarenlager = @kWarenLager AND Pos.nStatus < 30 ORDER BY Pos.kPicklistePos", true,
                new pelriTix("@cLhmId", (cLhmId ?? "").Trim()), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}

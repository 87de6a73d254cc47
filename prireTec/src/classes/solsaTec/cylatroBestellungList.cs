namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellung.
    /// </summary>
    public class cylatroBestellungList : cylatroObjectList<cylatroBestellung>
    {
        public cylatroBestellungList()
        {
        }

        /// <summary>Eine Liste der gegebenen Aufträge.</summary>
        public cylatroBestellungList(System.Collections.Generic.IEnumerable<cylatroBestellung> lAuftraege)
        {
            AddRange(lAuftraege);
        }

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

        /// <summary>Die Aufträge mit der Bestellnummer des Marktplatzes oder Shops (cInetBestellNr).</summary>
        public static cylatroBestellungList FindByInetBestellNr(string cInetBestellNr)
        {
            var lAuftraege = new cylatroBestellungList();
            lAuftraege.fillListFromDB("SELECT * FROM tBestellung WHERE cInetBestellNr = @cInetBestellNr", true, new pelriTix("@cInetBestellNr", cInetBestellNr));
            return lAuftraege;
        }

        /// <summary>Die Aufträge, die vom Auftrag abgesplittet wurden (kSplitBestellung).</summary>
        public static cylatroBestellungList FindBySplitBestellung(int kBestellung)
        {
            var lAuftraege = new cylatroBestellungList();
            lAuftraege.fillListFromDB("SELECT * FROM tBestellung WHERE kSplitBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lAuftraege;
        }

        /// <summary>
        /// Die Spalten und die Bedingung der Aufträge, die der Packtisch des Lagers packen kann: nicht ganz ausgeliefert, weder
        /// zurückgehalten noch im WMS gesperrt, aus dem eigenen Bestand des Lagers lieferbar (vBestellungLieferInfoProLager).
        /// </summary>
        private const string cPacktischAuftraege =
            "SELECT tBestellung.kBestellung, tBestellung.cBestellNr, tBestellung.cInetBestellNr, tBestellung.dErstellt, tBestellung.tVersandArt_kVersandArt, " +
            "tVersandArt.cName AS cVersandArt, LieferInfo.nLieferbarEigen FROM tBestellung " +
            "JOIN vBestellungLieferInfoProLager LieferInfo ON LieferInfo.kBestellung = tBestellung.kBestellung AND LieferInfo.kWarenlager = @kWarenLager " +
            "LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tBestellung.tVersandArt_kVersandArt " +
            "LEFT JOIN tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tBestellung.kBestellung AND Freigabe.nAktiv = 1 " +
            "WHERE tBestellung.nKomplettAusgeliefert = 0 AND ISNULL(tBestellung.kRueckhalteGrund, 0) = 0 AND ISNULL(Freigabe.nSperre, 0) = 0 " +
            "AND LieferInfo.nLieferbarEigen > 0";

        /// <summary>Die Bedingung: eine Position des Auftrags ist der Artikel mit der Nummer (Artikelnummer, Barcode oder eine seiner Nummern).</summary>
        private const string cMitArtikel =
            " AND EXISTS (SELECT 1 FROM tbestellpos JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
            "WHERE tbestellpos.tBestellung_kBestellung = tBestellung.kBestellung AND (tArtikel.cArtNr = @cArtikel OR tArtikel.cBarcode = @cArtikel " +
            "OR EXISTS (SELECT 1 FROM tArtikelSpeicher WHERE tArtikelSpeicher.kArtikel = tArtikel.kArtikel AND tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1)))";

        /// <summary>Die Abfrage der Aufträge, die der Packtisch des Lagers packen kann.</summary>
        public static SqlAbfrage GetBestellungenForPacktischSql(int kWarenLager)
        {
            return new SqlAbfrage(cPacktischAuftraege, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Die Abfrage der Aufträge, die der Packtisch des Lagers packen kann, mit dem Artikel.</summary>
        public static SqlAbfrage GetBestellungenFromArtikelSql(int kWarenLager, string cArtikel)
        {
            return new SqlAbfrage(cPacktischAuftraege + cMitArtikel, new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtikel", cArtikel ?? ""));
        }

        /// <summary>Die Aufträge, die der Packtisch des Lagers packen kann, mit dem Artikel.</summary>
        public static cylatroBestellungList GetBestellungenFromArtikel(string cArtikel, int kWarenLager)
        {
            var lAuftraege = new cylatroBestellungList();
            lAuftraege.fillListFromDB(cPacktischAuftraege + cMitArtikel, MissingPropertiesMode.Ignore,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtikel", cArtikel ?? ""));
            return lAuftraege;
        }

        /// <summary>
        /// Der Auftrag, den der Packtisch des Lagers packen kann, mit der Auftragsnummer oder der Nummer seiner Rechnung; 0: keiner.
        /// </summary>
        public static int GetFirstBestellungFromBestellNrOrRechnung(string cNummer, int kWarenLager)
        {
            string cAuftrag = DB.getScalar("SELECT TOP 1 Auftrag.kBestellung FROM (" + cPacktischAuftraege + ") Auftrag " +
                "WHERE Auftrag.cBestellNr = @cNummer OR EXISTS (SELECT 1 FROM tRechnung WHERE tRechnung.tBestellung_kBestellung = Auftrag.kBestellung " +
                "AND tRechnung.cRechnungsNr = @cNummer) ORDER BY Auftrag.kBestellung", new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cNummer", cNummer ?? ""));
            return string.IsNullOrEmpty(cAuftrag) ? 0 : int.Parse(cAuftrag);
        }

        /// <summary>
        /// Die Abfrage der Auftragsübersicht des WMS: die nicht ganz ausgelieferten Aufträge mit Auftragsnummer (cAuftragNr),
        /// Kunde, Versandart und Firma; nach Auftragsnummer, Versandart (-1: ohne), Firma, Artikelnummer, Umlagerungen (1: ohne,
        /// 2: nur), mit <paramref name="onlyFreigegeben"/> nur nicht zurückgehaltene, WMS-Freigabe (1: freigegeben, 2: nicht),
        /// ohne <paramref name="nulPrio"/> nur die mit einer Priorität; leer und 0: alle.
        /// </summary>
        public SqlAbfrage getBestellungen(string cBestellNr, string cVersandArt, string cFirma, string cArtikel, int nUmlagerungen,
            bool onlyFreigegeben, int cbWMSFreigabe, bool nulPrio)
        {
            int kVersandArt, kFirma;
            int.TryParse(cVersandArt, out kVersandArt);
            int.TryParse(cFirma, out kFirma);
            return new SqlAbfrage(
                "SELECT tBestellung.kBestellung, tBestellung.cBestellNr AS cAuftragNr, tBestellung.cInetBestellNr, tBestellung.dErstellt, tBestellung.nPrio, " +
                "tKunde.cKundenNr, tVersandArt.cName AS cVersandArt, tFirma.cName AS cFirma, ISNULL(Freigabe.nAktiv, 0) AS nWMSFreigabe FROM tBestellung " +
                "LEFT JOIN tKunde ON tKunde.kKunde = tBestellung.tKunde_kKunde LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tBestellung.tVersandArt_kVersandArt " +
                "LEFT JOIN tFirma ON tFirma.kFirma = tBestellung.kFirma " +
                "LEFT JOIN tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tBestellung.kBestellung AND Freigabe.nAktiv = 1 " +
                "WHERE tBestellung.nKomplettAusgeliefert = 0 AND (@cBestellNr = '' OR tBestellung.cBestellNr LIKE '%' + @cBestellNr + '%') " +
                "AND (@kVersandArt = 0 OR @kVersandArt = -1 AND ISNULL(tBestellung.tVersandArt_kVersandArt, 0) = 0 OR tBestellung.tVersandArt_kVersandArt = @kVersandArt) " +
                "AND (@kFirma = 0 OR tBestellung.kFirma = @kFirma) " +
                "AND (@cArtikel = '' OR EXISTS (SELECT 1 FROM tbestellpos JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
                "WHERE tbestellpos.tBestellung_kBestellung = tBestellung.kBestellung AND tArtikel.cArtNr LIKE '%' + @cArtikel + '%')) " +
                "AND (@nUmlagerungen = 0 OR (@nUmlagerungen = 1 AND NOT EXISTS (SELECT 1 FROM tUmlagerung WHERE tUmlagerung.kBestellung = tBestellung.kBestellung)) " +
                "OR (@nUmlagerungen = 2 AND EXISTS (SELECT 1 FROM tUmlagerung WHERE tUmlagerung.kBestellung = tBestellung.kBestellung))) " +
                "AND (@bNurFreigegeben = 0 OR ISNULL(tBestellung.kRueckhalteGrund, 0) = 0) " +
                "AND (@nWMSFreigabe = 0 OR (@nWMSFreigabe = 1 AND Freigabe.nAktiv = 1) OR (@nWMSFreigabe = 2 AND Freigabe.nAktiv IS NULL)) " +
                "AND (@bNulPrio = 1 OR ISNULL(tBestellung.nPrio, 0) > 0)",
                new pelriTix("@cBestellNr", (cBestellNr ?? "").Trim()), new pelriTix("@kVersandArt", kVersandArt), new pelriTix("@kFirma", kFirma),
                new pelriTix("@cArtikel", (cArtikel ?? "").Trim()), new pelriTix("@nUmlagerungen", nUmlagerungen), new pelriTix("@bNurFreigegeben", onlyFreigegeben ? 1 : 0),
                new pelriTix("@nWMSFreigabe", cbWMSFreigabe), new pelriTix("@bNulPrio", nulPrio ? 1 : 0));
        }

        /// <summary>
        /// Die Abfrage der Aufträge, die je Tag der letzten Tage aus dem Lager geliefert wurden (ein Lieferschein mit Ware von
        /// einem Platz des Lagers; dDatum, nAnzahl), für die Verlaufsgrafik des Dashboards: ihr {0} nimmt die Zahl der Tage.
        /// </summary>
        public SqlAbfrage getBestellungCount(int kWarenLager)
        {
            return new SqlAbfrage("SELECT CONVERT(DATE, tLieferschein.dErstellt) AS dDatum, COUNT(DISTINCT tLieferschein.kBestellung) AS nAnzahl FROM tLieferschein " +
                "WHERE tLieferschein.dErstellt >= DATEADD(DAY, -{0}, CONVERT(DATE, GETDATE())) AND EXISTS (SELECT 1 FROM tLieferscheinPos " +
                "JOIN tWarenLagerAusgang ON tWarenLagerAusgang.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerAusgang.kWarenLagerPlatz " +
                "WHERE tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein AND tWarenLagerPlatz.kWarenLager = @kWarenLager) " +
                "GROUP BY CONVERT(DATE, tLieferschein.dErstellt)", new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerEingang; dazu die Auswertungen der Wareneingänge aus Lieferantenbestellungen
    /// für die Artikelstatistik.
    /// </summary>
    public partial class cylatroWarenlagereingangList : cylatroObjectList<cylatroWarenlagereingang>
    {
        private const string cVonLieferant =
            "FROM tWarenLagerEingang " +
            "JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos " +
            "JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung ";

        /// <summary>
        /// Füllt die Liste mit den Wareneingängen mit Bestand auf dem Lagerplatz im Lager, deren Artikel die Eingabe als
        /// Nummer trägt (tArtikelSpeicher), nach Charge und MHD, wo angegeben; die ältesten zuerst. Dazu
        /// cLagerArtikel des Artikels.
        /// </summary>
        public void fillWarenLagerEingangDataByArtNrChargeMHD(string cEingabe, int kWarenLager, int kWarenLagerPlatz, string cCharge = "", string cMHD = "")
        {
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            fillListFromDB(
                "SELECT tWarenLagerEingang.*, tArtikel.cLagerArtikel FROM tWarenLagerEingang " +
                "JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tArtikel.kArtikel IN (SELECT kArtikel FROM tArtikelSpeicher WHERE cNummer = @cEingabe AND nAktiv = 1) " +
                "AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                (string.IsNullOrEmpty(cCharge) ? "" : "AND tWarenLagerEingang.cChargenNr = @cCharge ") +
                (bMHD ? "AND CONVERT(DATE, tWarenLagerEingang.dMHD) = @dMHD " : "") +
                "ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang",
                true,
                new pelriTix("@cEingabe", cEingabe ?? ""), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
        }

        /// <summary>
        /// Füllt die Liste mit den Wareneingängen, aus denen die noch nicht ausgelieferten Positionen (Status unter 40) des Auftrags
        /// auf der Pickliste gepickt werden, je Eingang mit der darauf reservierten Menge (ReservierteMenge) und der Artikelnummer
        /// (cArtNr): was der Packtisch auf den WE-Platz zurückbucht, wenn er den Auftrag aus der Pickliste nimmt.
        /// </summary>
        public void fillByPicklisteAndAuftrag(int kPickliste, int kBestellung)
        {
            fillListFromDB("SELECT Eingang.*, Reserviert.ReservierteMenge, tArtikel.cArtNr FROM tWarenLagerEingang Eingang " +
                "JOIN (SELECT kWarenlagereingang, SUM(fAnzahl) AS ReservierteMenge FROM tPicklistePos WHERE kPickliste = @kPickliste " +
                "AND kBestellung = @kBestellung AND nStatus < 40 GROUP BY kWarenlagereingang) Reserviert ON Reserviert.kWarenlagereingang = Eingang.kWarenLagerEingang " +
                "JOIN tArtikel ON tArtikel.kArtikel = Eingang.kArtikel ORDER BY Eingang.kWarenLagerEingang", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>
        /// Der Bestand des Artikels auf dem Lagerplatz mit der Charge und dem MHD, wo angegeben (0: nicht auf dem Platz).
        /// </summary>
        public static decimal istArtikelAufPlatz(int kArtikel, int kWarenLagerPlatz, string cCharge, string cMHD)
        {
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            string cMenge = DB.getScalar(
                "SELECT SUM(fAnzahlAktuell) FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0" +
                (string.IsNullOrEmpty(cCharge) ? "" : " AND cChargenNr = @cCharge") + (bMHD ? " AND CONVERT(DATE, dMHD) = @dMHD" : ""),
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
            decimal fMenge;
            return decimal.TryParse(cMenge, out fMenge) ? fMenge : 0;
        }

        /// <summary>Spalten der Artikel auf einem Platz: Artikel (vWMSArtikel), Bestand (fGesAnzahl) und reserviert (fGesAnzahlRes).</summary>
        private const string cArtikelAufPlatz =
            "tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, " +
            "CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, " +
            "CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fGesAnzahl, CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlReserviertPickpos)) AS fGesAnzahlRes ";

        /// <summary>
        /// Füllt die Liste mit dem Bestand des Artikels auf dem Lagerplatz, je Charge und MHD eine Zeile (mit
        /// <paramref name="bNurMitBestand"/> nur, was noch da ist).
        /// </summary>
        public void fillByArticleOnLocationAndChargeMHD(int kWarenLagerPlatz, int kArtikel, bool bNurMitBestand)
        {
            fillListFromDB(
                "SELECT " + cArtikelAufPlatz + ", tWarenLagerEingang.kWarenLagerPlatz, ISNULL(tWarenLagerEingang.cChargenNr, '') AS cChargenNr, " +
                "CONVERT(DATE, tWarenLagerEingang.dMHD) AS dMHD FROM tWarenLagerEingang JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerEingang.kArtikel = @kArtikel" +
                (bNurMitBestand ? " AND tWarenLagerEingang.fAnzahlAktuell > 0" : "") +
                " GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, tArtikel.cTeilbar, " +
                "tWarenLagerEingang.kWarenLagerPlatz, ISNULL(tWarenLagerEingang.cChargenNr, ''), CONVERT(DATE, tWarenLagerEingang.dMHD) " +
                "ORDER BY CONVERT(DATE, tWarenLagerEingang.dMHD), ISNULL(tWarenLagerEingang.cChargenNr, '')",
                true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln auf dem Lagerplatz, je Artikel eine Zeile mit laufender Nummer (rownum), nach Name
        /// (<paramref name="bSortierung"/>) oder Artikelnummer; mit <paramref name="bOhneReservierte"/> nur Artikel, von denen
        /// mehr da als reserviert ist. <paramref name="nStart"/> ab 0 liefert die Zeilen nach nStart, höchstens
        /// <paramref name="nAnzahl"/>; -1 alle.
        /// </summary>
        public void fillByArticleOnLocation(int kWarenLagerPlatz, int nStart, int nAnzahl, bool bOhneReservierte, bool bSortierung)
        {
            string cReihenfolge = bSortierung ? "tArtikel.cName, tArtikel.cArtNr" : "tArtikel.cArtNr";
            fillListFromDB(
                "SELECT * FROM (SELECT " + cArtikelAufPlatz + ", tWarenLagerEingang.kWarenLagerPlatz, ROW_NUMBER() OVER (ORDER BY " + cReihenfolge + ") AS rownum " +
                "FROM tWarenLagerEingang JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, tArtikel.cTeilbar, " +
                "tWarenLagerEingang.kWarenLagerPlatz" +
                (bOhneReservierte ? " HAVING SUM(tWarenLagerEingang.fAnzahlAktuell) > SUM(tWarenLagerEingang.fAnzahlReserviertPickpos)" : "") +
                ") tArtikelAufPlatz" + (nStart >= 0 ? " WHERE rownum > @nStart AND rownum <= @nStart + @nAnzahl" : "") + " ORDER BY rownum",
                true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@nStart", nStart), new pelriTix("@nAnzahl", nAnzahl));
        }

        /// <summary>Wie viele verschiedene Artikel auf dem Lagerplatz liegen.</summary>
        public static int getAnzahlVerschiedenerArtikelAufPlatz(int kWarenLagerPlatz)
        {
            int nAnzahl;
            int.TryParse(DB.getScalar("SELECT COUNT(DISTINCT kArtikel) FROM tWarenLagerEingang WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0",
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz)), out nAnzahl);
            return nAnzahl;
        }

        /// <summary>Der Bestand aller Wareneingänge der Liste.</summary>
        public decimal getMengeGesamt()
        {
            return this.Sum(oEingang => (decimal)oEingang.fAnzahlAktuell);
        }

        /// <summary>Der erste Wareneingang des Artikels aus einer Bestellung bei einem der Lieferanten; ohne einen jetzt.</summary>
        public static DateTime getErsterLieferantenArtikelWareneingangDatum(int kArtikel, cylatroLieferantList lLieferanten)
        {
            List<cylatroLieferant> lListe = (List<cylatroLieferant>)lLieferanten ?? new List<cylatroLieferant>();
            if (lListe.Count == 0)
                return DateTime.Now;
            var lParameter = new List<pelriTix> { new pelriTix("@kArtikel", kArtikel) };
            lParameter.AddRange(lListe.Select((oLieferant, i) => new pelriTix("@kLieferant" + i, oLieferant.kLieferant)));
            string cErster = DB.getScalar(
                "SELECT MIN(tWarenLagerEingang.dErstellt) " + cVonLieferant +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tLieferantenBestellung.kLieferant IN (" +
                string.Join(", ", lListe.Select((oLieferant, i) => "@kLieferant" + i)) + ")",
                lParameter.ToArray());
            DateTime dErster;
            return DateTime.TryParse(cErster, CultureInfo.CurrentCulture, DateTimeStyles.None, out dErster) ? dErster : DateTime.Now;
        }

        /// <summary>
        /// Der durchschnittliche Einkaufspreis je Monat der Wareneingänge des Artikels aus Bestellungen beim Lieferanten
        /// (Spalten Monat und die Firma des Lieferanten).
        /// </summary>
        public static cylatroObjectList<cylatroObject> getEKVerlaufJeLieferantArtikelJeMonat(int kLieferant, int kArtikel, DateTime dVon, DateTime dBis)
        {
            DataTable oVerlauf = DB.getDataRows(
                "SELECT CONVERT(CHAR(7), tWarenLagerEingang.dErstellt, 120) AS Monat, AVG(tWarenLagerEingang.fEKEinzel) AS fEK " + cVonLieferant +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tLieferantenBestellung.kLieferant = @kLieferant " +
                "AND tWarenLagerEingang.dErstellt >= @dVon AND tWarenLagerEingang.dErstellt <= @dBis " +
                "GROUP BY CONVERT(CHAR(7), tWarenLagerEingang.dErstellt, 120) ORDER BY Monat",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferant", kLieferant), new pelriTix("@dVon", dVon), new pelriTix("@dBis", dBis));
            var oLieferant = new cylatroLieferant();
            oLieferant.fillFromDB(kLieferant);
            string cReihe = string.IsNullOrEmpty(oLieferant.cFirma) ? kLieferant.ToString(CultureInfo.InvariantCulture) : oLieferant.cFirma;
            var lVerlauf = new cylatroObjectList<cylatroObject>();
            foreach (DataRow oRow in oVerlauf.Rows)
            {
                var oZeile = new cylatroObject();
                oZeile.addOrSetMember(jallaZahistoryList.cSpalteMonat, Convert.ToString(oRow["Monat"], CultureInfo.InvariantCulture), SqlDbType.NVarChar);
                oZeile.addOrSetMember(cReihe, Convert.ToString(Math.Round(Convert.ToDecimal(oRow["fEK"], CultureInfo.InvariantCulture), 4), CultureInfo.CurrentCulture), SqlDbType.Decimal);
                lVerlauf.Add(oZeile);
            }
            return lVerlauf;
        }

        /// <summary>Füllt die Liste mit den Wareneingängen des Artikels auf dem Platz, die noch mindestens die Menge haben (id: ihr Schlüssel).</summary>
        public void fillByArtikelOnLocationWithMinCount(int kArtikel, int kWarenLagerPlatz, decimal fMindestens)
        {
            fillListFromDB("SELECT *, kWarenLagerEingang AS id FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND fAnzahlAktuell >= @fMindestens AND fAnzahlAktuell > 0 ORDER BY dMHD, dErstellt", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@fMindestens", fMindestens));
        }

        /// <summary>Wie viele verschiedene MHD der Artikel auf dem Platz hat.</summary>
        public int getMhdOnPlatz(int kArtikel, int kWarenLagerPlatz)
        {
            return ZahlAufPlatz("COUNT(DISTINCT CONVERT(DATE, dMHD))", kArtikel, kWarenLagerPlatz);
        }

        /// <summary>Wie viele verschiedene Chargen der Artikel auf dem Platz hat.</summary>
        public int getChargenOnPlatz(int kArtikel, int kWarenLagerPlatz)
        {
            return ZahlAufPlatz("COUNT(DISTINCT ISNULL(cChargenNr, ''))", kArtikel, kWarenLagerPlatz);
        }

        private static int ZahlAufPlatz(string cZahl, int kArtikel, int kWarenLagerPlatz)
        {
            int nZahl;
            int.TryParse(DB.getScalar("SELECT " + cZahl + " FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz)), out nZahl);
            return nZahl;
        }

        /// <summary>
        /// Füllt die Liste mit den Wareneingängen des Artikels mit Bestand auf dem Platz des Lagers, mit dem MHD und der Charge,
        /// wo angegeben; die ältesten zuerst.
        /// </summary>
        public void getWarenlagerEingaengeForWMSUmbuchung(int kArtikel, int kWarenLagerPlatz, int kWarenLager, string cMHD, string cCharge)
        {
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            fillListFromDB("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0" + (string.IsNullOrEmpty(cCharge) ? "" : " AND tWarenLagerEingang.cChargenNr = @cCharge") +
                (bMHD ? " AND CONVERT(DATE, tWarenLagerEingang.dMHD) = @dMHD" : "") + " ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
        }

        /// <summary>Wie mit dem MHD als Text; <see cref="DateTime.MinValue"/>: ohne MHD.</summary>
        public void getWarenlagerEingaengeForWMSUmbuchung(int kArtikel, int kWarenLagerPlatz, int kWarenLager, DateTime dMHD, string cCharge)
        {
            getWarenlagerEingaengeForWMSUmbuchung(kArtikel, kWarenLagerPlatz, kWarenLager, dMHD == DateTime.MinValue ? "" : dMHD.ToShortDateString(), cCharge);
        }

        /// <summary>Füllt die Liste mit den Wareneingängen mit Bestand in der Box.</summary>
        public void fillByLhm(int kLHM)
        {
            fillListFromDB("SELECT * FROM tWarenLagerEingang WHERE kLHM = @kLHM AND fAnzahlAktuell > 0", true, new pelriTix("@kLHM", kLHM));
        }

        /// <summary>Füllt die Liste mit dem, was in der Box liegt, je Artikel eine Zeile (cArtNr, fAnzahlGesammt).</summary>
        public void getWarenLagerEingangByLhm(int kLHM)
        {
            fillListFromDB("SELECT tArtikel.kArtikel, tArtikel.cArtNr, CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fAnzahlGesammt FROM tWarenLagerEingang " +
                "JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel WHERE tWarenLagerEingang.kLHM = @kLHM AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr ORDER BY tArtikel.cArtNr", true, new pelriTix("@kLHM", kLHM));
        }

        /// <summary>Füllt die Liste mit den Wareneingängen mit Bestand des Artikels im Streckenlager, die ältesten zuerst.</summary>
        public void GetInAllStreckenLager(int kArtikel, int kStreckenLager)
        {
            fillListFromDB("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kStreckenLager AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kStreckenLager", kStreckenLager));
        }

        /// <summary>
        /// Wie <see cref="GetInAllStreckenLager"/>, aber nur die Wareneingänge, die die Umlagerung über die Positionen ihres Auftrags
        /// (kBestellPosUmlagerung) in ihr Streckenlager eingebucht hat.
        /// </summary>
        public void GetInAllStreckenLagerFromUmlagerung(int kArtikel, int kUmlagerung)
        {
            fillListFromDB("SELECT tWarenLagerEingang.* FROM tUmlagerung " +
                "JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tBestellung_kBestellung = tUmlagerung.kBestellung " +
                "JOIN tWarenLagerEingang ON tWarenLagerEingang.kBestellPosUmlagerung = tBestellpos.kBestellPos " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz AND tWarenLagerPlatz.kWarenLager = tUmlagerung.kStreckenLager " +
                "WHERE tUmlagerung.kUmlagerung = @kUmlagerung AND tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kUmlagerung", kUmlagerung));
        }

        /// <summary>Die Wareneingänge mit Bestand auf dem Lagerplatz.</summary>
        public static cylatroWarenlagereingangList FindByWarenLagerPlatz(int kWarenLagerPlatz)
        {
            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillListFromDB("SELECT * FROM tWarenLagerEingang WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0 ORDER BY dErstellt, kWarenLagerEingang",
                true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            return lEingaenge;
        }

        /// <summary>Füllt die Liste mit den Wareneingängen mit Bestand des Artikels auf dem Lagerplatz im Lager.</summary>
        public void fillWarenLagerEingangDataBykArtikelChargeMHD(int kArtikel, int kWarenLager, int kWarenLagerPlatz)
        {
            fillListFromDB("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0", true, new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln auf dem Lagerplatz (wie <see cref="fillByArticleOnLocation"/>, alle Zeilen), die
        /// Einzelstücke nummeriert (rownum) und mit nGebinde 0; dazu je Gebinde eines Artikels auf dem Platz eine Zeile mit
        /// nGebinde 1, der Menge in ganzen Gebinden (fGesAnzahl) und dem Gebinde (EAN, UPC, Stück je Gebinde).
        /// </summary>
        public void ifArtikelAufLagerplatzGebinde(int kWarenLagerPlatz)
        {
            fillByArticleOnLocation(kWarenLagerPlatz, -1, -1, false, false);
            foreach (cylatroWarenlagereingang oArtikel in this)
                oArtikel.AddVirtualProperty("nGebinde", 0);
            fillListFromDB("SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, " +
                "tGebinde.kGebinde, tGebinde.cEAN AS cEANGebinde, tGebinde.cUPC AS cUPCGebinde, CONVERT(FLOAT, tGebinde.fAnzahl) AS fAnzahlGebinde, " +
                "CONVERT(FLOAT, FLOOR(SUM(tWarenLagerEingang.fAnzahlAktuell) / tGebinde.fAnzahl)) AS fGesAnzahl, " +
                "@kWarenLagerPlatz AS kWarenLagerPlatz, 1 AS nGebinde FROM tWarenLagerEingang JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "JOIN tGebinde ON tGebinde.kArtikel = tWarenLagerEingang.kArtikel AND tGebinde.fAnzahl > 0 " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.nMHD, tArtikel.nCharge, " +
                "tGebinde.kGebinde, tGebinde.cEAN, tGebinde.cUPC, tGebinde.fAnzahl ORDER BY tArtikel.cArtNr", false, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln des Lagers, die mit derselben Charge und demselben MHD (eines davon gesetzt) auf
        /// mehreren Plätzen liegen (nicht in Boxen): Artikel (cArtNr), Charge, MHD und Zahl der Plätze (nPlatzCount).
        /// </summary>
        public void fillWithAllWithSameChargeMHDOnDiffLocs(int kWarenLager)
        {
            fillListFromDB("SELECT Eingang.kArtikel, tArtikel.cArtNr, ISNULL(Eingang.cChargenNr, '') AS cChargenNr, Eingang.dMHD, " +
                "COUNT(DISTINCT Eingang.kWarenLagerPlatz) AS nPlatzCount FROM tWarenLagerEingang Eingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz JOIN tArtikel ON tArtikel.kArtikel = Eingang.kArtikel " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND Eingang.fAnzahlAktuell > 0 AND Eingang.kLHM IS NULL " +
                "AND (ISNULL(Eingang.cChargenNr, '') <> '' OR Eingang.dMHD IS NOT NULL) " +
                "GROUP BY Eingang.kArtikel, tArtikel.cArtNr, ISNULL(Eingang.cChargenNr, ''), Eingang.dMHD HAVING COUNT(DISTINCT Eingang.kWarenLagerPlatz) > 1 " +
                "ORDER BY tArtikel.cArtNr", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit dem Bestand des Lagers, dessen MHD abgelaufen ist: Eingang mit Artikel (cArtNr) und Platz
        /// (cWarenlagerPlatz), das älteste MHD zuerst.
        /// </summary>
        public void fillWithAllWithAbgelaufeneMHD(int kWarenLager)
        {
            fillListFromDB("SELECT Eingang.*, tArtikel.cArtNr, tWarenLagerPlatz.cName AS cWarenlagerPlatz FROM tWarenLagerEingang Eingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz JOIN tArtikel ON tArtikel.kArtikel = Eingang.kArtikel " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND Eingang.fAnzahlAktuell > 0 AND Eingang.dMHD < CONVERT(DATE, GETDATE()) " +
                "ORDER BY Eingang.dMHD, tArtikel.cArtNr", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Die Chargen (cChargenNr), aus denen die Positionen des Artikels auf der Pickliste im Lager genommen werden, mit ihrer
        /// Menge (fAnzahl).
        /// </summary>
        public void getChargenList(int kArtikel, int kPickliste, int kWarenLager)
        {
            fillListFromDB("SELECT tWarenLagerEingang.cChargenNr, SUM(tPicklistePos.fAnzahl) AS fAnzahl FROM tPicklistePos " +
                "JOIN tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tPicklistePos.kWarenLagerEingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tPicklistePos.kPickliste = @kPickliste AND tPicklistePos.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "GROUP BY tWarenLagerEingang.cChargenNr ORDER BY tWarenLagerEingang.cChargenNr", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Die MHDs (cMhd, als Datum ohne Zeit) der Charge (leer: jeder), aus denen die Positionen des Artikels auf der
        /// Pickliste im Lager genommen werden, mit ihrer Menge (fAnzahl); das früheste zuerst.
        /// </summary>
        public void getMhdList(int kArtikel, int kPickliste, int kWarenLager, string cCharge)
        {
            fillListFromDB("SELECT CONVERT(VARCHAR(10), tWarenLagerEingang.dMHD, 104) AS cMhd, SUM(tPicklistePos.fAnzahl) AS fAnzahl FROM tPicklistePos " +
                "JOIN tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tPicklistePos.kWarenLagerEingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tPicklistePos.kPickliste = @kPickliste AND tPicklistePos.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "AND tWarenLagerEingang.dMHD IS NOT NULL AND (@cCharge = '' OR tWarenLagerEingang.cChargenNr = @cCharge) " +
                "GROUP BY tWarenLagerEingang.dMHD ORDER BY tWarenLagerEingang.dMHD", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager),
                new pelriTix("@cCharge", cCharge ?? ""));
        }

        /// <summary>
        /// Füllt die Liste mit den Wareneingängen der Sitzung mit Bestand: der Artikel auf dem Platz des Lagers, mit MHD
        /// (<see cref="DateTime.MinValue"/>: jedes) und Charge (leer: jede), wo angegeben; die neuesten zuerst.
        /// </summary>
        public void getWarenlagerEingaengeForSessionId(int kArtikel, int kWarenLagerPlatz, int kWarenLager, long kSessionID, DateTime dMHD, string cCharge)
        {
            fillListFromDB("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kSessionID = @kSessionID AND tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.fAnzahlAktuell > 0" +
                (string.IsNullOrEmpty(cCharge) ? "" : " AND tWarenLagerEingang.cChargenNr = @cCharge") +
                (dMHD == DateTime.MinValue ? "" : " AND CONVERT(DATE, tWarenLagerEingang.dMHD) = @dMHD") +
                " ORDER BY tWarenLagerEingang.dErstellt DESC, tWarenLagerEingang.kWarenLagerEingang DESC", true,
                new pelriTix("@kSessionID", kSessionID), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", dMHD.Date));
        }

        /// <summary>
        /// Nimmt die Menge von den Wareneingängen der Liste zurück (Menge und Bestand), der Reihe nach, solange sie Bestand haben.
        /// Falsch, wenn sie zusammen weniger als die Menge haben: dann bleibt alles, wie es ist. <paramref name="fBisherigeMenge"/>
        /// ist ihr Bestand vorher.
        /// </summary>
        public bool reduceMenge(decimal fMenge, out decimal fBisherigeMenge)
        {
            fBisherigeMenge = getMengeGesamt();
            if (fMenge <= 0 || fBisherigeMenge < fMenge)
                return false;
            decimal fOffen = fMenge;
            foreach (cylatroWarenlagereingang oEingang in this)
            {
                decimal fTeil = Math.Min(fOffen, (decimal)oEingang.fAnzahlAktuell);
                if (fTeil <= 0)
                    continue;
                DB.executeCommandSQL("UPDATE tWarenLagerEingang SET fAnzahl = fAnzahl - @fMenge, fAnzahlAktuell = fAnzahlAktuell - @fMenge WHERE kWarenLagerEingang = @kWarenLagerEingang",
                    new pelriTix("@fMenge", fTeil), new pelriTix("@kWarenLagerEingang", oEingang.kWarenLagerEingang));
                oEingang.fAnzahl -= (double)fTeil;
                oEingang.fAnzahlAktuell -= (double)fTeil;
                fOffen -= fTeil;
                if (fOffen <= 0)
                    break;
            }
            return true;
        }

        /// <summary>Füllt die Liste mit den Wareneingängen auf dem Platz, deren Bestand für Picklistenpositionen reserviert ist.</summary>
        public void fillByReservedArticleOnLocation(int kWarenLagerPlatz)
        {
            fillListFromDB("SELECT * FROM tWarenLagerEingang WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlReserviertPickpos > 0", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln in der Box (ihre Id) des Lagers, deren Seriennummern verfolgt werden: je Artikel und
        /// Auftragsposition die Menge in der Box (fAnzahlGesammt), Artikelnummer (cArtNr) und nSeriennummernVerfolgung.
        /// </summary>
        public void getWarenLagerEingangByLhmWithSerNo(string cLhmId, int kWarenLager)
        {
            fillListFromDB(
                "SELECT tWarenLagerEingang.kArtikel, tArtikel.cArtNr, ISNULL(tArtikel.nSeriennummernVerfolgung, 0) AS nSeriennummernVerfolgung, " +
                "ISNULL(Pos.kBestellPos, 0) AS kBestellPos, CONVERT(DECIMAL(25, 13), SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fAnzahlGesammt FROM tWarenLagerEingang " +
                "JOIN tLHM ON tLHM.kLHM = tWarenLagerEingang.kLHM JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "LEFT JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = tWarenLagerEingang.kWarenLagerEingang " +
                "WHERE tLHM.cLHMId = @cLhmId AND tLHM.kWarenlager = @kWarenLager AND tWarenLagerEingang.fAnzahlAktuell > 0 AND ISNULL(tArtikel.nSeriennummernVerfolgung, 0) = 1 " +
                "GROUP BY tWarenLagerEingang.kArtikel, tArtikel.cArtNr, tArtikel.nSeriennummernVerfolgung, Pos.kBestellPos ORDER BY tArtikel.cArtNr", true,
                new pelriTix("@cLhmId", (cLhmId ?? "").Trim()), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Welche Eingänge <see cref="getWarenlagerEingaenge"/> liest.</summary>
        public enum cylatroWarenlagereingangListBuchungsTyp
        {
            /// <summary>Jeder Eingang mit Bestand.</summary>
            Alle
        }

        /// <summary>Füllt die Liste mit den Eingängen des Artikels auf dem Platz, die noch Bestand haben, die ältesten zuerst.</summary>
        public void getWarenlagerEingaenge(int kArtikel, int kWarenLagerPlatz, cylatroWarenlagereingangListBuchungsTyp eTyp)
        {
            fillListFromDB("SELECT * FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0 " +
                "ORDER BY kWarenLagerEingang", true, new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>Die Eingänge auf den Plätzen des Lagers, die auf einer Pickliste stehen.</summary>
        public static cylatroWarenlagereingangList GetAllOnPicklisteFromWarenlager(int kWarenLager)
        {
            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillListFromDB("SELECT DISTINCT tWarenLagerEingang.* FROM tWarenLagerEingang " +
                "JOIN tPicklistePos ON tPicklistePos.kWarenLagerEingang = tWarenLagerEingang.kWarenLagerEingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager", true, new pelriTix("@kWarenLager", kWarenLager));
            return lEingaenge;
        }

        /// <summary>Die Wareneingänge mit den Schlüsseln (kWarenLagerEingang), der erste zuerst; ohne Schlüssel keine.</summary>
        public static cylatroWarenlagereingangList FindByWarenlagereingänge(IEnumerable<int> warenlagereingangIds)
        {
            var aParameter = warenlagereingangIds.Where(k => k > 0).Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            if (aParameter.Length == 0)
                return new cylatroWarenlagereingangList();
            return CreateAndFill<cylatroWarenlagereingangList>("SELECT * FROM dbo.tWarenLagerEingang WHERE kWarenLagerEingang IN (" +
                string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ") ORDER BY kWarenLagerEingang", true, aParameter);
        }

        /// <summary>Die Wareneingänge des Artikels, der erste zuerst.</summary>
        public static cylatroWarenlagereingangList FindByArtikel(jallaZa oArtikel)
        {
            return CreateAndFill<cylatroWarenlagereingangList>("SELECT * FROM dbo.tWarenLagerEingang WHERE kArtikel = @kArtikel ORDER BY kWarenLagerEingang", true,
                new pelriTix("@kArtikel", oArtikel.kArtikel));
        }
    }
}

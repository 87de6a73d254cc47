using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikel.
    /// </summary>
    public class jallaZaList : cylatroObjectList<jallaZa>
    {
        /// <summary>Zahl aller Artikel.</summary>
        public static int CountAllItems => int.Parse(DB.getScalar("SELECT COUNT(*) FROM tArtikel"));

        /// <summary>Zahl der Artikel, deren Bestand geführt wird (cLagerAktiv = 'Y').</summary>
        public static int CountAllWarehouseItems => int.Parse(DB.getScalar("SELECT COUNT(*) FROM tArtikel WHERE cLagerAktiv = 'Y'"));

        /// <summary>Füllt die Liste mit den Artikeln mit Charge oder MHD (vWMSArtikel).</summary>
        public void fillWithChargeMHDArtikelNummern()
        {
            fillListFromDB("SELECT * FROM vWMSArtikel WHERE nCharge = 1 OR nMHD = 1 ORDER BY cArtNr", true);
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln, die aus den Bestellungen des Lieferanten oder der Bestellung (0: alle) ins Lager
        /// eingegangen sind, je Artikel und Platz (cPlatzName) mit dem Bestand (fAnzahlAktuell) und laufender Nummer (rownum);
        /// <paramref name="nVon"/> ab 0: nur die Zeilen danach bis <paramref name="nBis"/>.
        /// </summary>
        public void fillWithWEArtikelMDE(int kWarenLager, int nVon, int nBis, int kLieferant, int kLieferantenBestellung)
        {
            fillListFromDB(
                "SELECT * FROM (SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tWarenLagerPlatz.cName AS cPlatzName, " +
                "CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fAnzahlAktuell, " +
                "ROW_NUMBER() OVER (ORDER BY tArtikel.cArtNr, tWarenLagerPlatz.cName) AS rownum " +
                "FROM tWarenLagerEingang " +
                "JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos " +
                "JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
                "JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "AND (@kLieferant <= 0 OR tLieferantenBestellung.kLieferant = @kLieferant) " +
                "AND (@kLieferantenBestellung <= 0 OR tLieferantenBestellung.kLieferantenBestellung = @kLieferantenBestellung) " +
                "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tWarenLagerPlatz.cName) tEingegangen" +
                (nVon >= 0 ? " WHERE rownum > @nVon AND rownum <= @nBis" : "") + " ORDER BY rownum", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kLieferant", kLieferant), new pelriTix("@kLieferantenBestellung", kLieferantenBestellung),
                new pelriTix("@nVon", nVon), new pelriTix("@nBis", nBis));
        }

        /// <summary>Füllt die Liste mit den Artikeln, die auf dem Lagerplatz liegen (tWarenLagerPlatzArtikel, vWMSArtikel).</summary>
        public void FillWithWMSArtikelByLagerplatz(int kWarenLagerPlatz)
        {
            fillListFromDB(
                "SELECT tArtikel.* FROM vWMSArtikel tArtikel " +
                "JOIN tWarenLagerPlatzArtikel ON tWarenLagerPlatzArtikel.kArtikel = tArtikel.kArtikel " +
                "WHERE tWarenLagerPlatzArtikel.kWarenLagerPlatz = @kWarenLagerPlatz ORDER BY tArtikel.cArtNr", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        }

        /// <summary>Die Artikel, die eine ASIN haben (cASIN nicht leer).</summary>
        public static jallaZaList FindAllWithAsin()
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE ISNULL(cASIN, '') <> ''", true);
            return lArtikel;
        }

        /// <summary>Die Artikel, die noch eine ePID haben (cEPID nicht leer).</summary>
        public static jallaZaList fillByEpid_EpidHasValue()
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE ISNULL(cEPID, '') <> ''", true);
            return lArtikel;
        }

        public void AddRange(IEnumerable<jallaZa> lArtikel)
        {
            lObject.AddRange(lArtikel);
        }

        /// <summary>Die Menge, die schon auf der Einkaufsliste steht, je Artikel (fAnzahl).</summary>
        private const string cEinkaufslisteMenge =
            "OUTER APPLY (SELECT SUM(tArtikelEinkaufsliste.fAnzahl) AS fAnzahl FROM tArtikelEinkaufsliste " +
            "WHERE tArtikelEinkaufsliste.kArtikel = tArtikel.kArtikel) AS ArtikelEinkaufsliste ";

        /// <summary>Der Teil der Positionsmenge, den der verfügbare Bestand (tLagerbestand.fVerfuegbar) nicht deckt.</summary>
        private const string cFehlbestand =
            "CASE WHEN ISNULL(tLagerbestand.fVerfuegbar, 0) >= 0 THEN 0 " +
            "WHEN -tLagerbestand.fVerfuegbar < tAuftragPosition.fAnzahl THEN -tLagerbestand.fVerfuegbar " +
            "ELSE tAuftragPosition.fAnzahl END";

        /// <summary>
        /// Macht aus den durch Komma getrennten Schlüsseln eine Liste von Parametern für IN (...); ohne Schlüssel NULL.
        /// </summary>
        private static string InListe(string cKeys, List<pelriTix> lParameter)
        {
            var lNamen = new List<string>();
            foreach (string cKey in (cKeys ?? "").Split(','))
            {
                if (cKey.Trim().Length == 0)
                    continue;
                string cName = "@k" + lParameter.Count;
                lParameter.Add(new pelriTix(cName, int.Parse(cKey.Trim(), System.Globalization.CultureInfo.InvariantCulture)));
                lNamen.Add(cName);
            }
            return lNamen.Count == 0 ? "NULL" : string.Join(", ", lNamen);
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln der Schlüssel (durch Komma getrennt), je mit der Menge, die schon auf der
        /// Einkaufsliste steht (fAnzahl).
        /// </summary>
        public void fillByKeysForEinkaufsliste(string cKeys)
        {
            var lParameter = new List<pelriTix>();
            fillListFromDB("SELECT tArtikel.*, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzahl " +
                "FROM vStandardArtikel AS tArtikel " + cEinkaufslisteMenge +
                "WHERE tArtikel.kArtikel IN (" + InListe(cKeys, lParameter) + ")", true, lParameter.ToArray());
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln der Positionen der Aufträge (Schlüssel durch Komma getrennt): je Position der
        /// Artikel mit Auftragsnummer (cBestellNr), Positionsmenge (nAnzahl), Auftragstyp, der zu bestellenden Menge
        /// (fFehlbestand) und der Menge, die schon auf der Einkaufsliste steht (fAnzahl).
        /// </summary>
        private void fillByAuftraegeForEinkaufsliste(string cKeys, int nAuftragstyp, string cFehlbestand, string cJoin = "")
        {
            var lParameter = new List<pelriTix> { new pelriTix("@nAuftragstyp", nAuftragstyp) };
            fillListFromDB("SELECT tArtikel.*, tAuftrag.cAuftragsNr AS cBestellNr, tAuftragPosition.fAnzahl AS nAnzahl, " +
                "@nAuftragstyp AS nAuftragstyp, " + cFehlbestand + " AS fFehlbestand, ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzahl " +
                "FROM Verkauf.tAuftragPosition " +
                "JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tAuftragPosition.kAuftrag " +
                "JOIN vStandardArtikel AS tArtikel ON tArtikel.kArtikel = tAuftragPosition.kArtikel " +
                "LEFT JOIN tLagerbestand ON tLagerbestand.kArtikel = tArtikel.kArtikel " + cJoin + cEinkaufslisteMenge +
                "WHERE tAuftragPosition.kAuftrag IN (" + InListe(cKeys, lParameter) + ")", true, lParameter.ToArray());
        }

        /// <summary>Die Artikel der Aufträge mit dem Fehlbestand ihrer Positionen.</summary>
        public void fillByBestellungenForEinkaufsliste(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 1, cFehlbestand);
        }

        /// <summary>Die Artikel der Aufträge mit der ganzen Positionsmenge.</summary>
        public void fillByBestellungenForEinkaufslisteKomplett(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 1, "tAuftragPosition.fAnzahl");
        }

        /// <summary>Die Artikel der Aufträge mit der noch offenen Positionsmenge (tAuftragPositionEckdaten.fAnzahlOffen).</summary>
        public void fillByBestellungenForEinkaufslisteOffeneAuftragsmenge(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 1, "ISNULL(tAuftragPositionEckdaten.fAnzahlOffen, 0)",
                "LEFT JOIN Verkauf.tAuftragPositionEckdaten ON tAuftragPositionEckdaten.kAuftragPosition = tAuftragPosition.kAuftragPosition ");
        }

        /// <summary>Die Artikel der Aufträge, deren Fehlbestand ins Lager umgelagert werden soll, mit dem Fehlbestand ihrer Positionen.</summary>
        public void fillByUmlagerungenForEinkaufsliste(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 1, cFehlbestand);
        }

        /// <summary>Die Artikel der Angebote mit dem Fehlbestand ihrer Positionen.</summary>
        public void fillByAngeboteForEinkaufsliste(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 0, cFehlbestand);
        }

        /// <summary>Die Artikel der Angebote mit der ganzen Positionsmenge.</summary>
        public void fillByAngeboteForEinkaufslisteKomplett(string cKeys)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 0, "tAuftragPosition.fAnzahl");
        }

        /// <summary>
        /// Die Artikel der Abonnements mit der ganzen Positionsmenge. Eine Spalte für die nächste Fälligkeit nennt der Code
        /// nicht; <paramref name="bNaechsteFaelligkeit"/> ändert die Abfrage daher nicht.
        /// </summary>
        public void fillByAbonnementForEinkaufslisteKomplett(string cKeys, bool bNaechsteFaelligkeit)
        {
            fillByAuftraegeForEinkaufsliste(cKeys, 3, "tAuftragPosition.fAnzahl");
        }

        /// <summary>Die Artikel, die in dem Zustand geführt werden (tArtikel.kZustand).</summary>
        public static jallaZaList FindByZustand(int kZustand)
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE kZustand = @kZustand", true, new pelriTix("@kZustand", kZustand));
            return lArtikel;
        }

        /// <summary>Die Artikel mit den Schlüsseln (leer, wenn keiner genannt ist).</summary>
        public static jallaZaList FindByArtikel(IEnumerable<int> lArtikel)
        {
            var lListe = new jallaZaList();
            pelriTix[] aParameter = DB.CreateAnonymousParameters("kArtikel", lArtikel.ToList()).ToArray();
            if (aParameter.Length > 0)
                lListe.fillListFromDB("SELECT * FROM tArtikel WHERE kArtikel IN (" + string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")", true, aParameter);
            return lListe;
        }

        /// <summary>Die Artikel der Variationskombination (tArtikel.kEigenschaftKombi).</summary>
        public static jallaZaList FindByEigenschaftKombi(int kEigenschaftKombi)
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE kEigenschaftKombi = @kEigenschaftKombi", true, new pelriTix("@kEigenschaftKombi", kEigenschaftKombi));
            return lArtikel;
        }

        /// <summary>Die Kinder (Variationen) des Vaterartikels.</summary>
        public static jallaZaList FindByVaterArtikel(int kVaterArtikel)
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE kVaterArtikel = @kVaterArtikel", true, new pelriTix("@kVaterArtikel", kVaterArtikel));
            return lArtikel;
        }

        /// <summary>
        /// Füllt die Liste mit den Artikeln, deren Barcode auch ein anderer Artikel trägt: wird die Menge im Wareneingang mit
        /// dem Artikelfeld erfasst, ist für sie nicht eindeutig, welcher Artikel gemeint ist.
        /// Die Abfrage ist gewählt: keine Datei des ersten Commits gibt sie.
        /// </summary>
        public void fillWithMengenDubletten()
        {
            fillListFromDB("SELECT * FROM tArtikel WHERE cBarcode IN (SELECT cBarcode FROM tArtikel WHERE ISNULL(cBarcode, '') <> '' " +
                "GROUP BY cBarcode HAVING COUNT(*) > 1) ORDER BY cBarcode, cArtNr", true);
        }

        /// <summary>
        /// Die Abfrage der Artikelübersicht des WMS: die Artikel (vWMSArtikel) mit Bestand (fBestand) und Reserviertem
        /// (fReserviert) im Lager, nach Artikelnummer oder Barcode, Platz, Warengruppe (-1: keine), Kategorie, MHD/Charge
        /// (1: MHD, 2: Charge, 3: keins von beiden, 4: Seriennummer), Bestand (1: mit, 2: ohne, 3: mit Reservierungen),
        /// Aktiv (0: aktive, 1: inaktive, 2: alle, 3: aktive ohne Bestand) und Bezeichnung; 0 und leer: alle.
        /// </summary>
        public static SqlAbfrage getSQLForFillListWMSArtikel(int kWarenLager, string cArtNr, string cPlatz, int kWarengruppe, int kKategorie,
            int nMHDCharge, int nBestand, int nAktiv, string cName)
        {
            return new SqlAbfrage(
                "SELECT tArtikel.kArtikel, tArtikel.cArtNr AS cArtnr, tArtikel.cName, tArtikel.cBarcode, Artikel.cAktiv, tArtikel.nMHD, tArtikel.nCharge, " +
                "ISNULL(Bestand.fBestand, 0) AS fBestand, ISNULL(Bestand.fReserviert, 0) AS fReserviert " +
                "FROM vWMSArtikel tArtikel JOIN tArtikel Artikel ON Artikel.kArtikel = tArtikel.kArtikel " +
                "LEFT JOIN (SELECT Eingang.kArtikel, SUM(Eingang.fAnzahlAktuell) AS fBestand, SUM(Eingang.fAnzahlReserviertPickpos) AS fReserviert " +
                "FROM tWarenLagerEingang Eingang JOIN tWarenLagerPlatz Platz ON Platz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz " +
                "WHERE Platz.kWarenLager = @kWarenLager GROUP BY Eingang.kArtikel) Bestand ON Bestand.kArtikel = tArtikel.kArtikel " +
                "WHERE (@cArtNr = '' OR tArtikel.cArtNr LIKE '%' + @cArtNr + '%' OR tArtikel.cBarcode = @cArtNr) " +
                "AND (@cName = '' OR tArtikel.cName LIKE '%' + @cName + '%') " +
                "AND (@cPlatz = '' OR EXISTS (SELECT 1 FROM tWarenLagerEingang Eingang JOIN tWarenLagerPlatz Platz ON Platz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz " +
                "WHERE Eingang.kArtikel = tArtikel.kArtikel AND Platz.kWarenLager = @kWarenLager AND Platz.cName LIKE @cPlatz + '%')) " +
                "AND (@kWarengruppe = 0 OR (@kWarengruppe = -1 AND ISNULL(Artikel.kWarengruppe, 0) = 0) OR Artikel.kWarengruppe = @kWarengruppe) " +
                "AND (@kKategorie = 0 OR EXISTS (SELECT 1 FROM tKategorieArtikel WHERE tKategorieArtikel.kArtikel = tArtikel.kArtikel AND tKategorieArtikel.kKategorie = @kKategorie)) " +
                "AND (@nMHDCharge = 0 OR (@nMHDCharge = 1 AND tArtikel.nMHD = 1) OR (@nMHDCharge = 2 AND tArtikel.nCharge = 1) " +
                "OR (@nMHDCharge = 3 AND tArtikel.nMHD = 0 AND tArtikel.nCharge = 0) OR (@nMHDCharge = 4 AND Artikel.nSeriennummernVerfolgung = 1)) " +
                "AND (@nBestand = 0 OR (@nBestand = 1 AND Bestand.fBestand > 0) OR (@nBestand = 2 AND ISNULL(Bestand.fBestand, 0) <= 0) " +
                "OR (@nBestand = 3 AND Bestand.fReserviert > 0)) " +
                "AND (@nAktiv = 2 OR (@nAktiv = 0 AND Artikel.cAktiv = 'Y') OR (@nAktiv = 1 AND Artikel.cAktiv <> 'Y') " +
                "OR (@nAktiv = 3 AND Artikel.cAktiv = 'Y' AND ISNULL(Bestand.fBestand, 0) <= 0))",
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtNr", (cArtNr ?? "").Trim()), new pelriTix("@cPlatz", (cPlatz ?? "").Trim()),
                new pelriTix("@kWarengruppe", kWarengruppe), new pelriTix("@kKategorie", kKategorie), new pelriTix("@nMHDCharge", nMHDCharge),
                new pelriTix("@nBestand", nBestand), new pelriTix("@nAktiv", nAktiv), new pelriTix("@cName", cName ?? ""));
        }

        /// <summary>Die Artikel mit der Artikelnummer.</summary>
        public static jallaZaList FindByArtNr(string cArtNr)
        {
            return CreateAndFill<jallaZaList>("SELECT * FROM dbo.tArtikel WHERE cArtNr = @cArtNr", true, new pelriTix("@cArtNr", cArtNr));
        }
    }
}

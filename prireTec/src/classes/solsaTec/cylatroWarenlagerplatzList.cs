using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerPlatz.
    /// </summary>
    public class cylatroWarenlagerplatzList : cylatroObjectList<cylatroWarenlagerplatz>
    {
        /// <summary>Spalten einer Zielplatzauswahl: Name (cLagerPlatz), Bestand (cMenge), ItemState 'Error' bei nStatus 2.</summary>
        private const string cZielplatzSpalten =
            "SELECT {0} tWarenLagerPlatz.*, tWarenLagerPlatz.cName AS cLagerPlatz, CONVERT(NVARCHAR(50), ISNULL(tBestand.fMenge, 0)) AS cMenge, " +
            "CASE WHEN tWarenLagerPlatz.nStatus = 2 THEN 'Error' ELSE '' END AS ItemState FROM tWarenLagerPlatz ";

        /// <summary>Alle Lagerplätze aller Lager.</summary>
        public static cylatroWarenlagerplatzList FindAll()
        {
            var lPlaetze = new cylatroWarenlagerplatzList();
            lPlaetze.fillListFromDB("SELECT * FROM tWarenLagerPlatz", true);
            return lPlaetze;
        }

        /// <summary>Der Lagerplatz mit dem Schlüssel; leer, wenn es ihn nicht gibt.</summary>
        public static cylatroWarenlagerplatzList FindByWarenLagerPlatz(int kWarenLagerPlatz)
        {
            var lPlaetze = new cylatroWarenlagerplatzList();
            lPlaetze.fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLagerPlatz = @kWarenLagerPlatz", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            return lPlaetze;
        }

        /// <summary>Die Lagerplätze der Inventur, die noch nicht gezählt sind (nInvGezaehlt 0), nach Name.</summary>
        public void fillInvPlaetzeMde(int kWmsInventur)
        {
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWmsInventur = @kWmsInventur AND nInvGezaehlt = 0 ORDER BY cName", true,
                new pelriTix("@kWmsInventur", kWmsInventur));
        }

        /// <summary>
        /// Die Plätze des Lagers mit Bestand des Artikels (fMenge), mit dem Namen ihrer Art (cTyp), der größte Bestand zuerst.
        /// </summary>
        public void fillArtikelPlaetzeMDE(int kWarenLager, int kArtikel)
        {
            fillListFromDB("SELECT tWarenLagerPlatz.*, tWarenLagerPlatzTyp.cName AS cTyp, tBestand.fMenge FROM tWarenLagerPlatz " +
                "JOIN (SELECT kWarenLagerPlatz, CONVERT(FLOAT, SUM(fAnzahlAktuell)) AS fMenge FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND fAnzahlAktuell > 0 GROUP BY kWarenLagerPlatz) tBestand ON tBestand.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz " +
                "LEFT JOIN tWarenLagerPlatzTyp ON tWarenLagerPlatzTyp.kWarenLagerPlatzTyp = tWarenLagerPlatz.kWarenLagerPlatzTyp " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager ORDER BY tBestand.fMenge DESC, tWarenLagerPlatz.cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Die aktiven Wareneingangs- und Retourenplätze des Lagers.</summary>
        public void fillByActivWeAndRetPlaetze(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND nStatus = @nAktiv " +
                "AND kWarenLagerPlatzTyp IN (@nWareneingang, @nRetoure) ORDER BY cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nAktiv", (int)cylatroWarenlagerplatzBase.Status.Aktiv),
                new pelriTix("@nWareneingang", (int)cylatroWarenlagerplatzBase.Platztyp.Wareneingang),
                new pelriTix("@nRetoure", (int)cylatroWarenlagerplatzBase.Platztyp.Retourenplatz));
        }

        /// <summary>
        /// Die Plätze des Lagers mit Bestand des Artikels (mit <paramref name="bNurMitBestand"/> falsch auch die ohne), der
        /// größte Bestand zuerst, alle: <paramref name="nAnzahl"/> begrenzt sie nicht (die Liste der belegten Plätze, 040
        /// <c>cylatroLagerplatz</c>, gibt 1 und liest 120 Zeilen je Seite; 024 gibt 0). Gibt die Abfrage ohne ORDER BY
        /// zurück, wie jene Liste sie seitenweise liest.
        /// </summary>
        public SqlAbfrage fillArtikelPlaetze(int kWarenLager, int kArtikel, int nAnzahl, bool bNurMitBestand)
        {
            var oAbfrage = new SqlAbfrage(string.Format(cZielplatzSpalten, "") +
                (bNurMitBestand ? "JOIN" : "LEFT JOIN") + " (SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell) AS fMenge FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND fAnzahlAktuell > 0 GROUP BY kWarenLagerPlatz) tBestand ON tBestand.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager",
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel));
            fillListFromDB(oAbfrage.cSQL + " ORDER BY ISNULL(tBestand.fMenge, 0) DESC, tWarenLagerPlatz.cName", true, oAbfrage.Parameter);
            return oAbfrage;
        }

        /// <summary>Wie <see cref="fillArtikelPlaetze"/>, nur Bestand mit der Charge und dem MHD (wo angegeben).</summary>
        public void fillArtikelMitChargeMHDPlaetze(int kWarenLager, int kArtikel, string cCharge, DateTime dMHD, int nAnzahl)
        {
            fillListFromDB(string.Format(cZielplatzSpalten, nAnzahl > 0 ? "TOP (@nAnzahl)" : "") +
                "JOIN (SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell) AS fMenge FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND fAnzahlAktuell > 0" +
                (string.IsNullOrWhiteSpace(cCharge) ? "" : " AND cChargenNr = @cCharge") +
                (dMHD > DateTime.MinValue ? " AND CONVERT(DATE, dMHD) = @dMHD" : "") +
                " GROUP BY kWarenLagerPlatz) tBestand ON tBestand.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager ORDER BY tBestand.fMenge DESC, tWarenLagerPlatz.cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel), new pelriTix("@nAnzahl", nAnzahl),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", dMHD > DateTime.MinValue ? (object)dMHD.Date : DBNull.Value));
        }

        /// <summary>
        /// Die leeren Plätze des Lagers, die dem Artikel zugeordnet sind (tWarenLagerPlatzArtikel), höchstens 25 (die Überschrift
        /// des Platzdialogs, 040 <c>cylatroLagerplatz.LoadLeerePlaetze</c>; alle Aufrufer geben 0), oder <paramref name="nAnzahl"/>.
        /// </summary>
        public void fillArtikelLeerePlaetze(int kWarenLager, int kArtikel, int nAnzahl)
        {
            if (nAnzahl <= 0)
                nAnzahl = 25;
            fillListFromDB(string.Format(cZielplatzSpalten, "TOP (@nAnzahl)") +
                "JOIN tWarenLagerPlatzArtikel ON tWarenLagerPlatzArtikel.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz AND tWarenLagerPlatzArtikel.kArtikel = @kArtikel " +
                "LEFT JOIN (SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell) AS fMenge FROM tWarenLagerEingang WHERE fAnzahlAktuell > 0 GROUP BY kWarenLagerPlatz) tBestand " +
                "ON tBestand.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND tBestand.kWarenLagerPlatz IS NULL ORDER BY tWarenLagerPlatz.cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel), new pelriTix("@nAnzahl", nAnzahl));
        }

        /// <summary>Füllt die Liste mit den Umlagerungsplätzen des Lagers, nach Name.</summary>
        public void fillWithUmlagerungsplaezten(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND kWarenLagerPlatzTyp = @nUmlagerungsplatz ORDER BY cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nUmlagerungsplatz", (int)cylatroWarenlagerplatzBase.Platztyp.Umlagerungsplatz));
        }

        /// <summary>Je Stand die Zahl der Lagerplätze des Lagers (nStatus, nAnzahl).</summary>
        public void fillWithAnzahlGroupByStatus(int kWarenLager)
        {
            fillListFromDB("SELECT ISNULL(tWarenLagerPlatz.nStatus, 0) AS nStatus, COUNT(*) AS nAnzahl FROM tWarenLagerPlatz WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager " +
                "GROUP BY ISNULL(tWarenLagerPlatz.nStatus, 0) ORDER BY 1", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Die Lagerplätze des Lagers.</summary>
        public static cylatroWarenlagerplatzList FindByWarenLager(int kWarenLager)
        {
            var lListe = new cylatroWarenlagerplatzList();
            lListe.fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager ORDER BY cName", true, new pelriTix("@kWarenLager", kWarenLager));
            return lListe;
        }

        /// <summary>Die Lagerplätze mit dem Namen (in allen Lagern).</summary>
        public static cylatroWarenlagerplatzList FindByName(string cName)
        {
            var lListe = new cylatroWarenlagerplatzList();
            lListe.fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE cName = @cName", true, new pelriTix("@cName", cName));
            return lListe;
        }

        /// <summary>
        /// Die aktiven Plätze des Lagers, auf die der Wareneingang bucht, nach Namen; mit <paramref name="nBesondereWEPlaetze"/> 1
        /// (Lageroption: eigene Wareneingangsplätze) nur die Wareneingangsplätze.
        /// </summary>
        public void FillWMS_WE_Plaetze(int kWarenLager, int nBesondereWEPlaetze)
        {
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND nStatus = @nAktiv" +
                (nBesondereWEPlaetze == 1 ? " AND kWarenLagerPlatzTyp = @nWareneingang" : "") + " ORDER BY cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nAktiv", (int)cylatroWarenlagerplatzBase.Status.Aktiv),
                new pelriTix("@nWareneingang", (int)cylatroWarenlagerplatzBase.Platztyp.Wareneingang));
        }

        /// <summary>Die aktiven Wareneingangsplätze des Lagers, nach Namen: die Wahl des Eingangsplatzes in den Lageroptionen.</summary>
        public void FillWMS_WE_Plaetze_Lageroptionen(int kWarenLager)
        {
            FillWMS_WE_Plaetze(kWarenLager, 1);
        }

        /// <summary>Die Plätze des Lagers mit einem der Platztypen, nach Namen.</summary>
        public void fillbyPlatztyp(int[] nPlatztypen, int kWarenLager)
        {
            var lParameter = new System.Collections.Generic.List<pelriTix> { new pelriTix("@kWarenLager", kWarenLager) };
            for (int i = 0; i < nPlatztypen.Length; i++)
                lParameter.Add(new pelriTix("@nTyp" + i, nPlatztypen[i]));
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND kWarenLagerPlatzTyp IN (" +
                (nPlatztypen.Length == 0 ? "NULL" : string.Join(", ", nPlatztypen.Select((n, i) => "@nTyp" + i))) + ") ORDER BY cName", true, lParameter.ToArray());
        }

        /// <summary>Die aktiven Wareneingangsplätze des Lagers, nach Namen.</summary>
        public void fillCompleteByActivWePlaetze(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager AND nStatus = @nAktiv AND kWarenLagerPlatzTyp = @nWareneingang ORDER BY cName", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nAktiv", (int)cylatroWarenlagerplatzBase.Status.Aktiv),
                new pelriTix("@nWareneingang", (int)cylatroWarenlagerplatzBase.Platztyp.Wareneingang));
        }

        /// <summary>Löscht alle Lagerplätze des Lagers.</summary>
        public void deleteByWarenlager(int kWarenLager)
        {
            DB.executeNonQuery("DELETE FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager", new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Die Abfrage der Plätze des Lagers mit Ware des Artikels, je Platz (cWarenlagerPlatz), Charge und MHD mit Bestand
        /// (fBestand) und Reserviertem (fReserviert); <paramref name="nNurMitBestand"/> 1: nur Bestand über 0.
        /// </summary>
        public SqlAbfrage fillAllArtikelPlaetze(int kWarenLager, int kArtikel, int nNurMitBestand)
        {
            return new SqlAbfrage(
                "SELECT tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cName AS cWarenlagerPlatz, Eingang.cChargenNr, CONVERT(DATE, Eingang.dMHD) AS dMHD, " +
                "SUM(Eingang.fAnzahlAktuell) AS fBestand, SUM(Eingang.fAnzahlReserviertPickpos) AS fReserviert " +
                "FROM tWarenLagerEingang Eingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND Eingang.kArtikel = @kArtikel AND (@nNurMitBestand = 0 OR Eingang.fAnzahlAktuell > 0) " +
                "GROUP BY tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cName, Eingang.cChargenNr, CONVERT(DATE, Eingang.dMHD)",
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kArtikel", kArtikel), new pelriTix("@nNurMitBestand", nNurMitBestand));
        }

        /// <summary>
        /// Die Abfrage der Plätze des Lagers, aus denen eine neue Inventur ihre Plätze wählt (cPlatzName, Bestand fBestand,
        /// reserviert fAnzahlReserviertPickpos): von bis Platzname, Platztyp, Status, Inventurkontrolle (1: nur Plätze in keiner
        /// Inventur), Warengruppe der Artikel darauf (0: ohne Warengruppe), Platzbereich (Anfang des Namens) und Artikelnummer;
        /// leer und -1: alle.
        /// </summary>
        public static SqlAbfrage getAllWarenlagerplatzByWarenLager(int kWarenLager, string cVonPlatz, string cBisPlatz, string cPlatzTyp, string cStatus,
            string cInvControl, string cWarengruppe, string cPlatzBereich, string cArtikel)
        {
            int kPlatzTyp, nStatus, kWarengruppe;
            bool bPlatzTyp = int.TryParse(cPlatzTyp, out kPlatzTyp), bStatus = int.TryParse(cStatus, out nStatus);
            if (!int.TryParse(cWarengruppe, out kWarengruppe))
            {
                kWarengruppe = -1;
            }
            return new SqlAbfrage(
                "SELECT tWarenLagerPlatz.*, tWarenLagerPlatz.cName AS cPlatzName, ISNULL(Bestand.fBestand, 0) AS fBestand, " +
                "ISNULL(Bestand.fAnzahlReserviertPickpos, 0) AS fAnzahlReserviertPickpos FROM tWarenLagerPlatz " +
                "LEFT JOIN (SELECT kWarenLagerPlatz, SUM(fAnzahlAktuell) AS fBestand, SUM(fAnzahlReserviertPickpos) AS fAnzahlReserviertPickpos " +
                "FROM tWarenLagerEingang GROUP BY kWarenLagerPlatz) Bestand ON Bestand.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager AND (@cVon = '' OR tWarenLagerPlatz.cName >= @cVon) AND (@cBis = '' OR tWarenLagerPlatz.cName <= @cBis) " +
                "AND (@bPlatzTyp = 0 OR tWarenLagerPlatz.kWarenLagerPlatzTyp = @kPlatzTyp) AND (@bStatus = 0 OR tWarenLagerPlatz.nStatus = @nStatus) " +
                "AND (@bNurOhneInventur = 0 OR ISNULL(tWarenLagerPlatz.kWmsInventur, 0) = 0) " +
                "AND (@cBereich = '' OR tWarenLagerPlatz.cName LIKE @cBereich + '%') " +
                "AND (@kWarengruppe = -1 OR EXISTS (SELECT 1 FROM tWarenLagerEingang JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "AND ISNULL(tArtikel.kWarengruppe, 0) = @kWarengruppe)) " +
                "AND (@cArtikel = '' OR EXISTS (SELECT 1 FROM tWarenLagerEingang JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                "AND tArtikel.cArtNr LIKE '%' + @cArtikel + '%'))",
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cVon", (cVonPlatz ?? "").Trim()), new pelriTix("@cBis", (cBisPlatz ?? "").Trim()),
                new pelriTix("@bPlatzTyp", bPlatzTyp ? 1 : 0), new pelriTix("@kPlatzTyp", kPlatzTyp), new pelriTix("@bStatus", bStatus ? 1 : 0),
                new pelriTix("@nStatus", nStatus), new pelriTix("@bNurOhneInventur", cInvControl == "1" ? 1 : 0), new pelriTix("@cBereich", (cPlatzBereich ?? "").Trim()),
                new pelriTix("@kWarengruppe", kWarengruppe), new pelriTix("@cArtikel", (cArtikel ?? "").Trim()));
        }

        /// <summary>
        /// Die Plätze, die die Liste einer Inventur zeigt: <paramref name="cBedingung"/> wählt sie; je Platz sein Bestand (fMengeSoll)
        /// und was die Inventur darauf gezählt hat (fMengeGez); Bestand 1: ohne Bestand, 2: mit einer Zählung, 3: mit Bestand; der
        /// Platzname beginnt mit <paramref name="cPlatz"/> (leer: alle).
        /// </summary>
        private void fillInventurPlaetze(string cBedingung, int kWmsInventur, int nBestand, string cPlatz)
        {
            fillListFromDB("SELECT * FROM (SELECT tWarenLagerPlatz.*, ISNULL((SELECT SUM(fAnzahlAktuell) FROM tWarenLagerEingang " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz), 0) AS fMengeSoll, " +
                "ISNULL((SELECT SUM(fAnzahl) FROM tWmsInventurlog WHERE tWmsInventurlog.kWmsInventur = @kWmsInventur " +
                "AND tWmsInventurlog.kWarenlagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz), 0) AS fMengeGez, " +
                "(SELECT COUNT(*) FROM tWmsInventurlog WHERE tWmsInventurlog.kWmsInventur = @kWmsInventur " +
                "AND tWmsInventurlog.kWarenlagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz) AS nZaehlungen FROM tWarenLagerPlatz WHERE " + cBedingung + ") Platz " +
                "WHERE (@cPlatz = '' OR Platz.cName LIKE @cPlatz + '%') AND (@nBestand = 0 OR @nBestand = 1 AND Platz.fMengeSoll <= 0 " +
                "OR @nBestand = 2 AND Platz.nZaehlungen > 0 OR @nBestand = 3 AND Platz.fMengeSoll > 0) ORDER BY Platz.cName", MissingPropertiesMode.Ignore,
                new pelriTix("@kWmsInventur", kWmsInventur), new pelriTix("@nBestand", nBestand), new pelriTix("@cPlatz", (cPlatz ?? "").Trim()));
        }

        /// <summary>Füllt die Liste mit den Plätzen einer offenen Inventur (tWarenLagerPlatz.kWmsInventur), wie <see cref="fillInventurPlaetze"/>.</summary>
        public void getInvPlatzMenge(int kWmsInventur, int nBestand, string cPlatz)
        {
            fillInventurPlaetze("tWarenLagerPlatz.kWmsInventur = @kWmsInventur", kWmsInventur, nBestand, cPlatz);
        }

        /// <summary>
        /// Füllt die Liste mit den Plätzen einer gebuchten Inventur: die Plätze ihrer Zählungen (das Buchen löscht kWmsInventur der
        /// Plätze), wie <see cref="fillInventurPlaetze"/>.
        /// </summary>
        public void getInvPlaetze(int kWmsInventur, int nBestand, string cPlatz)
        {
            fillInventurPlaetze("tWarenLagerPlatz.kWarenLagerPlatz IN (SELECT kWarenlagerPlatz FROM tWmsInventurlog WHERE kWmsInventur = @kWmsInventur)",
                kWmsInventur, nBestand, cPlatz);
        }
    }
}

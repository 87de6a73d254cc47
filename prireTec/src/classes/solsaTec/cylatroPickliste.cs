using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPickliste.
    /// </summary>
    public partial class cylatroPickliste : cylatroPicklisteBase, CYLATRO.Database.Ausgabe.Interfaces.IPrintable
    {
        /// <summary>Der Schlüssel, unter dem die Ausgabe die Pickliste druckt.</summary>
        int CYLATRO.Database.Ausgabe.Interfaces.IOutputable.Id => kPickliste;

        public cylatroPickliste()
            : base("tPickliste", "kPickliste")
        {
        }

        /// <summary>Lädt die Pickliste mit dem Schlüssel (ohne sie bleibt kPickliste 0).</summary>
        public cylatroPickliste(int kPickliste)
            : this()
        {
            fillFromDB(kPickliste);
        }

        /// <summary>
        /// Lädt die Pickliste des Lagers mit dem Schlüssel, wenn sie eine Position im Stand <paramref name="nStatus"/> hat (der
        /// Packtisch: 20, gepickt), mit ihrer Vorlage (nEinArtikelPickliste) und der Lagerplatzverwaltung ihres Lagers
        /// (nLagerplatzVerwaltung); sonst bleibt kPickliste 0.
        /// </summary>
        public void getPicklisteByStatus(int kPickliste, int kWarenLager, int nStatus)
        {
            fillFromDB("SELECT tPickliste.*, ISNULL(Vorlage.nEinArtikelPickliste, 0) AS nEinArtikelPickliste, tWarenLager.nLagerplatzVerwaltung FROM tPickliste " +
                "JOIN tWarenLager ON tWarenLager.kWarenLager = tPickliste.kWarenLager " +
                "LEFT JOIN tPicklisteVorlage Vorlage ON Vorlage.kPicklisteVorlage = tPickliste.kPicklistenVorlage " +
                "WHERE tPickliste.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager " +
                "AND EXISTS (SELECT 1 FROM tPicklistePos WHERE tPicklistePos.kPickliste = tPickliste.kPickliste AND tPicklistePos.nStatus = @nStatus)", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nStatus", nStatus));
        }

        /// <summary>
        /// Lädt die Pickliste mit dem Schlüssel für den Druck, der eine Pickliste in Erstellung (LockBestellung &gt; 0) auslässt.
        /// Aus dem Aufrufer geschrieben (040 Picklisten): keine Datei hält die Sperre; das Anlegen (cylatroPicklistevorlage.Reservieren)
        /// sperrt keine Aufträge, so bleibt LockBestellung 0.
        /// </summary>
        public bool FillFromDBWithPicklistenLock(int kPickliste)
        {
            return fillFromDB(kPickliste);
        }

        /// <summary>Löscht die Pickliste; wahr, wenn es sie gab.</summary>
        public new bool Delete()
        {
            return deleteInDB() > 0;
        }

        public int kPicklistenVorlage
        {
            get { return getInt("kPicklistenVorlage"); }
            set { set("kPicklistenVorlage", value); }
        }

        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public DateTime dGedruckt
        {
            get { return getDate("dGedruckt"); }
            set { set("dGedruckt", value); }
        }

        public int kPicklisteStatus
        {
            get { return getInt("kPicklisteStatus"); }
            set { set("kPicklisteStatus", value); }
        }

        public int kPicklisteStatusAngelegt
        {
            get { return getInt("kPicklisteStatusAngelegt"); }
            set { set("kPicklisteStatusAngelegt", value); }
        }

        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>Das Lager der Pickliste (kWarenLager).</summary>
        public cylatroWarenlager Warenlager => new cylatroWarenlager(kWarenLager);

        /// <summary>Die Vorlage, aus der die Pickliste entstand.</summary>
        public cylatroPicklistevorlage Picklistenvorlage
        {
            get
            {
                var oVorlage = new cylatroPicklistevorlage();
                oVorlage.fillFromDB(kPicklistenVorlage);
                return oVorlage;
            }
        }

        /// <summary>
        /// Legt die Menge des Artikels in die Box (LHM) <paramref name="kLhm"/>: aus den Positionen der Pickliste unter dem
        /// Status <paramref name="nStatus"/> (nur des Auftrags und nur vom Platz, wo größer 0), der Reihe nach, bis die Menge
        /// gedeckt ist; von einer größeren Position bleibt der Rest als eigene Position offen. Der Bestand jeder Position zieht
        /// mit ihrer Reservierung in die Box um: aus ihrem reservierten Wareneingang oder, wo Charge oder MHD angegeben sind und er
        /// sie nicht hat, aus einem anderen an derselben Stelle, der sie hat. Die Position bekommt den Status; sind alle gepickt,
        /// bekommt die Pickliste den kleinsten. Gibt 0 zurück, sonst die Nummer des Fehlertextes: 203000404 die Box gibt es nicht,
        /// 203000082 die Positionen oder der Bestand decken die Menge nicht.
        /// </summary>
        /// <param name="kBenutzer">der buchende Benutzer (0: der angemeldete)</param>
        public int PutInBox(int kArtikel, string cMHD, string cCharge, decimal fMenge, int kBestellung, int kLhm, int kWarenLagerPlatz, int nStatus, int kBenutzer)
        {
            var oBox = new cylatroLhm();
            if (!oBox.fillFromDB(kLhm))
                return 203000404;
            var lPositionen = new cylatroPicklisteposList();
            lPositionen.fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND kArtikel = @kArtikel AND nStatus < @nStatus" +
                (kBestellung > 0 ? " AND kBestellung = @kBestellung" : "") + (kWarenLagerPlatz > 0 ? " AND kWarenLagerPlatz = @kWarenLagerPlatz" : "") +
                " ORDER BY nPickPrio, kPicklistePos", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@nStatus", nStatus), new pelriTix("@kBestellung", kBestellung), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            if ((decimal)lPositionen.Sum(oPosition => oPosition.fAnzahl) < fMenge)
                return 203000082;
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            int kBuchender = kBenutzer > 0 ? kBenutzer : DB.kAngemeldeterBenutzer;
            decimal fOffen = fMenge;
            foreach (cylatroPicklistepos oPosition in lPositionen)
            {
                if (fOffen <= 0)
                    break;
                decimal fTeil = Math.Min(fOffen, (decimal)oPosition.fAnzahl);
                var oPos = new pelriTix("@kPicklistePos", oPosition.kPicklistePos);
                var oTeil = new pelriTix("@fTeil", fTeil);
                string cQuelle = DB.getScalar(
                    "SELECT TOP 1 Eingang.kWarenLagerEingang FROM tPicklistePos Pos JOIN tWarenLagerEingang Reserviert ON Reserviert.kWarenLagerEingang = Pos.kWarenlagereingang " +
                    "JOIN tWarenLagerEingang Eingang ON Eingang.kArtikel = Pos.kArtikel AND Eingang.kWarenLagerPlatz = Reserviert.kWarenLagerPlatz " +
                    "AND ISNULL(Eingang.kLHM, 0) = ISNULL(Reserviert.kLHM, 0) WHERE Pos.kPicklistePos = @kPicklistePos " +
                    "AND (@cCharge = '' OR Eingang.cChargenNr = @cCharge) AND (@dMHD IS NULL OR CONVERT(DATE, Eingang.dMHD) = @dMHD) " +
                    "AND (Eingang.kWarenLagerEingang = Reserviert.kWarenLagerEingang AND Eingang.fAnzahlAktuell >= @fTeil OR Eingang.fAnzahlAktuell - Eingang.fAnzahlReserviertPickpos >= @fTeil) " +
                    "ORDER BY CASE WHEN Eingang.kWarenLagerEingang = Reserviert.kWarenLagerEingang THEN 0 ELSE 1 END, Eingang.dErstellt",
                    oPos, oTeil, new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
                int kQuelle;
                if (!int.TryParse(cQuelle, out kQuelle))
                    return 203000082;
                // Der Rest einer größeren Position bleibt offen; die Reservierung geht vom reservierten auf den genommenen Eingang über.
                DB.executeCommandSQL(
                    "IF @fTeil < (SELECT fAnzahl FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos) BEGIN " +
                    "INSERT INTO tPicklistePos (kPickliste, kBestellung, kBestellPos, kArtikel, kWarenLagerPlatz, kWarenlagereingang, fAnzahl, nStatus, nPickPrio) " +
                    "SELECT kPickliste, kBestellung, kBestellPos, kArtikel, kWarenLagerPlatz, kWarenlagereingang, fAnzahl - @fTeil, nStatus, nPickPrio FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos; " +
                    "UPDATE tPicklistePos SET fAnzahl = @fTeil WHERE kPicklistePos = @kPicklistePos END; " +
                    "UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - @fTeil FROM tWarenLagerEingang Eingang " +
                    "JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang WHERE Pos.kPicklistePos = @kPicklistePos; " +
                    "UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = fAnzahlReserviertPickpos + @fTeil WHERE kWarenLagerEingang = @kQuelle",
                    oPos, oTeil, new pelriTix("@kQuelle", kQuelle));
                int kNeu = WarenLagerBestandsBuchung.bucheInBox(kQuelle, fTeil, fTeil, oBox, "Pickliste " + kPickliste, cylatroBuchungsartBase.Buchungsart.Pick, kBuchender);
                DB.executeCommandSQL("UPDATE tPicklistePos SET nStatus = @nStatus, kWarenlagereingang = @kNeu WHERE kPicklistePos = @kPicklistePos",
                    oPos, new pelriTix("@nStatus", nStatus), new pelriTix("@kNeu", kNeu));
                fOffen -= fTeil;
            }
            DB.executeCommandSQL("UPDATE tPickliste SET nStatus = Pos.nMin FROM tPickliste JOIN (SELECT kPickliste, MIN(nStatus) AS nMin FROM tPicklistePos " +
                "GROUP BY kPickliste) Pos ON Pos.kPickliste = tPickliste.kPickliste WHERE tPickliste.kPickliste = @kPickliste AND Pos.nMin >= 20 AND tPickliste.nStatus < Pos.nMin",
                new pelriTix("@kPickliste", kPickliste));
            return 0;
        }

        /// <summary>Lädt die Mengen der Pickliste: gepickt (fPickedPickMenge, Status ab 20) und insgesamt (fToPickMenge).</summary>
        public void getPicklisteMengen(int kPickliste)
        {
            fillFromDB("SELECT kPickliste, CONVERT(FLOAT, SUM(CASE WHEN nStatus >= 20 THEN fAnzahl ELSE 0 END)) AS fPickedPickMenge, " +
                "CONVERT(FLOAT, SUM(fAnzahl)) AS fToPickMenge FROM tPicklistePos WHERE kPickliste = @kPickliste GROUP BY kPickliste", new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Lädt die Pickliste mit den Mengen ihrer Positionen: offen (fMengeAngelegt, Status 10), gepickt und noch in keiner Box
        /// (fMengeInArbeit, über 10 und unter 30) und gepickt insgesamt (fMengeGepickt, ab 20, noch nicht versendet).
        /// </summary>
        public void fillWithMengenByStatus(int kPickliste)
        {
            fillFromDB("SELECT tPickliste.*, " +
                "(SELECT CONVERT(FLOAT, ISNULL(SUM(fAnzahl), 0)) FROM tPicklistePos WHERE kPickliste = tPickliste.kPickliste AND nStatus = 10) AS fMengeAngelegt, " +
                "(SELECT CONVERT(FLOAT, ISNULL(SUM(fAnzahl), 0)) FROM tPicklistePos WHERE kPickliste = tPickliste.kPickliste AND nStatus > 10 AND nStatus < 30) AS fMengeInArbeit, " +
                "(SELECT CONVERT(FLOAT, ISNULL(SUM(fAnzahl), 0)) FROM tPicklistePos WHERE kPickliste = tPickliste.kPickliste AND nStatus >= 20 AND nStatus < 40) AS fMengeGepickt " +
                "FROM tPickliste WHERE tPickliste.kPickliste = @kPickliste", new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Wie viel vom Artikel für den Auftrag auf der Pickliste im Lager gepickt (Status 20), aber noch in keiner Box ist: so viel darf
        /// ein Scan in die Box legen; mit der Charge und dem MHD, wo angegeben.
        /// </summary>
        public static decimal GetMaxMengeOfArtikelToPutInBox(int kPickliste, int kArtikel, int kWarenLager, string cMhd, string cCharge, int kBestellung)
        {
            DateTime dMhd;
            bool bMhd = DateTime.TryParse(cMhd, out dMhd);
            decimal fMenge;
            return decimal.TryParse(DB.getScalar(
                "SELECT ISNULL(SUM(Pos.fAnzahl), 0) FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang " +
                "WHERE Pos.kPickliste = @kPickliste AND Pos.kArtikel = @kArtikel AND Pos.kBestellung = @kBestellung AND tPickliste.kWarenLager = @kWarenLager " +
                "AND Pos.nStatus = 20" + (string.IsNullOrEmpty(cCharge) ? "" : " AND Eingang.cChargenNr = @cCharge") +
                (bMhd ? " AND CONVERT(DATE, Eingang.dMHD) = @dMhd" : ""),
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kArtikel", kArtikel), new pelriTix("@kBestellung", kBestellung),
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMhd", bMhd ? (object)dMhd.Date : DBNull.Value)),
                System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out fMenge) ? fMenge : 0;
        }
    }
}

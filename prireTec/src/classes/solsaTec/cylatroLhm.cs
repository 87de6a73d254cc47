using System;
using System.Globalization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHM.
    /// </summary>
    public partial class cylatroLhm : cylatroObject
    {
        public cylatroLhm()
            : base("tLHM", "kLHM")
        {
        }

        /// <summary>Der Benutzer, der die Box gerade bearbeitet (0: keiner).</summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cLHMId
        {
            get { return get("cLHMId", true); }
            set { set("cLHMId", value); }
        }

        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }
    

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public int kLHMTyp
        {
            get { return getInt("kLHMTyp"); }
            set { set("kLHMTyp", value); }
        }

        /// <summary>Der jüngste Stand der Box (tLHMStatus über kLHMStatus); ohne einen ein leerer.</summary>
        public cylatroLhmstatus Status
        {
            get
            {
                var oStatus = new cylatroLhmstatus();
                oStatus.fillFromDB(getInt("kLHMStatus"));
                return oStatus;
            }
        }

        /// <summary>Lädt die Box mit der Nummer im Lager; wahr, wenn es sie gibt.</summary>
        public bool fillByLhmId(string cLHMId, int kWarenLager)
        {
            return fillFromDB("SELECT * FROM tLHM WHERE cLHMId = @cLHMId AND kWarenlager = @kWarenLager", new pelriTix("@cLHMId", cLHMId ?? ""),
                new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Gibt der Box einen neuen Stand für den Auftrag (0: keiner).</summary>
        public void setStatus(cylatroLhmstatus.eStatus eStatus, int kBestellung)
        {
            int kLHMStatus = Convert.ToInt32(DB.getScalar("INSERT INTO tLHMStatus (kLHM, kBestellung, nStatus, dZeitstempel, kBenutzer) OUTPUT INSERTED.kLHMStatus " +
                "VALUES (@kLHM, @kBestellung, @nStatus, GETDATE(), @kBenutzer); ", new pelriTix("@kLHM", kLHM), new pelriTix("@kBestellung", Math.Max(kBestellung, 0)),
                new pelriTix("@nStatus", (int)eStatus), new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer)), CultureInfo.InvariantCulture);
            DB.executeCommandSQL("UPDATE tLHM SET kLHMStatus = @kLHMStatus WHERE kLHM = @kLHM", new pelriTix("@kLHMStatus", kLHMStatus), new pelriTix("@kLHM", kLHM));
            set("kLHMStatus", kLHMStatus);
        }

        /// <summary>Lädt die Box auf dem Platz (dem Pickwagen) im Lager, die an den Auftrag gebunden ist, und gibt sie zurück (0: keine).</summary>
        public int getBoxNrByBestellung(int kBestellung, int kWarenLager, int kWarenLagerPlatz)
        {
            fillFromDB("SELECT tLHM.* FROM tLHM JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHMStatus.kBestellung = @kBestellung " +
                "AND tLHM.kWarenlager = @kWarenLager AND tLHM.kWarenLagerPlatz = @kWarenLagerPlatz", new pelriTix("@kBestellung", kBestellung),
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
            return kLHM;
        }

        /// <summary>
        /// Lädt die Versandbox (eine Box auf einem Boxenplatz des Lagers) für den Auftrag: die an ihn gebundene, sonst die erste
        /// freie (leer, an keinen Auftrag gebunden); dazu wie viele Versandboxen das Lager hat (nLhmGesammt) und wie viele davon
        /// frei sind (nLhmFrei). Ohne eine bleibt kLHM 0. <paramref name="nArtikelAttributeBeachten"/> wirkt hier nicht.
        /// </summary>
        public void getBoxFromVersand(int kBestellung, int kWarenLager, int nArtikelAttributeBeachten)
        {
            const string cVersandboxen = "FROM tLHM JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tLHM.kWarenLagerPlatz " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus WHERE tLHM.kWarenlager = @kWarenLager AND tWarenLagerPlatz.kWarenLagerPlatzTyp = @nBoxenplatz ";
            const string cFrei = "ISNULL(tLHMStatus.kBestellung, 0) = 0 AND NOT EXISTS (SELECT 1 FROM tWarenLagerEingang WHERE tWarenLagerEingang.kLHM = tLHM.kLHM " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0)";
            fillFromDB("SELECT TOP 1 tLHM.*, (SELECT COUNT(*) " + cVersandboxen + ") AS nLhmGesammt, (SELECT COUNT(*) " + cVersandboxen + "AND " + cFrei + ") AS nLhmFrei " +
                cVersandboxen + "AND (tLHMStatus.kBestellung = @kBestellung OR " + cFrei + ") " +
                "ORDER BY CASE WHEN tLHMStatus.kBestellung = @kBestellung THEN 0 ELSE 1 END, tLHM.cLHMId",
                new pelriTix("@kBestellung", kBestellung), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nBoxenplatz", (int)cylatroWarenlagerplatzBase.Platztyp.Boxenplatz));
        }

        /// <summary>
        /// Tauscht den Inhalt zweier Boxen: ihre Wareneingänge (mit dem Platz der anderen Box) und die Aufträge, an die sie
        /// gebunden sind; die Boxen selbst bleiben, wo sie sind. Der Tausch steht mit dem Kommentar im Protokoll.
        /// </summary>
        public static void tauscheBoxen(cylatroLhm oBoxA, cylatroLhm oBoxB, string cKommentar)
        {
            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "UPDATE tWarenLagerEingang SET kWarenLagerPlatz = CASE WHEN kLHM = @kA THEN @kPlatzB ELSE @kPlatzA END, kLHM = CASE WHEN kLHM = @kA THEN @kB ELSE @kA END " +
                "WHERE kLHM IN (@kA, @kB) AND fAnzahlAktuell > 0; " +
                "UPDATE tLHM SET kLHMStatus = CASE WHEN kLHM = @kA THEN (SELECT kLHMStatus FROM tLHM WHERE kLHM = @kB) ELSE (SELECT kLHMStatus FROM tLHM WHERE kLHM = @kA) END " +
                "WHERE kLHM IN (@kA, @kB); COMMIT TRANSACTION", new pelriTix("@kA", oBoxA.kLHM), new pelriTix("@kB", oBoxB.kLHM),
                new pelriTix("@kPlatzA", oBoxA.kWarenLagerPlatz), new pelriTix("@kPlatzB", oBoxB.kWarenLagerPlatz));
            zenreNo.Log(cKommentar + ": " + oBoxA.cLHMId + " / " + oBoxB.cLHMId, zenreNoBase.Typ.WALager, zenreNoBase.Vorgang.Buchung, DB.kAngemeldeterBenutzer);
        }

        /// <summary>
        /// Bucht den ganzen Bestand der Box in die Box <paramref name="oZiel"/> um (je Wareneingang mit seiner Reservierung; die
        /// Picklistenpositionen gehen mit). Mit <paramref name="bStatusUebernehmen"/> übernimmt die Zielbox, wenn sie an keinen
        /// Auftrag gebunden ist, den Auftrag der Box, und diese wird wieder frei (neu, an keinen gebunden). Wahr, wenn etwas umgebucht wurde.
        /// </summary>
        /// <param name="kBenutzer">der buchende Benutzer (0: der angemeldete)</param>
        public bool fuelleInhaltInAndereBox(cylatroLhm oZiel, bool bStatusUebernehmen, int kBenutzer, string cKommentar, int kBuchungsart)
        {
            var lEingaenge = new cylatroWarenlagereingangList();
            lEingaenge.fillByLhm(kLHM);
            foreach (cylatroWarenlagereingang oEingang in lEingaenge)
            {
                int kNeu = WarenLagerBestandsBuchung.bucheInBox(oEingang.kWarenLagerEingang, (decimal)oEingang.fAnzahlAktuell, (decimal)oEingang.fAnzahlReserviertPickpos,
                    oZiel, cKommentar, (cylatroBuchungsartBase.Buchungsart)kBuchungsart, kBenutzer > 0 ? kBenutzer : DB.kAngemeldeterBenutzer);
                DB.executeCommandSQL("UPDATE tPicklistePos SET kWarenlagereingang = @kNeu WHERE kWarenlagereingang = @kAlt",
                    new pelriTix("@kNeu", kNeu), new pelriTix("@kAlt", oEingang.kWarenLagerEingang));
            }
            if (bStatusUebernehmen)
            {
                if (oZiel.Status.kBestellung == 0)
                    oZiel.setStatus(cylatroLhmstatus.eStatus.Neu, Status.kBestellung);
                setStatus(cylatroLhmstatus.eStatus.Neu, 0);
            }
            return lEingaenge.Count > 0;
        }

        /// <summary>1: die Box ist gesperrt (sie wird nicht gepackt und nicht befüllt), 0: frei.</summary>
        public int nSperre
        {
            get { return getInt("nSperre"); }
            set { set("nSperre", value); }
        }

        /// <summary>Gibt der Box einen neuen Stand; sie bleibt an ihren Auftrag gebunden.</summary>
        public void setStatusKeepBestellung(cylatroLhmstatus.eStatus eStatus)
        {
            setStatus(eStatus, Status.kBestellung);
        }

        /// <summary>
        /// Die Box mit der Nummer im Lager wird vom Benutzer bearbeitet (tLHM.kBenutzer), solange keiner sonst sie hat.
        /// </summary>
        public static void LockBox(int kWarenLager, int kBenutzer, string cLHMId)
        {
            DB.executeCommandSQL("UPDATE tLHM SET kBenutzer = @kBenutzer WHERE kWarenlager = @kWarenLager AND cLHMId = @cLHMId AND ISNULL(kBenutzer, 0) IN (0, @kBenutzer)",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cLHMId", cLHMId ?? ""));
        }

        /// <summary>Der Benutzer gibt die Box mit der Nummer im Lager wieder frei, wenn er sie hat.</summary>
        public static void UnlockLockBox(int kWarenLager, int kBenutzer, string cLHMId)
        {
            DB.executeCommandSQL("UPDATE tLHM SET kBenutzer = 0 WHERE kWarenlager = @kWarenLager AND cLHMId = @cLHMId AND kBenutzer = @kBenutzer",
                new pelriTix("@kBenutzer", kBenutzer), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cLHMId", cLHMId ?? ""));
        }

        /// <summary>
        /// Bindet die Box an den Auftrag, wenn sie frei ist (nicht gesperrt, an keinen anderen gebunden); ihr Stand bleibt. Wahr,
        /// wenn sie danach an den Auftrag gebunden ist.
        /// </summary>
        public bool CheckAndSetBestellungOnLhm(int kBestellung)
        {
            if (nSperre == 1)
                return false;
            cylatroLhmstatus oStatus = Status;
            if (oStatus.kBestellung == kBestellung)
                return true;
            if (oStatus.kBestellung > 0)
                return false;
            setStatus(getInt("kLHMStatus") > 0 ? oStatus.nStatus : cylatroLhmstatus.eStatus.Neu, kBestellung);
            return true;
        }

        /// <summary>
        /// Lädt die Box (ihre Id) des Lagers für das Verpacken am Versandplatz, mit ihrem Stand (nstatus), dem Auftrag, an den sie
        /// gebunden ist (kBestellung, 0: keiner), was in ihr liegt (fAnzahlAktuell, MengeBox), was der Auftrag an Lagerartikeln noch
        /// liefern muss (MengeBestellPos), seiner WMS-Sperre (bestellungwmsfreigabeSperre), der Sperre seines Kunden (cKundenSperre)
        /// und seinem Rückhaltegrund (Rueckhaltegrund). Ohne eine bleibt cLHMId leer.
        /// </summary>
        public bool fillByLhmIdForWMSScanInBox(string cLhmId, int kWarenLager)
        {
            return fillFromDB(
                "SELECT TOP 1 tLHM.*, ISNULL(tLHMStatus.nStatus, 0) AS nstatus, ISNULL(tLHMStatus.kBestellung, 0) AS kBestellung, " +
                "ISNULL(Box.fMenge, 0) AS fAnzahlAktuell, ISNULL(Box.fMenge, 0) AS MengeBox, " +
                "ISNULL((SELECT SUM(Pos.nAnzahl) - ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl) FROM tLieferscheinPos JOIN tbestellpos Geliefert " +
                "ON Geliefert.kBestellPos = tLieferscheinPos.kBestellPos WHERE Geliefert.tBestellung_kBestellung = tLHMStatus.kBestellung), 0) " +
                "FROM tbestellpos Pos JOIN tArtikel ON tArtikel.kArtikel = Pos.tArtikel_kArtikel " +
                "WHERE Pos.tBestellung_kBestellung = tLHMStatus.kBestellung AND tArtikel.cLagerArtikel = 'Y'), 0) AS MengeBestellPos, " +
                "ISNULL(Freigabe.nSperre, 0) AS bestellungwmsfreigabeSperre, ISNULL(tKunde.cSperre, 'N') AS cKundenSperre, " +
                "ISNULL(tBestellung.kRueckhalteGrund, 0) AS Rueckhaltegrund FROM tLHM " +
                "LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung LEFT JOIN tKunde ON tKunde.kKunde = tBestellung.tKunde_kKunde " +
                "LEFT JOIN tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = tBestellung.kBestellung AND Freigabe.nAktiv = 1 " +
                "LEFT JOIN (SELECT kLHM, SUM(fAnzahlAktuell) AS fMenge FROM tWarenLagerEingang WHERE fAnzahlAktuell > 0 GROUP BY kLHM) Box ON Box.kLHM = tLHM.kLHM " +
                "WHERE tLHM.cLHMId = @cLhmId AND tLHM.kWarenlager = @kWarenLager",
                new pelriTix("@cLhmId", (cLhmId ?? "").Trim()), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Lädt die Box (ihre Id) des Lagers mit dem Versand ihres Auftrags: dessen Versandart (kVersandart) und ob sie verwogen werden
        /// muss (nVerwiegePflicht), dem Auftrag (kBestellung) und dem Gewicht der Artikel in der Box (fBoxArtGew, aus den Stammdaten).
        /// </summary>
        public bool getVersandAndVerwiegeById(string cLhmId, int kWarenLager)
        {
            return fillFromDB(
                "SELECT TOP 1 tLHM.*, ISNULL(tLHMStatus.kBestellung, 0) AS kBestellung, ISNULL(tBestellung.tVersandArt_kVersandArt, 0) AS kVersandart, " +
                "ISNULL(tVersandArt.nVerwiegePflicht, 0) AS nVerwiegePflicht, " +
                "CONVERT(DECIMAL(25, 13), ISNULL((SELECT SUM(tWarenLagerEingang.fAnzahlAktuell * ISNULL(tArtikel.fGewicht, 0)) FROM tWarenLagerEingang " +
                "JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel WHERE tWarenLagerEingang.kLHM = tLHM.kLHM AND tWarenLagerEingang.fAnzahlAktuell > 0), 0)) AS fBoxArtGew " +
                "FROM tLHM LEFT JOIN tLHMStatus ON tLHMStatus.kLHMStatus = tLHM.kLHMStatus LEFT JOIN tBestellung ON tBestellung.kBestellung = tLHMStatus.kBestellung " +
                "LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tBestellung.tVersandArt_kVersandArt WHERE tLHM.cLHMId = @cLhmId AND tLHM.kWarenlager = @kWarenLager",
                new pelriTix("@cLhmId", (cLhmId ?? "").Trim()), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}

using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklistePos.
    /// </summary>
    public partial class cylatroPicklistepos : cylatroObject
    {
        public cylatroPicklistepos()
            : base("tPicklistePos", "kPicklistePos")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }
    

        public int kPicklistePos
        {
            get { return getInt("kPicklistePos"); }
            set { set("kPicklistePos", value); }
        }

        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }

        /// <summary>Der Stand einer Position (nStatus): unter 20 offen, 20 gepickt, 30 in der Box.</summary>
        public enum Pickpos
        {
            Picked = 20
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }

        public int kWarenlagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        /// <summary>Das Lager des Platzes (in den Picks, die die Listen zusammenfassen).</summary>
        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>Der Stand der Position (unter 20 offen, 20 gepickt, 30 in der Box, 40 abgeschlossen).</summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
        }

        /// <summary>Die Reihenfolge, in der gepickt wird (kleinere zuerst).</summary>
        public int nPickPrio
        {
            get { return getInt("nPickPrio"); }
            set { set("nPickPrio", value); }
        }

        /// <summary>
        /// Reserviert die Position neu, wenn auf ihrem Platz zu wenig lag: auf einen anderen Platz des Lagers (nicht in einer Box),
        /// dessen Wareneingang die Menge frei hat, das älteste MHD zuerst; gibt die alte Reservierung frei. Ohne einen solchen
        /// Platz bleibt sie, wie sie ist. Der Benutzer steht im Protokoll.
        /// </summary>
        public void neuReservieren(int kBenutzer)
        {
            string cNeu = DB.getScalar(
                "DECLARE @kNeu INT; SELECT TOP 1 @kNeu = Eingang.kWarenLagerEingang FROM tPicklistePos Pos " +
                "JOIN tWarenLagerPlatz Alt ON Alt.kWarenLagerPlatz = Pos.kWarenLagerPlatz JOIN tWarenLagerEingang Eingang ON Eingang.kArtikel = Pos.kArtikel " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Eingang.kWarenLagerPlatz " +
                "WHERE Pos.kPicklistePos = @kPicklistePos AND tWarenLagerPlatz.kWarenLager = Alt.kWarenLager AND Eingang.kWarenLagerPlatz <> Pos.kWarenLagerPlatz " +
                "AND Eingang.kLHM IS NULL AND Eingang.fAnzahlAktuell - Eingang.fAnzahlReserviertPickpos >= Pos.fAnzahl ORDER BY Eingang.dMHD, Eingang.dErstellt; " +
                "IF @kNeu IS NOT NULL BEGIN " +
                "UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - Pos.fAnzahl FROM tWarenLagerEingang Eingang " +
                "JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang WHERE Pos.kPicklistePos = @kPicklistePos; " +
                "UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos + Pos.fAnzahl FROM tWarenLagerEingang Eingang " +
                "JOIN tPicklistePos Pos ON Pos.kPicklistePos = @kPicklistePos WHERE Eingang.kWarenLagerEingang = @kNeu; " +
                "UPDATE tPicklistePos SET kWarenlagereingang = @kNeu, kWarenLagerPlatz = (SELECT kWarenLagerPlatz FROM tWarenLagerEingang WHERE kWarenLagerEingang = @kNeu) " +
                "WHERE kPicklistePos = @kPicklistePos END; SELECT @kNeu",
                new pelriTix("@kPicklistePos", kPicklistePos));
            if (cNeu != "")
                zenreNo.Log("Pickposition " + kPicklistePos + " neu reserviert (Wareneingang " + cNeu + ")", zenreNoBase.Typ.Picking, zenreNoBase.Vorgang.PickingPos, kBenutzer);
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        /// <summary>Der Wareneingang, dessen Bestand für die Position reserviert ist.</summary>
        public int kWarenLagerEingang
        {
            get { return getInt("kWarenlagereingang"); }
            set { set("kWarenlagereingang", value); }
        }

        /// <summary>Der Artikel der Position.</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel); }
        }

        /// <summary>
        /// Bucht eine noch nicht in eine Box gelegte Position (Status unter 30) zurück auf den Lagerplatz: die Menge geht aus
        /// ihrem reservierten Wareneingang, dessen Reservierung frei wird, als neuer Eingang (mit Charge und MHD) auf den Platz;
        /// die Position verliert die Menge (ganz: sie wird gelöscht). Falsch, wenn die Position oder ihr Bestand die Menge
        /// nicht deckt.
        /// </summary>
        public bool PickBackToStockUmlagern(int kWarenLagerPlatz, string cKommentar, decimal fMenge)
        {
            cylatroWarenlagereingang oEingang = ReservierterEingang(fMenge);
            if (oEingang == null)
                return false;
            WarenLagerBestandsBuchung.ausbuchenFiFo(kArtikel, oEingang.kWarenLagerPlatz, "", (double)fMenge,
                WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar, cylatroBuchungsartBase.Buchungsart.Umlagerung, "",
                oEingang.kWarenLagerEingang);
            WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel, (double)fMenge, kWarenLagerPlatz,
                oEingang.get("dMHD", true) != "" ? oEingang.dMHD.ToShortDateString() : "", oEingang.cChargenNr, cKommentar, 0, 0, 0,
                DB.kAngemeldeterBenutzer, oEingang.fEKEinzel, "", "", false, false, 1, cylatroBuchungsartBase.Buchungsart.Umlagerung);
            VerringereUm(fMenge);
            return true;
        }

        /// <summary>
        /// Bucht eine noch nicht in eine Box gelegte Position (Status unter 30) aus: die Menge geht als Warenausgang aus ihrem
        /// reservierten Wareneingang, dessen Reservierung frei wird; die Position verliert die Menge (ganz: sie wird gelöscht).
        /// Falsch, wenn die Position oder ihr Bestand die Menge nicht deckt.
        /// </summary>
        public bool PickBackToStockAusbuchen(string cKommentar, decimal fMenge)
        {
            cylatroWarenlagereingang oEingang = ReservierterEingang(fMenge);
            if (oEingang == null)
                return false;
            WarenLagerBestandsBuchung.ausbuchenFiFo(kArtikel, oEingang.kWarenLagerPlatz, "", (double)fMenge,
                WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar, cylatroBuchungsartBase.Buchungsart.Bestandskorrektur, "",
                oEingang.kWarenLagerEingang);
            VerringereUm(fMenge);
            return true;
        }

        /// <summary>Der reservierte Wareneingang, wenn Position und Bestand die Menge decken; seine Reservierung ist dann frei.</summary>
        private cylatroWarenlagereingang ReservierterEingang(decimal fMenge)
        {
            var oEingang = new cylatroWarenlagereingang();
            if (fMenge <= 0 || getInt("nStatus") >= 30 || (decimal)fAnzahl < fMenge || !oEingang.fillFromDB(kWarenLagerEingang)
                || (decimal)oEingang.fAnzahlAktuell < fMenge)
                return null;
            DB.executeCommandSQL("UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = CASE WHEN fAnzahlReserviertPickpos > @fMenge " +
                "THEN fAnzahlReserviertPickpos - @fMenge ELSE 0 END WHERE kWarenLagerEingang = @kWarenLagerEingang",
                new pelriTix("@fMenge", fMenge), new pelriTix("@kWarenLagerEingang", oEingang.kWarenLagerEingang));
            return oEingang;
        }

        private void VerringereUm(decimal fMenge)
        {
            DB.executeCommandSQL("UPDATE tPicklistePos SET fAnzahl = fAnzahl - @fMenge WHERE kPicklistePos = @kPicklistePos; " +
                "DELETE FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos AND fAnzahl <= 0",
                new pelriTix("@fMenge", fMenge), new pelriTix("@kPicklistePos", kPicklistePos));
            fAnzahl -= (double)fMenge;
        }

        /// <summary>
        /// Lädt die nächste gepickte Position (Status 20) der Pickliste im Lager, deren Artikel die gescannte Nummer trägt (Artikelnummer,
        /// Barcode, eine aktive Nummer oder die EAN/UPC eines Gebindes), mit der Charge und dem MHD ihres Wareneingangs, wo angegeben und
        /// verlangt (<paramref name="bCharge"/>, <paramref name="bMHD"/>); nach Pickpriorität. Dazu der Auftrag (tBestellung_kBestellung),
        /// Name (cArtName), cTeilbar und cLagerArtikel des Artikels, ob er Charge oder MHD verlangt (nArtChargeMand, nArtMhdMand), wie
        /// viele verschiedene die gepickten Positionen des Artikels auf der Pickliste haben (nChargeCnt, nMHDCnt) und die Stückzahl des
        /// gescannten Gebindes (fGebAnzahl, 0: kein Gebinde). Ohne eine bleibt kPicklistePos 0.
        /// </summary>
        public bool getPicklistePosDataForPick(bool bMHD, bool bCharge, int kPickliste, string cCharge, string cMhd, string cArtikelNr, int kWarenLager)
        {
            DateTime dMhd;
            bool bMitMhd = DateTime.TryParse(cMhd, out dMhd) && bMHD;
            return fillFromDB(
                "SELECT TOP 1 Pos.*, Pos.kBestellung AS tBestellung_kBestellung, @kWarenLager AS kWarenLager, tArtikel.cName AS cArtName, tArtikel.cTeilbar, tArtikel.cLagerArtikel, " +
                "ISNULL(tArtikel.nCharge, 0) AS nArtChargeMand, ISNULL(tArtikel.nMHD, 0) AS nArtMhdMand, " +
                "(SELECT COUNT(DISTINCT Gleich.cChargenNr) FROM tPicklistePos Andere JOIN tWarenLagerEingang Gleich ON Gleich.kWarenLagerEingang = Andere.kWarenlagereingang " +
                "WHERE Andere.kPickliste = Pos.kPickliste AND Andere.kArtikel = Pos.kArtikel AND Andere.nStatus = 20 AND ISNULL(Gleich.cChargenNr, '') <> '') AS nChargeCnt, " +
                "(SELECT COUNT(DISTINCT Gleich.dMHD) FROM tPicklistePos Andere JOIN tWarenLagerEingang Gleich ON Gleich.kWarenLagerEingang = Andere.kWarenlagereingang " +
                "WHERE Andere.kPickliste = Pos.kPickliste AND Andere.kArtikel = Pos.kArtikel AND Andere.nStatus = 20) AS nMHDCnt, " +
                "ISNULL((SELECT TOP 1 tGebinde.fAnzahl FROM tGebinde WHERE tGebinde.kArtikel = Pos.kArtikel AND (tGebinde.cEAN = @cArtikel OR tGebinde.cUPC = @cArtikel)), 0) AS fGebAnzahl " +
                "FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus = 20 " +
                "AND (tArtikel.cArtNr = @cArtikel OR tArtikel.cBarcode = @cArtikel " +
                "OR EXISTS (SELECT 1 FROM tArtikelSpeicher WHERE tArtikelSpeicher.kArtikel = Pos.kArtikel AND tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1) " +
                "OR EXISTS (SELECT 1 FROM tGebinde WHERE tGebinde.kArtikel = Pos.kArtikel AND (tGebinde.cEAN = @cArtikel OR tGebinde.cUPC = @cArtikel))) " +
                (bCharge && !string.IsNullOrEmpty(cCharge) ? "AND Eingang.cChargenNr = @cCharge " : "") +
                (bMitMhd ? "AND CONVERT(DATE, Eingang.dMHD) = @dMhd " : "") +
                "ORDER BY ISNULL(Pos.nPickPrio, 0), Pos.kPicklistePos",
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtikel", (cArtikelNr ?? "").Trim()),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMhd", bMitMhd ? (object)dMhd.Date : DBNull.Value));
        }

        /// <summary>Die Versandbox für den Auftrag der Position in ihrem Lager (<see cref="cylatroLhm.getBoxFromVersand"/>); ohne eine mit kLHM 0.</summary>
        public cylatroLhm getVersandBox()
        {
            var oBox = new cylatroLhm();
            oBox.getBoxFromVersand(kBestellung, kWarenLager, 0);
            return oBox;
        }
    }
}

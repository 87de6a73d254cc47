using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerEingang: eine eingebuchte Menge eines Artikels auf einem Lagerplatz.
    /// </summary>
    public partial class cylatroWarenlagereingang : cylatroObject
    {
        public cylatroWarenlagereingang()
            : base("tWarenLagerEingang", "kWarenLagerEingang")
        {
        }

        public int kWarenLagerEingang
        {
            get { return getInt("kWarenLagerEingang"); }
            set { set("kWarenLagerEingang", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Der eingebuchte Artikel.</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel); }
        }

        public int kWarenLagerPlatz
        {
            get { return getInt("kWarenLagerPlatz"); }
            set { set("kWarenLagerPlatz", value); }
        }

        /// <summary>Die Box (LHM), in der der Wareneingang liegt; 0: in keiner.</summary>
        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }

        /// <summary>Die für eine Pickliste reservierte Menge, wo die Abfrage sie mitliefert (Spalte ReservierteMenge).</summary>
        public decimal ReservierteMenge
        {
            get { return GetDecimalOrDefault("ReservierteMenge"); }
        }

        public string cChargenNr
        {
            get { return get("cChargenNr", true); }
            set { set("cChargenNr", value); }
        }

        public DateTime dMHD
        {
            get { return getDate("dMHD"); }
            set { set("dMHD", value); }
        }

        public string cMHD
        {
            get { return get("cMHD", true); }
            set { set("cMHD", value); }
        }

        /// <summary>Eingebuchte Menge.</summary>
        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        /// <summary>Davon noch am Platz.</summary>
        public double fAnzahlAktuell
        {
            get { return getDouble("fAnzahlAktuell"); }
            set { set("fAnzahlAktuell", value); }
        }

        /// <summary>Davon für Picklistenpositionen reserviert.</summary>
        public double fAnzahlReserviertPickpos
        {
            get { return getDouble("fAnzahlReserviertPickpos"); }
            set { set("fAnzahlReserviertPickpos", value); }
        }
    

        /// <summary>
        /// Bucht die Menge aus diesem Wareneingang aus (höchstens seinen Bestand) und gibt die Warenausgänge zurück;
        /// <paramref name="kBenutzer"/> ist der buchende Benutzer (0: der angemeldete).
        /// </summary>
        public System.Collections.Generic.List<cylatroWarenlagerausgang> BucheAus(decimal fMenge, string cKommentar, cylatroBuchungsartBase.Buchungsart eBuchungsart, int kLieferscheinPos = 0, int kBenutzer = 0)
        {
            return WarenLagerBestandsBuchung.ausbuchenFiFo(kArtikel, kWarenLagerPlatz, "", (double)fMenge,
                WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.FiFo, cKommentar, eBuchungsart, "", kWarenLagerEingang, kLieferscheinPos, kBenutzer);
        }
    

        /// <summary>
        /// Ob der Lagerplatz den Artikel mit dieser Charge und diesem MHD aufnehmen darf: nicht, wenn schon Bestand des
        /// Artikels mit einer anderen Charge oder einem anderen MHD darauf liegt (203000080); sonst 0.
        /// </summary>
        public static int checkObZielplatzErlaubtWMS(int kArtikel, int kWarenLagerPlatz, string cCharge, string cMHD)
        {
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            string cAnzahl = DB.getScalar(
                "SELECT COUNT(*) FROM tWarenLagerEingang WHERE kArtikel = @kArtikel AND kWarenLagerPlatz = @kWarenLagerPlatz AND fAnzahlAktuell > 0 " +
                "AND (ISNULL(cChargenNr, '') <> @cCharge OR " + (bMHD ? "dMHD IS NULL OR CONVERT(DATE, dMHD) <> @dMHD" : "dMHD IS NOT NULL") + ")",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
            return cAnzahl == "0" ? 0 : 203000080;
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public double fEKEinzel
        {
            get { return getDouble("fEKEinzel"); }
            set { set("fEKEinzel", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public System.DateTime dGeliefertAM
        {
            get { return getDate("dGeliefertAM"); }
            set { set("dGeliefertAM", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public long kSessionID
        {
            get { return getInt("kSessionID"); }
            set { set("kSessionID", value); }
        }

        /// <summary>Eine neue Sitzung, die mehrere Wareneingänge zusammenfasst (spGetAndUpdatePK tWarenLagerEingangSessionID).</summary>
        public int SessionID_New
        {
            get { return GetWareneingangsId(); }
        }

        /// <summary>Ein neuer Schlüssel, der die Wareneingänge einer Buchung zusammenfasst (spGetAndUpdatePK tWarenLagerEingangSessionID).</summary>
        public static int GetWareneingangsId()
        {
            int kWarenLagerEingangSessionID;
            int.TryParse(DB.getScalar("EXEC spGetAndUpdatePK tWarenLagerEingangSessionID"), out kWarenLagerEingangSessionID);
            return kWarenLagerEingangSessionID;
        }

        /// <summary>Lädt einen Wareneingang des Artikels im Lager (den neuesten); ohne einen bleibt kWarenLagerEingang 0.</summary>
        public bool fillByArtikel(int kArtikel, int kWarenLager)
        {
            return fillFromDB("SELECT TOP 1 tWarenLagerEingang.* FROM tWarenLagerEingang JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager ORDER BY tWarenLagerEingang.kWarenLagerEingang DESC",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}

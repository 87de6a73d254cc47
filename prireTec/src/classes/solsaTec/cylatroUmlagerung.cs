using System.Collections.Generic;
using System.Linq;
using prireTec.classes;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tUmlagerung: eine Umlagerung zwischen Warenlagern, versandt über einen Auftrag (kBestellung) in das
    /// Streckenlager und eingebucht über eine Lieferantenbestellung (kLieferantenBestellung).
    /// </summary>
    public partial class cylatroUmlagerung : cylatroUmlagerungBase
    {
        public cylatroUmlagerung()
            : base("tUmlagerung", "kUmlagerung")
        {
        }

        /// <summary>Lädt die Umlagerung mit dem Schlüssel.</summary>
        public cylatroUmlagerung(int kUmlagerung)
            : this()
        {
            fillFromDB(kUmlagerung);
        }

        /// <summary>
        /// Bucht die Ware des Lieferscheins, mit dem der Auftrag der Umlagerung das Quelllager verlässt, in ihr Streckenlager ein (auf
        /// dessen Standardplatz): je Lagerartikel-Position ein Wareneingang mit ihrer Menge, dem Einkaufspreis des Artikels und der
        /// Auftragsposition (kBestellPosUmlagerung), aus dem die Lieferantenbestellung im Ziellager sie ausbucht
        /// (<see cref="ArtikelAusStreckenlagerAusbuchen"/>); die Umlagerung ist dann versandt. Ohne Standardplatz im Streckenlager
        /// bleibt alles, wie es ist.
        /// </summary>
        public void UmlagerungAusQuelleAusbuchen(int kLieferschein)
        {
            var oPlatz = new cylatroWarenlagerplatz();
            if (!oPlatz.fillByWawiStandardWarenLagerPlatz(kStreckenLager))
                return;
            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "INSERT INTO tWarenLagerEingang (kArtikel, kWarenLagerPlatz, fAnzahl, fAnzahlAktuell, kBestellPosUmlagerung, fEKEinzel, cKommentar, kBenutzer, kBuchungsart, dErstellt) " +
                "SELECT tBestellpos.tArtikel_kArtikel, @kWarenLagerPlatz, tLieferscheinPos.fAnzahl, tLieferscheinPos.fAnzahl, tLieferscheinPos.kBestellPos, ISNULL(tArtikel.fEKNetto, 0), " +
                "@cKommentar, @kBenutzer, @kBuchungsart, GETDATE() FROM tLieferscheinPos JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.kBestellPos = tLieferscheinPos.kBestellPos " +
                "JOIN tArtikel ON tArtikel.kArtikel = tBestellpos.tArtikel_kArtikel WHERE tLieferscheinPos.kLieferschein = @kLieferschein AND tArtikel.cLagerArtikel = 'Y'; " +
                "UPDATE tUmlagerung SET nStatus = @nVersandt WHERE kUmlagerung = @kUmlagerung; COMMIT TRANSACTION",
                new pelriTix("@kWarenLagerPlatz", oPlatz.kWarenLagerPlatz), new pelriTix("@cKommentar", "Umlagerung"), new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@kBuchungsart", (int)cylatroBuchungsartBase.Buchungsart.Umlagerung), new pelriTix("@kLieferschein", kLieferschein),
                new pelriTix("@nVersandt", (int)UmlagerungStatus.Sent), new pelriTix("@kUmlagerung", kUmlagerung));
        }

        public int kUmlagerung
        {
            get { return getInt("kUmlagerung"); }
            set { set("kUmlagerung", value); }
        }

        /// <summary>
        /// Bucht die Positionen der Lieferantenbestellung aus dem Streckenlager aus: aus den Wareneingängen, die die versandten
        /// Umlagerungen (nStatus = 2) der Bestellung über ihre Auftragspositionen (kBestellPosUmlagerung) in ihr Streckenlager
        /// (kStreckenLager) eingebucht haben, älteste zuerst. Eine Position wird nur einmal ausgebucht (sie behält dafür
        /// nStreckenlagerAusgebucht). <paramref name="dEingaenge"/> bekommt je Artikel diese Wareneingänge mit Menge und Einkaufspreis.
        /// </summary>
        public static void ArtikelAusStreckenlagerAusbuchen(int kLieferantenBestellung, cylatroObjectList<cylatroObject> lPositionen, ref Dictionary<int, List<cylatroWarenlagereingang>> dEingaenge)
        {
            foreach (cylatroObject oPosition in lPositionen)
            {
                int kArtikel = oPosition.GetInt32OrDefault("kArtikel", 0);
                int kLieferantenBestellungPos = oPosition.GetInt32OrDefault("kLieferantenBestellungPos", 0);
                if (kArtikel <= 0 || kLieferantenBestellungPos <= 0 || new cylatroLieferantenbestellungpos(kLieferantenBestellungPos).kLieferantenBestellung != kLieferantenBestellung)
                    continue;
                var lEingaenge = new cylatroWarenlagereingangList();
                lEingaenge.fillListFromDB(@"SELECT tWarenLagerEingang.* FROM tUmlagerung
                                            JOIN DEPRECATED.vBestellpos AS tBestellpos ON tBestellpos.tBestellung_kBestellung = tUmlagerung.kBestellung
                                            JOIN tWarenLagerEingang ON tWarenLagerEingang.kBestellPosUmlagerung = tBestellpos.kBestellPos
                                            JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz
                                                AND tWarenLagerPlatz.kWarenLager = tUmlagerung.kStreckenLager
                                            WHERE tUmlagerung.nStatus = 2 AND tUmlagerung.kLieferantenBestellung = @kLieferantenBestellung
                                            AND tWarenLagerEingang.kArtikel = @kArtikel
                                            ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang", true,
                    new pelriTix("@kLieferantenBestellung", kLieferantenBestellung), new pelriTix("@kArtikel", kArtikel));
                if (lEingaenge.Count == 0)
                    continue;
                dEingaenge[kArtikel] = (List<cylatroWarenlagereingang>)lEingaenge;
                if (oPosition.memberExists("nStreckenlagerAusgebucht"))
                    continue;
                oPosition.AddVirtualProperty("nStreckenlagerAusgebucht", 1);
                foreach (KeyValuePair<cylatroWarenlagereingang, double> oTeil in WarenLagerBestandsBuchung.verteileFiFo(lEingaenge.Where(oEingang => oEingang.fAnzahlAktuell > 0), oPosition.GetDoubleOrDefault("nMenge", 0.0)))
                    oTeil.Key.BucheAus((decimal)oTeil.Value, "Umlagerung", cylatroBuchungsartBase.Buchungsart.Umlagerung);
            }
        }

        /// <summary>
        /// Wie oben für die Wareneingänge einer Buchung (der Wareneingang des WMS): jeder Eingang auf eine Position der
        /// Lieferantenbestellung bucht seine Menge (fAnzahl) des Artikels aus dem Streckenlager aus.
        /// </summary>
        public static void ArtikelAusStreckenlagerAusbuchen(int kLieferantenBestellung, cylatroWarenlagereingangList lEingaengeDieserBuchung)
        {
            var lPositionen = new cylatroObjectList<cylatroObject>();
            foreach (cylatroWarenlagereingang oEingang in lEingaengeDieserBuchung)
            {
                var oPosition = new cylatroObject();
                oPosition.AddVirtualProperty("kArtikel", oEingang.kArtikel);
                oPosition.AddVirtualProperty("kLieferantenBestellungPos", oEingang.GetInt32OrDefault("kLieferantenBestellungPos", 0));
                oPosition.AddVirtualProperty("nMenge", oEingang.fAnzahl);
                lPositionen.Add(oPosition);
            }
            var dEingaenge = new Dictionary<int, List<cylatroWarenlagereingang>>();
            ArtikelAusStreckenlagerAusbuchen(kLieferantenBestellung, lPositionen, ref dEingaenge);
        }

        /// <summary>Der Auftrag, der die Ware in das Streckenlager ausliefert.</summary>
        public cylatroBestellung Bestellung { get; set; }

        /// <summary>Die Lieferantenbestellung, über die die Ware im Ziellager eingeht.</summary>
        public cylatroLieferantenbestellung Lieferantenbestellung { get; set; }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kLieferantenBestellung
        {
            get { return getInt("kLieferantenBestellung"); }
            set { set("kLieferantenBestellung", value); }
        }

        public int kStreckenLager
        {
            get { return getInt("kStreckenLager"); }
            set { set("kStreckenLager", value); }
        }

        public int kZielLager
        {
            get { return getInt("kZielLager"); }
            set { set("kZielLager", value); }
        }

        public int kQuellLager
        {
            get { return getInt("kQuellLager"); }
            set { set("kQuellLager", value); }
        }

        /// <summary>Das Lager, aus dem umgelagert wird (kQuellLager).</summary>
        public cylatroWarenlager QuellLager => new cylatroWarenlager(kQuellLager);

        /// <summary>Das Lager, in das umgelagert wird (kZielLager).</summary>
        public cylatroWarenlager ZielLager => new cylatroWarenlager(kZielLager);

        /// <summary>Der Auftrag der Umlagerung (Verkauf.tAuftrag unter dem Schlüssel der Bestellung kBestellung).</summary>
        public Verkauf.cylatroAuftrag Auftrag => new Verkauf.cylatroAuftrag(kBestellung);

        /// <summary>Ob die Umlagerung noch geändert werden darf: solange sie weder versandt noch abgeschlossen ist.</summary>
        public bool IsEligibleForChanges()
        {
            return nStatus != UmlagerungStatus.Sent && nStatus != UmlagerungStatus.geschlossen;
        }

        public UmlagerungStatus nStatus
        {
            get { return (UmlagerungStatus)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }
    }
}

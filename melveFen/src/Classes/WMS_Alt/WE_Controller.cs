using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.WMS_Alt
{
    /// <summary>
    /// Wareneingang eines Lieferanten oder einer Lieferantenbestellung in ein Lager: prüft eine Buchung gegen die offenen
    /// Bestellpositionen (<see cref="TestAction"/>) und bucht sie als Wareneingänge, auf die Positionen oder frei
    /// (<see cref="VerbucheWarenlagerEingaenge"/>).
    /// </summary>
    public class WE_Controller
    {
        /// <summary>Ergebnis einer Prüfung oder Buchung.</summary>
        public enum BuchungsErgebnis_WE_Controller
        {
            Erfolg,
            Abbruch,
            Inaktiv,
            Gesperrt,
            Ueberlieferung,
            ArtikelIstNichtVorhanden,
            /// <summary>Die Menge ist auf offene Bestellpositionen zu buchen.</summary>
            bBuchungRechtAufErpOk,
            /// <summary>Der Artikel ist nicht offen bestellt: ein freier Wareneingang.</summary>
            bBuchungRechtNichtImErp,
            /// <summary>Der Lagerplatz gehört nicht zum Lager.</summary>
            bBuchungRechtNichtImErpLagerpltzUngueltig,
            /// <summary>Mehr als offen bestellt (<see cref="ErlaubteMenge"/>).</summary>
            bBuchungRechtNichtImErpMaxStueckLimitUeberschritten
        }

        private jallaZa oArtikel;
        private string cMHD;
        private string cCharge;
        private int kWarenLagerPlatz;
        private cylatroLieferantenbestellungposList lOffenePositionen = new cylatroLieferantenbestellungposList();

        public WE_Controller(cylatroLieferant oLieferant, cylatroWarenlager oWarenlager, string cLieferscheinNr = null)
        {
            Lieferant = oLieferant;
            Warenlager = oWarenlager;
            this.cLieferscheinNr = cLieferscheinNr ?? "";
        }

        public WE_Controller(cylatroLieferantenbestellung oBestellung, cylatroWarenlager oWarenlager, string cLieferscheinNr = null)
        {
            Bestellung = oBestellung;
            Warenlager = oWarenlager;
            this.cLieferscheinNr = cLieferscheinNr ?? "";
        }

        /// <summary>Wie die drei Werte; dazu das Lieferdatum des Lieferscheins (leer: keins) und ob die Buchung vom MDE kommt.</summary>
        public WE_Controller(cylatroLieferant oLieferant, cylatroWarenlager oWarenlager, string cLieferscheinNr, string cLieferdatum, bool bMDE)
            : this(oLieferant, oWarenlager, cLieferscheinNr)
        {
            this.cLieferdatum = cLieferdatum ?? "";
            this.bMDE = bMDE;
        }

        /// <summary>Wie die drei Werte; dazu das Lieferdatum des Lieferscheins (leer: keins) und ob die Buchung vom MDE kommt.</summary>
        public WE_Controller(cylatroLieferantenbestellung oBestellung, cylatroWarenlager oWarenlager, string cLieferscheinNr, string cLieferdatum, bool bMDE)
            : this(oBestellung, oWarenlager, cLieferscheinNr)
        {
            this.cLieferdatum = cLieferdatum ?? "";
            this.bMDE = bMDE;
        }

        public cylatroLieferant Lieferant { get; }

        /// <summary>Wahr, wenn auf eine Lieferantenbestellung gebucht wird (nicht auf einen Lieferanten).</summary>
        public bool LieferantenBestellungsModus
        {
            get { return Bestellung != null; }
        }

        /// <summary>Das Lieferdatum des Lieferscheins für die Wareneingänge; leer: keins.</summary>
        public string cLieferdatum { get; } = "";

        /// <summary>Wahr, wenn die Buchung vom MDE kommt.</summary>
        public bool bMDE { get; }

        /// <summary>Findet die Artikel zu gescannten Nummern, auch über ihre Gebinde.</summary>
        public ArtikelSpeicher oArtikelSpeicher { get; } = new ArtikelSpeicher(true);

        /// <summary>Die Artikel zur gescannten Nummer (<see cref="oArtikelSpeicher"/>); leer, wenn es keinen gibt.</summary>
        public jallaZaList GetArtikelByScan(string cScan)
        {
            jallaZaList lArtikel;
            oArtikelSpeicher.GetArtikelByScan(cScan, out lArtikel);
            return lArtikel ?? new jallaZaList();
        }

        /// <summary>
        /// Alle Wareneingänge dieses Wareneingangs, die neuesten zuerst; die der letzten Buchung tragen ItemState "Success".
        /// </summary>
        public cylatroWarenlagereingangList Wareneingaenge { get; } = new cylatroWarenlagereingangList();

        /// <summary>Die Wareneingänge dieses Wareneingangs (<see cref="Wareneingaenge"/>).</summary>
        public cylatroWarenlagereingangList WarenlagereingangHistorie
        {
            get { return Wareneingaenge; }
        }

        /// <summary>Die Menge der zuletzt geprüften Buchung (<see cref="TestAction"/>).</summary>
        public double AnzahlZuBuchen { get; private set; }

        public cylatroLieferantenbestellung Bestellung { get; }

        public cylatroWarenlager Warenlager { get; }

        public string cLieferscheinNr { get; }

        /// <summary>Die offene Menge des zuletzt geprüften Artikels.</summary>
        public double ErlaubteMenge { get; private set; }

        /// <summary>Die Wareneingänge, die dieser Wareneingang gebucht hat.</summary>
        public cylatroWarenlagereingangList WarenLagerEingaengeDieserBuchung { get; set; } = new cylatroWarenlagereingangList();

        /// <summary>
        /// Prüft, ob der Artikel mit der Menge auf den Lagerplatz gebucht werden kann, und merkt sich Artikel, MHD, Charge und
        /// Platz für <see cref="VerbucheWarenlagerEingaenge"/>.
        /// </summary>
        public BuchungsErgebnis_WE_Controller TestAction(jallaZa oArtikel, double dMenge, string cMHD, string cCharge, int kWarenLagerPlatz, string cKommentar, int nOption)
        {
            AnzahlZuBuchen = dMenge;
            if (oArtikel == null || oArtikel.kArtikel == 0)
                return BuchungsErgebnis_WE_Controller.ArtikelIstNichtVorhanden;
            var oPlatz = new cylatroWarenlagerplatz(kWarenLagerPlatz);
            if (oPlatz.kWarenLagerPlatz == 0 || oPlatz.kWarenLager != Warenlager.kWarenLager)
                return BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErpLagerpltzUngueltig;

            this.oArtikel = oArtikel;
            this.cMHD = cMHD ?? "";
            this.cCharge = cCharge ?? "";
            this.kWarenLagerPlatz = kWarenLagerPlatz;
            lOffenePositionen = new cylatroLieferantenbestellungposList();
            lOffenePositionen.FillWithOffenePositionenMDE(Warenlager.kWarenLager, Lieferant?.kLieferant ?? 0, Bestellung?.kLieferantenBestellung ?? 0,
                -1, -1, oArtikel.kArtikel);
            if (!lOffenePositionen.Any())
                return BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErp;
            ErlaubteMenge = lOffenePositionen.Sum(oPos => oPos.GetDoubleOrDefault("fOffen"));
            return dMenge > ErlaubteMenge
                ? BuchungsErgebnis_WE_Controller.bBuchungRechtNichtImErpMaxStueckLimitUeberschritten
                : BuchungsErgebnis_WE_Controller.bBuchungRechtAufErpOk;
        }

        /// <summary>
        /// Bucht die Menge des geprüften Artikels als Wareneingang auf den Platz: mit <paramref name="bAufBestellung"/> auf die
        /// offenen Positionen, die ältesten zuerst (ihre gelieferte Menge steigt), sonst frei zum Einkaufspreis des Artikels.
        /// Die Seriennummern kommen ins Lager.
        /// </summary>
        public BuchungsErgebnis_WE_Controller VerbucheWarenlagerEingaenge(double dMenge, bool bAufBestellung, List<string> lSerNos)
        {
            if (oArtikel == null || dMenge <= 0)
                return BuchungsErgebnis_WE_Controller.Abbruch;
            WarenLagerEingaengeDieserBuchung = new cylatroWarenlagereingangList();
            double fOffen = dMenge;
            if (bAufBestellung)
            {
                foreach (cylatroLieferantenbestellungpos oPos in lOffenePositionen)
                {
                    double fTeil = System.Math.Min(fOffen, oPos.GetDoubleOrDefault("fOffen"));
                    if (fTeil <= 0)
                        continue;
                    Buche(fTeil, oPos.kLieferantenBestellungPos, oPos.GetDoubleOrDefault("fEKNetto"));
                    DB.executeCommandSQL("UPDATE tLieferantenBestellungPos SET fMengeGeliefert = ISNULL(fMengeGeliefert, 0) + @fMenge WHERE kLieferantenBestellungPos = @kLieferantenBestellungPos",
                        new pelriTix("@fMenge", fTeil), new pelriTix("@kLieferantenBestellungPos", oPos.kLieferantenBestellungPos));
                    fOffen -= fTeil;
                    if (fOffen <= 0)
                        break;
                }
            }
            if (fOffen > 0)
                Buche(fOffen, 0, oArtikel.fEKNetto);

            foreach (string cSeriennr in lSerNos ?? new List<string>())
            {
                DB.executeCommandSQL("INSERT INTO tLagerArtikel (kArtikel, kWarenlager, cSeriennr, kBestellPos, kLieferscheinPos) VALUES (@kArtikel, @kWarenlager, @cSeriennr, 0, 0)",
                    new pelriTix("@kArtikel", oArtikel.kArtikel), new pelriTix("@kWarenlager", Warenlager.kWarenLager), new pelriTix("@cSeriennr", cSeriennr));
            }
            SchreibeInHistorie();
            return BuchungsErgebnis_WE_Controller.Erfolg;
        }

        /// <summary>
        /// Übernimmt die Wareneingänge, die außerhalb gebucht und in <see cref="WarenLagerEingaengeDieserBuchung"/> gelegt wurden,
        /// in <see cref="Wareneingaenge"/>; sie tragen den Platz ihrer Buchung (Platz) und ob er der Vorgabeplatz ist (VorgabePlatz).
        /// </summary>
        public void SchreibeWarenlagereingaengeInHistorieFromExtern(int kWarenLagerPlatz, bool bVorgabePlatz)
        {
            string cPlatz = new cylatroWarenlagerplatz(kWarenLagerPlatz).cName;
            foreach (cylatroWarenlagereingang oEingang in WarenLagerEingaengeDieserBuchung)
            {
                oEingang.addOrSetMember("Platz", cPlatz);
                oEingang.addOrSetMember("VorgabePlatz", bVorgabePlatz ? 1 : 0);
            }
            SchreibeInHistorie();
        }

        /// <summary>Merkt die Box (LHM) der Wareneingänge des Artikels, die in eine Box gepackt wurden, in <see cref="Wareneingaenge"/> (kLHM, cLHMId).</summary>
        public void UpdateEingaengeWithArtikelInBox(List<ArtikelInBox> lArtikelInBox)
        {
            foreach (ArtikelInBox oArtikelInBox in lArtikelInBox)
            {
                foreach (cylatroWarenlagereingang oEingang in WarenLagerEingaengeDieserBuchung.Where(o => o.kArtikel == oArtikelInBox.kArtikel))
                {
                    oEingang.addOrSetMember("kLHM", oArtikelInBox.oLhm.kLHM);
                    oEingang.addOrSetMember("cLHMId", oArtikelInBox.oLhm.cLHMId);
                }
            }
        }

        /// <summary>
        /// Setzt den Stand der Lieferantenbestellung aus ihren Lieferungen neu (spLieferantenBestellungStatusUpdate) und meldet
        /// den Wechsel vom alten Stand zum neuen.
        /// </summary>
        public void checkBestellungKomplett(int kLieferantenBestellung)
        {
            var oVorher = new cylatroLieferantenbestellung(kLieferantenBestellung);
            StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(kLieferantenBestellung, 1, 0);
            oVorher.SetStatus(new cylatroLieferantenbestellung(kLieferantenBestellung).nStatus);
            oVorher.DispatchStatusChange();
        }

        private void SchreibeInHistorie()
        {
            foreach (cylatroWarenlagereingang oEingang in Wareneingaenge)
                oEingang.addOrSetMember("ItemState", "");
            for (int i = WarenLagerEingaengeDieserBuchung.Count - 1; i >= 0; i--)
            {
                cylatroWarenlagereingang oEingang = WarenLagerEingaengeDieserBuchung[i];
                oEingang.addOrSetMember("ItemState", "Success");
                Wareneingaenge.Insert(0, oEingang);
            }
        }

        private void Buche(double fMenge, int kLieferantenBestellungPos, double fEKEinzel)
        {
            WarenLagerEingaengeDieserBuchung.Add(WarenLagerBestandsBuchung.erzeugeWareneingang(oArtikel.kArtikel, fMenge, kWarenLagerPlatz, cMHD, cCharge,
                "", 0, kLieferantenBestellungPos, 0, DB.kAngemeldeterBenutzer, fEKEinzel, cLieferscheinNr, cLieferdatum, false, false, 1,
                cylatroBuchungsartBase.Buchungsart.Wareneingang, oArtikel.cLagerArtikel == "Y"));
        }
    }
}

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

        public cylatroLieferant Lieferant { get; }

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
            return BuchungsErgebnis_WE_Controller.Erfolg;
        }

        private void Buche(double fMenge, int kLieferantenBestellungPos, double fEKEinzel)
        {
            WarenLagerEingaengeDieserBuchung.Add(WarenLagerBestandsBuchung.erzeugeWareneingang(oArtikel.kArtikel, fMenge, kWarenLagerPlatz, cMHD, cCharge,
                "", 0, kLieferantenBestellungPos, 0, DB.kAngemeldeterBenutzer, fEKEinzel, cLieferscheinNr, "", false, false, 1,
                cylatroBuchungsartBase.Buchungsart.Wareneingang, oArtikel.cLagerArtikel == "Y"));
        }
    }
}

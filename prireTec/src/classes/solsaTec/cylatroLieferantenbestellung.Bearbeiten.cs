using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die manuelle Lieferantenbestellung an der Bestellung liest und schreibt: ihre Adressen, ihre Positionen in
    /// Bearbeitung, die Zuschläge, die Summen und die Nummern.
    /// </summary>
    public partial class cylatroLieferantenbestellung
    {
        private cylatroLieferantenbestellunglieferant oAnsprechpartner;
        private cylatroLieferantenbestellungla oLieferadresse;
        private cylatroLieferantenbestellungra oRechnungsadresse;
        private cylatroLieferantenbestellungposList lPositionenAlt;

        /// <summary>Die Anschrift des Lieferanten in der Bestellung (tLieferantenBestellungLieferant); neu, solange keine gespeichert ist.</summary>
        public cylatroLieferantenbestellunglieferant Ansprechpartner
        {
            get { return oAnsprechpartner ?? (oAnsprechpartner = Lade(new cylatroLieferantenbestellunglieferant(), kLieferantenBestellungLieferant)); }
        }

        /// <summary>Die Lieferadresse der Bestellung (tLieferantenBestellungLA); neu, solange keine gespeichert ist.</summary>
        public cylatroLieferantenbestellungla Lieferadresse
        {
            get { return oLieferadresse ?? (oLieferadresse = Lade(new cylatroLieferantenbestellungla(), kLieferantenBestellungLA)); }
        }

        /// <summary>Die Rechnungsadresse der Bestellung (tLieferantenBestellungRA); neu, solange keine gespeichert ist.</summary>
        public cylatroLieferantenbestellungra Rechnungsadresse
        {
            get { return oRechnungsadresse ?? (oRechnungsadresse = Lade(new cylatroLieferantenbestellungra(), kLieferantenBestellungRA)); }
        }

        private static T Lade<T>(T oDatensatz, int kSchluessel) where T : cylatroObject
        {
            if (kSchluessel > 0)
                oDatensatz.fillFromDB(kSchluessel);
            return oDatensatz;
        }

        /// <summary>Die Positionen, wie sie bearbeitet werden: einmal geladen, geändert, dann mit <see cref="cylatroLieferantenbestellungposList.SyncWithDatabase"/> gespeichert.</summary>
        public cylatroLieferantenbestellungposList PositionenAlt
        {
            get
            {
                if (lPositionenAlt == null)
                {
                    lPositionenAlt = new cylatroLieferantenbestellungposList();
                    if (kLieferantenBestellung > 0)
                        lPositionenAlt.fillListFromDB("SELECT tLieferantenBestellungPos.*, CASE WHEN tArtikel.cLagerAktiv = 'Y' THEN 1 ELSE 0 END AS nLagerAktiv " +
                            "FROM tLieferantenBestellungPos LEFT JOIN tArtikel ON tArtikel.kArtikel = tLieferantenBestellungPos.kArtikel " +
                            "WHERE tLieferantenBestellungPos.kLieferantenBestellung = @kLieferantenBestellung ORDER BY tLieferantenBestellungPos.nSort",
                            true, new pelriTix("@kLieferantenBestellung", kLieferantenBestellung));
                    lPositionenAlt.kLieferantenBestellung = kLieferantenBestellung;
                }
                return lPositionenAlt;
            }
            set { lPositionenAlt = value; }
        }

        /// <summary>Wahr, wenn die Bestellung oder eine ihrer geladenen Positionen Änderungen hat, die noch nicht gespeichert sind.</summary>
        public bool IsDirty
        {
            get { return (FilledFromDB && Members.Values.Any(m => m.Geaendert)) || (lPositionenAlt != null && lPositionenAlt.Any(p => p.IsDirty)); }
        }

        public int kLieferantenBestellungRA
        {
            get { return getInt("kLieferantenBestellungRA"); }
            set { set("kLieferantenBestellungRA", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cWaehrungISO
        {
            get { return get("cWaehrungISO", true); }
            set { set("cWaehrungISO", value); }
        }

        /// <summary>Der Faktor der Währung zum Zeitpunkt der Bestellung.</summary>
        public double fFaktor
        {
            get { return getDouble("fFaktor"); }
            set { set("fFaktor", value); }
        }

        public string cInternerKommentar
        {
            get { return get("cInternerKommentar", true); }
            set { set("cInternerKommentar", value); }
        }

        /// <summary>Die Anmerkung, die auf die gedruckte Bestellung kommt.</summary>
        public string cDruckAnmerkung
        {
            get { return get("cDruckAnmerkung", true); }
            set { set("cDruckAnmerkung", value); }
        }

        /// <summary>Die Auftragsnummer, auf die sich die Bestellung bezieht.</summary>
        public string cBezugsAuftragsNummer
        {
            get { return get("cBezugsAuftragsNummer", true); }
            set { set("cBezugsAuftragsNummer", value); }
        }

        /// <summary>Die Summe der Netto-Einkaufspreise der Positionen (nach <see cref="calculateTotals"/>).</summary>
        public double EKGesamt { get; private set; }

        /// <summary>Das Gewicht der bestellten Artikel (nach <see cref="calculateTotals"/>).</summary>
        public double GewichtBestellung { get; private set; }

        /// <summary>Rechnet je Position den Gesamtpreis (fEKGesamt) und die Summen der Bestellung neu.</summary>
        public void calculateTotals()
        {
            double fSumme = 0, fGewicht = 0;
            foreach (cylatroLieferantenbestellungpos oPosition in PositionenAlt)
            {
                // Eine neue Position ist noch nicht geliefert.
                if (!oPosition.memberExists("fMengeGeliefert"))
                    oPosition.fMengeGeliefert = 0;
                double fGesamt = oPosition.fMenge * oPosition.fEKNetto;
                oPosition.addOrSetMember("fEKGesamt", fGesamt);
                fSumme += fGesamt;
                fGewicht += oPosition.fMenge * oPosition.GetDoubleOrDefault("fArtikelGewicht");
            }
            EKGesamt = fSumme;
            GewichtBestellung = fGewicht;
        }

        /// <summary>
        /// Nimmt den Mindermengenzuschlag von den Positionen und setzt ihn neu, wenn die Artikel zusammen den Mindestbestellwert des
        /// Lieferanten nicht erreichen; gibt die neue Position zurück (null ohne Zuschlag). <paramref name="bAutomatisch"/> falsch:
        /// es bleibt bei der Position, die der Benutzer setzt.
        /// </summary>
        public cylatroLieferantenbestellungpos checkMindermengenzuschlag(bool bAutomatisch)
        {
            return SetzeZuschlag(cylatroLieferantenbestellungposBase.Positionstypen.Mindermengenzuschlag, bAutomatisch,
                l => l.fMindermengenzuschlag > 0 && l.fMindestbestellwert > 0 && ArtikelSumme() < l.fMindestbestellwert, l => l.fMindermengenzuschlag,
                "Mindermengenzuschlag");
        }

        /// <summary>
        /// Setzt die Zuschläge neu: den Mindermengenzuschlag und, mit <paramref name="bVersandAutomatisch"/>, die Frachtkosten des
        /// Lieferanten, solange die Artikel unter seinem Wert für versandfrei bleiben; gibt die Zuschläge zurück, die jetzt gelten.
        /// </summary>
        public System.Collections.Generic.List<cylatroLieferantenbestellungpos> CalculateExtraPositions(bool bVersandAutomatisch)
        {
            checkMindermengenzuschlag(bVersandAutomatisch);
            SetzeZuschlag(cylatroLieferantenbestellungposBase.Positionstypen.Versandkosten, bVersandAutomatisch,
                l => l.fFrachtkosten > 0 && (l.fVersandfreiAb <= 0 || ArtikelSumme() < l.fVersandfreiAb), l => l.fFrachtkosten, "Versandkosten");
            return PositionenAlt.Where(p => p.nPosTyp == cylatroLieferantenbestellungposBase.Positionstypen.Mindermengenzuschlag
                || p.nPosTyp == cylatroLieferantenbestellungposBase.Positionstypen.Versandkosten).ToList();
        }

        private double ArtikelSumme()
        {
            return PositionenAlt.Where(p => p.nPosTyp != cylatroLieferantenbestellungposBase.Positionstypen.Mindermengenzuschlag
                && p.nPosTyp != cylatroLieferantenbestellungposBase.Positionstypen.Versandkosten).Sum(p => p.fMenge * p.fEKNetto);
        }

        private cylatroLieferantenbestellungpos SetzeZuschlag(cylatroLieferantenbestellungposBase.Positionstypen eTyp, bool bAutomatisch,
            Func<cylatroLieferant, bool> fFaellig, Func<cylatroLieferant, double> fBetrag, string cName)
        {
            if (!bAutomatisch)
                return null;
            PositionenAlt.RemoveAll(p => p.nPosTyp == eTyp);
            cylatroLieferant oLieferantDerBestellung = Lieferant;
            if (!fFaellig(oLieferantDerBestellung))
                return null;
            var oZuschlag = new cylatroLieferantenbestellungpos
            {
                kLieferantenBestellung = kLieferantenBestellung,
                nPosTyp = eTyp,
                cName = cName,
                fMenge = 1,
                fEKNetto = fBetrag(oLieferantDerBestellung),
                nSort = PositionenAlt.Any() ? PositionenAlt.Max(p => p.nSort) + 1 : 1
            };
            oZuschlag.addOrSetMember("nLagerAktiv", 0);
            PositionenAlt.Add(oZuschlag);
            return oZuschlag;
        }

        /// <summary>
        /// Legt eine Position für den Lieferantenartikel in der Menge an (ohne Menge: die Mindestabnahme, sonst 1), mit Nummer, Namen
        /// in der Sprache, Preis der Staffel und Lieferzeit des Lieferanten, hängt sie an und gibt sie zurück.
        /// </summary>
        public cylatroLieferantenbestellungpos AddLiefArtikel(int kLiefArtikel, bool bVersandAutomatisch, int kStueckliste, int kSpracheName, int kLieferantDerPosition, double fAnzahl)
        {
            var oLiefArtikel = new cylatroLiefartikel((long)kLiefArtikel);
            jallaZa oArtikel = oLiefArtikel.Artikel ?? new jallaZa();
            double fMenge = fAnzahl > 0 ? fAnzahl : Math.Max(1, oLiefArtikel.nMindestAbnahme);
            var oPosition = new cylatroLieferantenbestellungpos
            {
                kLieferantenBestellung = kLieferantenBestellung,
                kArtikel = oLiefArtikel.tArtikel_kArtikel,
                nPosTyp = cylatroLieferantenbestellungposBase.Positionstypen.Artikel,
                cArtNr = oArtikel.cArtNr,
                cName = oArtikel.kArtikel > 0 ? oArtikel.GetArtikelNameSprache(kSpracheName, 1) : oLiefArtikel.cName,
                cLieferantenArtNr = oLiefArtikel.cLiefArtNr,
                cLieferantenBezeichnung = oLiefArtikel.cName,
                fMenge = fMenge,
                fEKNetto = oLiefArtikel.fEKNetto,
                fUST = oLiefArtikel.fMwSt,
                nLiefertage = oLiefArtikel.nLieferzeit > 0 ? oLiefArtikel.nLieferzeit : Lieferant.nLieferzeit,
                nSort = PositionenAlt.Any() ? PositionenAlt.Max(p => p.nSort) + 1 : 1
            };
            oPosition.addOrSetMember("kLiefArtikel", kLiefArtikel);
            oPosition.addOrSetMember("nVPEMenge", oLiefArtikel.GetDecimalOrDefault("nVPEMenge", 0));
            oPosition.addOrSetMember("nLagerAktiv", oArtikel.cLagerAktiv == "Y" ? 1 : 0);
            oPosition.setLieferdatum();
            PositionenAlt.Add(oPosition);
            CalculateExtraPositions(bVersandAutomatisch);
            return oPosition;
        }

        /// <summary>Setzt die Bestellung in den Stand "in Bearbeitung" (an den Lieferanten geschickt) und schreibt sie.</summary>
        public void setzeStatusInBearbeitung()
        {
            SetStatus(Status.InBearbeitung);
            StoredProceduresWrapper.SpLieferantenBestellungBearbeiten(this);
        }

        /// <summary>Meldet die neu angelegte Bestellung an die Empfänger der Ereignisse (Workflows); mit <paramref name="bStatus"/> auch ihren Stand.</summary>
        public void DispatchStatusErstellt(bool bStatus = false)
        {
            global::cyteVo.cyteVo.NotifyReceiver(this, global::cyteVo.NotifyStatus.New);
            if (bStatus)
                DispatchStatusChange();
        }

        /// <summary>Meldet die geänderte Bestellung an die Empfänger der Ereignisse (Workflows).</summary>
        public void DispatchVorgangGeaendert()
        {
            global::cyteVo.cyteVo.NotifyReceiver(this, global::cyteVo.NotifyStatus.Changed);
        }

        /// <summary>Der Lieferschein, den die Bestellung als Streckengeschäft an den Kunden erzeugt hat (leer ohne einen).</summary>
        public cylatroLieferschein DropShippingLieferschein
        {
            get
            {
                var oLieferschein = new cylatroLieferschein();
                oLieferschein.fillByDropShippingBestellung(kLieferantenBestellung);
                return oLieferschein;
            }
        }

        /// <summary>Vergibt die nächste Nummer einer Preisanfrage (laufende Nummer "Preisanfrage").</summary>
        public static string GetPreisanfragenummer(int kFirma)
        {
            return cylatroLaufendenummern.GetNextLaufendeNummer("Preisanfrage", true);
        }

        /// <summary>Vergibt die nächste Nummer einer Lieferantenbestellung (laufende Nummer "Lieferantenbestellung").</summary>
        public static string GetLieferantenBestellnummer(int kFirma)
        {
            return cylatroLaufendenummern.GetNextLaufendeNummer("Lieferantenbestellung", true);
        }
    }
}

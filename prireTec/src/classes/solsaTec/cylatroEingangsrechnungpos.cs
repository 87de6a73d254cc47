namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Position einer Eingangsrechnung (tEingangsrechnungPos) mit ihren Zusatzkosten. Die Werte, die die
    /// Positionsliste nur anzeigt (fNettoGesamt, fBrutto, fBruttoGesamt, fZusatzkosten, fFremdbetrag, cHAN),
    /// setzt <see cref="refresh"/>.
    /// </summary>
    public partial class cylatroEingangsrechnungpos : cylatroObject
    {
        public cylatroEingangsrechnungpos()
            : base("tEingangsrechnungPos", "kEingangsrechnungPos")
        {
            // Die Farbregeln der Positionsliste werten nKumuliert und kLieferantenbestellung jeder Zeile aus.
            AddVirtualProperty("nKumuliert", 0);
            kLieferantenbestellung = 0;
        }

        public int kEingangsrechnungPos
        {
            get { return getInt("kEingangsrechnungPos"); }
            set { set("kEingangsrechnungPos", value); }
        }

        public int kEingangsrechnung
        {
            get { return getInt("kEingangsrechnung"); }
            set { set("kEingangsrechnung", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kLieferantenbestellung
        {
            get { return getInt("kLieferantenbestellung"); }
            set { set("kLieferantenbestellung", value); }
        }

        public int kLieferantenBestellungPos
        {
            get { return getInt("kLieferantenBestellungPos"); }
            set { set("kLieferantenBestellungPos", value); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cLieferantenArtNr
        {
            get { return get("cLieferantenArtNr", true); }
            set { set("cLieferantenArtNr", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cLieferantenBezeichnung
        {
            get { return get("cLieferantenBezeichnung", true); }
            set { set("cLieferantenBezeichnung", value); }
        }

        public string cEinheit
        {
            get { return get("cEinheit", true); }
            set { set("cEinheit", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        /// <summary>Der Steuersatz in Prozent.</summary>
        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        public double fMenge
        {
            get { return getDouble("fMenge"); }
            set { set("fMenge", value); }
        }

        /// <summary>Der Netto-Einkaufspreis je Einheit.</summary>
        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die Rechnung der Position (zum Umrechnen in die Lieferantenwährung); nicht gespeichert.</summary>
        public cylatroEingangsrechnung Eingangsrechnung { get; set; }

        private jallaZa oArtikel;

        /// <summary>Der Artikel der Position; bei einer Freiposition ein leerer Artikel.</summary>
        public jallaZa Artikel => oArtikel != null && oArtikel.kArtikel == kArtikel ? oArtikel : (oArtikel = kArtikel > 0 ? new jallaZa(kArtikel) : new jallaZa());

        /// <summary>Die Lieferantenbestellung, aus der die Position kommt.</summary>
        public cylatroLieferantenbestellung Bestellung => new cylatroLieferantenbestellung(kLieferantenbestellung);

        /// <summary>Wahr, wenn die Bestellung der Position in ein Fulfillment-Lager (Amazon FBA) geht.</summary>
        public bool IstFBAPosition => kLieferantenbestellung > 0
            && int.TryParse(DB.getScalar("SELECT COUNT(*) FROM tLieferantenBestellung JOIN tWarenLager ON tWarenLager.kWarenLager = tLieferantenBestellung.kLager"
                + " WHERE tLieferantenBestellung.kLieferantenBestellung = @kLieferantenBestellung AND tWarenLager.nFulfillment <> 0",
                new pelriTix("@kLieferantenBestellung", kLieferantenbestellung)), out int nAnzahl) && nAnzahl > 0;

        /// <summary>
        /// Die Menge, die von der Bestellposition noch berechnet werden darf: die gelieferte Menge abzüglich dessen,
        /// was andere Eingangsrechnungen schon davon berechnen (die eigene Rechnung ist die der Position, sonst ihr Schlüssel).
        /// </summary>
        public decimal BerechenbareMenge
        {
            get
            {
                string cMenge = DB.getScalar("SELECT tLieferantenBestellungPos.fMengeGeliefert - ISNULL((SELECT SUM(tEingangsrechnungPos.fMenge) FROM tEingangsrechnungPos"
                    + " WHERE tEingangsrechnungPos.kLieferantenBestellungPos = tLieferantenBestellungPos.kLieferantenBestellungPos AND tEingangsrechnungPos.kEingangsrechnung <> @kEingangsrechnung), 0)"
                    + " FROM tLieferantenBestellungPos WHERE tLieferantenBestellungPos.kLieferantenBestellungPos = @kLieferantenBestellungPos",
                    new pelriTix("@kEingangsrechnung", Eingangsrechnung?.kEingangsrechnung ?? kEingangsrechnung), new pelriTix("@kLieferantenBestellungPos", kLieferantenBestellungPos));
                return string.IsNullOrEmpty(cMenge) ? 0 : decimal.Parse(cMenge, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        private cylatroEingangsrechnungposzusatzkostenList lPosZusatzkosten;

        /// <summary>Die Zusatzkosten der Position, bei einer gespeicherten Position aus der Datenbank geladen.</summary>
        public cylatroEingangsrechnungposzusatzkostenList PosZusatzkosten
        {
            get
            {
                if (lPosZusatzkosten == null)
                {
                    lPosZusatzkosten = new cylatroEingangsrechnungposzusatzkostenList();
                    if (kEingangsrechnungPos > 0)
                        lPosZusatzkosten.fillListFromDB("SELECT * FROM tEingangsrechnungPosZusatzkosten WHERE kEingangsrechnungPos = @kEingangsrechnungPos", true,
                            new pelriTix("@kEingangsrechnungPos", kEingangsrechnungPos));
                }
                return lPosZusatzkosten;
            }
            set { lPosZusatzkosten = value; }
        }

        /// <summary>
        /// Berechnet die angezeigten Werte neu. Mit <paramref name="bAutoRefresh"/> wurde der Brutto-Einzelpreis
        /// bearbeitet: der Netto-Einkaufspreis folgt ihm.
        /// </summary>
        public void refresh(bool bAutoRefresh)
        {
            if (bAutoRefresh)
                fEKNetto = GetDoubleOrDefault("fBrutto") / (1 + fMwSt / 100);
            double fBrutto = fEKNetto * (1 + fMwSt / 100);
            addOrSetMember("fNettoGesamt", fEKNetto * fMenge);
            addOrSetMember("fBrutto", fBrutto);
            addOrSetMember("fBruttoGesamt", fBrutto * fMenge);
            addOrSetMember("fZusatzkosten", PosZusatzkosten.getZusatzkostenWert());
            addOrSetMember("fFremdbetrag", fEKNetto * FremdFaktor);
            if (kArtikel > 0)
                addOrSetMember("cHAN", Artikel.cHAN);
        }

        /// <summary>Der Faktor der Rechnung, ohne Rechnung oder Faktor 1.</summary>
        internal double FremdFaktor => Eingangsrechnung == null || Eingangsrechnung.fFremdFaktor == 0 ? 1 : Eingangsrechnung.fFremdFaktor;

        /// <summary>
        /// Eine zusammengefasste Zeile gibt ihre bearbeiteten Werte an die Positionen weiter, die sie zusammenfasst
        /// (in <see cref="cylatroObject.Tag"/>); mit <paramref name="bBrutto"/> den Brutto-Einzelpreis statt des Netto-Preises.
        /// </summary>
        public void werteAnUnterpositionenWeitergeben(bool bBrutto)
        {
            if (!(Tag is cylatroEingangsrechnungposList lUnterpositionen))
                return;
            foreach (cylatroEingangsrechnungpos oUnterposition in lUnterpositionen)
            {
                oUnterposition.cLieferantenBezeichnung = cLieferantenBezeichnung;
                oUnterposition.fMwSt = fMwSt;
                oUnterposition.cEinheit = cEinheit;
                oUnterposition.cHinweis = cHinweis;
                if (bBrutto)
                    oUnterposition.addOrSetMember("fBrutto", GetDoubleOrDefault("fBrutto"));
                else
                    oUnterposition.fEKNetto = fEKNetto;
                oUnterposition.refresh(bBrutto);
            }
        }

        /// <summary>Speichert die Position und ersetzt ihre gespeicherten Zusatzkosten durch die aktuellen.</summary>
        public void saveMitZusatzkosten()
        {
            cylatroEingangsrechnungposzusatzkostenList lZusatzkosten = PosZusatzkosten;
            saveInDB();
            DB.executeCommandSQL("DELETE FROM tEingangsrechnungPosZusatzkosten WHERE kEingangsrechnungPos = @kEingangsrechnungPos",
                new pelriTix("@kEingangsrechnungPos", kEingangsrechnungPos));
            foreach (cylatroEingangsrechnungposzusatzkosten oZusatzkosten in lZusatzkosten)
            {
                oZusatzkosten.kEingangsrechnungPos = kEingangsrechnungPos;
                oZusatzkosten.insertInDB();
            }
            MarkClean();
        }
    }
}

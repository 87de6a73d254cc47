namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die manuelle Lieferantenbestellung am Lieferanten liest: Kontakt, Vorgaben der Bestellung (Firma, Lager, Sprache),
    /// Zuschläge und Frachtkosten; und der Lieferantenartikel, den sie für einen neuen Artikel anlegt.
    /// </summary>
    public partial class cylatroLieferant
    {
        /// <summary>Die Art des Lieferanten (nType).</summary>
        public enum SupplierType
        {
            Standard = 0,
            /// <summary>Ein Shop, der Bestellungen selbst bestätigt: ab dem Stand 5 ist die Bestellung nur noch zu lesen.</summary>
            EShop = 1
        }

        public SupplierType nType
        {
            get { return (SupplierType)getInt("nType"); }
            set { set("nType", (int)value); }
        }

        public string cFirmenZusatz
        {
            get { return get("cFirmenZusatz", true); }
            set { set("cFirmenZusatz", value); }
        }

        public string cAnrede
        {
            get { return get("cAnrede", true); }
            set { set("cAnrede", value); }
        }

        public string cVorname
        {
            get { return get("cVorname", true); }
            set { set("cVorname", value); }
        }

        public string cNachname
        {
            get { return get("cNachname", true); }
            set { set("cNachname", value); }
        }

        /// <summary>Die Durchwahl des Ansprechpartners.</summary>
        public string cTelDurchwahl
        {
            get { return get("cTelDurchwahl", true); }
            set { set("cTelDurchwahl", value); }
        }

        /// <summary>Die Sprache, in der beim Lieferanten bestellt wird.</summary>
        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>Der Warenwert, ab dem der Lieferant ohne Frachtkosten liefert (0: nie).</summary>
        public double fVersandfreiAb
        {
            get { return getDouble("fVersandfreiAb"); }
            set { set("fVersandfreiAb", value); }
        }

        /// <summary>Die Frachtkosten einer Bestellung.</summary>
        public double fFrachtkosten
        {
            get { return getDouble("fFrachtkosten"); }
            set { set("fFrachtkosten", value); }
        }

        /// <summary>Der Warenwert, unter dem der Mindermengenzuschlag anfällt.</summary>
        public double fMindestbestellwert
        {
            get { return getDouble("fMindestbestellwert"); }
            set { set("fMindestbestellwert", value); }
        }

        public double fMindermengenzuschlag
        {
            get { return getDouble("fMindermengenzuschlag"); }
            set { set("fMindermengenzuschlag", value); }
        }

        /// <summary>Wahr, wenn der Lieferant direkt an Kunden liefert (nDropshipping = 1).</summary>
        public bool IstDropshippingLieferant
        {
            get { return nDropshipping == 1; }
        }

        /// <summary>
        /// Legt für den Artikel einen Lieferantenartikel dieses Lieferanten an (Nummer, Name und Einkaufspreis des Artikels, Währung
        /// und Lieferzeit des Lieferanten) und gibt seinen Schlüssel zurück.
        /// </summary>
        public int erzeugeLieferantenArtikel(jallaZa oArtikel)
        {
            var oLiefArtikel = new cylatroLiefartikel
            {
                tArtikel_kArtikel = oArtikel.kArtikel,
                tLieferant_kLieferant = kLieferant,
                cLiefArtNr = oArtikel.cArtNr,
                cName = oArtikel.cName,
                fEKNetto = oArtikel.fEKNetto,
                cWaehrung = cWaehrungISO,
                nLieferzeit = nLieferzeit
            };
            return oLiefArtikel.insertInDB();
        }
    }
}

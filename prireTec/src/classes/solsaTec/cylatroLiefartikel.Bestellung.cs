namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die manuelle Lieferantenbestellung am Lieferantenartikel liest und beim Zuordnen eines Artikels setzt.
    /// </summary>
    public partial class cylatroLiefartikel
    {
        /// <summary>Lädt den Lieferantenartikel des Lieferanten für den Artikel (leer, wenn der Lieferant ihn nicht führt).</summary>
        public cylatroLiefartikel(int kArtikel, int kLieferant)
            : this()
        {
            fillFromDB("SELECT TOP 1 * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant = @kLieferant ORDER BY kLiefArtikel",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferant", kLieferant));
        }

        /// <summary>Die Währung des Einkaufspreises.</summary>
        public string cWaehrung
        {
            get { return get("cWaehrung", true); }
            set { set("cWaehrung", value); }
        }

        /// <summary>Der Steuersatz des Einkaufs in Prozent.</summary>
        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        /// <summary>Der Artikel (tArtikel_kArtikel); null ohne einen.</summary>
        public jallaZa Artikel
        {
            get { return tArtikel_kArtikel > 0 ? new jallaZa(tArtikel_kArtikel) : null; }
        }

        /// <summary>Wahr, wenn der Lieferant der Standardlieferant des Artikels ist (nStandard = 1).</summary>
        public bool IstStandardLieferantenartikel
        {
            get { return nStandard == 1; }
            set { nStandard = value ? 1 : 0; }
        }

        /// <summary>Wahr, wenn der Lieferant den Artikel direkt an Kunden liefert (nDropShipping = 1).</summary>
        public bool IstDropshippingLieferbar
        {
            get { return nDropShipping == 1; }
            set { nDropShipping = (short)(value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Lieferant der Standardlieferant des Artikels für Streckengeschäft ist (nDropShippingStandard = 1).</summary>
        public bool IstStandardDropshippingLieferant
        {
            get { return nDropShippingStandard == 1; }
            set { nDropShippingStandard = value ? 1 : 0; }
        }

        /// <summary>Die Verpackungseinheit, in der der Lieferant den Artikel liefert (leer: keine).</summary>
        public string cVPEEinheit
        {
            get { return get("cVPEEinheit", true); }
            set { set("cVPEEinheit", value); }
        }

        /// <summary>Wie viele Stück eine Verpackungseinheit des Lieferanten hält.</summary>
        public double nVPEMenge
        {
            get { return getDouble("nVPEMenge"); }
            set { set("nVPEMenge", value); }
        }
    }
}

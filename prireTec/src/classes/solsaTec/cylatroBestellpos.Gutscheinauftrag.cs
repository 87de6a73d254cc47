namespace prireTec.classes.solsaTec
{
    /// <summary>Die Spalten von tbestellpos, die der Gutscheinauftrag (die Auszahlung einer Rechnungskorrektur per Gutschein) für seine Position schreibt.</summary>
    public partial class cylatroBestellpos
    {
        /// <summary>Der Auftrag der Position.</summary>
        public int tBestellung_kBestellung
        {
            get { return getInt("tBestellung_kBestellung"); }
            set { set("tBestellung_kBestellung", value); }
        }

        /// <summary>Die Art der Position (nType).</summary>
        public Positionstypen nType
        {
            get { return (Positionstypen)getInt("nType"); }
            set { set("nType", (int)value); }
        }

        /// <summary>Der Nettopreis der Position je Stück.</summary>
        public double fVKNetto
        {
            get { return getDouble("fVKNetto"); }
            set { set("fVKNetto", value); }
        }

        /// <summary>Der Steuersatz der Position in Prozent.</summary>
        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        /// <summary>Der Rabatt der Position in Prozent.</summary>
        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }

        /// <summary>Die Bezeichnung der Position.</summary>
        public string cString
        {
            get { return get("cString", true); }
            set { set("cString", value); }
        }

        /// <summary>Die Bezeichnung der Position in der Standardsprache.</summary>
        public string cStringStandard
        {
            get { return get("cStringStandard", true); }
            set { set("cStringStandard", value); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        public string cEinheit
        {
            get { return get("cEinheit", true); }
            set { set("cEinheit", value); }
        }

        public string cUnique
        {
            get { return get("cUnique", true); }
            set { set("cUnique", value); }
        }

        public int kKonfigitem
        {
            get { return getInt("kKonfigitem"); }
            set { set("kKonfigitem", value); }
        }

        /// <summary>Die Stelle der Position im Auftrag.</summary>
        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Zur Position wurde eine Datei hochgeladen (nHatUpload).</summary>
        public bool HatUpload
        {
            get { return getInt("nHatUpload") == 1; }
            set { set("nHatUpload", value ? 1 : 0); }
        }

        /// <summary>Die Position wird per Dropshipping geliefert (nDropshipping).</summary>
        public bool IstDropshipping
        {
            get { return getInt("nDropshipping") == 1; }
            set { set("nDropshipping", value ? 1 : 0); }
        }
    }
}

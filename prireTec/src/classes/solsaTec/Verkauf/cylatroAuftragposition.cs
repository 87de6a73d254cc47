namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragPosition: eine Position eines Auftrags (kAuftrag, der Schlüssel der Bestellung).
    /// </summary>
    public partial class cylatroAuftragposition : cylatroObject
    {
        public cylatroAuftragposition()
            : base("Verkauf.tAuftragPosition", "kAuftragPosition")
        {
        }

        public int kAuftragPosition
        {
            get { return getInt("kAuftragPosition"); }
            set { set("kAuftragPosition", value); }
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        /// <summary>Setzt den Netto-Verkaufspreis aus dem Bruttopreis mit dem Steuersatz der Position (<see cref="fMwSt"/>).</summary>
        public void SetVkNettoFromVkBrutto(decimal fVkBrutto)
        {
            fVkNetto = fVkBrutto / (1m + fMwSt / 100m);
        }

        /// <summary>Der Artikel (leer bei einer Position ohne Artikel; 0, wenn er so gesetzt ist, wie der Umlagerungseditor Freipositionen anlegt und liest).</summary>
        public int? kArtikel
        {
            get { return string.IsNullOrEmpty(get("kArtikel", true)) ? (int?)null : getInt("kArtikel"); }
            set { set("kArtikel", value); }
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

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>Die Art der Position (1: ein Artikel).</summary>
        public int nType
        {
            get { return getInt("nType"); }
            set { set("nType", value); }
        }

        /// <summary>Die Menge (fAnzahl).</summary>
        public decimal Menge
        {
            get { return GetDecimalOrDefault("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        /// <summary>Die Bezeichnung (cName).</summary>
        public string Bezeichnung
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die interne Bezeichnung (cNameIntern).</summary>
        public string Bezeichnung_Intern
        {
            get { return get("cNameIntern", true); }
            set { set("cNameIntern", value); }
        }

        /// <summary>Lädt die Position mit dem Schlüssel.</summary>
        public cylatroAuftragposition(int kAuftragPosition)
            : this()
        {
            fillFromDB(kAuftragPosition);
        }

        /// <summary>Der Auftrag der Position.</summary>
        public cylatroAuftrag Auftrag
        {
            get { return new cylatroAuftrag(kAuftrag); }
        }
    }
}

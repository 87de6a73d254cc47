namespace prireTec
{
    /// <summary>
    /// Ein Eintrag einer CheckedListBox: hält ein Objekt und zeigt den Wert einer seiner Spalten.
    /// </summary>
    public class cylatroClbItem
    {
        private readonly string cAnzeigeSpalte;

        public cylatroClbItem(cylatroObject oObject, string cAnzeigeSpalte)
        {
            Object = oObject;
            this.cAnzeigeSpalte = cAnzeigeSpalte;
        }

        /// <summary>Das Objekt hinter dem Eintrag.</summary>
        public cylatroObject Object { get; }

        /// <summary>Der Wert der Anzeigespalte; fehlt sie, ein leerer Text.</summary>
        public override string ToString()
        {
            return Object?.get(cAnzeigeSpalte, true) ?? "";
        }
    }
}

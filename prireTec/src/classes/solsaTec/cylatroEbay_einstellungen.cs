namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_einstellungen.
    /// </summary>
    public partial class cylatroEbay_einstellungen : cylatroObject
    {
        /// <summary>
        /// Wohin die aus eBay-Käufen erstellten Aufträge ausgegeben werden.
        /// </summary>
        public enum AuftraegeAusgabewegType
        {
            /// <summary>Der globale Ausgabeweg der Aufträge.</summary>
            Global,

            /// <summary>Der eigene Ausgabeweg für eBay.</summary>
            Ebay
        }

        public cylatroEbay_einstellungen()
            : base("ebay_einstellungen", "kEbayEinstellungen")
        {
        }
    }
}

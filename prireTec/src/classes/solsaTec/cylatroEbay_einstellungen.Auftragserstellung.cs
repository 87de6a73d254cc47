namespace prireTec.classes.solsaTec
{
    public partial class cylatroEbay_einstellungen
    {
        private static cylatroEbay_einstellungen oCachedInstance;

        /// <summary>Die eBay-Einstellungen (Zeile 1, wie die globalen Einstellungen sie lesen), einmal geladen.</summary>
        public static cylatroEbay_einstellungen CachedInstance => oCachedInstance ??= new cylatroEbay_einstellungen(1);
    }
}

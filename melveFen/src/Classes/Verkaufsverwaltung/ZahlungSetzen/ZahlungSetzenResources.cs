/*
 * Typed read access to the strings of one named resource set in this assembly. Every property
 * looks up its key through one shared ResourceManager, which is created on first use. Lookups go
 * by the current UI culture. If a key is missing, GetString returns null, and the property returns
 * null too.
 */
namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// The texts of the voucher payout (in no file: written from the reads of AuftragErstellenService and AuftragErstellenResult; no file
    /// gives a text, so each key stands as its text, ZahlungSetzenResources.resx).
    /// </summary>
    internal static class ZahlungSetzenResources
    {
        /// <summary>
        /// Cache for the manager; null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name has to match the full name of the embedded resource; if it does not,
        /// GetString throws MissingManifestResourceException on first lookup.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen.ZahlungSetzenResources", typeof(ZahlungSetzenResources).Assembly);

        /// <summary>
        /// Strings are not cached: each read repeats the lookup, so a change of UI culture shows on
        /// the next read.
        /// </summary>
        internal static string AuftragErstellen_Error_Auftrag => ResourceManager.GetString("AuftragErstellen_Error_Auftrag");

        internal static string AuftragErstellen_Error_KeinArtikelGutschein => ResourceManager.GetString("AuftragErstellen_Error_KeinArtikelGutschein");

        internal static string AuftragErstellen_Error_KeinOffenerWert => ResourceManager.GetString("AuftragErstellen_Error_KeinOffenerWert");

        internal static string AuftragErstellen_Error_Rechnung => ResourceManager.GetString("AuftragErstellen_Error_Rechnung");

        internal static string AuftragErstellen_Error_Titel => ResourceManager.GetString("AuftragErstellen_Error_Titel");

        internal static string AuftragErstellen_Error_Versand => ResourceManager.GetString("AuftragErstellen_Error_Versand");

        internal static string AuftragErstellen_Error_Zahlungen => ResourceManager.GetString("AuftragErstellen_Error_Zahlungen");

        internal static string AuftragErstellen_Hinweis => ResourceManager.GetString("AuftragErstellen_Hinweis");

        internal static string AuftragErstellen_Hinweis_Titel => ResourceManager.GetString("AuftragErstellen_Hinweis_Titel");

        internal static string RechnungskorrekturPerVoucherAuszahlen_AuftragErstellen_Auftrag_Anmerkung => ResourceManager.GetString("RechnungskorrekturPerVoucherAuszahlen_AuftragErstellen_Auftrag_Anmerkung");

        internal static string RechnungskorrekturPerVoucherAuszahlen_Zahlung_Hinweis => ResourceManager.GetString("RechnungskorrekturPerVoucherAuszahlen_Zahlung_Hinweis");
    }
}

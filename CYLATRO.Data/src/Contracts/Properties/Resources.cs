/*
 * Exposes the contract assembly's localized texts through one lazily built ResourceManager over
 * the embedded resources named CYLATRO.Data.Contracts.Properties.Resources. Each static text
 * property looks up a key equal to its own name in the culture held by Culture. When Culture is
 * null, the manager uses the current thread's UI culture.
 */
using System.Globalization;
using System.Resources;

namespace CYLATRO.Data.Contracts.Properties
{
    /// <summary>
    /// The texts of the data contracts: the column heads of the contact lists, the EBICS token dialog's notes.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read. Two threads reading at once may each
        /// build a manager; either one serves the same texts.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The ?? assignment builds the manager only while the field is null, and it passes this
        /// type's assembly as the place where the resources are embedded.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("CYLATRO.Data.Contracts.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Shared by every text property, so setting it changes the language of all later lookups
        /// in the process.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Looks the text up on every read, with no caching in this class; a key absent from the
        /// resources yields null.
        /// </summary>
        public static string EbicsCredentialsForm_RefreshTexts_Live => ResourceManager.GetString("EbicsCredentialsForm_RefreshTexts_Live", Culture);

        public static string EbicsCredentialsForm_RefreshTexts_Sandbox => ResourceManager.GetString("EbicsCredentialsForm_RefreshTexts_Sandbox", Culture);

        /// <summary>
        /// The Kundenliste_Column_* texts are column headers of the customer list; since each is
        /// read fresh, a header follows a Culture change on its next read.
        /// </summary>
        public static string Kundenliste_Column_AdressZusatz => ResourceManager.GetString("Kundenliste_Column_AdressZusatz", Culture);

        public static string Kundenliste_Column_Anrede => ResourceManager.GetString("Kundenliste_Column_Anrede", Culture);

        public static string Kundenliste_Column_Bundesland => ResourceManager.GetString("Kundenliste_Column_Bundesland", Culture);

        public static string Kundenliste_Column_Email => ResourceManager.GetString("Kundenliste_Column_Email", Culture);

        public static string Kundenliste_Column_ErstelltAm => ResourceManager.GetString("Kundenliste_Column_ErstelltAm", Culture);

        public static string Kundenliste_Column_Fax => ResourceManager.GetString("Kundenliste_Column_Fax", Culture);

        public static string Kundenliste_Column_Firma => ResourceManager.GetString("Kundenliste_Column_Firma", Culture);

        public static string Kundenliste_Column_FirmaZusatz => ResourceManager.GetString("Kundenliste_Column_FirmaZusatz", Culture);

        public static string Kundenliste_Column_Gesperrt => ResourceManager.GetString("Kundenliste_Column_Gesperrt", Culture);

        public static string Kundenliste_Column_Handelsregisternummer => ResourceManager.GetString("Kundenliste_Column_Handelsregisternummer", Culture);

        public static string Kundenliste_Column_Herkunft => ResourceManager.GetString("Kundenliste_Column_Herkunft", Culture);

        public static string Kundenliste_Column_Kundennummer => ResourceManager.GetString("Kundenliste_Column_Kundennummer", Culture);

        public static string Kundenliste_Column_Land => ResourceManager.GetString("Kundenliste_Column_Land", Culture);

        public static string Kundenliste_Column_Mobil => ResourceManager.GetString("Kundenliste_Column_Mobil", Culture);

        public static string Kundenliste_Column_Nachname => ResourceManager.GetString("Kundenliste_Column_Nachname", Culture);

        public static string Kundenliste_Column_Ort => ResourceManager.GetString("Kundenliste_Column_Ort", Culture);

        public static string Kundenliste_Column_Plz => ResourceManager.GetString("Kundenliste_Column_Plz", Culture);

        public static string Kundenliste_Column_Strasse => ResourceManager.GetString("Kundenliste_Column_Strasse", Culture);

        public static string Kundenliste_Column_Telefon => ResourceManager.GetString("Kundenliste_Column_Telefon", Culture);

        public static string Kundenliste_Column_Titel => ResourceManager.GetString("Kundenliste_Column_Titel", Culture);

        public static string Kundenliste_Column_UstId => ResourceManager.GetString("Kundenliste_Column_UstId", Culture);

        public static string Kundenliste_Column_Vorname => ResourceManager.GetString("Kundenliste_Column_Vorname", Culture);

        public static string Kundenliste_Column_Webseite => ResourceManager.GetString("Kundenliste_Column_Webseite", Culture);
    }
}

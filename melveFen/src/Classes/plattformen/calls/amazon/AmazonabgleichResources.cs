/*
 * Supplies the texts for the document-upload calls (their call names and log lines) by looking up
 * each key in an embedded resource set. One ResourceManager is created on first use and then
 * shared by every property. Each property reads its text again on every access, in the current UI
 * culture, and gets null for a key the resource set lacks. The keys fall into two sets, one for
 * the Idu upload and one for the VcsLite upload, plus shared ones for failed or pending documents.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// The texts of the Amazon sync's document uploads (in no file: written from the calls' reads; no file gives a text, so each
    /// key stands as its text, AmazonabgleichResources.resx).
    /// </summary>
    internal static class AmazonabgleichResources
    {
        /// <summary>
        /// This field holds the cache behind ResourceManager. It stays null until the first text is
        /// read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name has to equal the full name of the embedded resource in this assembly, or
        /// no text can be found. ??= builds the manager on the first read and reuses it after that.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("melveFen.Classes.plattformen.calls.amazon.AmazonabgleichResources", typeof(AmazonabgleichResources).Assembly);

        /// <summary>
        /// The Idu texts are the call name, Start, Ende, Belegdetails, the document counts and
        /// Timeout.
        /// </summary>
        internal static string Dokumentupload_Idu_Callname => ResourceManager.GetString("Dokumentupload_Idu_Callname");

        internal static string Dokumentupload_Idu_Logging_Ende => ResourceManager.GetString("Dokumentupload_Idu_Logging_Ende");

        internal static string Dokumentupload_Idu_Logging_Start => ResourceManager.GetString("Dokumentupload_Idu_Logging_Start");

        /// <summary>
        /// This key is written "IDU" in capitals, unlike the other Idu keys. The lookup matches
        /// case unless IgnoreCase is set, so the resource entry must be spelled exactly this way.
        /// </summary>
        internal static string Dokumentupload_IDU_Logging_Belegdetails => ResourceManager.GetString("Dokumentupload_IDU_Logging_Belegdetails");

        internal static string Dokumentupload_Idu_Logging_Anzahl_Dokumente => ResourceManager.GetString("Dokumentupload_Idu_Logging_Anzahl_Dokumente");

        internal static string Dokumentupload_Idu_Logging_Anzahl_Dokumente_Keine => ResourceManager.GetString("Dokumentupload_Idu_Logging_Anzahl_Dokumente_Keine");

        internal static string Dokumentupload_Idu_Logging_Timeout => ResourceManager.GetString("Dokumentupload_Idu_Logging_Timeout");

        /// <summary>
        /// These keys have no Idu or VcsLite part and are used for both uploads: failed or missing
        /// documents, a wrong account or name, no server reply, and what is still to send.
        /// </summary>
        internal static string Dokumentupload_Logging_Anzahl_An_Belegen_Fehlerhaft => ResourceManager.GetString("Dokumentupload_Logging_Anzahl_An_Belegen_Fehlerhaft");

        internal static string Dokumentupload_Logging_Beleg_Konnte_Nicht_Hochgeladen_Werden => ResourceManager.GetString("Dokumentupload_Logging_Beleg_Konnte_Nicht_Hochgeladen_Werden");

        internal static string Dokumentupload_Logging_Beleg_Upload_Fehlende_Pdfs => ResourceManager.GetString("Dokumentupload_Logging_Beleg_Upload_Fehlende_Pdfs");

        internal static string Dokumentupload_Logging_Beleg_Upload_Konto_Fehlerhaft => ResourceManager.GetString("Dokumentupload_Logging_Beleg_Upload_Konto_Fehlerhaft");

        internal static string Dokumentupload_Logging_Beleg_Upload_Name_Fehlerhaft => ResourceManager.GetString("Dokumentupload_Logging_Beleg_Upload_Name_Fehlerhaft");

        internal static string Dokumentupload_Logging_Fehler_Server_Gibt_Keine_Antwort => ResourceManager.GetString("Dokumentupload_Logging_Fehler_Server_Gibt_Keine_Antwort");

        internal static string Dokumentupload_Logging_Nicht_Versendet_Noch_Zu_Versenden => ResourceManager.GetString("Dokumentupload_Logging_Nicht_Versendet_Noch_Zu_Versenden");

        internal static string Dokumentupload_Logging_Versendet_Noch_Zu_Versenden => ResourceManager.GetString("Dokumentupload_Logging_Versendet_Noch_Zu_Versenden");

        /// <summary>
        /// The VcsLite set repeats Callname, Belegdetails, Ende and Start from the Idu set.
        /// </summary>
        internal static string Dokumentupload_VcsLite_Callname => ResourceManager.GetString("Dokumentupload_VcsLite_Callname");

        internal static string Dokumentupload_VcsLite_Logging_Belegdetails => ResourceManager.GetString("Dokumentupload_VcsLite_Logging_Belegdetails");

        internal static string Dokumentupload_VcsLite_Logging_Ende => ResourceManager.GetString("Dokumentupload_VcsLite_Logging_Ende");

        internal static string Dokumentupload_VcsLite_Logging_Start => ResourceManager.GetString("Dokumentupload_VcsLite_Logging_Start");
    }
}

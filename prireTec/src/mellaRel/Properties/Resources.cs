using System.Drawing;
using System.Resources;

namespace mellaRel.Properties
{
    /// <summary>
    /// Bilder und Texte der Listen. Die Bilder selbst fehlen; jedes ist ein leerer Platzhalter (16 x 16). Die Texte stehen in der
    /// Ressourcendatei, ihr Wert ist ihr Schlüssel.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager oResourceManager;

        /// <summary>Die Bilder nach Namen (z.B. die Flaggen nach ISO-Code); fehlende liefern null.</summary>
        public static ResourceManager ResourceManager => oResourceManager ?? (oResourceManager = new ResourceManager("mellaRel.Properties.Resources", typeof(Resources).Assembly));

        private static Bitmap Leer()
        {
            return new Bitmap(16, 16);
        }

        public static Bitmap ColorSettings => Leer();

        public static Bitmap Export2 => Leer();

        public static Bitmap OK_20x20 => Leer();

        public static Bitmap Settings => Leer();

        public static Bitmap ca => Leer();

        public static Bitmap de => Leer();

        public static Bitmap disabled => Leer();

        public static Bitmap es => Leer();

        public static Bitmap europeanunion => Leer();

        public static Bitmap down => Leer();

        public static Bitmap fr => Leer();

        public static Bitmap gb => Leer();

        public static Bitmap it => Leer();

        public static Bitmap jtlicon => Leer();

        public static Bitmap powered_by_cylatro => Leer();

        public static Bitmap refresh => Leer();

        public static Bitmap us => Leer();

        public static Bitmap task_attempt => Leer();

        public static Bitmap task_accepted => Leer();

        public static Bitmap task_attention => Leer();

        public static Bitmap task_complete => Leer();

        public static Bitmap task_reject => Leer();

        /// <summary>
        /// Das XML-Schema, gegen das der Auftragsimport eine Datei der alten Wawi prüft. Das Schema des Herstellers steht in
        /// keiner Datei; die Ressource hält seine schlichteste Form: eine Wurzel tBestellungen mit einer oder mehreren
        /// tBestellung (so nennt der Import fremder Software sie), deren Inhalt sie nicht prüft.
        /// </summary>
        public static string OldWawiXsd => ResourceManager.GetString("OldWawiXsd");

        /// <summary>
        /// Das XML-Schema, gegen das der Auftragsimport die Datei einer fremden Software prüft (dasselbe wie
        /// <see cref="OldWawiXsd"/>; den Aufbau darunter prüft der Import selbst).
        /// </summary>
        public static string ExternDllXsd => ResourceManager.GetString("ExternDllXsd");

        /// <summary>Kurzer Text für "ja" (Werte 1 einer Spalte).</summary>
        public static string sJaShort => ResourceManager.GetString("sJaShort");

        /// <summary>Kurzer Text für "nein" (Werte 0 einer Spalte).</summary>
        public static string sNeinShort => ResourceManager.GetString("sNeinShort");

        public static string jallaZa_FilterList_Kategorie => ResourceManager.GetString("jallaZa_FilterList_Kategorie");
    }
}

using System.Drawing;
using System.Resources;

namespace mellaRel.Properties
{
    /// <summary>
    /// Bilder der Listen. Die Bilder selbst fehlen; jedes ist ein leerer Platzhalter (16 x 16), die Ressourcendatei ist leer.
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

        public static Bitmap fr => Leer();

        public static Bitmap gb => Leer();

        public static Bitmap it => Leer();

        public static Bitmap jtlicon => Leer();

        public static Bitmap powered_by_cylatro => Leer();

        public static Bitmap refresh => Leer();

        public static Bitmap us => Leer();
    }
}

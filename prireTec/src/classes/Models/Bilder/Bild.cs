using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild aus tBild.
    /// </summary>
    public class Bild : IBild, IBilddaten
    {
        /// <summary>Lädt das Bild <paramref name="kBild"/>; ohne Datensatz bleiben die Bilddaten leer (null).</summary>
        public Bild(int kBild)
        {
            var oBild = new cylatroBild();
            if (oBild.fillFromDB(kBild))
            {
                Bilddaten = oBild.bBild;
                VorschauBilddaten = oBild.bVorschauBild;
            }
        }

        /// <summary>Die Bilddaten des Vorschaubilds des Bildes <paramref name="kBild"/>; null, wenn es keins gibt.</summary>
        public static byte[] GetVorschaubild(int kBild)
        {
            return new Bild(kBild).VorschauBilddaten;
        }

        /// <summary>Das Bild <paramref name="kBild"/> (tBild).</summary>
        public static IBild FindByBildNummerOhneBilddaten(int kBild)
        {
            return new Bild(kBild);
        }

        public byte[] Bilddaten { get; }

        public byte[] VorschauBilddaten { get; }

        public int Breite => Groesse.Width;

        public int Hoehe => Groesse.Height;

        private System.Drawing.Size Groesse
        {
            get
            {
                using (System.Drawing.Image oBild = lanvaFen.Image.ImageHelper.CreateFromImageData(Bilddaten))
                    return oBild == null ? System.Drawing.Size.Empty : oBild.Size;
            }
        }
    }
}

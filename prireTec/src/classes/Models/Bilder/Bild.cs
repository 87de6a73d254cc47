using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Bilder
{
    /// <summary>
    /// Ein Bild aus tBild.
    /// </summary>
    public class Bild : IBild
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

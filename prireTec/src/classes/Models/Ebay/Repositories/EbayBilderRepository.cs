using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace prireTec.classes.Models.Ebay.Repositories
{
    /// <summary>
    /// Bilder für eBay: Größe und Skalierung.
    /// </summary>
    public static class EbayBilderRepository
    {
        /// <summary>
        /// Die Größe, in der das Bild mit seinem Seitenverhältnis in <paramref name="oMaximal"/> passt; kleinere Bilder bleiben, wie sie sind.
        /// </summary>
        public static Size ScaleSize(Size oMaximal, Image oBild)
        {
            return ScaleSize(oMaximal, oBild.Size);
        }

        /// <summary>Wie <see cref="ScaleSize(Size, Image)"/>, für ein Bild der Größe <paramref name="oGroesse"/>.</summary>
        public static Size ScaleSize(Size oMaximal, Size oGroesse)
        {
            double dFaktor = Math.Min(1.0, Math.Min((double)oMaximal.Width / oGroesse.Width, (double)oMaximal.Height / oGroesse.Height));
            return new Size(Math.Max(1, (int)Math.Round(oGroesse.Width * dFaktor)), Math.Max(1, (int)Math.Round(oGroesse.Height * dFaktor)));
        }

        /// <summary>Das Bild, neu gezeichnet in der Größe <paramref name="oGroesse"/>.</summary>
        public static Bitmap ResizeImage(Size oGroesse, Image oBild)
        {
            var oNeu = new Bitmap(oGroesse.Width, oGroesse.Height);
            using (Graphics oGrafik = Graphics.FromImage(oNeu))
            {
                oGrafik.InterpolationMode = InterpolationMode.HighQualityBicubic;
                oGrafik.DrawImage(oBild, 0, 0, oGroesse.Width, oGroesse.Height);
            }
            return oNeu;
        }
    }
}

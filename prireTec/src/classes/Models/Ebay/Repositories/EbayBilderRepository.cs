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
            double dFaktor = Math.Min(1.0, Math.Min((double)oMaximal.Width / oBild.Width, (double)oMaximal.Height / oBild.Height));
            return new Size(Math.Max(1, (int)Math.Round(oBild.Width * dFaktor)), Math.Max(1, (int)Math.Round(oBild.Height * dFaktor)));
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

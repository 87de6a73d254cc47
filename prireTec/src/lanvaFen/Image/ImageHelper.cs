using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace lanvaFen.Image
{
    /// <summary>
    /// Hilfen für Bilddaten.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>Der Filter der Dateidialoge, die ein Bild öffnen.</summary>
        public const string ConstImageFileFilter = "Bilder|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tif;*.tiff;*.webp|Alle Dateien|*.*";

        /// <summary>
        /// Das Format der Bilddaten nach ihren ersten Bytes: "PNG", "JPEG", "GIF", "BMP" oder "TIFF"; leer, wenn keines passt.
        /// </summary>
        public static string GetFormatString(byte[] aDaten)
        {
            if (aDaten == null)
                return "";
            if (Beginnt(aDaten, 0x89, 0x50, 0x4E, 0x47))
                return "PNG";
            if (Beginnt(aDaten, 0xFF, 0xD8))
                return "JPEG";
            if (Beginnt(aDaten, 0x47, 0x49, 0x46, 0x38))
                return "GIF";
            if (Beginnt(aDaten, 0x42, 0x4D))
                return "BMP";
            if (Beginnt(aDaten, 0x49, 0x49, 0x2A, 0x00) || Beginnt(aDaten, 0x4D, 0x4D, 0x00, 0x2A))
                return "TIFF";
            return "";
        }

        /// <summary>Das Bild aus den Bilddaten; null, wenn sie keines sind.</summary>
        public static System.Drawing.Bitmap CreateFromImageData(byte[] aDaten)
        {
            if (aDaten == null || aDaten.Length == 0)
                return null;
            try
            {
                using (System.Drawing.Image oBild = System.Drawing.Image.FromStream(new MemoryStream(aDaten)))
                    return new System.Drawing.Bitmap(oBild);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }

        /// <summary>Die Bilddaten des Bildes als PNG.</summary>
        public static byte[] GetImageData(this System.Drawing.Image oBild)
        {
            using (var oStrom = new MemoryStream())
            {
                oBild.Save(oStrom, ImageFormat.Png);
                return oStrom.ToArray();
            }
        }

        private static bool Beginnt(byte[] aDaten, params byte[] aAnfang)
        {
            return aDaten.Length >= aAnfang.Length && aAnfang.Select((b, i) => aDaten[i] == b).All(b => b);
        }
    }
}

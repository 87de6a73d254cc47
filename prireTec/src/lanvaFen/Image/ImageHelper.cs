using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;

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

        /// <summary>Der Hash der Bilddaten (MD5, hexadezimal), an dem gleiche Bilder in tBild erkannt werden (cHash).</summary>
        public static string GetHash(byte[] aDaten)
        {
            using (MD5 oMd5 = MD5.Create())
                return string.Concat(oMd5.ComputeHash(aDaten ?? new byte[0]).Select(b => b.ToString("x2")));
        }

        /// <summary>Die Bilddaten des Vorschaubilds: das Bild auf höchstens 100 × 100 Pixel verkleinert, als PNG; null ohne Bild.</summary>
        public static byte[] GetResizedPict(byte[] aDaten)
        {
            using (System.Drawing.Bitmap oBild = CreateFromImageData(aDaten))
            {
                if (oBild == null)
                    return null;
                double fFaktor = Math.Min(1d, Math.Min(100d / oBild.Width, 100d / oBild.Height));
                var oGroesse = new System.Drawing.Size(Math.Max(1, (int)(oBild.Width * fFaktor)), Math.Max(1, (int)(oBild.Height * fFaktor)));
                using (var oVorschau = new System.Drawing.Bitmap(oBild, oGroesse))
                    return oVorschau.GetImageData();
            }
        }

        /// <summary>
        /// Lädt die Bilddaten von der Adresse; mit <paramref name="bNurBilder"/> gibt es eine InvalidDataException, wenn die
        /// geladenen Daten kein Bild sind. Wirft, wenn die Adresse nicht zu laden ist.
        /// </summary>
        public static byte[] GetImageDataFromURL(string cUrl, bool bNurBilder)
        {
            byte[] aDaten;
            using (var oClient = new WebClient())
                aDaten = oClient.DownloadData(cUrl);
            if (bNurBilder && CreateFromImageDataOhneFehler(aDaten) == false)
                throw new InvalidDataException("Die Daten von " + cUrl + " sind kein Bild.");
            return aDaten;
        }

        /// <summary>
        /// Lädt die Bilddaten aus einer Datei oder von einer Adresse (http, https, ftp); null, wenn das nicht geht, und
        /// <paramref name="cFehlertext"/> sagt warum (sonst leer). Mit <paramref name="bNurBilder"/> gelten Daten, die kein Bild
        /// sind, als Fehler.
        /// </summary>
        public static byte[] GetImageDataFromSource(string cQuelle, out string cFehlertext, bool bNurBilder)
        {
            cFehlertext = "";
            if (string.IsNullOrWhiteSpace(cQuelle))
            {
                cFehlertext = "Keine Quelle für das Bild angegeben.";
                return null;
            }

            byte[] aDaten;
            try
            {
                aDaten = Uri.TryCreate(cQuelle, UriKind.Absolute, out Uri oAdresse) && !oAdresse.IsFile
                    ? GetImageDataFromURL(cQuelle, false)
                    : File.ReadAllBytes(cQuelle);
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException)
            {
                cFehlertext = ex.Message;
                return null;
            }

            if (bNurBilder && !CreateFromImageDataOhneFehler(aDaten))
            {
                cFehlertext = "Die Daten von " + cQuelle + " sind kein Bild.";
                return null;
            }

            return aDaten;
        }

        private static bool CreateFromImageDataOhneFehler(byte[] aDaten)
        {
            using (System.Drawing.Bitmap oBild = CreateFromImageData(aDaten))
                return oBild != null;
        }

        private static bool Beginnt(byte[] aDaten, params byte[] aAnfang)
        {
            return aDaten.Length >= aAnfang.Length && aAnfang.Select((b, i) => aDaten[i] == b).All(b => b);
        }
    }
}

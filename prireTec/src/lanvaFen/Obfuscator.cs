using System;
using System.Text;

namespace lanvaFen
{
    /// <summary>
    /// Macht gespeicherte Zugangsdaten (Profile in der Registry und der Einstellungsdatei) unlesbar für das bloße Auge und
    /// wieder lesbar. Kein Schutz gegen einen Angreifer.
    /// </summary>
    public static class Obfuscator
    {
        private static readonly byte[] aSchluessel = Encoding.ASCII.GetBytes("lanvaFen.Obfuscator");

        /// <summary>Der Text (UTF-8), mit dem Schlüssel verknüpft, als Base64.</summary>
        public static string Obfuscate(string cText)
        {
            if (string.IsNullOrEmpty(cText))
                return "";
            return Convert.ToBase64String(Verknuepfe(Encoding.UTF8.GetBytes(cText)));
        }

        /// <summary>Der Text zu einem Ergebnis von <see cref="Obfuscate"/>; wirft <see cref="FormatException"/> bei anderem Text.</summary>
        public static string Deobfuscate(string cText)
        {
            if (string.IsNullOrEmpty(cText))
                return "";
            return Encoding.UTF8.GetString(Verknuepfe(Convert.FromBase64String(cText)));
        }

        private static byte[] Verknuepfe(byte[] aDaten)
        {
            var aErgebnis = new byte[aDaten.Length];
            for (int i = 0; i < aDaten.Length; i++)
                aErgebnis[i] = (byte)(aDaten[i] ^ aSchluessel[i % aSchluessel.Length]);
            return aErgebnis;
        }
    }
}

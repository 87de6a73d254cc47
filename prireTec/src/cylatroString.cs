using System.Globalization;
using System.Text.RegularExpressions;

namespace prireTec
{
    /// <summary>
    /// Hilfen für Texte.
    /// </summary>
    public static class cylatroString
    {
        /// <summary>Entfernt HTML-Tags aus dem Text.</summary>
        public static string RemoveHTML(string cText)
        {
            return cText == null ? null : Regex.Replace(cText, "<[^>]*>", "");
        }

        /// <summary>Setzt die Werte in den Text ein, Zahlen und Daten unabhängig von der Sprache (wie sie SQL liest).</summary>
        public static string cylatroFormat(this string cFormat, params object[] aWerte)
        {
            return string.Format(CultureInfo.InvariantCulture, cFormat, aWerte);
        }
    }
}

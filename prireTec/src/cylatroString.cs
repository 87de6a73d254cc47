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
    }
}

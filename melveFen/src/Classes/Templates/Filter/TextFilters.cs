using System;
using System.Text.RegularExpressions;
using lormeDor;

namespace melveFen.Classes.Templates.Filter
{
    /// <summary>
    /// Enthält einige vorgegebene Textfilter
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Filter werden benötigt")]
    internal class TextFilters
    {
        /// <summary>
        /// Quotedt den eingegebenen Text.
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenfolge.</param>
        /// <param name="cQuoteCharacter">Das verwendeten QuoteCharakter.</param>
        /// <returns>Den gequoteten Text.</returns>
        [PredefinedFilter(Name="In doppelten Anführungszeichen", Code="'\"'", Description="Quoted die Zeichenfolge mit doppelten Anführungszeichen")]
        [PredefinedFilter(Name="In einfachen Anführungszeichen", Code="'''", Description="Quoted die Zeichenfolge mit einfachen Anführungszeichen")]
        [System.ComponentModel.Description("Quoted eine Zeichenfolge")]
        public static string quote(string cValue, string cQuoteCharacter = "\"")
        {
            // Quote characters inside the value are escaped with a backslash. For example, a"b
            // becomes "a\"b". An existing backslash is not doubled. A null value throws.
            return string.Concat(cQuoteCharacter, cValue.Replace(cQuoteCharacter, "\\" + cQuoteCharacter), cQuoteCharacter);
        }

        /// <summary>
        /// Entfernt die Hausnummer von einer Zeichenkette.
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenkette.</param>
        /// <returns>Die eingegebene Zeichenkette ohne die Hausnummer.</returns>
        [System.ComponentModel.Description("Entfernt die Hausnummer von einer Zeichenfolge")]
        public static string ohneHausnummer(string cValue)
        {
            if (string.IsNullOrWhiteSpace(cValue))
            {
                // Leerer Wert -> abbrechen
                return cValue;
            }

            // The house number starts at the first digit anywhere in the string. For example,
            // "Hauptstraße 12a" splits into "Hauptstraße" and "12a". A digit inside the street
            // name also splits there.
            int nFirstNumber = cValue.IndexOfAny(cNumbers_arr);

            if (nFirstNumber >= 0)
            {
                // Hausnummer entfernt
                return cValue.Substring(0, nFirstNumber).Trim();
            }

            // keine Hausnummer gefunden -> Eingabe zurückgeben
            return cValue;
        }

        /// <summary>
        /// Liefert die Hausnummer aus einer Zeichenkette.
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenkette.</param>
        /// <returns>Die Hausnummer aus der eingegebenen Zeichenkette.</returns>
        [System.ComponentModel.Description("Liefert nur die Hausnummer von einer Zeichenfolge")]
        public static string nurHausnummer(string cValue)
        {
            if (string.IsNullOrWhiteSpace(cValue))
            {
                // Leerer Wert -> abbrechen
                return cValue;
            }

            int nFirstNumber = cValue.IndexOfAny(cNumbers_arr);

            // Everything from the first digit on is returned, including suffix letters such as the
            // "a" in "12a". Input without any digit is returned unchanged, not as an empty string.
            if (nFirstNumber >= 0)
            {
                // nur Hausnummer zurückgeben
                return cValue.Substring(nFirstNumber).Trim();
            }

            // keine Hausnummer gefunden -> Eingabe zurückgeben
            return cValue;
        }

        /// <summary>
        /// Entfernt die Vorwahl aus einer Zeichenkette.
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenkette.</param>
        /// <returns>Die Zeichenkette ohne die Vorwahl.</returns>
        [System.ComponentModel.Description("Entfernt die Vorwahl aus einer Zeichenfolge")]
        public static string ohneVorwahl(string cValue)
        {
            if (string.IsNullOrWhiteSpace(cValue))
            {
                // Leerer Wert -> abbrechen
                return cValue;
            }

            cValue = cValue.Trim();

            // The patterns are tried in order and the first match wins. Group 1 holds the area
            // code and group 2 holds the number.
            foreach (string cTelefonnummerRegex in cTelefonnummerRegex_arr)
            {
                MatchCollection oMatches = Regex.Matches(cValue, cTelefonnummerRegex);

                if (oMatches.Count > 0)
                {
                    // For example, "(030) 12345" yields "12345", and "+49 30 123" yields "123".
                    return formatVorwahl(oMatches[0].Groups[2].Value);
                }
            }

            // No pattern matched, so the digits are treated as a four-digit area code followed by
            // the number. For example, "0301234567" becomes "234567". Four or fewer digits are
            // returned as they are.
            cValue = formatVorwahl(cValue);
            int nLength = cValue.Length;

            if (nLength > 4)
            {
                return cValue.Substring(4, nLength - 4);
            }

            return cValue;
        }

        /// <summary>
        /// Liefert die Vorwahl aus einer Zeichenkette.
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenkette.</param>
        /// <returns>Die Vorwahl aus der eingegebenen Zeichenkette.</returns>
        [System.ComponentModel.Description("Liefert die Vorwahl aus einer Zeichenfolge")]
        public static string nurVorwahl(string cValue)
        {
            if (string.IsNullOrWhiteSpace(cValue))
            {
                // Leerer Wert -> abbrechen
                return cValue;
            }

            cValue = cValue.Trim();

            foreach (string cTelefonnummerRegex in cTelefonnummerRegex_arr)
            {
                MatchCollection oMatches = Regex.Matches(cValue, cTelefonnummerRegex);

                if (oMatches.Count > 0)
                {
                    // For example, "+49 30 123" yields "004930", because formatVorwahl turns "+"
                    // into "00".
                    return formatVorwahl(oMatches[0].Groups[1].Value);
                }
            }

            cValue = formatVorwahl(cValue);
            // The fallback takes at most the first four digits. Math.Min keeps shorter input from
            // throwing.
            int nLength = Math.Min(4, cValue.Length);
            return cValue.Substring(0, nLength);
        }

        /// <summary>
        /// Gibt an, ob der Text gefüllt ist (der Codeblock des Template-Editors zeigt ein Feld nur dann).
        /// </summary>
        /// <param name="cValue">Die eingegebene Zeichenfolge.</param>
        /// <returns>true, wenn der Text nicht leer ist und nicht nur aus Leerzeichen besteht.</returns>
        [System.ComponentModel.Description("Gibt an, ob die Zeichenfolge gefüllt ist")]
        public static bool IsFilled(string cValue)
        {
            return !string.IsNullOrWhiteSpace(cValue);
        }

        private static string formatVorwahl(string cValue)
        {
            // The leading "+" must become "00" before all non-digits are removed, or the
            // international prefix would be lost.
            return Regex.Replace(cValue.Replace("+", "00"), @"[^\d]", "");
        }

        private static char[] cNumbers_arr = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        private static string[] cTelefonnummerRegex_arr = new string[]
            { 
                /* (Vorwahl) Nummer */ @"^\(([\d]+)\) *([\d]+)$",
                /* Vorwahl-Nummer */ @"^([\d]+)[ -/]+([\d]+)$",
                /* +49 123 Nummer */ @"^(\+[\d]+ [\d]+) ([\d]+)$" 
            };
    }
}

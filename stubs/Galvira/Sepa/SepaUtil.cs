// Stand-in for the banking SDK's SEPA helpers (not served by NuGet): the ISO 7064 check of IBAN-like ids and the German
// SEPA character set.
using System.Text;

namespace Galvira.Sepa
{
    public static class SepaUtil
    {
        /// <summary>Characters allowed in German SEPA text (DK character set).</summary>
        private const string GermanCharset = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789/?:().,'+- &*$%ÄÖÜäöüß";

        /// <summary>True when the id (IBAN, creditor id) passes the mod-97 check: the first four characters moved to the
        /// end, letters as 10..35, the number modulo 97 is 1.</summary>
        public static bool IsValidID(string id)
        {
            if (string.IsNullOrEmpty(id) || id.Length < 5)
            {
                return false;
            }

            var text = id.Substring(4) + id.Substring(0, 4);
            var rest = 0;
            foreach (var c in text)
            {
                int value;
                if (c >= '0' && c <= '9')
                {
                    value = c - '0';
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    value = c - 'A' + 10;
                }
                else if (c >= 'a' && c <= 'z')
                {
                    value = c - 'a' + 10;
                }
                else
                {
                    return false;
                }

                rest = value > 9 ? (rest * 100 + value) % 97 : (rest * 10 + value) % 97;
            }

            return rest == 1;
        }

        /// <summary>Replaces every character outside the German SEPA character set by replaceChar; the length stays.</summary>
        public static string EnforceGermanCharset(string text, char replaceChar)
        {
            if (text == null)
            {
                return null;
            }

            var builder = new StringBuilder(text.Length);
            foreach (var c in text)
            {
                builder.Append(GermanCharset.IndexOf(c) >= 0 ? c : replaceChar);
            }

            return builder.ToString();
        }
    }
}

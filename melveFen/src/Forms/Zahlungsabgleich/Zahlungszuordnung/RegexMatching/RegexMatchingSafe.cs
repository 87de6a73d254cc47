using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.RegexMatching
{
    /// <summary>
    /// Finds the numbers of one number range in a text: its prefix, digits and suffix, standing apart from other letters
    /// and digits.
    /// </summary>
    public sealed class RegexMatchingSafe
    {
        private readonly Regex _regex;

        public RegexMatchingSafe(cylatroLaufendenummern nummernkreis)
        {
            _regex = new Regex(@"(?<![\p{L}\d])" + Regex.Escape((nummernkreis.cPrefix ?? string.Empty).Trim()) + @"\d+" + Regex.Escape((nummernkreis.cSuffix ?? string.Empty).Trim()) + @"(?![\p{L}\d])",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// The numbers of the range that the text holds, as they stand there.
        /// </summary>
        public IEnumerable<string> Matches(string text)
        {
            return string.IsNullOrEmpty(text) ? Enumerable.Empty<string>() : _regex.Matches(text).Cast<Match>().Select(match => match.Value);
        }
    }
}

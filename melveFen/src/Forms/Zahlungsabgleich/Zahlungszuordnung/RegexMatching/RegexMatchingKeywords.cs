using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.RegexMatching
{
    /// <summary>
    /// Finds what may be a document's number in a text: the word with a digit that follows a keyword (or a word
    /// beginning with it, such as "Rechnungsnummer"), after an optional "Nr."/"No.".
    /// </summary>
    public sealed class RegexMatchingKeywords
    {
        private readonly Regex _regex;

        public RegexMatchingKeywords(string keyword)
        {
            _regex = new Regex(@"(?<![\p{L}\d])" + Regex.Escape(keyword) + @"\p{L}*[\s:.#]*(?:(?:nr|no)(?![\p{L}\d])[\s:.#]*)?(?<nummer>[\p{L}\d][\p{L}\d\-/]*)",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// The words after the keyword that hold a digit.
        /// </summary>
        public IEnumerable<string> Matches(string text)
        {
            return string.IsNullOrEmpty(text)
                ? Enumerable.Empty<string>()
                : _regex.Matches(text).Cast<Match>().Select(match => match.Groups["nummer"].Value).Where(nummer => nummer.Any(char.IsDigit));
        }
    }
}

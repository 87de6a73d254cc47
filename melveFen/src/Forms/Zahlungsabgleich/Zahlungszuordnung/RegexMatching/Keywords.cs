using System.Collections.Generic;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.RegexMatching
{
    /// <summary>
    /// The words that introduce an invoice's, credit note's or order's number in a purpose text. They are the names
    /// the number ranges give the three documents (tLaufendeNummern.cName, as <see cref="VorgangAffixe"/> reads them);
    /// no file names other keywords.
    /// </summary>
    public sealed class Keywords
    {
        private static Keywords _instance;

        private Keywords()
        {
        }

        public static Keywords Instance => _instance ?? (_instance = new Keywords());

        public IList<string> KeywordsRechnungen { get; } = new[] { "Rechnung" };

        public IList<string> KeywordsGutschriften { get; } = new[] { "Gutschrift" };

        public IList<string> KeywordsAuftraege { get; } = new[] { "Auftrag" };
    }
}

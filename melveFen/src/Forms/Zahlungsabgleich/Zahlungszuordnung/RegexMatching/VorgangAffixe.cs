/*
 * Loads every cylatroLaufendenummern entry once, sorts the entries by name into invoice,
 * credit-note and order lists, and derives two kinds of matchers for each of these three kinds:
 * RegexMatchingSafe objects built from entries that carry a prefix or suffix, and
 * RegexMatchingKeywords objects built from the keyword lists of the Keywords singleton. All of
 * this work happens in the private constructor, so the lists are filled before any caller can
 * reach them through Instance. The affix lists must be filled before the safe matchers are built,
 * because those matchers are created from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.RegexMatching
{
    public sealed class VorgangAffixe
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static VorgangAffixe _instance;

        /// <summary>
        /// Affixe sind alle funktionsrelevanten Vorgänge, die keine Keywords sind.
        /// Affixe beinhalten die Prefix/Suffixe und Nummern, die die jeweilige Funktion definieren.
        /// </summary>
        private VorgangAffixe()
        {
            // Must run first, because CreateRegexSafeMatching reads Rechnungen, Gutschriften and
            // Auftraege and those lists are null until this call sets them.
            this.InitialiseAffixe();

            this.CreateRegexSafeMatching();

            // Does not depend on the affix lists; it reads only the Keywords singleton.
            this.CreateRegexKeywordMatching();
        }

        /// <summary>
        /// Gets die Rechnungen.
        /// </summary>
        public IList<cylatroLaufendenummern> Rechnungen { get; private set; }

        /// <summary>
        /// Gets die Gutschriften.
        /// </summary>
        public IList<cylatroLaufendenummern> Gutschriften { get; private set; }

        /// <summary>
        /// Gets die Auftraege.
        /// </summary>
        public IList<cylatroLaufendenummern> Auftraege { get; private set; }



        /// <summary>
        /// Gets die Regex-sicheren Rechnungen.
        /// </summary>
        public IList<RegexMatchingSafe> RegexSafeRechnungen { get; private set; }

        /// <summary>
        /// Gets die Regex-sicheren Gutschriften.
        /// </summary>
        public IList<RegexMatchingSafe> RegexSafeGutschriften { get; private set; }

        /// <summary>
        /// Gets die Regex-sicheren Aufträge.
        /// </summary>
        public IList<RegexMatchingSafe> RegexSafeAuftraege { get; private set; }

        /// <summary>
        /// Gets die Regex-Keywords Rechnung.
        /// </summary>
        public IList<RegexMatchingKeywords> RegexKeywordRechnungen { get; private set; }

        /// <summary>
        /// Gets die Regex-Keywords Gutschriften.
        /// </summary>
        public IList<RegexMatchingKeywords> RegexKeywordGutschriften { get; private set; }

        /// <summary>
        /// Gets die Regex-Keywords Aufträge.
        /// </summary>
        public IList<RegexMatchingKeywords> RegexKeywordAuftraege { get; private set; }

        /// <summary>
        /// Builds the object on the first read and returns that same object on every later read.
        /// </summary>
        public static VorgangAffixe Instance => _instance ?? (_instance = new VorgangAffixe());

        private void CreateRegexSafeMatching()
        {
            // Entries whose prefix and suffix are both null, empty or whitespace get no matcher.
            // For example, prefix "RE" with an empty suffix is kept, while prefix " " with an
            // empty suffix is dropped.
            this.RegexSafeRechnungen = this.Rechnungen
                .Where(item => !string.IsNullOrWhiteSpace(item.cPrefix) || !string.IsNullOrWhiteSpace(item.cSuffix))
                .Select(item => new RegexMatchingSafe(item))
                .ToList();

            this.RegexSafeGutschriften = this.Gutschriften
                .Where(item => !string.IsNullOrWhiteSpace(item.cPrefix) || !string.IsNullOrWhiteSpace(item.cSuffix))
                .Select(item => new RegexMatchingSafe(item))
                .ToList();

            this.RegexSafeAuftraege = this.Auftraege
                .Where(item => !string.IsNullOrWhiteSpace(item.cPrefix) || !string.IsNullOrWhiteSpace(item.cSuffix))
                .Select(item => new RegexMatchingSafe(item))
                .ToList();
        }

        private void CreateRegexKeywordMatching()
        {
            // Builds one keyword matcher per keyword, whether or not a matching affix entry
            // exists.
            this.RegexKeywordRechnungen = Keywords.Instance.KeywordsRechnungen.Select(item => new RegexMatchingKeywords(item)).ToList();
            this.RegexKeywordGutschriften = Keywords.Instance.KeywordsGutschriften.Select(item => new RegexMatchingKeywords(item)).ToList();
            this.RegexKeywordAuftraege = Keywords.Instance.KeywordsAuftraege.Select(item => new RegexMatchingKeywords(item)).ToList();
        }

        private void InitialiseAffixe()
        {
            // The full list is fetched once and filtered three times below. Entries whose name
            // matches none of the three names end up in no list.
            var all = cylatroLaufendenummernList.FindAll();

            // The comparison uses the current culture and ignores case, so "RECHNUNG" and
            // "rechnung" both match.
            this.Rechnungen = all
                .Where(item => item.cName.Equals("Rechnung", StringComparison.CurrentCultureIgnoreCase))
                .ToList();

            this.Gutschriften = all
                .Where(item => item.cName.Equals("Gutschrift", StringComparison.CurrentCultureIgnoreCase))
                .ToList();

            this.Auftraege = all
                .Where(item => item.cName.Equals("Auftrag", StringComparison.CurrentCultureIgnoreCase))
                .ToList();
        }
    }
}

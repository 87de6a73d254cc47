using System.Collections.Generic;
using System.Text.RegularExpressions;
using prireTec.classes.Models.Ebay;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer
{
    /// <summary>
    /// Ersetzt die Treffer eines Musters, dessen Gruppe 'token' den Namen eines Platzhalters hält; ein Platzhalter, für
    /// den <see cref="TryGetTokenValue"/> keinen Wert hat, bleibt stehen.
    /// </summary>
    public abstract class BaseRegexReplacer : IReplacer
    {
        private readonly Regex _muster;

        protected BaseRegexReplacer(string muster)
        {
            _muster = new Regex(muster);
        }

        public abstract IEnumerable<cylatroEbayHtmlTemplateTag> UsedTags { get; }

        /// <summary>Der Wert des Platzhalters <paramref name="token"/>; false, wenn dieser Ersetzer ihn nicht kennt.</summary>
        protected abstract bool TryGetTokenValue(string token, out string value);

        public bool TryGetReplacement(string input, out string output)
        {
            bool ersetzt = false;
            output = _muster.Replace(input ?? string.Empty, treffer =>
            {
                if (!TryGetTokenValue(treffer.Groups["token"].Value, out string wert))
                {
                    return treffer.Value;
                }

                ersetzt = true;
                return wert;
            });
            return ersetzt;
        }
    }
}

/*
 * Supplies the listing's texts as the values of the template's placeholders, through the regex
 * base class. A placeholder whose name has no text stays in the HTML unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.classes.Models.Ebay;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer
{
    /// <summary>Setzt für die Platzhalter <c>$#Name#$</c> der Vorlage die Texte des Angebots ein.</summary>
    internal class EbayItemTexteReplacer : CylatroTokenReplacer
    {
        private readonly EbayItemTexte _texte;

        public EbayItemTexteReplacer(EbayItemTexte texte)
        {
            _texte = texte;
        }

        public override IEnumerable<cylatroEbayHtmlTemplateTag> UsedTags => _texte.AttributeMap.Keys.Select(name => new cylatroEbayHtmlTemplateTag(name));

        /// <summary>
        /// The captured name is trimmed before the lookup, so spaces around it still find the text.
        /// </summary>
        protected override bool TryGetTokenValue(string token, out string value) => _texte.AttributeMap.TryGetValue(token.Trim(), out value);
    }
}

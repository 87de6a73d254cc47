using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using prireTec.classes.Models.Ebay;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation.Model
{
    /// <summary>
    /// A design template in the template management's list; its tags are the DotLiquid output tags
    /// (<c>{{ Name }}</c>, <c>{{ Name | filter }}</c>) of its HTML.
    /// </summary>
    public class EbayVorlage
    {
        private static readonly Regex TagMuster = new Regex(@"\{\{\s*([^\s|}]+)");

        public EbayVorlage(cylatroEbayHtmlTemplate template)
        {
            this.Template = template;
        }

        public cylatroEbayHtmlTemplate Template { get; }

        public IEnumerable<cylatroEbayHtmlTemplateTag> UsedTags =>
            TagMuster.Matches(this.Template.HtmlContent ?? string.Empty).Cast<Match>()
                .Select(match => match.Groups[1].Value).Distinct()
                .Select(name => new cylatroEbayHtmlTemplateTag(name));

        public override string ToString() => this.Template.Name;
    }
}

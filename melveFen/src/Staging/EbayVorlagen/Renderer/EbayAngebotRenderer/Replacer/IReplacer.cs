/*
 * A replacer lists the template tags it uses and attempts a replacement in the Try pattern,
 * reporting success as a bool.
 */
using prireTec.classes.Models.Ebay;
using System.Collections.Generic;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer
{
    public interface IReplacer
    {
        IEnumerable<cylatroEbayHtmlTemplateTag> UsedTags { get; }
        bool TryGetReplacement(string input, out string output);
    }
}

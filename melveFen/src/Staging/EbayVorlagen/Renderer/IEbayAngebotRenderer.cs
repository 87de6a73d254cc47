/*
 * Turns a template and an EbayItem into a rendered offer under a cancellation token; Template,
 * Vorgang and DotLiquidReplacer are settable properties, while the Replacers array can only be
 * read.
 */
using melveFen.Models.PropertyProxy.EbayItem;
using melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer;
using prireTec.classes.Models.Ebay;
using System.Threading;

namespace melveFen.Staging.EbayVorlagen.Renderer
{
    internal interface IEbayAngebotRenderer
    {
        cylatroEbayHtmlTemplate Template { get; set; }
        EbayItem Vorgang { get; set; }
        IReplacer DotLiquidReplacer { get; set; }
        IReplacer[] Replacers { get; }
        cylatroEbayGerendertesAngebot Render(CancellationToken cancellationToken);
    }
}

/*
 * Renders an eBay listing's design template into finished HTML. RenderAngebot loads the listing
 * from the database, looks up its template and builds a renderer whose DotLiquid data comes from
 * the render-data factory. Render then passes the HTML through each placeholder replacer and last
 * through the DotLiquid replacer, each one working on the previous one's output. A listing whose
 * template cannot be found gets an empty text and is not rendered.
 */
using System.Linq;
using System.Threading;
using melveFen.Models.PropertyProxy.EbayItem;
using melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer;
using melveFen.Staging.EbayVorlagen.Services;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer
{
    /// <summary>
    /// Rendert die Designvorlage eines eBay-Angebots: erst setzen die <see cref="Replacers"/> die Platzhalter
    /// <c>$#Name#$</c> ein, dann rendert der <see cref="DotLiquidReplacer"/> die DotLiquid-Ausdrücke.
    /// </summary>
    internal class EbayAngebotRenderer : IEbayAngebotRenderer
    {
        public EbayAngebotRenderer(cylatroEbayHtmlTemplate template, EbayItem vorgang, IEbayDesignvorlagenRenderDataFactory renderDataFactory)
        {
            Template = template;
            Vorgang = vorgang;
            // The render data is built once here from the listing, for the DotLiquid step of every
            // later Render call.
            DotLiquidReplacer = new Replacer.DotLiquidReplacer(renderDataFactory.CreateRenderData(vorgang));
            Replacers = new IReplacer[] { new EbayItemTexteReplacer(vorgang.Texte) };
        }

        public cylatroEbayHtmlTemplate Template { get; set; }

        public EbayItem Vorgang { get; set; }

        public IReplacer DotLiquidReplacer { get; set; }

        public IReplacer[] Replacers { get; }

        public cylatroEbayGerendertesAngebot Render(CancellationToken cancellationToken)
        {
            string html = Template.HtmlContent ?? string.Empty;
            // Placeholders are filled before DotLiquid runs, so a text inserted for a placeholder
            // may itself hold DotLiquid expressions, which then get rendered. A null
            // DotLiquidReplacer, which its setter allows, is skipped.
            foreach (IReplacer replacer in Replacers.Concat(new[] { DotLiquidReplacer }).Where(replacer => replacer != null))
            {
                cancellationToken.ThrowIfCancellationRequested();
                // A replacer that finds nothing to replace leaves html as it was; the DotLiquid
                // replacer either returns true or throws.
                if (replacer.TryGetReplacement(html, out string ersetzt))
                {
                    html = ersetzt;
                }
            }

            // The result pairs the listing's key, the template's key and the final HTML.
            return new cylatroEbayGerendertesAngebot(Vorgang.kItem, Template.Id, html);
        }

        /// <summary>
        /// Rendert das Angebot <paramref name="kItem"/> mit seiner Designvorlage (ebay_item.htmlTemplate); ein Angebot ohne
        /// Vorlage oder mit einer, die es nicht mehr gibt, ergibt keinen Text.
        /// </summary>
        public static cylatroEbayGerendertesAngebot RenderAngebot(int kItem, CancellationToken cancellationToken)
        {
            var angebot = new cylatroEbay_item();
            angebot.fillFromDB(kItem);
            cylatroEbayHtmlTemplate template = new EbayHtmlTemplateRepository().Find(angebot.htmlTemplate);
            // If no template is found, the result keeps the listing's stored template key with
            // empty HTML.
            if (template == null)
            {
                return new cylatroEbayGerendertesAngebot(kItem, angebot.htmlTemplate, string.Empty);
            }

            var renderer = new EbayAngebotRenderer(template, EbayItem.Laden(angebot, template.Id), new EbayDesignvorlagenRenderDataFactory());
            return renderer.Render(cancellationToken);
        }
    }
}

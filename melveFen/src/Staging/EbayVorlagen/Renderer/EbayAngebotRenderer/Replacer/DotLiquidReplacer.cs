using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.classes.Models.Ebay;
using prireTec.Templates;
using prireTec.Templates.Renderer;

namespace melveFen.Staging.EbayVorlagen.Renderer.EbayAngebotRenderer.Replacer
{
    /// <summary>
    /// Rendert die Vorlage als DotLiquid-Vorlage mit den Daten des Angebots; eine Vorlage, die sich nicht rendern lässt,
    /// meldet ihre Fehler als <see cref="DotLiquidSolvableException"/>.
    /// </summary>
    internal class DotLiquidReplacer : IReplacer
    {
        private readonly EbayVorlageRenderData _renderData;

        public DotLiquidReplacer(EbayVorlageRenderData renderData)
        {
            _renderData = renderData;
        }

        /// <summary>Die Texte des Angebots, die die Vorlage unter ihrem Namen liest.</summary>
        public IEnumerable<cylatroEbayHtmlTemplateTag> UsedTags =>
            ((_renderData.Vorgang as EbayItem)?.Texte.AttributeMap.Keys ?? Enumerable.Empty<string>()).Select(name => new cylatroEbayHtmlTemplateTag(name));

        public bool TryGetReplacement(string input, out string output)
        {
            var template = new Template(input);
            if (!template.Render(_renderData, out output))
            {
                throw new DotLiquidSolvableException(EbayResources.EbayDesignvorlagenHelper_ShowDesignVorlage_Fehler_beim_rendern_der_Designvorlage_,
                    string.Join(Environment.NewLine, template.Errors.Select(fehler => fehler.Message)));
            }

            return true;
        }
    }
}

using System.Linq;
using melveFen.Classes.Templates.Filter;
using melveFen.Models.PropertyProxy.EbayItem;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.Templates.Renderer;

namespace melveFen.Staging.EbayVorlagen.Services;

/// <summary>
/// Die Daten einer Designvorlage für ein Angebot: das Angebot, die eigenen Texte der Vorlagen, überschrieben von den
/// Texten des Angebots gleichen Namens, und die Filter der Vorlagen (Zahlen, Texte, Daten).
/// </summary>
internal class EbayDesignvorlagenRenderDataFactory : IEbayDesignvorlagenRenderDataFactory
{
    public EbayVorlageRenderData CreateRenderData(EbayItem vorgang)
    {
        var texte = new TemplateVorschauTemplateTagRepository().EigeneTexte.ToDictionary(text => text.Name, text => text.Text);
        foreach (var text in vorgang.Texte.AttributeMap)
        {
            texte[text.Key] = text.Value;
        }

        return new EbayVorlageRenderData(vorgang, texte, new[] { typeof(NumericFilters), typeof(TextFilters), typeof(DateTimeFilters) });
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.Templates.Renderer
{
    /// <summary>
    /// Die Daten, mit denen eine eBay-Designvorlage für ein Angebot gerendert wird: das Angebot als "Vorgang" und die
    /// Texte des Angebots unter ihrem Namen (eine Vorlage nennt einen Text <c>{{ Name }}</c>).
    /// </summary>
    public class EbayVorlageRenderData : IRenderData
    {
        private readonly IDictionary<string, string> _texte;

        public EbayVorlageRenderData(object vorgang, IDictionary<string, string> texte, IEnumerable<Type> filters)
        {
            Vorgang = vorgang;
            _texte = texte ?? new Dictionary<string, string>();
            Filters = filters ?? Enumerable.Empty<Type>();
        }

        public object Vorgang { get; }

        public IEnumerable<KeyValuePair<string, object>> Variables =>
            _texte.Select(text => new KeyValuePair<string, object>(text.Key, text.Value))
                  .Concat(new[] { new KeyValuePair<string, object>("Vorgang", Vorgang) });

        public IEnumerable<Type> Filters { get; }
    }
}

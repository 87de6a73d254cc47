using System;
using System.Collections.Generic;
using melveFen.Classes.Templates.Filter;
using melveFen.Models.PropertyProxy.Artikel;
using prireTec.Templates.Renderer;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// The data an SCX attribute template is rendered with: the article as "Artikel" (a template reads
    /// <c>{{ Artikel.cArtNr }}</c>), with the filters of 001's template engine.
    /// </summary>
    public sealed class ScxRenderData : IRenderData
    {
        public ScxRenderData(Artikel artikel)
        {
            Artikel = artikel;
        }

        public Artikel Artikel { get; }

        public IEnumerable<KeyValuePair<string, object>> Variables
        {
            get { yield return new KeyValuePair<string, object>("Artikel", Artikel); }
        }

        public IEnumerable<Type> Filters { get; } = new[] { typeof(NumericFilters), typeof(TextFilters), typeof(DateTimeFilters) };
    }
}

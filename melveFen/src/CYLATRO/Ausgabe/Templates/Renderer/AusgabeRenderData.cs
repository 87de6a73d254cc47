using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Templates.Filter;
using prireTec.Templates.Renderer;

namespace CYLATRO.Ausgabe.Templates.Renderer
{
    /// <summary>
    /// The data an output template is rendered with: the readable properties of its design object, under their own
    /// names (so a template reads <c>{{Kunde.cMail}}</c> from an object with a property Kunde).
    /// </summary>
    public sealed class AusgabeRenderData : IRenderData
    {
        public AusgabeRenderData(object designObjekt)
        {
            DesignObjekt = designObjekt;
        }

        public object DesignObjekt { get; }

        public IEnumerable<KeyValuePair<string, object>> Variables =>
            DesignObjekt?.GetType().GetProperties().Where(pi => pi.CanRead && pi.GetIndexParameters().Length == 0)
                         .Select(pi => new KeyValuePair<string, object>(pi.Name, pi.GetValue(DesignObjekt)))
            ?? Enumerable.Empty<KeyValuePair<string, object>>();

        /// <summary>The filters of 001's template engine, as its shipping data export offers them.</summary>
        public IEnumerable<Type> Filters { get; } = new[] { typeof(NumericFilters), typeof(TextFilters), typeof(DateTimeFilters) };
    }
}

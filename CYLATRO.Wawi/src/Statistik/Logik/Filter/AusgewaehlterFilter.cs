using System.Collections.Generic;

namespace CYLATRO.Statistik.Logik.Filter
{
    /// <summary>
    /// A filter as a template applies it: the keys chosen, kept (or, with <see cref="Ausschliessen"/>, left out).
    /// </summary>
    public sealed class AusgewaehlterFilter
    {
        public AusgewaehlterFilter(IStatistikfilter filter, IEnumerable<object> werte, bool ausschliessen)
        {
            Filter = filter;
            Werte = new List<object>(werte);
            Ausschliessen = ausschliessen;
        }

        public IStatistikfilter Filter { get; }

        public List<object> Werte { get; }

        public bool Ausschliessen { get; }
    }
}

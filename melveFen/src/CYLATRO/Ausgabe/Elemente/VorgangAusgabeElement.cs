/*
 * Holds a fixed list of business objects for one template set type and hands back those of a
 * requested type; it never has child elements.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database.Ausgabe.Interfaces;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>The output element of the business objects of a type of template sets.</summary>
    public sealed class VorgangAusgabeElement : IAusgabeElement
    {
        private readonly IList<IOutputable> _vorgaenge;

        public VorgangAusgabeElement(Vorlagensettyp vorlagensettyp, IEnumerable<IOutputable> vorgaenge)
        {
            Vorlagensettyp = vorlagensettyp;
            // ToList enumerates the given sequence once, so later calls read the stored list
            // rather than the source again.
            _vorgaenge = vorgaenge.ToList();
        }

        public Vorlagensettyp Vorlagensettyp { get; }

        /// <summary>
        /// OfType yields only the held objects that are T, in their stored order.
        /// </summary>
        public IEnumerable<T> GetBusinessTransactions<T>(bool isFromImport) => _vorgaenge.OfType<T>();

        public IEnumerable<IAusgabeKindElement> GetKindElemente() => Enumerable.Empty<IAusgabeKindElement>();
    }
}

using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Elemente
{
    /// <summary>What a template prints: the business objects of one type of template sets, with their child elements.</summary>
    public interface IAusgabeElement
    {
        Vorlagensettyp Vorlagensettyp { get; }

        /// <summary>The business objects (of the import's or of this program's kind).</summary>
        IEnumerable<T> GetBusinessTransactions<T>(bool isFromImport);

        IEnumerable<IAusgabeKindElement> GetKindElemente();
    }
}

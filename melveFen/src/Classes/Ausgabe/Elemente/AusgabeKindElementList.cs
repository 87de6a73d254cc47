using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// The business objects that belong to an output element (the invoices of its delivery notes, …), found when they
    /// are put out; its count tells the menu whether there is anything to put out.
    /// </summary>
    public class AusgabeKindElementList<T> : IAusgabeKindElement
    {
        private readonly Func<IEnumerable<T>> _finder;
        private readonly Func<int> _counter;

        public AusgabeKindElementList(int interneId, string name, Func<IEnumerable<T>> finder, Func<int> counter)
        {
            InterneId = interneId;
            Name = name;
            _finder = finder;
            _counter = counter;
        }

        public int InterneId { get; }

        public string Name { get; }

        public virtual Vorlagensettyp Vorlagensettyp => AusgabeElementVorlagensettyp.Von(typeof(T));

        public int Count => _counter();

        public IEnumerable<T> Vorgänge => _finder() ?? Enumerable.Empty<T>();

        public IEnumerable<TVorgang> GetBusinessTransactions<TVorgang>(bool isFromImport) => Vorgänge.OfType<TVorgang>();

        public IEnumerable<IAusgabeKindElement> GetKindElemente() => Enumerable.Empty<IAusgabeKindElement>();

        public override string ToString() => Name;
    }
}

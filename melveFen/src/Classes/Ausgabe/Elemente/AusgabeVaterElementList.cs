using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// An output element over business objects of one kind, by their keys: the objects are read once, when they are
    /// first needed; the child elements (the invoices of a delivery note, …) are the derived class's.
    /// </summary>
    public abstract class AusgabeVaterElementList<T, TKey> : IAusgabeElement where T : cylatroObject
    {
        private IList<T> _vorgaenge;

        protected AusgabeVaterElementList(IList<TKey> keys)
        {
            Keys = keys;
        }

        protected AusgabeVaterElementList(TKey key)
            : this(new List<TKey> { key })
        {
        }

        protected AusgabeVaterElementList(IList<T> elemente)
        {
            _vorgaenge = elemente;
            Keys = elemente.Select(GetKey).ToList();
        }

        protected AusgabeVaterElementList(T element)
            : this(new List<T> { element })
        {
        }

        /// <summary>The keys of the business objects.</summary>
        public IList<TKey> Keys { get; }

        /// <summary>The id of this element; its child elements take the ids that follow it.</summary>
        public int InterneId { get; protected set; }

        public abstract string Name { get; }

        /// <summary>The type of template sets whose templates print the element: the one of its business objects.</summary>
        public virtual Vorlagensettyp Vorlagensettyp => AusgabeElementVorlagensettyp.Von(typeof(T));

        /// <summary>The business objects, read once.</summary>
        public IEnumerable<T> Vorgänge => _vorgaenge ?? (_vorgaenge = GetVorgänge().ToList());

        public virtual IEnumerable<IAusgabeKindElement> KindElemente => Enumerable.Empty<IAusgabeKindElement>();

        protected abstract TKey GetKey(T oVorgang);

        protected abstract IEnumerable<T> GetVorgänge();

        /// <summary>How many documents the element puts out.</summary>
        protected virtual int GetCount()
        {
            return Keys.Count;
        }

        public IEnumerable<TVorgang> GetBusinessTransactions<TVorgang>(bool isFromImport) => Vorgänge.OfType<TVorgang>();

        public IEnumerable<IAusgabeKindElement> GetKindElemente() => KindElemente;

        public override string ToString() => Name;
    }
}

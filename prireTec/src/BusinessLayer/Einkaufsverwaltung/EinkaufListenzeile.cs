using System.Collections.Generic;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// A row of a purchasing list: its key, and the further columns that a user's own query adds (the overfill columns).
    /// </summary>
    public abstract class EinkaufListenzeile : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>The further columns of the user's own query, by name, in the order of the query.</summary>
        public IDictionary<string, object> Zusatzspalten { get; } = new Dictionary<string, object>();

        public IEnumerable<string> GetOverfillPropertyNames()
        {
            return Zusatzspalten.Keys;
        }

        public object GetValue(string name)
        {
            return Zusatzspalten.TryGetValue(name, out var value) ? value : null;
        }
    }
}

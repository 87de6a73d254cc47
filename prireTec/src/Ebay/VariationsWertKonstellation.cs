using System.Collections.Generic;
using System.Linq;

namespace prireTec.Ebay
{
    /// <summary>
    /// The values of one variation combination, by variation name ("Farbe" → "blau", "Größe" → "L"): the specifics of an
    /// eBay listing's variation, or what a child article's combination values are called in the listing's language.
    /// The listing import maps a variation to the child article whose constellation is equal: the same names with the same
    /// values, in any order.
    /// </summary>
    public class VariationsWertKonstellation : Dictionary<string, string>
    {
        /// <summary>No constellation: a child article whose variation values could not all be named.</summary>
        public static readonly VariationsWertKonstellation Empty = new VariationsWertKonstellation();

        public override bool Equals(object obj)
        {
            return obj is VariationsWertKonstellation other
                && other.Count == Count
                && this.All(wert => other.TryGetValue(wert.Key, out string otherWert) && otherWert == wert.Value);
        }

        public override int GetHashCode()
        {
            return this.Aggregate(Count, (hash, wert) => hash ^ (wert.Key.GetHashCode() * 31 + (wert.Value ?? "").GetHashCode()));
        }
    }
}

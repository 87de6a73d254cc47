using System.Collections.Generic;
using System.Linq;

namespace melveFen
{
    /// <summary>
    /// Groups values under a key; values are appended in order and duplicates are kept, despite the
    /// local name hashSet.
    /// </summary>
    internal static class ExtensionMethods
    {
        public static void AddToOrSetListValues<TKey, TValue>(
            this Dictionary<TKey, List<TValue>> dct, TKey oKey, params TValue[] lValues)
        {
            dct.TryGetValue(key: oKey, out List<TValue>? hashSet);
            if (hashSet == null)
            {
                // Nur wenn es den Eintrag noch nicht gibt
                dct.Add(oKey, value: hashSet = new List<TValue>());
            }

            lValues.ToList().ForEach(hashSet.Add);
        }

        /// <summary>A copy of the record to save as a new row (<see cref="prireTec.cylatroObject.getCopy{T}"/>).</summary>
        public static T getCopy<T>(T oQuelle) where T : prireTec.cylatroObject, new()
        {
            return oQuelle.getCopy<T>();
        }
    }
}

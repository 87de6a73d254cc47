using System.Collections.Generic;

namespace prireTec
{
    /// <summary>
    /// Hilfen für Dictionaries.
    /// </summary>
    public static class cylatroDictionaryExtensions
    {
        /// <summary>Fügt den Eintrag hinzu oder ersetzt seinen Wert.</summary>
        public static void addOrSet<TKey, TValue>(this Dictionary<TKey, TValue> d, TKey key, TValue value)
        {
            d[key] = value;
        }

        /// <summary>Der erste Schlüssel mit dem Wert, sonst der Standardwert des Schlüsseltyps.</summary>
        public static TKey getKey<TKey, TValue>(this Dictionary<TKey, TValue> d, TValue value)
        {
            foreach (KeyValuePair<TKey, TValue> kvp in d)
            {
                if (EqualityComparer<TValue>.Default.Equals(kvp.Value, value))
                    return kvp.Key;
            }
            return default(TKey);
        }
    }
}

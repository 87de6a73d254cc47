using System.Collections.Generic;

namespace CYLATRO.Shared.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Adds each entry of <paramref name="items"/>; a key that is there already throws.
        /// </summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> items)
        {
            foreach (var item in items)
            {
                dictionary.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// The value under <paramref name="key"/>, else <paramref name="defaultValue"/>; a null key or dictionary finds none.
        /// </summary>
        public static TValue GetValueOrDefaultNullSafe<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default)
        {
            return dictionary != null && key != null && dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <inheritdoc cref="GetValueOrDefaultNullSafe{TKey,TValue}(IDictionary{TKey,TValue},TKey,TValue)"/>
        public static TValue GetValueOrDefaultNullSafe<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default)
        {
            return dictionary != null && key != null && dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <inheritdoc cref="GetValueOrDefaultNullSafe{TKey,TValue}(IDictionary{TKey,TValue},TKey,TValue)"/>
        public static TValue GetValueOrDefaultNullSafe<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default)
        {
            return ((IDictionary<TKey, TValue>)dictionary).GetValueOrDefaultNullSafe(key, defaultValue);
        }

        /// <summary>
        /// Puts <paramref name="value"/> under <paramref name="key"/>, in place of one that is there.
        /// </summary>
        public static void AddOrSet<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }

        /// <summary>
        /// The value under <paramref name="key"/>, else the type's default.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default;
        }
    }
}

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
    }
}

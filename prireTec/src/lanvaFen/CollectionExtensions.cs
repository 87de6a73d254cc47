using System.Collections.Generic;

namespace lanvaFen
{
    /// <summary>Helpers on lists, sets and dictionaries of lists (the eBay helper's column lists).</summary>
    public static class CollectionExtensions
    {
        /// <summary>Appends the value to the list under the key, which is created when the key has none yet.</summary>
        public static void addToOrSetListValue<TKey, TValue>(this Dictionary<TKey, List<TValue>> dct, TKey key, TValue value)
        {
            addToOrSetListValues(dct, key, new[] { value });
        }

        /// <summary>Appends the values to the list under the key, which is created when the key has none yet.</summary>
        public static void addToOrSetListValues<TKey, TValue>(this Dictionary<TKey, List<TValue>> dct, TKey key, IEnumerable<TValue> values)
        {
            if (!dct.TryGetValue(key, out List<TValue> list))
            {
                dct[key] = list = new List<TValue>();
            }
            list.AddRange(values);
        }

        /// <summary>Moves the element to the index (taken from where it stands, else inserted); an index past the end appends it.</summary>
        public static void moveListElementToPosition<T>(this List<T> list, T element, int index)
        {
            list.Remove(element);
            list.Insert(System.Math.Min(index, list.Count), element);
        }

        /// <summary>Removes every element that the collection holds.</summary>
        public static void removeCollection<T>(this List<T> list, IEnumerable<T> elements)
        {
            var set = new HashSet<T>(elements);
            list.RemoveAll(set.Contains);
        }

        /// <summary>Adds all elements to the set.</summary>
        public static void addRange<T>(this HashSet<T> set, IEnumerable<T> elements)
        {
            set.UnionWith(elements);
        }
    }
}

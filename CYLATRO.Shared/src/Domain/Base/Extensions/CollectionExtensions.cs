using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Extensions
{
    /// <summary>
    /// Extensions of collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>Adds the items to the collection in their order.</summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items)
                collection.Add(item);
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Shared.Extensions.Collections
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// True for a missing sequence and for one without elements.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
    }
}

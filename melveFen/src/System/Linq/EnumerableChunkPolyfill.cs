using System.Collections.Generic;

namespace System.Linq
{
    /// <summary>
    /// <c>Enumerable.Chunk</c> of .NET 6, which the eBay user messages' queue writer calls, for the net48 build.
    /// </summary>
    internal static class EnumerableChunkPolyfill
    {
        /// <summary>
        /// The elements in arrays of <paramref name="size"/> elements each, the last one holding what is left.
        /// </summary>
        public static IEnumerable<TSource[]> Chunk<TSource>(this IEnumerable<TSource> source, int size)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            if (size < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }
            return ChunkIterator(source, size);
        }

        private static IEnumerable<TSource[]> ChunkIterator<TSource>(IEnumerable<TSource> source, int size)
        {
            var chunk = new List<TSource>(size);
            foreach (TSource element in source)
            {
                chunk.Add(element);
                if (chunk.Count == size)
                {
                    yield return chunk.ToArray();
                    chunk.Clear();
                }
            }
            if (chunk.Count > 0)
            {
                yield return chunk.ToArray();
            }
        }
    }
}

using System.Collections.Generic;

namespace lanvaFen.Linq
{
    public static class ListExtensions
    {
        /// <summary>Fügt alle Elemente an.</summary>
        public static void AddRange<T>(this ICollection<T> list, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                list.Add(item);
            }
        }

        /// <summary>Entfernt die Elemente aus der Liste; gibt zurück, wie viele darin standen.</summary>
        public static int RemoveAll<T>(this ICollection<T> list, IEnumerable<T> items)
        {
            int nEntfernt = 0;
            foreach (T item in items)
            {
                if (list.Remove(item))
                {
                    nEntfernt++;
                }
            }

            return nEntfernt;
        }

        /// <summary>Fügt die Elemente an, die noch nicht in der Liste stehen.</summary>
        public static void AddNewRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                if (!list.Contains(item))
                {
                    list.Add(item);
                }
            }
        }
    }
}

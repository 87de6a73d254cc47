namespace CYLATRO.Framework.Core.Tools.Linq
{
	using CYLATRO.Shared.Extensions;
    using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Contains conresponding extension methods for the <see cref="IList{T}"/> interface.
	/// </summary>
	public static class IListExtensions
	{
        #region AddNew

        /// <summary>
        /// Fügt ein neues Element in die Liste ein falls das Element noch nicht in der Liste vorhanden ist.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="item"></param>
        public static void AddNew<T>(this IList<T> list, T item)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            // Uses the list's own Contains, so duplicates are judged by the element type's Equals.
            if (list.Contains(item) == false)
            {
                list.Add(item);
            }
        }

        #endregion AddNew

        #region AddOrUpdate

        /// <summary>
        /// Updates oder fügt ein Element in eine Liste hinzu.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <param name="keyMatchingFunc"></param>
        public static void AddOrUpdate<T>(this ICollection<T> list, T value, Func<T, bool> keyMatchingFunc = null)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            // With a match function the first element satisfying it is replaced, even if it is not
            // equal to value. Without one, an equal element is removed and value re-added, which
            // moves it to the end.
            var oldValue = keyMatchingFunc != null ? list.FirstOrDefault(keyMatchingFunc) : list.Contains(value) ? value : default;

            // Remove is only called when a match exists, so an unrelated default element stays.
            if (keyMatchingFunc != null ? list.Any(keyMatchingFunc) : list.Contains(value))
            {
                list.Remove(oldValue);
            }
            list.Add(value);
        }

        #endregion AddOrUpdate

        #region RemoveAll

        /// <summary>
        /// Entfernt ein Enumerable aus einer Liste.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public static int RemoveAll<T>(this IList<T> list, IEnumerable<T> items)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(items, nameof(items));

            // Notifications are suspended only if the list implements INotificationsSuspendable
            // and are resumed on dispose, even when an exception is thrown.
            using var suspendableLocker = new SuspendableLocker(list);
            var count = 0;
            foreach (var item in items)
            {
                // Counts only the items actually found and removed.
                if (list.Remove(item))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Entfernt alle Werte aus einer Liste die den angegebenen Prädikaten entsprechen.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static int RemoveAll<T>(this IList<T> list, Predicate<T> predicate)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(predicate, nameof(predicate));

            // Matches are copied into a list first so removal does not modify the list while it is
            // being enumerated. Each Remove deletes the first equal element, so with duplicates
            // the count matches but the exact positions removed may differ.
            return list.RemoveAll(list.Where(item => predicate(item)).ToList());
        }

        #endregion RemoveAll

        #region AddRange

        /// <summary>
        /// Fügt ein Enumerable an eine Liste hinzu.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="items"></param>
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(items, nameof(items));

            using var suspendableLocker = new SuspendableLocker(list);
            foreach (var item in items)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Fügt ein Enumerable in eine Liste ein falls das Element noch nicht in der Liste vorhanden ist.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="items"></param>
        public static void AddNewRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(items, nameof(items));

            using var suspendableLocker = new SuspendableLocker(list);
            foreach (var item in items)
            {
                // Each AddNew checks Contains on the growing list, so duplicates inside items are
                // added only once, at a cost of one scan per item.
                list.AddNew(item);
            }
        }

        #endregion AddRange

        #region Sort

        /// <summary>
        /// Sortiert die Elemente einer Liste unter Verwendung eines angegebenen Comparison.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="comparison"></param>
        public static void Sort<T>(this IList<T> list, Comparison<T> comparison)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(comparison, nameof(comparison));

            using var suspendableLocker = new SuspendableLocker(list);
            // A List<T> is sorted directly. Any other list goes through an ArrayList adapter when
            // it implements the non-generic IList, else through a sorted copy written back.
            if (list is List<T> mylist)
            {
                mylist.Sort(comparison);
                return;
            }

            SortNonGeneric(list, new ComparisonComparer<T>(comparison));
        }

        /// <summary>
        /// Sortiert die Elemente einer Liste unter Verwendung eines angegebenen IComparer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="comparer"></param>
        public static void Sort<T>(this IList<T> list, IComparer<T> comparer)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));
            CodeGuard.ArgumentNotNull(comparer, nameof(comparer));

            using var suspendableLocker = new SuspendableLocker(list);
            if (list is List<T> mylist)
            {
                mylist.Sort(comparer);
                return;
            }

            // Same paths as the Comparison overload; the comparer is wrapped so the
            // non-generic adapter can use it.
            SortNonGeneric(list, new ComparisonComparer<T>(comparer.Compare));
        }

        private static void SortNonGeneric<T>(IList<T> list, ComparisonComparer<T> comparer)
        {
            if (list is IList nonGenericList)
            {
                ArrayList.Adapter(nonGenericList).Sort(comparer);
                return;
            }

            var sorted = list.ToList();
            sorted.Sort(comparer);
            for (var index = 0; index < sorted.Count; index++)
            {
                list[index] = sorted[index];
            }
        }

        #endregion Sort

        #region Swap

        /// <summary>
        /// Tauscht zwei Werte in einer Liste gegeneinander aus.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public static void Swap<T>(this IList<T> list, T first, T second)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            // IndexOf finds first occurrences only; if either value is absent the index is -1 and
            // the indexer throws while both slots are read, before anything is written. If both
            // values are equal, both indices are the same and the list ends up unchanged.
            var firstIndex = list.IndexOf(first);
            var secondIndex = list.IndexOf(second);

            (list[secondIndex], list[firstIndex]) = (list[firstIndex], list[secondIndex]);
        }

        /// <summary>
        /// Tauscht die Elemente in den angegebenen Positionen einer Liste gegeneinander aus.
        /// </summary>
        /// <param name="index1">Der nullbasierte Index eines der auszutauschenden Elemente.</param>
        /// <param name="index2">Der nullbasierte Index des anderen auszutauschenden Elements.</param>
        public static void Swap<T>(this IList<T> list, int index1, int index2)
        {
            CodeGuard.ArgumentNotNull(list, nameof(list));

            (list[index1], list[index2]) = (list[index2], list[index1]);
        }

        #endregion Swap
    }
}

// Stand-in for DevExpress.Mvvm.Native's enumerable helpers (DevExpress MVVM): runs an action for each item, copies a sequence into an observable collection, makes a sequence of one item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }

        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }
    }
}

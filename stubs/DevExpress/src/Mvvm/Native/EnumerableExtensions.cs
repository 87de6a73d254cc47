// Stand-in for DevExpress.Mvvm.Native's collection helpers (DevExpress MVVM): copies a sequence into an observable collection.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Mvvm.Native
{
    public static class EnumerableExtensions
    {
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }
    }
}

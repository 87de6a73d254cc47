using System.Collections.Generic;
using System.Collections.Specialized;

namespace CYLATRO.Mvvm.BindingList
{
    /// <summary>
    /// A list a grid shows, changed by several items at once, which reports its changes.
    /// </summary>
    public interface IBindingList<T> : IList<T>, INotifyCollectionChanged
    {
        void AddRange(IEnumerable<T> items);

        void RemoveRange(IEnumerable<T> items);
    }
}

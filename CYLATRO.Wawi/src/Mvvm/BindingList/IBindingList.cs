using System.Collections.Generic;

namespace CYLATRO.Mvvm.BindingList
{
    /// <summary>
    /// A list a grid shows, changed by several items at once.
    /// </summary>
    public interface IBindingList<T> : IList<T>
    {
        void AddRange(IEnumerable<T> items);

        void RemoveRange(IEnumerable<T> items);
    }
}

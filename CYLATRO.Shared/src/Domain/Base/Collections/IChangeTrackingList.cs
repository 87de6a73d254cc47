using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// A list that keeps which of its items were added, removed or changed since it was filled.
    /// </summary>
    public interface IChangeTrackingList<T> : IList<T>
    {
        /// <summary>True while an item was added, removed or changed.</summary>
        bool HasChanged { get; }

        IEnumerable<T> GetAddedItems();

        IEnumerable<T> GetDeletedItems();

        IEnumerable<T> GetModifiedItems();
    }
}

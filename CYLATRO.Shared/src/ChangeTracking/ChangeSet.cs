using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Shared.ChangeTracking
{
    /// <summary>
    /// The changes of a list, as copies of the items added, modified and deleted when it was taken.
    /// </summary>
    public sealed class ChangeSet<T> : IChangeSet<T>
    {
        public ChangeSet(IEnumerable<T> addedItems, IEnumerable<T> modifiedItems, IEnumerable<T> deletedItems)
        {
            AddedItems = addedItems.ToList();
            ModifiedItems = modifiedItems.ToList();
            DeletedItems = deletedItems.ToList();
        }

        public IReadOnlyList<T> AddedItems { get; }

        public IReadOnlyList<T> ModifiedItems { get; }

        public IReadOnlyList<T> DeletedItems { get; }
    }
}

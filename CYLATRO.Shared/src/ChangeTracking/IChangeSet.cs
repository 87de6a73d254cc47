using System.Collections.Generic;

namespace CYLATRO.Shared.ChangeTracking
{
    /// <summary>
    /// The changes of a list since it was loaded: the items added, modified and deleted, to be written to the database.
    /// </summary>
    public interface IChangeSet<T>
    {
        IReadOnlyList<T> AddedItems { get; }

        IReadOnlyList<T> ModifiedItems { get; }

        IReadOnlyList<T> DeletedItems { get; }
    }
}

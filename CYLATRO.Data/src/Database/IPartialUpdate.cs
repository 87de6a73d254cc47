using System.Collections.Generic;

namespace CYLATRO.Database
{
    /// <summary>
    /// An entity that updates only the properties that were assigned to it (an entity's <c>ForUpdate</c>, made from its key
    /// and the values to change): <see cref="IDatabaseConnection.Update{T}"/> writes these columns and leaves the others.
    /// </summary>
    public interface IPartialUpdate
    {
        IEnumerable<string> AssignedProperties { get; }
    }
}

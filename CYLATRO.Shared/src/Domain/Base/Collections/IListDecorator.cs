using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// A list that hands its items on to another list.
    /// </summary>
    public interface IListDecorator<T>
    {
        /// <summary>The list decorated.</summary>
        IList<T> DecoratedList { get; }
    }
}

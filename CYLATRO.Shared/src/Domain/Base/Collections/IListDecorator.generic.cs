using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// A list that hands its items on to another list of the type <typeparamref name="TList"/>.
    /// </summary>
    public interface IListDecorator<TList, T> : IListDecorator<T>
        where TList : IList<T>
    {
        /// <summary>The list decorated.</summary>
        new TList DecoratedList { get; }
    }
}

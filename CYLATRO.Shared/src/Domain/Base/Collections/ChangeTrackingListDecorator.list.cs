using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// <see cref="ChangeTrackingListDecorator{TList,T}"/> on a plain list: what is added to it, removed from it or changed
    /// in it since it was loaded.
    /// </summary>
    public class ChangeTrackingListDecorator<T> : ChangeTrackingListDecorator<IList<T>, T>
    {
        public ChangeTrackingListDecorator(IList<T> inner)
            : base(inner)
        {
        }
    }
}

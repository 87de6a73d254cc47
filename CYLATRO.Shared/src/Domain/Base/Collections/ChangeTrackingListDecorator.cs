using System.Collections.Generic;

namespace CYLATRO.Domain.Base.Collections
{
    /// <summary>
    /// Finds the change tracking behind a list that decorates it.
    /// </summary>
    public static class ChangeTrackingListDecorator
    {
        /// <summary>
        /// The list itself where it tracks its changes, else the tracking list that the decorator <paramref name="list"/>
        /// wraps; null where there is none.
        /// </summary>
        public static IChangeTrackingList<T> FindChangeTrackingDecorator<T>(IList<T> list)
        {
            while (list != null)
            {
                if (list is IChangeTrackingList<T> tracking)
                {
                    return tracking;
                }

                list = (list as IListDecorator<T>)?.DecoratedList;
            }

            return null;
        }
    }
}

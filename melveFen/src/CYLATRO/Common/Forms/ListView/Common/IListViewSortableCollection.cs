using System.Collections.Generic;

namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// A list view's data that sorts itself by the columns the user sorts by, in their order.
    /// </summary>
    public interface IListViewSortableCollection
    {
        void Sort(IReadOnlyCollection<SortInfo> sortInfo);
    }
}

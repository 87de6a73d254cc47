using System.ComponentModel;
using System.Windows.Forms;

namespace CYLATRO.Common.Forms.ListView.Common
{
    public static class SortOrderExtensions
    {
        /// <summary>A list view's sort order as the direction a filter sorts in; no order sorts ascending.</summary>
        public static ListSortDirection Transform(this SortOrder sortOrder)
        {
            return sortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }
    }
}

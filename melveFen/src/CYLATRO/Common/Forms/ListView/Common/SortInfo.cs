using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// A list view's sorting by one column in one order.
    /// </summary>
    public sealed class SortInfo
    {
        public SortInfo(IListViewColumn column, SortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public IListViewColumn Column { get; }

        public SortOrder SortOrder { get; }
    }
}

using CYLATRO.Common.Forms.ListView.Events;

namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// The rows of a list view that add their own columns: the list view hands it its generated columns, as it does to
    /// the handlers of its ColumnsGenerated event.
    /// </summary>
    public interface IListViewCollection
    {
        void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args);
    }
}

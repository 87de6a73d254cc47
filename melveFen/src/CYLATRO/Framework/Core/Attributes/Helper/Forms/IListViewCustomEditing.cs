namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// A row of a list view that chooses how each of its cells is edited, before the cell's editor opens.
    /// </summary>
    public interface IListViewCustomEditing
    {
        void BeforeEdit(ListViewBeforeEditArgs args);
    }
}

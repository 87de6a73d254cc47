namespace CYLATRO.Common.Forms.ListView.Common.EditModes
{
    /// <summary>How a cell of a list view is edited.</summary>
    public abstract class ListViewEditMode
    {
    }
}

namespace CYLATRO.Common.Forms.ListView.Common.EditModes
{
    /// <summary>The cell is edited as free text.</summary>
    public sealed class TextEditMode : ListViewEditMode
    {
    }
}

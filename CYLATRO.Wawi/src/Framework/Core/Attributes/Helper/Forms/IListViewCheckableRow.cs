namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// A list view row that carries a check box; <see cref="Checked"/> is its state.
    /// </summary>
    public interface IListViewCheckableRow
    {
        bool Checked { get; set; }
    }
}

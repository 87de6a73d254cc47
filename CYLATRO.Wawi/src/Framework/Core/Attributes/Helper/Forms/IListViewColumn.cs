namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// A column of a list view: <see cref="Identifier"/> names the column, <see cref="PropertyName"/> the property whose
    /// values it shows.
    /// </summary>
    public interface IListViewColumn
    {
        string Identifier { get; }

        string PropertyName { get; }

        /// <summary>The list may be sorted by this column.</summary>
        bool Sortable { get; }
    }
}

using System.Drawing;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// How a cell of a list view is drawn: the row is asked once for each of its columns.
    /// </summary>
    public class ListViewRenderArgs
    {
        /// <summary>The name of the cell's column (the name its <see cref="ListViewColumnAttribute"/> gives).</summary>
        public string ColumnName { get; set; }

        public Color BackgroundColor { get; set; }

        /// <summary>Whether the cell can be edited; the row may forbid what its column allows.</summary>
        public bool IsEditable { get; set; }
    }
}

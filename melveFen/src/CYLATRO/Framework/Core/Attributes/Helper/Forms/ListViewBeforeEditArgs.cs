using CYLATRO.Common.Forms.ListView.Common.EditModes;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// The cell about to be edited (its column's property name) and the edit mode the row chooses for it; without one,
    /// the column's own mode holds.
    /// </summary>
    public class ListViewBeforeEditArgs
    {
        public ListViewBeforeEditArgs(string columnName)
        {
            ColumnName = columnName;
        }

        public string ColumnName { get; }

        public ListViewEditMode EditMode { get; set; }
    }
}

namespace CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout
{
    /// <summary>
    /// One column of a user's grid layout. <see cref="OriginalHeader"/> is the column's own header: while the user has not
    /// renamed the column, <see cref="Header"/> equals it.
    /// </summary>
    public class GridLayoutColumn
    {
        public GridLayoutColumn(string header, bool visible, int visibleIndex, bool showInColumnChooser, int? unboundType, string unboundExpression,
            double width, int sortIndex, int sortOrder = 0, string originalHeader = null)
        {
            Header = header;
            Visible = visible;
            VisibleIndex = visibleIndex;
            ShowInColumnChooser = showInColumnChooser;
            UnboundType = unboundType;
            UnboundExpression = unboundExpression;
            Width = width;
            SortIndex = sortIndex;
            SortOrder = sortOrder;
            OriginalHeader = originalHeader ?? header;
        }

        public string Header { get; }

        public bool Visible { get; }

        public int VisibleIndex { get; }

        public bool ShowInColumnChooser { get; }

        /// <summary>The data type of a column that the grid computes (<see cref="UnboundExpression"/>); null for a bound column.</summary>
        public int? UnboundType { get; }

        public string UnboundExpression { get; }

        /// <summary>The column's width; NaN where it has none of its own.</summary>
        public double Width { get; }

        /// <summary>The column's place among the sorted columns; -1 where it does not sort.</summary>
        public int SortIndex { get; }

        /// <summary>0 unsorted, 1 ascending, 2 descending.</summary>
        public int SortOrder { get; }

        public string OriginalHeader { get; }
    }
}

namespace CYLATRO.Wawi.Mvvm.DataList.ColumnChooser
{
    /// <summary>
    /// The column chooser of a data grid.
    /// </summary>
    public interface IDataGridColumnChooserViewModel
    {
        /// <summary>
        /// Numbers the visible columns by their place.
        /// </summary>
        void UpdateSortorder();
    }
}

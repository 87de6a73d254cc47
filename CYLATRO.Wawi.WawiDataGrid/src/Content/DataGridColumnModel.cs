/*
 * Holds one grid column's names, width, position and whether it was generated, as the column
 * chooser uses them.
 */
namespace CYLATRO.Wawi.WawiDataGrid.Content
{
    using CYLATRO.Mvvm.Model;
    using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;

    /// <summary>
    /// A column of a grid in the column chooser.
    /// </summary>
    public class DataGridColumnModel : ModelBase, IColumnModel
    {
        private int sort;

        public string CustomColumnName { get; set; }

        public string DataColumnName { get; set; }

        public string DisplayColumnName { get; set; }

        /// <summary>
        /// Only Sort notifies listeners when it changes; the other properties are plain and raise
        /// no change event.
        /// </summary>
        public int Sort
        {
            get { return this.sort; }
            set
            {
                this.sort = value;
                this.RaisePropertyChanged(nameof(this.Sort));
            }
        }

        public double Width { get; set; }

        public bool IsDynamicGeneratedColumn { get; set; }
    }
}

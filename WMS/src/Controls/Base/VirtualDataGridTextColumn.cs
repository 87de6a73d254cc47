using System.Windows.Controls;

namespace WMS.Controls.Base
{
    /// <summary>
    /// Text column that VirtualListView_Sorting recognises when keeping track of the current sort
    /// column.
    /// </summary>
    public class VirtualDataGridTextColumn : DataGridTextColumn
    {
        /// <summary>
        /// Setzt ob eine VirtualDataGridTextColumn die SQL Spalte auch in den DB Provider schreibt.
        /// </summary>
        public bool Editable { get; set; }
        public VirtualDataGridTextColumn()
            :base()
        {
            
        }
    }
}

using System.ComponentModel;

namespace CYLATRO.Wawi.Mvvm.DataList.ColumnChooser
{
    /// <summary>
    /// A column of a grid as the column chooser shows it.
    /// </summary>
    public interface IColumnModel : INotifyPropertyChanged
    {
        string CustomColumnName { get; set; }

        string DataColumnName { get; set; }

        string DisplayColumnName { get; set; }

        int Sort { get; set; }

        double Width { get; set; }

        bool IsDynamicGeneratedColumn { get; set; }
    }
}

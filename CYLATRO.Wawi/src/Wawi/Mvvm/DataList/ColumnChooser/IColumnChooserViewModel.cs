using CYLATRO.Wawi.Contracts.Dialog;

namespace CYLATRO.Wawi.Mvvm.DataList.ColumnChooser
{
    /// <summary>
    /// The column chooser of a grid, shown in its own window.
    /// </summary>
    public interface IColumnChooserViewModel : IRequestClose
    {
        string ListTitle { get; }
    }
}

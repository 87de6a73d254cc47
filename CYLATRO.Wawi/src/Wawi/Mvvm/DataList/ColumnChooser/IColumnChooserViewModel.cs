using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Mvvm.BindingList;
using CYLATRO.Wawi.Contracts.Dialog;

namespace CYLATRO.Wawi.Mvvm.DataList.ColumnChooser
{
    /// <summary>
    /// The column chooser of a grid, shown in its own window.
    /// </summary>
    public interface IColumnChooserViewModel : IRequestClose, INotifyPropertyChanged
    {
        string ListTitle { get; }

        IBindingList<IColumnModel> VisibleColumns { get; }

        IBindingList<IColumnModel> InvisibleColumns { get; }

        /// <summary>
        /// Whether the captions of the columns are being edited; a change rebuilds the chooser's columns.
        /// </summary>
        bool ColumnCaptionEditMode { get; }

        void LoadData(IEnumerable<IColumnModel> visibleColumns, IEnumerable<IColumnModel> invisibleColumns);

        IColumnModel CreateColumnModel(string fieldName, string customColumnName, string displayColumnName, int visibleIndex, double columnWidth, bool isDynamicGeneratedColumn);
    }
}

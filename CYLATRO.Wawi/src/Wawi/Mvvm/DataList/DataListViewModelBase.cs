using System;
using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
using CYLATRO.Wawi.Mvvm.ViewModels;

namespace CYLATRO.Wawi.Mvvm.DataList
{
    /// <summary>
    /// The view model of a list shown in a grid, with the column chooser of that grid.
    /// </summary>
    public abstract class DataListViewModelBase : WawiViewModelBase
    {
        public IColumnChooserViewModel ColumnChooserViewModel { get; protected set; }

        /// <summary>
        /// The row the grid's cursor is on.
        /// </summary>
        public object CurrentObject { get; set; }

        /// <summary>
        /// The type of the rows of the list.
        /// </summary>
        public Type DatasourceItemType { get; protected set; }
    }
}

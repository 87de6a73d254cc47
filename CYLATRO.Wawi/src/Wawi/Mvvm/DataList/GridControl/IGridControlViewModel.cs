using CYLATRO.Mvvm.BindingList;

namespace CYLATRO.Wawi.Mvvm.DataList.GridControl
{
    /// <summary>
    /// The rows of a grid and its selection.
    /// </summary>
    public interface IGridControlViewModel<T>
    {
        IBindingList<T> DataSource { get; set; }

        T SelectedItem { get; set; }

        /// <summary>Reads the rows anew.</summary>
        void RefreshData();

        /// <summary>Selects the first row, or none when there is none.</summary>
        void SelectFirstItem();
    }
}

using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using DevExpress.Xpf.Grid;
using CYLATRO.Wawi.Mvvm.DataList;
using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
using CYLATRO.Wawi.Mvvm.DataList.DataListView.Behaviors;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Wawi.WawiDataGrid.Behaviors
{
    /// <summary>
    /// Cancels in-grid editing of a dynamically generated column, so such columns can't be edited
    /// in the table view.
    /// </summary>
    public class ColumnChooserEditableColumnBehavior : CYLATRO.Wawi.Style.Behaviors.BehaviorWithDataContextBase<TableView, DataListViewModelBase>
    {
        /// <summary>
        /// called when the behavior is attached to it's visual tree.
        /// </summary>
        /// <param name="attachedContext">current data context of the associated object (e.g the view model associated with the view the behavior gets attached to).</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataContextAttached(DataListViewModelBase attachedContext)
        {
            AssociatedObject.ShowingEditor += OnShowingEditor;
        }

        /// <summary>
        /// called when the behavior gets detached from it's visual tree.
        /// </summary>
        /// <param name="detachedContext">Current data context of  the associated object (e.g the view model associated with the view the behavior get attached to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataContextDetached(DataListViewModelBase detachedContext)
        {
            AssociatedObject.ShowingEditor -= OnShowingEditor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnFirstHookUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            // CurrentObject may not be a column model; the as-cast gives null then and editing is
            // left alone.
            var model = AssociatedDataContext.CurrentObject as IColumnModel;
            if (model != null && model.IsDynamicGeneratedColumn)
            {
                // Only the cell of the marker field is blocked, and only on rows that are
                // dynamically generated; all other cells of that row stay editable.
                if (e.Column.FieldName == DynamicGeneratedColumnAsyncBehavior.DYNAMIC_GENERATED_COLUMN_IDENTIFIER)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}

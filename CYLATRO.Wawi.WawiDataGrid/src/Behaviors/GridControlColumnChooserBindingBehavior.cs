/*
 * Keeps a DevExpress grid's columns and a column chooser view model in step while the chooser is
 * open. When the grid shows its chooser, a column model is built for each grid column marked
 * ShowInColumnChooser, and the models are loaded into the view model split by visibility. The
 * behavior then listens to the view model, to each column model and to the visible-column
 * collection. Width, sort and custom-name changes on a model are written back to the matching grid
 * column, and changes to the visible collection set each grid column's Visible flag. Hiding the
 * chooser or detaching the data context removes those subscriptions again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using DevExpress.Xpf.Grid;
using CYLATRO.Shared;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Mvvm.DataList;
using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
using System.Collections.Specialized;
using CYLATRO.Wawi.Style.Behaviors;
using CYLATRO.Mvvm.BindingList;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using CYLATRO.Wawi.WawiDataGrid.Models;

namespace CYLATRO.Wawi.WawiDataGrid.Behaviors
{
    public class GridControlColumnChooserBindingBehavior : BehaviorWithDataContextBase<GridControl, DataListViewModelBase>
    {
        /// <summary>
        /// Grid columns whose Name contains this text count as dynamically generated: their chooser
        /// name comes from the header instead of from the item type's properties.
        /// </summary>
        private const string DYNAMIC_GENERATED_COLUMN = "dynamicGeneratedColumn";

        #region Fields
        /// <summary>
        /// Taken from the data context on attach and cleared on detach; every sync step checks it
        /// for null and does nothing without it.
        /// </summary>
        private IColumnChooserViewModel _columnChooserViewModel;
        #endregion

        #region BehaviorWithDataContextBase<GridControl,BaseViewModel> overrides

        /// <summary>
        /// called when the behavior is attached to it's visual tree.
        /// </summary>
        /// <param name="attachedContext">current data context of the associated object (e.g the view model associated with the view the behavior gets attached to).</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataContextAttached(DataListViewModelBase attachedContext)
        {
            if (AssociatedDataContext != null)
            {
                _columnChooserViewModel = AssociatedDataContext.ColumnChooserViewModel;
            }

            // The grid's column chooser is the Wawi's own, in its window.
            AssociatedObject.View.ColumnChooserFactory = new ColumnChooser.WawiColumnChooserFactory();

            // Removing before adding keeps a repeated attach from registering the handler twice,
            // which would reload the chooser twice per showing.
            AssociatedObject.View.ShownColumnChooser -= OnShownColumnChooser;
            AssociatedObject.View.ShownColumnChooser += OnShownColumnChooser;

            AssociatedObject.View.HiddenColumnChooser -= OnHiddenColumnChooser;
            AssociatedObject.View.HiddenColumnChooser += OnHiddenColumnChooser;
        }

        /// <summary>
        /// called when the behavior gets detached from it's visual tree.
        /// </summary>
        /// <param name="detachedContext">Current data context of  the associated object (e.g the view model associated with the view the behavior get attached to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DataContextDetached(DataListViewModelBase detachedContext)
        {
            // Handlers on the view model and its column models are dropped while the reference
            // still exists, since they could not be reached once it is set to null.
            SyncColumnChooserWithGrid();
            _columnChooserViewModel = null;
        }

        /// <summary>
        /// perform cleanup work when behavior gets dettached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCleanup()
        {
            base.OnCleanup();
            if (AssociatedObject != null)
            {
                // The shown/hidden handlers are removed only here, not in DataContextDetached, so
                // they stay on the view across a change of data context.
                AssociatedObject.View.ShownColumnChooser -= OnShownColumnChooser;
                AssociatedObject.View.HiddenColumnChooser -= OnHiddenColumnChooser;
            }
        }

        /// <summary>
        /// performs some functionalities only needed the first time the behavior is attached to it's associated object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnFirstHookUp()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnHiddenColumnChooser(object sender, RoutedEventArgs e)
        {
            // Closing the chooser ends the live link: later changes to the column models no longer
            // reach the grid until the chooser is shown again.
            SyncColumnChooserWithGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SyncColumnChooserWithGrid()
        {
            // Removes the handlers that SubscribeColumnChooser adds, step for step; removing a
            // handler that was never added has no effect, so this can run before any subscribe.
            if (_columnChooserViewModel != null)
            {
                _columnChooserViewModel.PropertyChanged -= OnColumnChooserViewModelPropertyChanged;
                var viewColumns = _columnChooserViewModel.VisibleColumns;
                var invisibleColumns = _columnChooserViewModel.InvisibleColumns;
                var columns = new List<IColumnModel>();
                columns.AddRange(viewColumns);
                columns.AddRange(invisibleColumns);

                if ((viewColumns != null && invisibleColumns != null))
                {
                    columns.ForEach(col => col.PropertyChanged -= OnColumnModelPropertyChanged);
                    viewColumns.CollectionChanged -= OnVisibleColumnsCollectionChanged;
                }

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnColumnChooserViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A change of caption edit mode rebuilds all column models from the grid's current
                // state.
                case nameof(IColumnChooserViewModel.ColumnCaptionEditMode):
                    ReloadColumnChooser();
                    break;
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnShownColumnChooser(object sender, RoutedEventArgs e)
        {
            // Each showing rebuilds the models, so the chooser reflects width, order and
            // visibility changes made directly in the grid since it was last open.
            ReloadColumnChooser();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SubscribeColumnChooser()
        {
            if (_columnChooserViewModel != null)
            {
                _columnChooserViewModel.PropertyChanged += OnColumnChooserViewModelPropertyChanged;
                var viewColumns = _columnChooserViewModel.VisibleColumns;
                var invisibleColumns = _columnChooserViewModel.InvisibleColumns;
                var columns = new List<IColumnModel>();
                columns.AddRange(viewColumns);
                columns.AddRange(invisibleColumns);

                if ((viewColumns != null && invisibleColumns != null))
                {
                    columns.ForEach(col => col.PropertyChanged += OnColumnModelPropertyChanged);
                    viewColumns.CollectionChanged += OnVisibleColumnsCollectionChanged;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReloadColumnChooser()
        {
            // Order matters: old handlers are removed first because LoadData receives new models,
            // and the new ones are subscribed only after loading, so changes raised while the view
            // model is filled are not written back to the grid.
            SyncColumnChooserWithGrid();
            var columns = AssociatedObject.Columns;
            var type = AssociatedDataContext.DatasourceItemType;
            AssignColumnsToColumnChooser(columns, type);
            SubscribeColumnChooser();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnColumnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sender is the column model that changed; other senders, models without a
            // matching grid field and any other property names are ignored.
            var colModel = sender as IColumnModel;
            if (colModel != null)
            {
                var gridCol = GetCorrespondingGridColumn(colModel);
                if (gridCol != null)
                {
                    switch (e.PropertyName)
                    {
                        case nameof(IColumnModel.Width):
                            {
                                // BeginDataUpdate and EndDataUpdate bracket each change so the
                                // grid applies it as one batched update.
                                AssociatedObject.BeginDataUpdate();

                                // The model's width is always taken as pixels.
                                gridCol.Width = new GridColumnWidth(colModel.Width, GridColumnUnitType.Pixel);

                                AssociatedObject.EndDataUpdate();
                            }
                            break;
                        case nameof(IColumnModel.Sort):
                            {
                                AssociatedObject.BeginDataUpdate();

                                // The model's sort value is shifted down by one to form the grid's
                                // VisibleIndex, e.g. Sort 3 gives VisibleIndex 2.
                                gridCol.VisibleIndex = colModel.Sort - 1;

                                AssociatedObject.EndDataUpdate();
                            }
                            break;
                        case nameof(IColumnModel.CustomColumnName):
                            {
                                AssociatedObject.BeginDataUpdate();

                                gridCol.Header = colModel.CustomColumnName;

                                AssociatedObject.EndDataUpdate();
                            }
                            break;
                    }
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GridColumn GetCorrespondingGridColumn(IColumnModel col)
        {
            // Matches the model's DataColumnName against FieldName ignoring case; the first match
            // wins, and null means no grid column exists for that model.
            return AssociatedObject.Columns.FirstOrDefault(c => c.FieldName.Equals(col.DataColumnName, StringComparison.OrdinalIgnoreCase));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AssignColumnsToColumnChooser(GridColumnCollection gridColumns, Type type)
        {
            // Both lists are built with ToList from the grid's Visible flags at this moment, so
            // LoadData receives fixed snapshots.
            var visibleColumns = Transform(gridColumns.Where(gridColumn => gridColumn.Visible), type).ToList();
            var invisibleColumns = Transform(gridColumns.Where(gridColumn => !gridColumn.Visible), type).ToList();
            _columnChooserViewModel?.LoadData(visibleColumns, invisibleColumns);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<IColumnModel> Transform(IEnumerable<GridColumn> gridColumns, Type type)
        {
            // generate view columns to display and hide in (NOT dynamicgenerated) GridColumns collection.
            // xaml may in addition to the bound columns (from the view model) contain columns that are dynamically created.
            if (_columnChooserViewModel != null)
            {
                // Columns with ShowInColumnChooser false are left out entirely, so the chooser
                // neither lists nor changes them.
                var cols = gridColumns.Where(gridColumn => gridColumn.ShowInColumnChooser).Select(gridColumn => gridColumn);
                var viewColumns = new List<IColumnModel>();
                foreach (GridColumn gridColumn in cols)
                {
                    string viewColumnName;
                    var isDynamicallyGeneratedColumn = false;
                    // The chooser-specific caption wins when set; otherwise the ordinary header
                    // caption is used.
                    var gridColumnHeaderCaption = (string)gridColumn.ColumnChooserHeaderCaption ?? gridColumn.HeaderCaption.ToString();
                    if (gridColumn.Name.Contains(DYNAMIC_GENERATED_COLUMN))
                    {
                        viewColumnName = gridColumn.Header.ToString();
                        isDynamicallyGeneratedColumn = true;
                    }
                    else
                    {
                        // Non-dynamic columns are looked up by exact, case-sensitive property name
                        // on the item type, through the cached reflection in
                        // DataSourceItemTypeReflector, which also includes non-public properties.
                        var propertyInfo = type.Transform().FirstOrDefault(prop => prop.Name.Equals(gridColumn.FieldName));
                        // With no matching property the header caption is the name; with one, its
                        // DisplayAttribute Name is used, or the field name when that lookup yields
                        // null.
                        viewColumnName = propertyInfo == null ? gridColumnHeaderCaption : propertyInfo.GetCustomAttributeValueOrDefault((DisplayAttribute attribute) => attribute.Name) ?? gridColumn.FieldName;
                    }
                    
                    // A VisibleIndex of -1 is passed on as 0, and a header width that is NaN,
                    // which double.Equals does match, is replaced by 120 pixels.
                    viewColumns.Add(_columnChooserViewModel.CreateColumnModel(gridColumn.FieldName, gridColumnHeaderCaption, viewColumnName, gridColumn.VisibleIndex == -1 ? 0 : gridColumn.VisibleIndex,
                        gridColumn.ActualHeaderWidth.Equals(double.NaN) ? 120.0 : gridColumn.ActualHeaderWidth,
                        isDynamicallyGeneratedColumn));
                }
                return viewColumns;
            }
            // Without a view model no models are built and an empty sequence is returned.
            return Enumerable.Empty<IColumnModel>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnVisibleColumnsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, move or reset of the visible list reapplies visibility to every
            // chooser column instead of applying only the single change.
            SyncGridColumnVisibility();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SyncGridColumnVisibility()
        {
            // The update block opens even when there is no view model, and EndDataUpdate closes it
            // in both cases.
            AssociatedObject.BeginDataUpdate();

            if (_columnChooserViewModel != null)
            {
                // Any chooser grid column whose field is not in VisibleColumns is hidden; columns
                // left out of the chooser keep their visibility.
                var columns = _columnChooserViewModel.VisibleColumns.ToList();
                // Only chooser columns are touched; a grid column whose field is missing from
                // VisibleColumns is hidden.
                var gridColumns = AssociatedObject.Columns.Where(gridColumn => gridColumn.ShowInColumnChooser).ToList();

                foreach (var gridColumn in gridColumns)
                {
                    // Names are compared here with ordinal, case-sensitive ==, unlike the
                    // case-insensitive lookup in GetCorrespondingGridColumn; e.g. a model named
                    // "price" does not make grid field "Price" visible.
                    var column = columns.FirstOrDefault(col => col.DataColumnName == gridColumn.FieldName);
                    gridColumn.Visible = column != null;
                }
            }
            AssociatedObject.EndDataUpdate();
        }
        #endregion
    }
}

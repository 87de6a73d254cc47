/*
 * Backs a column chooser for a data grid. It holds two lists of column models, visible and hidden,
 * moves columns between them and keeps the visible ones numbered in display order. A host first
 * calls LoadLayoutSettings with the grid's layout and LoadData with the two column sets; LoadData
 * also reads whether the user's layouts are shared across machines. Commands then export the raw
 * layout to a file, save it for all users (paired with an admin check), reset it, or switch the
 * save behaviour after a yes/no prompt. Several commands first run the externally supplied
 * UpdateLayoutFromControlCommand, and a reset is announced through the ListLayoutReset event.
 */
namespace CYLATRO.Wawi.WawiDataGrid.Content
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using DevExpress.Mvvm.Native;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
    using CYLATRO.Domain.Contracts.Services.Authorization;
    using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
    using CYLATRO.Infrastructure.Navigation;
    using CYLATRO.Infrastructure.Services;
    using CYLATRO.Infrastructure.System.IO;
    using CYLATRO.Mvvm.BindingList;
    using CYLATRO.Mvvm.Command;
    using CYLATRO.Shared.Annotations;
    using CYLATRO.Shared.Patterns.Observable;
    using CYLATRO.Wawi.Contracts.Connection;
    using CYLATRO.Wawi.Contracts.Dialog;
    using CYLATRO.Wawi.Contracts.UiServices;
    using CYLATRO.Wawi.Contracts.UiServices.Extensions;
    using CYLATRO.Wawi.Mvvm.DataList;
    using CYLATRO.Wawi.Mvvm.DataList.ColumnChooser;
    using CYLATRO.Wawi.Mvvm.DataList.GridControl;
    using CYLATRO.Wawi.Mvvm.ViewModels;
    using CYLATRO.Wawi.Wawi.CYLATROTranslation;

    /// <summary>
    /// The NonShared creation policy gives each import its own instance, so the cached permission,
    /// the loaded columns and the layout model belong to one chooser only.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [NavigationTargetMetadata(typeof(DataGridColumnChooserViewModel))]
    public class DataGridColumnChooserViewModel : NavigationAwareViewModel, IDataGridColumnChooserViewModel, IColumnChooserViewModel
    {
        /// <summary>
        /// ChangeLayoutSaveBehavior shows this title with ListLayoutChangeGroup when layouts are
        /// currently shared across machines, and with ListLayoutChangeParticipant when they are
        /// kept per machine.
        /// </summary>
        private const string ListLayoutChangeTitle = "Speicherverhalten aller Listen ändern?";

        private const string ListLayoutChangeParticipant = "Momentan werden alle Ihre Listen Layouts pro Arbeitsplatz gepflegt. Sind Sie sicher, dass Sie zukünftig Ihre Listenlayouts zwischen allen Ihren Computern teilen möchten? Diese Einstellung tritt unmittelbar ein und kann ggf. nicht ohne Verlust bisheriger Layouts rückgängig gemacht werden.";

        private const string ListLayoutChangeGroup = "Momentan werden alle Ihre Listen Layouts zwischen Ihren Arbeitsplätzen geteilt. Somit sieht CYLATRO-Wawi auf allen Ihren Computern gleich aus. Sind Sie sicher, dass Sie zukünftig Ihre Listen Layouts pro Computern einstellen wollen? Diese Einstellung tritt unmittelbar ein und kann nicht ohne Verlust ihrer bisherigen Layouts rückgängig gemacht werden";

        private const string MetadataPropertytSortorder = "UpdateSortorder";

        private readonly IConnectionService _connectionService;

        private readonly IUiDialogService _uiDialogService;

        private readonly IBenutzerBerechtigungService _benutzerBerechtigungService;

        private readonly IBenutzerEinstellungenService _benutzerEinstellungenService;

        private readonly ILayoutService _layoutService;

        private readonly IFileSystemService _fileSystemService;

        private bool _isOpen;

        /// <summary>
        /// Stays null until LoadLayoutSettings runs; until then CurrentLayoutKey is null, ListTitle
        /// is empty and ResetCurrentListLayout does nothing.
        /// </summary>
        private DataGridLayoutModel currentListLayoutModel;

        /// <summary>
        /// True exactly when the stored save method is ListLayoutSaveForEachUser, as set in
        /// LoadData and after a successful ChangeLayoutSaveBehavior.
        /// </summary>
        private bool userSynchronizesLayoutBetweenAllMachines;

        /// <summary>
        /// Cached result of the admin check; null means the service has not been asked yet for this
        /// instance.
        /// </summary>
        private bool? setPermissions;

        /// <summary>
        /// Read by the visible binding list through a delegate, so LoadData can replace the whole
        /// sequence here instead of editing the list.
        /// </summary>
        private IEnumerable<IColumnModel> visibleColumns;

        private IEnumerable<IColumnModel> invisibleColumns;

        private EventHandler listLayoutReset;

        private IGridControlViewModel<IColumnModel> visibleColumnsDataGridViewModel;

        private IGridControlViewModel<IColumnModel> invisibleDataGridViewModel;

        /// <summary>
        /// Assigned from outside; when it is null, export is skipped and saving for all users uses
        /// the model as last loaded.
        /// </summary>
        private ICommand updateLayoutFromControlCommand;

        public DataGridColumnChooserViewModel(IConnectionService connectionService, IUiDialogService uiDialogService, IBenutzerBerechtigungService benutzerBerechtigungService, IBenutzerEinstellungenService benutzerEinstellungenService, ILayoutService layoutService, IFileSystemService fileSystemService)
        {
            // Starting with empty sequences gives the binding lists created below something to
            // read before LoadData supplies real columns.
            this.visibleColumns = Enumerable.Empty<IColumnModel>();

            this.invisibleColumns = Enumerable.Empty<IColumnModel>();

            this._connectionService = connectionService;
            this._uiDialogService = uiDialogService;
            this._benutzerBerechtigungService = benutzerBerechtigungService;
            this._benutzerEinstellungenService = benutzerEinstellungenService;
            this._layoutService = layoutService;
            this._fileSystemService = fileSystemService;

            this.VisibleColumnsDataGridViewModel = new GridControlViewModel<IColumnModel>();
            // The list gets a delegate over the field rather than its current value, so it sees
            // whichever sequence the field holds when it reads it.
            this.VisibleColumnsDataGridViewModel.DataSource = new ObservableBindingList<IColumnModel>(() => this.visibleColumns);

            this.InvisibleColumnsDataGridViewModel = new GridControlViewModel<IColumnModel>();
            this.InvisibleColumnsDataGridViewModel.DataSource = new ObservableBindingList<IColumnModel>(() => this.invisibleColumns);
        }
        
        public IGridControlViewModel<IColumnModel> VisibleColumnsDataGridViewModel
        {
            get { return this.visibleColumnsDataGridViewModel; }
            private set { this.visibleColumnsDataGridViewModel = value; }
        }

        public IGridControlViewModel<IColumnModel> InvisibleColumnsDataGridViewModel
        {
            get { return this.invisibleDataGridViewModel; }
            private set { this.invisibleDataGridViewModel = value; }
        }

        /// <summary>
        /// Null whenever no layout model is loaded, which disables reset and empties the title.
        /// </summary>
        public GridControlLayoutKey CurrentLayoutKey => this.CurrentListLayoutModel?.GridControlLayoutKey;

        /// <summary>
        /// Both column properties expose the grids' data sources, so every move edits exactly the
        /// lists the grids display.
        /// </summary>
        public IBindingList<IColumnModel> VisibleColumns => this.VisibleColumnsDataGridViewModel?.DataSource;

        public IBindingList<IColumnModel> InvisibleColumns => this.InvisibleColumnsDataGridViewModel?.DataSource;

        [UsedImplicitly]
        public bool CanResetCurrentListLayout()
        {
            // Reset needs a key to tell the layout service which grid layout to discard.
            return this.CurrentLayoutKey != null;
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void ImportLayoutSettings()
        {
            
        }

        public bool CanImportLayoutSettings()
        {
            return false;   
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void ExportLayoutSettings()
        {
            // Without the command the layout model may not match the control, so nothing is
            // exported at all.
            if (this.UpdateLayoutFromControlCommand != null)
            {
                // If the dialog is cancelled, nothing is updated or written.
                var fileInfoInCurrentDirectory = this._uiDialogService.ShowSaveFileDialog(this._fileSystemService.CompanySettingsDirectory, TranslationKeys.FILTER_XML);

                if (fileInfoInCurrentDirectory != null)
                {
                    // Runs only after a file was chosen, so that whatever the command updates is
                    // included in RawLayoutSettings before it is read.
                    this.UpdateLayoutFromControlCommand.Execute(null);

                    var settings = this.CurrentListLayoutModel.RawLayoutSettings;

                    using (var streamWriter = fileInfoInCurrentDirectory.CreateText())
                    {
                        // AutoFlush writes each call straight through; the explicit Close before
                        // the using block ends is harmless because disposing a closed writer does
                        // nothing more.
                        streamWriter.AutoFlush = true;
                        streamWriter.Write(settings);
                        streamWriter.Close();
                    }
                }
            }
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void ChangeLayoutSaveBehavior()
        {
            // The target is the opposite of the current state: shared layouts (true) switch to
            // ListLayoutSaveForCurrentUser, per-machine layouts (false) switch to
            // ListLayoutSaveForEachUser.
            var saveListLayoutMethod = this.UserSynchronizesLayoutBetweenAllMachines ? SaveListLayoutMethod.ListLayoutSaveForCurrentUser : SaveListLayoutMethod.ListLayoutSaveForEachUser;
            var question = this.UserSynchronizesLayoutBetweenAllMachines ? ListLayoutChangeGroup : ListLayoutChangeParticipant;
            var result = this._uiDialogService.ShowMessageDialog(ListLayoutChangeTitle, question, MessageIcon.Question, MessageButton.YesNo);

            if (result == CloseResult.Yes)
            {
                var userKey = this._connectionService.CurrentAuthorizedUserProfile.AuthorizedBenutzerKey;
                // Result blocks the calling thread until the service call finishes.
                var isUserListLayoutChanged = this._benutzerEinstellungenService.ChangeBenutzerListLayoutSaveBehavior(userKey, saveListLayoutMethod).Result;

                if (isUserListLayoutChanged)
                {
                    // Only a confirmed change flips the flag; for example, true leads to target
                    // ListLayoutSaveForCurrentUser, which compares unequal to
                    // ListLayoutSaveForEachUser, so the flag becomes false.
                    this.UserSynchronizesLayoutBetweenAllMachines = saveListLayoutMethod == SaveListLayoutMethod.ListLayoutSaveForEachUser;
                }
            }
        }

        [UsedImplicitly]
        public bool CanSaveListLayoutForAllUsers()
        {
            // The admin check runs once per instance; later calls return the cached value even if
            // the user's rights change meanwhile.
            if (this.setPermissions == null)
            {
                var userKey = this._connectionService.CurrentAuthorizedUserProfile.AuthorizedBenutzerKey;
                this.setPermissions = this._benutzerBerechtigungService.IsUserAdmin(userKey);
            }

            return this.setPermissions.Value;
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void SaveListLayoutForAllUsers()
        {
            if (this.UpdateLayoutFromControlCommand != null)
            {
                this.UpdateLayoutFromControlCommand.Execute(null);
            }

            // Saves even when no update command is set, mapping whatever the current model holds
            // to a transfer object.
            this._layoutService.SaveGridControlLayoutForEveryone(this.Map<GridControlLayoutDto>(this.CurrentListLayoutModel));
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void ResetCurrentListLayout()
        {
            if (this.CurrentLayoutKey != null)
            {
                var userKey = this._connectionService.CurrentAuthorizedUserProfile.AuthorizedBenutzerKey;
                this._layoutService.ResetGridControlLayout(userKey, this.CurrentLayoutKey);
                // Listeners are told only after the layout service has reset the stored layout.
                this.RaiseListLayoutReset();
            }
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void MoveToInvisibleColumns(IEnumerable<IColumnModel> items)
        {
            // Taking a snapshot matters because the caller may pass a lazy query over
            // VisibleColumns itself, which the RemoveRange below would otherwise change while it
            // is still being read.
            var columnModels = items.ToList();

            if (columnModels.Any())
            {
                // Columns are added to the hidden list before leaving the visible one, so they are
                // never absent from both lists.
                this.InvisibleColumns.AddRange(columnModels);
                this.VisibleColumns.RemoveRange(columnModels);

                // Renumbers the remaining visible columns so their Sort values have no gaps after
                // the removal.
                this.UpdateSortorder();
            }

            // Runs even when nothing moved, so a visible column is selected again after every
            // call.
            this.VisibleColumnsDataGridViewModel.SelectFirstItem();
        }

        [UsedImplicitly]
        public bool CanMoveAllToInvisibleColumns()
        {
            // Needs more than one non-null visible column, because MoveAllToInvisibleColumns keeps
            // the last one; a null list compares as false.
            return this.VisibleColumns?.Count(e => e != null) > 1;
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void MoveAllToInvisibleColumns()
        {
            // Hides every visible column except the last, so the grid keeps one column; with A, B,
            // C visible, A and B move and C stays. Except also drops duplicates from the moved
            // set.
            this.MoveToInvisibleColumns(this.VisibleColumns.Except(new[] { this.VisibleColumns.LastOrDefault() }));
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void MoveAllToVisibleColumns()
        {
            // Passes the hidden list itself; MoveToVisibleColumns copies it first, so removing
            // from it while moving is harmless.
            this.MoveToVisibleColumns(this.InvisibleColumns);
        }

        [UsedImplicitly]
        public bool CanMoveAllToVisibleColumns()
        {
            // False both for a null list and for a list holding only null entries.
            return this.InvisibleColumns?.Any(e => e != null) ?? false;
        }

        [UsedImplicitly]
        public bool CanMoveToVisibleColumns(IEnumerable<IColumnModel> items)
        {
            // Unlike CanMoveToInvisibleColumns, this has no remaining-column rule, because the
            // hidden list may become empty.
            return items != null && items.Any();
        }

        [UsedImplicitly]
        [ExposeAsCommand]
        public void MoveToVisibleColumns(IEnumerable<IColumnModel> items)
        {
            var columnModels = items.ToList();

            if (columnModels.Any())
            {
                // Removing from the hidden list first, then appending, puts the moved columns at
                // the end of the visible order before renumbering.
                this.InvisibleColumns.RemoveRange(columnModels);

                this.VisibleColumns.AddRange(columnModels);

                this.UpdateSortorder();
            }

            this.InvisibleColumnsDataGridViewModel.SelectFirstItem();
        }

        [UsedImplicitly]
        public bool CanMoveToInvisibleColumns(IEnumerable<IColumnModel> items)
        {
            // At least one visible column must remain outside the selection, so hiding a selection
            // can never empty the visible grid.
            return items != null && items.Any() && this.VisibleColumnsDataGridViewModel.DataSource.Except(items).Any();
        }

        protected virtual void RaiseListLayoutReset()
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from turning it null
            // between the check and the call.
            var handler = this.listLayoutReset;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        
        [ExposeAsCommand]
        public void UpdateSortorder()
        {
            // Sort becomes the one-based display position; for visible columns A, B, C the values
            // are 1, 2 and 3.
            this.VisibleColumns.ForEach(e => e.Sort = this.VisibleColumns.IndexOf(e) + 1);
        }
        
        public bool IsOpen
        {
            get
            {
                return this._isOpen;
            }

            set
            {
                this.SetField(ref this._isOpen, value);
            }
        }
        
        public string ListTitle
        {
            get
            {
                // An empty title is shown while no layout is loaded.
                return this.CurrentLayoutKey != null ? this.CurrentLayoutKey.DisplayName : string.Empty;
            }
        }

        /// <summary>
        /// The captions of the columns are not edited in this chooser.
        /// </summary>
        bool IColumnChooserViewModel.ColumnCaptionEditMode => false;

        public bool UserSynchronizesLayoutBetweenAllMachines
        {
            get
            {
                return this.userSynchronizesLayoutBetweenAllMachines;
            }

            set
            {
                this.SetField(ref this.userSynchronizesLayoutBetweenAllMachines, value);
            }
        }
        
        public ICommand UpdateLayoutFromControlCommand
        {
            get
            {
                return this.updateLayoutFromControlCommand;
            }

            set
            {
                this.updateLayoutFromControlCommand = value;
            }
        }

        private DataGridLayoutModel CurrentListLayoutModel
        {
            get
            {
                return this.currentListLayoutModel;
            }

            set
            {
                this.SetField(ref this.currentListLayoutModel, value);
            }
        }

        public void LoadLayoutSettings(GridControlLayoutDto currentSettings)
        {
            // Replaces the model through SetField, which also changes CurrentLayoutKey, ListTitle
            // and whether reset is possible.
            this.CurrentListLayoutModel = this.Map<DataGridLayoutModel>(currentSettings);
        }

        public event EventHandler ListLayoutReset
        {
            add
            {
                var handler = this.listLayoutReset;
                EventHandler comparand;

                // Lock-free subscribe: the combined delegate is stored only if the field still
                // holds the value read; otherwise the loop retries with the value another thread
                // wrote.
                do
                {
                    comparand = handler;
                    var newHandler = (EventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.listLayoutReset, newHandler, comparand);
                } 
                while (handler != comparand);
            }

            remove
            {
                var handler = this.listLayoutReset;
                EventHandler comparand;

                // Same compare-and-exchange retry as add, removing the handler from the latest
                // delegate chain.
                do
                {
                    comparand = handler;
                    var newHandler = (EventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.listLayoutReset, newHandler, comparand);
                }
                while (handler != comparand);
            }
        }

        public void LoadData(IEnumerable<IColumnModel> visibleColumns, IEnumerable<IColumnModel> invisibleColumns)
        {
            // Visible columns keep their saved Sort order and hidden ones are sorted by display
            // name; both orderings are lazy and are evaluated when the grids read them.
            this.visibleColumns = visibleColumns.OrderBy(e => e.Sort);
            this.invisibleColumns = invisibleColumns.OrderBy(e => e.DisplayColumnName);

            var userKey = this._connectionService.CurrentAuthorizedUserProfile.AuthorizedBenutzerKey;
            // Result blocks until the stored save behaviour is known; ListLayoutSaveForEachUser
            // means layouts are shared across machines.
            this.UserSynchronizesLayoutBetweenAllMachines = this._benutzerEinstellungenService.GetBenutzerGridControlLayoutSaveBehavior(userKey).Result == SaveListLayoutMethod.ListLayoutSaveForEachUser;

            // Refreshing after the fields are replaced makes both grids read the new sequences
            // through their delegates.
            this.InvisibleColumnsDataGridViewModel.RefreshData();

            this.VisibleColumnsDataGridViewModel.RefreshData();
        }

        public IColumnModel CreateColumnModel(string fieldName, string customColumnName, string displayColumnName, int visibleIndex, double columnWidth, bool isDynamicGeneratedColumn)
        {
            // Width is capped at 1000; a width of 1200 is stored as 1000, while 800 stays as it
            // is. Sort takes the given visible index unchanged.
            var result = new DataGridColumnModel
                             {
                                 CustomColumnName = customColumnName,
                                 DataColumnName = fieldName,
                                 DisplayColumnName = displayColumnName,
                                 Sort = visibleIndex,
                                 Width = columnWidth > 1000 ? 1000 : columnWidth,
                                 IsDynamicGeneratedColumn = isDynamicGeneratedColumn,
                             };

            return result;
        }
    }
}

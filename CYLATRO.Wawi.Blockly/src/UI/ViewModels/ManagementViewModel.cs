/*
 * Backs a management screen where a tree of directories and scripts is edited and scripts open as
 * tabs. Initialization loads the item container from the repository and fills the tree controller
 * through LoadItems. It then restores expanded directories, open tabs, the focused tab and the
 * tree width from a per-user setting, and closing writes that state back. Create and delete
 * commands change the shared container first and then mirror the change in the tree controller;
 * deleting a script also drops its open tab. Saving hands the container to the repository and sets
 * a flag that makes tab close requests be ignored until close runs.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm.Native;
using CYLATRO.Blockly;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Keys;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.Blockly.UI.Models;
using CYLATRO.Wawi.Blockly.UI.ViewModels;
using CYLATRO.Wawi.Contracts.Logging.Abstractions;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.UserManagement.Repository;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels
{
    internal class ManagementViewModel : ViewModelBase
    {
        /// <summary>
        /// Lower bound for the restored tree width: a stored 180 becomes 260, while a stored 400 is
        /// kept.
        /// </summary>
        private const int MinWidth = 260;

        private readonly IMessageWindowService _messageWindowService;
        private readonly IBlocklyItemRepository _itemRepository;
        private readonly IListViewController<TreeNodeViewModel> _treeViewItemController;
        private readonly IWindowService _windowService;

        /// <summary>
        /// Scratch list for directory deletion, filled by the recursive collector and cleared at
        /// the start of each deletion.
        /// </summary>
        private readonly List<TreeNodeViewModel> _deleteList = new();
        private readonly IBlockRepository _blockRepository;
        private readonly IUserSettingsDataGateway _settingsDataGateway;
        private readonly IUserAccountService _userAccountService;
        /// <summary>
        /// Key under which the working state is stored per user, read in OnInitializeAsync and
        /// written in OnCloseAsync.
        /// </summary>
        private readonly UserSettingKey _settingsKey = new("BlocklyManagementSettings");
        /// <summary>
        /// Null until OnInitializeAsync loads it; LoadItems and every command read it, so the data
        /// source must not be refreshed before then.
        /// </summary>
        private IBlocklyItemContainer _container;
        private ICommand _deleteTreeViewItemCommand;
        private ICommand _createScriptCommand;
        /// <summary>
        /// Stays NaN until initialization assigns either the stored width or MinWidth.
        /// </summary>
        private double _treeViewWidth = double.NaN;
        private ICommand _createDirectoryCommand;
        private ICommand _openDirectoryInTabCommand;

        /// <summary>
        /// Set by OnSaveAsync and cleared by OnCloseAsync; while set,
        /// ViewModel_WindowCloseRequested returns without touching the tabs.
        /// </summary>
        private bool _isSaving;

        public KeyGesture RemoveKeyGesture { get; } =
            new(Key.Delete, ModifierKeys.None, BlocklyUIRessources.BlocklyManagementViewModel_RemoveKeyGesture_Entf);

        public ObservableCollection<ManagementTabViewModel> AvailableTabs { get; } = new();

        public ManagementViewModel(
            IMessageWindowService messageWindowService,
            IBlocklyItemRepository itemRepository,
            IListViewController<TreeNodeViewModel> treeViewItemController,
            IWindowService windowService,
            IBlockRepository blockRepository,
            IUserSettingsDataGateway settingsDataGateway,
            IUserAccountService userAccountService)
        {
            _messageWindowService = messageWindowService;
            _itemRepository = itemRepository;
            _treeViewItemController = treeViewItemController;
            // LoadItems runs only when the controller refreshes its data, which happens after
            // _container is assigned.
            _treeViewItemController.DataSource = new ObservableDataSource<TreeNodeViewModel>(LoadItems);
            _windowService = windowService;
            _blockRepository = blockRepository;
            _settingsDataGateway = settingsDataGateway;
            _userAccountService = userAccountService;
            TreeViewModel = treeViewItemController.ViewModel;

            RegisterCollection(AvailableTabs);
            RegisterCollection(_treeViewItemController.DataSource);
        }

        public IListViewModel<TreeNodeViewModel> TreeViewModel { get; }

        /// <summary>
        /// Each command is created on first access and cached, so bindings always get the same
        /// instance.
        /// </summary>
        public ICommand CreateDirectoryCommand => _createDirectoryCommand ??=
            new DelegateCommand(OnCreateDirectoryCommandExecute, CanCreateDirectoryCommandExecute);

        /// <summary>
        /// Runs the handler that opens the selected script in a tab, or activates its existing tab.
        /// </summary>
        public ICommand OpenDirectoryInTabCommand => _openDirectoryInTabCommand ??=
            new AsyncCommand(OnOpenScriptInTabCommandExecuteAsync);

        public ICommand DeleteTreeViewItemCommand => _deleteTreeViewItemCommand ??=
            new DelegateCommand(DeleteTreeViewItems);

        public ICommand CreateScriptCommand => _createScriptCommand ??=
            new AsyncCommand(OnCreateScriptCommandExecuteAsync, OnCreateScriptCommandCanExecute);

        public double TreeViewWidth
        {
            get => _treeViewWidth;
            set => SetField(ref _treeViewWidth, value);
        }

        /// <summary>
        /// First selected node, or null when nothing is selected; the commands below all act on
        /// this one node.
        /// </summary>
        public TreeNodeViewModel SelectedBlocklyItem => TreeViewModel.SelectedItems.FirstOrDefault();

        #region ViewModel overrides

        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            // ConfigureAwait(true) keeps the continuations on the calling context, since the later
            // steps change bound collections and node properties.
            _container = await _itemRepository.GetContainerAsync(cancellationToken).ConfigureAwait(true);
            
            // A user without a stored setting gets an empty state, so the loops below do nothing.
            var currentWorkingState = _settingsDataGateway.GetUserSetting<CurrentWorkingState>(_userAccountService.CurrentUser.BenutzerKey, _settingsKey) ?? new CurrentWorkingState();
            
            // The controller must be initialized and refreshed first, because the restore loops
            // search the data source that this refresh fills through LoadItems.
            await this.InitializeControllerAsync(_treeViewItemController, cancellationToken).ConfigureAwait(true);
            await _treeViewItemController.RefreshDataAsync(cancellationToken: cancellationToken).ConfigureAwait(true);
            foreach (var directory in currentWorkingState.OpenDirectories)
            {
                // Stored directory numbers are wrapped into keys and compared with each node ID;
                // directories that no longer exist are skipped.
                var node = _treeViewItemController.DataSource.OfType<DirectoryTreeNodeViewModel>().FirstOrDefault(x =>
                    (BlocklyDirectoryKey)x.ID == new BlocklyDirectoryKey(directory));
                if (node != null)
                    node.IsExpanded = true;
            }

            foreach (var tab in currentWorkingState.OpenTabs)
            {
                var node = TreeViewModel.DataSource.OfType<ScriptTreeNodeViewModel>().FirstOrDefault(x =>
                    (BlocklyScriptKey)x.ID == new BlocklyScriptKey(tab.ScriptKey));
                if (node != null)
                {
                    // Tabs reopen in stored order, and each opening marks its tab active, so the
                    // last one stays active unless the stored focus below matches another.
                    await OpenScriptInTabAsync(node, cancellationToken).ConfigureAwait(true);
                }
            }

            // LastTabFocusedId is written as 0 when no tab was active at close; the focus is then
            // left as the opening loop set it.
            var lastTab = AvailableTabs.FirstOrDefault(x => x.Model.Key.kScript == currentWorkingState.LastTabFocusedId);
            if (lastTab != null)
            lastTab.IsActive = true;

            if (currentWorkingState.TreeviewWidth < MinWidth)
            {
                TreeViewWidth = MinWidth;
            }
            else
            {
                TreeViewWidth = currentWorkingState.TreeviewWidth;
            }
        }

        /// <summary>
        /// Asks only when the container has unsaved changes; choosing Cancel returns false so the
        /// view stays open, any other answer lets it close.
        /// </summary>
        protected override Task<bool> OnCancelAsync(CancellationToken cancellationToken)
        {
            if (_container.IsChanged)
            {
                if (_messageWindowService.ShowMessage(
                        string.Format(CultureInfo.CurrentCulture,
                            BlocklyUIRessources.BlocklyManagementViewModel_WithoutSaving_CancelDialog),
                        BlocklyUIRessources.BlocklyManagementViewModel_WithoutSaving_CancelDialog_Header,
                        MessageBoxButton.OKCancel) == DialogResult.Cancel)
                {
                    return Task.FromResult(false);
                }
            }
            return Task.FromResult(true);
        }

        protected override Task OnCloseAsync(CancellationToken cancellationToken)
        {
            // The state is rebuilt from the current tabs and nodes, so closed tabs and collapsed
            // directories drop out of the stored setting.
            var currentWorkingState = new CurrentWorkingState();
            foreach (var availableTab in AvailableTabs)
            {
                currentWorkingState.OpenTabs.Add(new TabsState
                {
                    ScriptKey = availableTab.Model.Key.kScript
                });
            }

            // The directory nodes are copied into a list before iterating, and only expanded ones
            // are recorded by their directory number.
            foreach (var dirNode in TreeViewModel.DataSource.OfType<DirectoryTreeNodeViewModel>().ToList())
            {
                if (dirNode.IsExpanded)
                    currentWorkingState.OpenDirectories.Add(((BlocklyDirectoryKey)dirNode.ID).kDirectory);
            }

            var activeTab = AvailableTabs.FirstOrDefault(x => x.IsActive);
            if (activeTab != null)
            {
                currentWorkingState.LastTabFocusedId = activeTab.Model.Key.kScript;
            }
            else
            {
                currentWorkingState.LastTabFocusedId = 0;
            }

            currentWorkingState.TreeviewWidth = TreeViewWidth;
            
            _settingsDataGateway.SaveUserSetting(currentWorkingState, _userAccountService.CurrentUser.BenutzerKey, _settingsKey);

            // Clearing the flag lets tab close requests be handled again after a save.
            _isSaving = false;
            return base.OnCloseAsync(cancellationToken);
        }

        protected override async Task<bool> OnSaveAsync(CancellationToken cancellationToken)
        {
            // The flag is set before the repository call, so tab close requests are ignored from
            // this point until OnCloseAsync clears it.
            _isSaving = true;
            await _itemRepository.SaveAsync(_container, cancellationToken).ConfigureAwait(true);
            return true;
        }

        #endregion

        /// <summary>
        /// Yields a flat sequence: the root first, then each directory followed directly by its
        /// scripts. Nesting is carried by each node's ParentID, not by this order. A script is
        /// matched to a directory when its DirectoryKey reference equals the directory key, so a
        /// script whose directory is not in the container is never yielded.
        /// </summary>
        private IEnumerable<TreeNodeViewModel> LoadItems()
        {
            yield return new RootTreeNodeViewModel();
            // The scripts are materialized once, so each directory filters this list instead of
            // enumerating the container again.
            var scriptLIst = _container.OfType<IBlocklyScript>().ToList();
            foreach (var item in _container.OfType<IBlocklyDirectory>())
            {
                var scripts = scriptLIst.Where(x => x.DirectoryKey.Reference == item.Key).ToList();
                yield return new DirectoryTreeNodeViewModel(item, TreeViewModel.DataSource);
                foreach (var script in scripts)
                {
                    yield return new ScriptTreeNodeViewModel(script, TreeViewModel.DataSource);
                }
            }
        }

        /// <summary>
        /// Subscribes before adding so a close request from the new tab is handled. The property
        /// change fires only when the count goes from 0 to 1, which pairs with the notification
        /// raised when the last tab is removed.
        /// </summary>
        private void AddTab(ManagementTabViewModel viewModel)
        {
            viewModel.WindowCloseRequested += ViewModel_WindowCloseRequested;
            AvailableTabs.Add(viewModel);

            if (AvailableTabs.Count == 1)
            {
                RaisePropertyChanged(nameof(AvailableTabs));
            }
        }

        #region Commands

        /// <summary>
        /// A tab is removed and unsubscribed only when the sender is a tab and the flag is true;
        /// the empty check still runs for other requests.
        /// </summary>
        private void ViewModel_WindowCloseRequested(object sender, bool e)
        {
            if (_isSaving)
                return;
            
            if (sender is ManagementTabViewModel viewModel &&
                e)
            {
                AvailableTabs.Remove(viewModel);
                viewModel.WindowCloseRequested -= ViewModel_WindowCloseRequested;
            }

            if (AvailableTabs.Count == 0)
            {
                RaisePropertyChanged(nameof(AvailableTabs));
            }
        }

        /// <summary>
        /// Does nothing without a selection or when the user answers No. A selected script is
        /// deleted on its own, and any other node is deleted together with everything beneath it.
        /// </summary>
        private void DeleteTreeViewItems()
        {
            if (SelectedBlocklyItem == null)
                return;

            if (_messageWindowService.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                        BlocklyUIRessources.BlocklyManagementViewModel_DeleteTreeViewItems_DeleteDialogQuestion,
                        SelectedBlocklyItem.Name),
                    BlocklyUIRessources.BlocklyManagementViewModel_DeleteTreeViewItems_Delete_Dialog_Caption,
                    MessageBoxButton.YesNo) ==
                DialogResult.No)
                return;

            if (SelectedBlocklyItem is ScriptTreeNodeViewModel script)
            {
                DeleteScript(script);
                return;
            }

            _deleteList.Clear();
            // Collects the selected node and its nested directories in _deleteList, while scripts
            // found on the way are removed immediately by DeleteScript.
            AddDirectoryScriptAndSubdirectoryToDeletelist(SelectedBlocklyItem);

            // _deleteList is cleared before collecting, so only nodes of this deletion are passed.
            _container.Remove(_deleteList.Select(x => x.Model));

            // The collected nodes leave the tree after their models have left the container,
            // matching the order used for single scripts.
            _treeViewItemController.RemoveRange(_deleteList);
        }

        private void AddDirectoryScriptAndSubdirectoryToDeletelist(TreeNodeViewModel directory)
        {
            _deleteList.Add(directory);
            // Children are the nodes whose ParentID equals this node's ID; for scripts that
            // ParentID is their DirectoryKey reference.
            var contained = TreeViewModel.DataSource.Where(vm => vm.ParentID != null && vm.ParentID.Equals(directory.ID)).ToList();

            // A directory without children ends this branch of the recursion.
            if (!contained.Any())
                return;

            foreach (var node in contained)
            {
                if (node is ScriptTreeNodeViewModel script)
                {
                    DeleteScript(script);
                }
                else
                {
                    // Nested directories recurse, so their own children are visited before the
                    // loop moves on.
                    AddDirectoryScriptAndSubdirectoryToDeletelist(node);
                }
            }
        }

        private void DeleteScript(ScriptTreeNodeViewModel script)
        {
            // An open tab is found by comparing its model with the node's model; it is removed
            // here directly, so it is unsubscribed by hand instead of through a close request.
            var tab = AvailableTabs.FirstOrDefault(x => x.Model == script.Model);
            if (tab != null)
            {
                AvailableTabs.Remove(tab);
                tab.WindowCloseRequested -= ViewModel_WindowCloseRequested;
            }

            // Yield wraps the single model in a sequence for the Remove overload that takes many.
            _container.Remove(script.Model.Yield());

            _treeViewItemController.Remove(script);
        }

        /// <summary>
        /// Acts only on a selected script: a tab that is still in AvailableTabs is activated;
        /// otherwise, including a tab closed earlier, a new tab is opened.
        /// </summary>
        private Task OnOpenScriptInTabCommandExecuteAsync(CancellationToken cancellationToken)
        {
            if (SelectedBlocklyItem is ScriptTreeNodeViewModel script)
            {
                if ((script.TabViewModel != null) && AvailableTabs.Contains(script.TabViewModel))
                    script.TabViewModel.IsActive = true;
                else
                    return OpenScriptInTabAsync(script, cancellationToken);
            }
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// Creates the tab, links it to the node so a later open reuses it, adds it, and marks it
        /// active before its asynchronous initialization.
        /// </summary>
        private async Task OpenScriptInTabAsync(ScriptTreeNodeViewModel vm, CancellationToken cancellationToken)
        {
            ManagementTabViewModel viewModel = new(_windowService, _blockRepository);
            viewModel.SetModel((IBlocklyScript)vm.Model);
            vm.TabViewModel = viewModel;
            AddTab(viewModel);
            
            viewModel.IsActive = true;
            await viewModel.InitializeAsync(cancellationToken).ConfigureAwait(true);
        }

        /// <summary>
        /// With a directory selected, the new directory is created under it, the parent is
        /// expanded, and the new node is selected and validated. Otherwise, for example with no
        /// selection or the root selected, a top-level directory is added without changing the
        /// selection.
        /// </summary>
        private void OnCreateDirectoryCommandExecute()
        {
            if (SelectedBlocklyItem is DirectoryTreeNodeViewModel parentdirectory)
            {
                DirectoryTreeNodeViewModel newdirectory = new(_container.CreateDirectory((IBlocklyDirectory)parentdirectory.Model), TreeViewModel.DataSource);
                _treeViewItemController.Add(newdirectory);
                SelectedBlocklyItem.IsExpanded = true;
                _treeViewItemController.Select(newdirectory);

                ((ViewModelValidationBase)newdirectory).Validate();
            }
            else
            {
                var rootDirectory = _container.CreateDirectory();
                _treeViewItemController.Add(new DirectoryTreeNodeViewModel(rootDirectory, TreeViewModel.DataSource));
            }
        }

        /// <summary>
        /// Only directory nodes qualify; the root node is a separate type, so scripts cannot be
        /// created directly under it.
        /// </summary>
        private bool OnCreateScriptCommandCanExecute()
        {
            return SelectedBlocklyItem != null && SelectedBlocklyItem is DirectoryTreeNodeViewModel;
        }

        private Task OnCreateScriptCommandExecuteAsync(CancellationToken cancellationToken)
        {
            // Guards against execution with a script selected, since the cast below needs a
            // directory.
            if (SelectedBlocklyItem is ScriptTreeNodeViewModel)
                return Task.CompletedTask;

            ScriptTreeNodeViewModel newScript = new(
                _container.CreateScript((IBlocklyDirectory)SelectedBlocklyItem.Model), TreeViewModel.DataSource);
            _treeViewItemController.Add(newScript);
            // SelectedBlocklyItem is still the parent directory here because the selection changes
            // only on the next line.
            SelectedBlocklyItem.IsExpanded = true;
            _treeViewItemController.Select(newScript);

            ((ViewModelValidationBase)newScript).Validate();

            // A new script opens in a tab right away, and that tab becomes active.
            return OpenScriptInTabAsync(newScript, cancellationToken);
        }
        
        private bool CanCreateDirectoryCommandExecute()
        {
            return SelectedBlocklyItem is not ScriptTreeNodeViewModel;
        }
        #endregion
    }
}

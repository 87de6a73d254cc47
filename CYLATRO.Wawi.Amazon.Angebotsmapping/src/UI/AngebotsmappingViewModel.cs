/*
 * Holds the state that the dialog view binds to: the list view model, the search text and the
 * mapped/unmapped toggle. Each setter first runs its command, which makes the controller reload or
 * refilter the list, and only then stores the value and raises the change notice.
 */
using DevExpress.Mvvm;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Command;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Resources;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI
{
    /// <summary>
    /// Represents the ViewModel for the <see cref="AngebotsmappingView"/>.
    /// </summary>
    public class AngebotsmappingViewModel : DeprecatedViewModelBase
    {
        #region Membervariables
        private bool _showUnmapped;
        private string _searchQuery;

        private readonly MappingCommandSet _mappingCommandSet;
        #endregion

        #region Display & Text Properties

        public string SearchBoxNullText { get; } = AngebotsmappingResources.SearchBox_NullText;

		#endregion

		#region Constructors & Initialization

		public AngebotsmappingViewModel(IListViewModel<MappingViewModel> mappingListViewModel,
            MappingCommandSet commandSet)
        {
            MappingListViewModel = mappingListViewModel;
            _mappingCommandSet = commandSet;
            // Starts true because the controller's first load is the unmapped selection.
            _showUnmapped = true;
        }

		#endregion

        public IListViewModel<MappingViewModel> MappingListViewModel { get; }

		public string SearchBox
		{
			get => _searchQuery;
			set
            {
                // The command gets the new text directly, because the field still holds the old
                // text at this point.
                SearchMappingListCommand.Execute(value);

                _searchQuery = value;
                RaisePropertyChanged(nameof(SearchBox));
            }
        }

        public bool ShowUnmapped
        {
            get => _showUnmapped;
            set
            {
                // True selects Unmapped and false selects Mapped. The reload then refilters with
                // the stored search text, so the current search survives a switch.
                var mappingSelection = value ? MappingSelection.Unmapped : MappingSelection.Mapped;
                LoadMappingListCommand.Execute(mappingSelection);

                _showUnmapped = value;
                RaisePropertyChanged(nameof(ShowUnmapped));
            }
        }

        public LoadMappingListCommand LoadMappingListCommand => _mappingCommandSet.LoadMappingListCommand;

        public SearchMappingListCommand SearchMappingListCommand => _mappingCommandSet.SearchMappingListCommand;
    }
}

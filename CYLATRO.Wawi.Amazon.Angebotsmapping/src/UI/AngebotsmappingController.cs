/*
 * Drives the list of links shown in the dialog. The controller keeps the current view models in
 * _mappingList. Every data source it hands to the list view is a lambda that reads that field on
 * each refresh, so loading, deleting and searching work by replacing the field or the filter and
 * calling RefreshData. Commands from the view model call back into LoadMappingListFromSelection
 * and FilterMappingList, and the dialog controller calls DeleteMapping.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.Domain;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Domain;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Command;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Resources;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Repository;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI
{
    public class AngebotsmappingController : WawiContentControllerBase<AngebotsmappingViewModel>
    {
        #region Membervariables

        private readonly IListViewController<MappingViewModel> _mappingListViewController;
        /// <summary>
        /// Replaced by loading and narrowed by deleting. The search filter is applied on top of it
        /// and is never stored into it.
        /// </summary>
        private IEnumerable<MappingViewModel> _mappingList;

		#endregion

		#region Constructors & Initialization

	    public AngebotsmappingController(
            IListViewController<MappingViewModel> mappingListViewController)
        {
            // Filled before the data source is created. It starts with the unmapped selection,
            // which matches the view model's initial ShowUnmapped of true.
            _mappingList = GetMappingList();

            _mappingListViewController = mappingListViewController;
            _mappingListViewController.DataSource = new ObservableDataSource<MappingViewModel>(() => _mappingList);

            // Both commands hold this controller, so setting SearchBox or ShowUnmapped on the view
            // model runs FilterMappingList or LoadMappingListFromSelection here.
            ViewModel = new AngebotsmappingViewModel(_mappingListViewController.ViewModel, new MappingCommandSet(new LoadMappingListCommand(this), new SearchMappingListCommand(this)));
			
            _mappingListViewController.RefreshData(showSplashScreen: false);
        }

		/// <summary>
		/// Initializes this controller - called after its created and ViewModel is assigned
		/// </summary>
		protected override void OnInitialize()
		{
			base.OnInitialize();

            _mappingListViewController.RefreshData(showSplashScreen: false);
        }
		#endregion

		private IEnumerable<MappingViewModel> GetMappingList()
        {
            var list = MappingRepository.LoadUnmapped();

            return AggregateListToViewModelList(list);
        }

        /// <summary>
        /// Select is deferred: until a caller calls ToList, each enumeration of the result wraps
        /// the aggregates in new view models.
        /// </summary>
        private IEnumerable<MappingViewModel> AggregateListToViewModelList(IEnumerable<MappingAggregate> list)
        {
            return list.Select(aggregate => new MappingViewModel(aggregate)); ;
        }

        /// <summary>
        /// Load and refresh Mapping list
        /// </summary>
        public void LoadMappingListFromSelection(MappingSelection selection)
        {
            // Mapped loads every link through Load; any other selection loads only the unmapped
            // ones.
            var aggregateList = selection == MappingSelection.Mapped
                ? MappingRepository.Load()
                : MappingRepository.LoadUnmapped();

            var viewmodelList = AggregateListToViewModelList(aggregateList).ToList();

            _mappingList = viewmodelList;

            // Rebuilds the data source with the current search text, which also refreshes the
            // list.
            FilterMappingList(ViewModel.SearchBox);
        }

        public void DeleteMappingListFromSelection(IList<MappingAggregate> aggregateList)
        {
            MappingRepository.DeleteByAggregateList(aggregateList);

            // Runs after the database delete, so if that throws, the in-memory list stays as it
            // was. The Where is deferred and keeps aggregateList, dropping view models whose
            // aggregate Equals one that was deleted.
            _mappingList = _mappingList.Where(vm => !aggregateList.Any(aggregate => aggregate.Equals(vm.MappingAggregate)));

            FilterMappingList(ViewModel.SearchBox);
        }

        public void FilterMappingList(string search)
        {
			// Null or empty text shows the whole current list.
			if (string.IsNullOrEmpty(search))
            {
                _mappingListViewController.DataSource = new ObservableDataSource<MappingViewModel>(() => this._mappingList);
                _mappingListViewController.RefreshData(showSplashScreen: false);
                return;
            }
            // Matching ignores case. Each field is lowercased and checked for the lowercased text
            // as a substring, so "abc" finds "XABCY". A field that is null (article or user gone)
            // matches nothing.
            var searchLowerCase = search.ToLower();

            _mappingListViewController.DataSource = new ObservableDataSource<MappingViewModel>(() => _mappingList.Where(vm =>
            {
                var amazonSkuMatch = vm.AmazonSku?.ToLower().Contains(searchLowerCase) == true;
                var skuMatch = vm.Sku?.ToLower().Contains(searchLowerCase) == true;
                var userMatch = vm.UserName?.ToLower().Contains(searchLowerCase) == true;

                return vm.ArticleName?.ToLower().Contains(searchLowerCase) == true || skuMatch || userMatch || amazonSkuMatch;
            }));

            _mappingListViewController.RefreshData(showSplashScreen: false);
		}

        public void DeleteMapping(IMessageWindowService messageWindowService)
        {
            var selectionList = ViewModel.MappingListViewModel.SelectedItems;

            // With nothing selected, no confirmation is shown and nothing is deleted.
            if (selectionList.Count == 0)
            {
                return;
            }

            var deleteConfirm = messageWindowService.ShowMessage(
                AngebotsmappingResources.Button_Delete_Confirm,
                AngebotsmappingResources.Button_Delete_Confirm_Caption,
                MessageBoxButton.YesNo);

            if (deleteConfirm == DialogResult.Yes)
            {
                // Only a Yes answer deletes. The aggregates are collected into a new list, which
                // both the database delete and the list update use.
                var aggregateList = selectionList.Select(vm => vm.MappingAggregate).ToList();

                DeleteMappingListFromSelection(aggregateList);
            }
        }

	}
}

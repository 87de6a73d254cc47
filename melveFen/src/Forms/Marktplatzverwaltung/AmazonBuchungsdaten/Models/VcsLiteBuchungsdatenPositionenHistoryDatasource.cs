/*
 * Supplies the change history of a booking record's positions to a list view, in the same way as
 * the positions data source but with its own history filter and repository. Assigning the filter's
 * identifier, user or sorting raises DataChanged, and GetData then reads the matching history
 * rows. Sorting maps each column through the history view model's GetPropertyName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Database;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
	public class VcsLiteBuchungsdatenPositionenHistoryDatasource : IListViewSortableCollection, IListViewDataSource<VcsLiteBuchungsdatenPositionenHistoryViewModel>
	{
		private readonly VcsLiteBuchungsdatenPositionenHistoryRepository _vcsBestellungPositionHistoryRepository;
		internal VcsLiteBuchungsdatenPositionenHistoryFilter Filter { get; } = new VcsLiteBuchungsdatenPositionenHistoryFilter();

		public VcsLiteBuchungsdatenPositionenHistoryDatasource(IDatabaseConnection connection)
		{
			_vcsBestellungPositionHistoryRepository = new VcsLiteBuchungsdatenPositionenHistoryRepository(connection);
			// Forwards every filter property change as DataChanged, so listeners are notified
			// whenever the history filter is set.
			Filter.PropertyChanged += (_, _) => RaiseDataChanged();
		}

		/// <summary>
		/// Raises DataChanged without touching the filter.
		/// </summary>
		internal void Refresh() => RaiseDataChanged();

		private void OnDataChanged(EventArgs args)
		{
			DataChanged?.Invoke(this, args);
		}

		private void RaiseDataChanged()
		{
			OnDataChanged(EventArgs.Empty);
		}

		public IEnumerable<VcsLiteBuchungsdatenPositionenHistoryViewModel> GetData()
		{
			// Blank identifier and non-positive UserId together mean no record is chosen, so an
			// empty list is returned and the repository is not queried.
			if (string.IsNullOrWhiteSpace(Filter.Identifier) && Filter.UserId <= 0)
			{
				return new List<VcsLiteBuchungsdatenPositionenHistoryViewModel>();
			}

			var repository = _vcsBestellungPositionHistoryRepository.FindAll(Filter);
			// Select is lazy, so each view model is built only as the list view enumerates the
			// rows.
			return repository.Select(businessEntity => new VcsLiteBuchungsdatenPositionenHistoryViewModel(businessEntity));
		}

		public int GetCount()
		{
			// Always returns -1 and never counts the rows.
			return -1;
		}

		public event EventHandler<EventArgs> DataChanged;

		public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
		{
			// Each column is translated to a property name, and its sort order is converted with
			// Transform. The order of sortInfo is kept, so the first entry stays the primary sort
			// key.
			List<FilterSortInfo> sorting = sortInfo
				.Select(si => new FilterSortInfo(VcsLiteBuchungsdatenPositionenHistoryViewModel.GetPropertyName(si.Column), si.SortOrder.Transform()))
				.ToList();
			// The comparison uses SequenceEqual, so the same columns in a different order count as
			// a new sort and are applied.
			if (sorting.SequenceEqual(Filter.Sorting))
			{
				return;
			}

			Filter.Sorting = sorting;
		}
	}
}

/*
 * Supplies the positions of a single booking record to a list view. It implements the data source
 * and sorting interfaces directly instead of inheriting a base class. Any change to its filter,
 * including a new sort order, raises DataChanged, and GetData then queries the repository with
 * that filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Database;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using melveFen.Classes.ListView;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
	public class VcsLiteBuchungsdatenPositionenDatasource : IListViewSortableCollection, IListViewDataSource<VcsLiteBuchungsdatenPositionenViewModel>
	{
		private readonly VcsLiteBuchungsdatenPositionenRepository _vcsBestellungPosRepository;
		internal VcsLiteBuchungsdatenPositionenFilter Filter { get; } = new VcsLiteBuchungsdatenPositionenFilter();

		public VcsLiteBuchungsdatenPositionenDatasource(IDatabaseConnection connection)
		{
			_vcsBestellungPosRepository = new VcsLiteBuchungsdatenPositionenRepository(connection);
			// Every filter property change is forwarded as DataChanged, so listeners are notified
			// whenever the identifier, the user or the sorting changes.
			Filter.PropertyChanged += (_, _) => RaiseDataChanged();
		}

		/// <summary>
		/// Raises DataChanged without any filter change, for when the underlying rows have changed
		/// but the filter has not.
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

		public IEnumerable<VcsLiteBuchungsdatenPositionenViewModel> GetData()
		{
			// Without an identifier that is not blank and a positive UserId, no record is
			// selected, so no query runs. For example, Identifier " " and UserId 0 gives an empty
			// list, while UserId 5 alone still queries.
			if (string.IsNullOrWhiteSpace(Filter.Identifier) && Filter.UserId <= 0)
			{
				return new List<VcsLiteBuchungsdatenPositionenViewModel>();
			}

			var repository = _vcsBestellungPosRepository.FindAll(Filter);
			return repository.Select(businessEntity => new VcsLiteBuchungsdatenPositionenViewModel(businessEntity));
		}

		public int GetCount()
		{
			// Always returns -1 and never counts the rows.
			return -1;
		}

		public event EventHandler<EventArgs> DataChanged;

		public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
		{
			List<FilterSortInfo> sorting = sortInfo
				.Select(si => new FilterSortInfo(VcsLiteBuchungsdatenPositionenViewModel.GetPropertyName(si.Column), si.SortOrder.Transform()))
				.ToList();
			// An unchanged sort order returns early, leaving Filter.Sorting untouched, so no
			// change notification follows from it.
			if (sorting.SequenceEqual(Filter.Sorting))
			{
				return;
			}
			Filter.Sorting = sorting;
		}
	}
}

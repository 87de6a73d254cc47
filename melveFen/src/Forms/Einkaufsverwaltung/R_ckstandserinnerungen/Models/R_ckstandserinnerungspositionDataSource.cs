/*
 * Supplies list-view rows of reminder positions for one RueckstandserinnerungBase, loading them
 * from a repository through a filter that this instance owns. Changing the base updates the filter
 * and raises DataChanged, so the list view can fetch again through GetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Models
{
	public class RückstandserinnerungspositionDataSource : IListViewDataSource<RückstandserinnerungspositionViewModel>
	{
		private readonly RueckstandserinnerungspositionFilter _filter;
		private readonly RueckstandserinnerungspositionRepository _repository;

		public RueckstandserinnerungBase RueckstandserinnerungBase
		{
			get => _filter.RueckstandserinnerungBase;
			set
			{
				// Assigning the same object again does nothing, so no reload event fires.
				if (ReferenceEquals(_filter.RueckstandserinnerungBase, value))
				{
					return;
				}

				_filter.RueckstandserinnerungBase = value;
				OnDataChanged();
			}
		}

		public RückstandserinnerungspositionDataSource()
		{
			_filter = new RueckstandserinnerungspositionFilter();
			_repository = new RueckstandserinnerungspositionRepository();
		}

		public IEnumerable<RückstandserinnerungspositionViewModel> GetData()
		{
			// Until the filter counts as valid, an empty sequence is returned and the repository
			// is not queried.
			if (!_filter.IsValid)
			{
				return Enumerable.Empty<RückstandserinnerungspositionViewModel>();
			}

			return _repository.FindAll(_filter)
				.Select(item => new RückstandserinnerungspositionViewModel(item));
		}

		public int GetCount()
		{
			// Every call returns -1 instead of counting the rows.
			return -1;
		}

		public event EventHandler<EventArgs> DataChanged;

		private void OnDataChanged([NotNull] EventArgs args)
		{
			DataChanged?.Invoke(this, args);
		}

		private void OnDataChanged()
		{
			OnDataChanged(EventArgs.Empty);
		}
	}
}

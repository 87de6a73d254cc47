/*
 * Supplies the position rows for a list view, loaded from BestellPositionRepository for the order
 * set in BestellungKey. Changing the key or calling Refresh raises DataChanged so the view knows
 * to fetch again. A change on any single position is passed on through BestellungPositionChanged,
 * with that position's view model as the sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models;

public class PositionslisteDataSource : IListViewDataSource<BestellungPositionViewModel>
{
	public void Refresh()
	{
		RaiseDataChanged();
	}
	
	private void OnDataChanged(EventArgs args)
	{
		DataChanged?.Invoke(this, args);
	}
	
	private void RaiseDataChanged()
	{
		OnDataChanged(EventArgs.Empty);
	}

	private readonly BestellPositionRepository _repository = new();

	private int _bestellungKey;
	public int BestellungKey
	{
		get => _bestellungKey;
		// The event fires only on a real change, so setting the same key again does not trigger a
		// reload.
		set
		{
			if (_bestellungKey == value) return;
			_bestellungKey = value;
			RaiseDataChanged();
		}
	}

	public IEnumerable<BestellungPositionViewModel> GetData()
	{
		// A key of zero or less means no order is selected, and the repository is not queried.
		if (BestellungKey <= 0)
			return Enumerable.Empty<BestellungPositionViewModel>();

		var entities = _repository.FindAllByBestellung(BestellungKey);

		// ToList makes the handlers attach once per view model. Each call builds new view models
		// with new subscriptions.
		return entities.Select(item =>
		{
			var viewModel = new BestellungPositionViewModel(item);
			// Forwards with the view model as sender, not with this data source.
			viewModel.BestellungPositionChanged += (_, _) => RaiseBestellungPositionChanged(viewModel);
			return viewModel;
		}).ToList();
	}

	public event EventHandler? BestellungPositionChanged;

	private void RaiseBestellungPositionChanged(BestellungPositionViewModel sender)
	{
		BestellungPositionChanged?.Invoke(sender, EventArgs.Empty);
	}

	public int GetCount()
	{
		return -1;
	}

	private IEnumerable<BestellungPositionViewModel> _selectedItems = new List<BestellungPositionViewModel>();

	public IEnumerable<BestellungPositionViewModel> SelectedItems
	{
		// A null assigned to the setter is read back as an empty list.
		get => _selectedItems ?? new List<BestellungPositionViewModel>();
		set => _selectedItems = value;
	}

	public event EventHandler<EventArgs>? DataChanged;
}

/*
 * Provides the rows for the subscription positions list and tells listeners when to reload. Any
 * property change on the owned filter, or a call to Refresh, raises DataChanged; GetData then
 * queries the repository with the current filter. Subscribers are held in one delegate field that
 * is updated without locks.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;

public class AbonnementpositionenlisteDataSource: IListViewDataSource<AbonnementpositionViewModel>
{
	private readonly AbonnementpositionsFilter _filter;
	private readonly AbonnementpositionRepository _positionRepository;
	private EventHandler<EventArgs> _DataChanged;


    public AbonnementpositionenlisteDataSource()
    {
        _filter = new AbonnementpositionsFilter();
        _positionRepository = new AbonnementpositionRepository();
        // Subscribing here ties every filter edit to a DataChanged notification. The filter is
        // created once and exposed read-only, so callers change its properties rather than replace
        // it.
        _filter.PropertyChanged += _filter_PropertyChanged;
    }


    public AbonnementpositionsFilter Filter => _filter;


    /// <summary>
    /// Returns a fixed -1 without querying the repository.
    /// </summary>
    public int GetCount() => -1;


    public event EventHandler<EventArgs> DataChanged
    {
        // Reads the current delegate, builds the combined one, and swaps it in only if the field
        // still holds what was read. If another thread changed it in the meantime, the loop
        // retries with the newer value, so concurrent subscribers are not lost.
        add
        {
            var temp1 = _DataChanged;
            EventHandler<EventArgs> temp2;
            do
            {
                temp2 = temp1;
                var temp3 = (EventHandler<EventArgs>)Delegate.Combine(temp2, value);
                temp1 = System.Threading.Interlocked.CompareExchange(ref _DataChanged, temp3, temp2);
            } while (temp1 != temp2);
        }
        remove
        {
            // The same compare-and-retry loop as add, using Delegate.Remove.
            var temp1 = _DataChanged;
            EventHandler<EventArgs> temp2;
            do
            {
                temp2 = temp1;
                var temp3 = (EventHandler<EventArgs>)Delegate.Remove(temp2, value);
                temp1 = System.Threading.Interlocked
                              .CompareExchange(ref _DataChanged, temp3, temp2);
            } while (temp1 != temp2);
        }
    }

    /// <summary>
    /// Rows are sorted by Sortierung after mapping. Because OrderBy is stable, positions with equal
    /// Sortierung keep the order FindAll returned them in.
    /// </summary>
    public IEnumerable<AbonnementpositionViewModel> GetData() => _positionRepository
                                                                 .FindAll(Filter)
																 .Select(pos => new AbonnementpositionViewModel(pos))
																 .OrderBy(item => item.Sortierung);


    private void OnChanged(EventArgs e)
    {
        // With no subscribers the field is null and nothing is invoked.
        _DataChanged?.Invoke(this, e);
    }

    private void RaiseDataChanged()
    {
        this.OnChanged(EventArgs.Empty);
    }

    public void Refresh() => RaiseDataChanged();

    private void _filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        RaiseDataChanged();
    }
}

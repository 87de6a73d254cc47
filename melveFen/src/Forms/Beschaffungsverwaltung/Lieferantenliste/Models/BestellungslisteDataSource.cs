/*
 * Supplies the order rows for a single supplier to a list view. Setting LieferantKey to a new
 * value or calling Refresh raises DataChanged. The listener is then expected to pull fresh rows
 * through GetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models;

public class BestellungslisteDataSource : IListViewDataSource<BestellungViewModel>
{
    #region Fields

    private readonly BestellungenLieferantRepository _repository = new();
    private int                                      _lieferantKey;

    #endregion

    #region Methods

    public void Refresh()
    {
        // Raises the event without changing the key, so the same supplier's orders can be
        // reloaded.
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

    #endregion

    #region Properties

    public int LieferantKey
    {
        get => _lieferantKey;
        set
        {
            // Setting the same key again raises nothing, so reselecting the current supplier does
            // not trigger a reload.
            if (_lieferantKey == value)
            {
                return;
            }

            _lieferantKey = value;
            RaiseDataChanged();
        }
    }

    #endregion

    #region IListViewDataSource<BestellungViewModel> Members

    public IEnumerable<BestellungViewModel> GetData()
    {
        // A key of 0 or below returns an empty sequence without querying the repository. With key
        // 42, FindAll(42) runs, and its results are wrapped lazily as the caller enumerates them.
        return LieferantKey <= 0
            ? Enumerable.Empty<BestellungViewModel>()
            : _repository.FindAll(LieferantKey)
                         .Select(bestellung => new BestellungViewModel(bestellung));
    }

    public int GetCount()
    {
        // Always returns -1. No count is computed here.
        return -1;
    }

    public event EventHandler<EventArgs>? DataChanged;

    #endregion
}

/*
 * Loads the positions of one selected incoming invoice. Setting EingangsrechnungKey to a new
 * value, or calling Refresh, raises DataChanged for subscribers. GetData then queries the
 * repository by that key, returning an empty sequence while the key is zero or negative.
 */
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;

public class EingangsrechnungPoslisteDataSource : IListViewDataSource<EingangsrechnungPosViewModel>
{
    private readonly EingangsrechnungPosRepository _repository = new();

    /// <summary>
    /// Starts at 0, which GetData treats as no invoice selected.
    /// </summary>
    private int _eingangsrechnungKey;

    /// <summary>
    /// Raises DataChanged without changing the key, so the same invoice can be signalled again.
    /// </summary>
    public void Refresh()
    {
        RaiseDataChanged();
    }

    public event EventHandler<EventArgs>? DataChanged;

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    public int EingangsrechnungKey
    {
        get => _eingangsrechnungKey;
        set
        {
            // Assigning the current key again returns early and raises no event.
            if (_eingangsrechnungKey == value)
            {
                return;
            }

            _eingangsrechnungKey = value;
            RaiseDataChanged();
        }
    }

    public IEnumerable<EingangsrechnungPosViewModel> GetData()
    {
        // Returns an empty sequence without touching the repository, for example for the initial
        // key 0.
        if (EingangsrechnungKey <= 0)
        {
            return [];
        }

        return _repository
            .FindByEingangsrechnung(EingangsrechnungKey)
            .Select(pos => new EingangsrechnungPosViewModel(pos));
    }

    /// <summary>
    /// Always returns -1 and never queries the repository.
    /// </summary>
    public int GetCount()
    {
        return -1;
    }
}

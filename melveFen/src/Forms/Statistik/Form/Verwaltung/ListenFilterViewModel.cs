using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using melveFen.Forms.Statistik.Form.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung;

/// <summary>
/// A filter whose list holds every value it can be set to, from the database; the user checks the values to keep or
/// to leave out.
/// </summary>
public class ListenFilterViewModel : BasisFilterViewModel
{
    public ListenFilterViewModel(IListenFilter filter)
        : base(filter)
    {
        foreach (var wert in filter.LadeFilterbareListe())
        {
            Add(new FilterWertListViewItem(wert));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using melveFen.Forms.Statistik.Form.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung;

/// <summary>
/// A filter whose values the user picks in a dialog (articles, customers): its list holds the values picked.
/// </summary>
public class GuiFilterViewModel : BasisFilterViewModel
{
    private readonly IGuiListenFilter _filter;

    public GuiFilterViewModel(IGuiListenFilter filter)
        : base(filter)
    {
        _filter = filter;
    }

    /// <summary>
    /// Opens the filter's picker and adds the values picked that the list does not hold yet.
    /// </summary>
    public void OeffneAuswahlFenster()
    {
        foreach (var wert in _filter.LadeFilterbareListe().Where(wert => this.All(item => !Equals(item.Id, wert.Id))))
        {
            Add(new FilterWertListViewItem(wert));
        }
    }

    public void ClearListe()
    {
        Clear();
    }

    public void LoescheSelektierteListe(List<FilterWertListViewItem> selektierte)
    {
        foreach (var item in selektierte ?? [])
        {
            Remove(item);
        }
    }
}

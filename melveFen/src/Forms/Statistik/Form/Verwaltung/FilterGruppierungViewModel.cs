using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using melveFen.Forms.Statistik.Form.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung;

/// <summary>
/// The filters of one group (articles, orders, purchasing, …) as the group's tab shows them: the list filters and the
/// filters whose values are picked in a dialog.
/// </summary>
public class FilterGruppierungViewModel : INotifyPropertyChanged
{
    public FilterGruppierungViewModel(string gruppenname, IEnumerable<IAuswahlFilter> filter)
    {
        Gruppenname = gruppenname;
        var alle = filter.Distinct().ToList();
        GuiFilter = alle.OfType<IGuiListenFilter>().Select(f => new GuiFilterViewModel(f)).ToList();
        ListenFilterList = alle.Where(f => f is not IGuiListenFilter).OfType<IListenFilter>().Select(f => new ListenFilterViewModel(f)).ToList();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Gruppenname { get; }

    public List<ListenFilterViewModel> ListenFilterList { get; }

    public List<GuiFilterViewModel> GuiFilter { get; }
}

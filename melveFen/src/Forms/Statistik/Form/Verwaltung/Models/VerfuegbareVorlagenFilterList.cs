using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Schablonen;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using talteNor.Actions;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// The filters of the catalogue (<see cref="FilterSchablone"/>) that restrict a module, by their groups; a change of a
/// filter's mode or values fires <see cref="FilterChangedAction"/> with it.
/// </summary>
public class VerfuegbareVorlagenFilterList
{
    private readonly ElementAction<BasisFilterViewModel> _filterChangedAction = new();

    public VerfuegbareVorlagenFilterList(BausteinAuswertungsModul modul)
    {
        Gruppen = FilterSchablone.Instance
            .Where(filter => modul.Filterspalten.ContainsKey(filter.Typ))
            .GroupBy(filter => filter.GruppeTyp)
            .Select(gruppe => new FilterGruppierungViewModel(gruppe.Key.GetDisplayName(), gruppe))
            .ToList();
        foreach (var filter in AlleFilter)
        {
            filter.CollectionChanged += (_, _) => _filterChangedAction.Fire(filter);
            ((System.ComponentModel.INotifyPropertyChanged)filter).PropertyChanged += (_, _) => _filterChangedAction.Fire(filter);
        }
    }

    public List<FilterGruppierungViewModel> Gruppen { get; }

    public ElementAction<BasisFilterViewModel> FilterChangedAction => _filterChangedAction;

    private IEnumerable<BasisFilterViewModel> AlleFilter =>
        Gruppen.SelectMany(gruppe => gruppe.ListenFilterList.Cast<BasisFilterViewModel>().Concat(gruppe.GuiFilter));

    /// <summary>
    /// Shows a template's filters: each filter's mode, a list filter's values checked, a picked filter's values with
    /// their names.
    /// </summary>
    public void Uebernimm(IEnumerable<AusgewaehlterFilter> filterList)
    {
        foreach (var ausgewaehlt in filterList)
        {
            var filter = AlleFilter.FirstOrDefault(f => f.Filter.Typ == ausgewaehlt.Filter);
            if (filter == null)
            {
                continue;
            }

            filter.Einschliessen = !ausgewaehlt.Ausschliessen;
            filter.Ausschliessen = ausgewaehlt.Ausschliessen;
            if (filter is GuiFilterViewModel)
            {
                ((IGuiListenFilter)filter.Filter).LadeNamen(ausgewaehlt.Werte).ForEach(wert => filter.Add(new FilterWertListViewItem(wert)));
                continue;
            }

            foreach (var wert in filter.Where(wert => ausgewaehlt.Werte.Any(id => Equals(id?.ToString(), wert.Id?.ToString()))))
            {
                wert.Ausgewaehlt = true;
            }
        }
    }

    /// <summary>
    /// The filters that are on, with their values, as the evaluation applies them: a list filter's checked values, a
    /// picked filter's values.
    /// </summary>
    public List<AusgewaehlterFilter> AusgewaehlteFilter()
    {
        return AlleFilter
            .Where(filter => !filter.Ignorieren)
            .Select(filter => new AusgewaehlterFilter(filter.Filter.Typ,
                filter.Where(wert => filter is not ListenFilterViewModel || wert.Ausgewaehlt).Select(wert => wert.Id), filter.Ausschliessen))
            .Where(filter => filter.Werte.Count > 0)
            .ToList();
    }
}

/*
 * Lets the user pick customers in a modal browser dialog and returns them as values for the
 * customer-selection statistics filter, keyed by kKunde. Names for keys that are already stored
 * are rebuilt from the shared filter definition.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Browser;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Kunden;

public class FilterItemKundenauswahl : IGuiListenFilter, IAuswahlFilter
{
    public IStatistikfilter Typ => BaukastenVerfuegbareFilter.KundenauswahlFilter;
    public string Name => Typ.Name;
    public FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Kunden;

    public List<FilterWertViewModel> LadeFilterbareListe()
    {
        using var form = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Kunden, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false, false, -1, false, 0));

        // Only an OK result is used; any other dialog result falls through to an empty list.
        if (form.ShowDialog() == DialogResult.OK)
        {
            return form.SelectedKunden
                .Select(x => new FilterWertViewModel(x.kKunde, $"{x.cName}, {x.cVorname}"))
                .ToList();
        }

        return [];
    }

    /// <summary>
    /// Unlike the article selection, this builds each view model from the Id and DisplayValue that
    /// the definition returns, not from the returned object as a whole.
    /// </summary>
    public List<FilterWertViewModel> LadeNamen(IList<object> keys)
    {
        return Typ.LadeNamen(keys)
            .Select(x => new FilterWertViewModel(x.Id, x.DisplayValue))
            .ToList();
    }
}

/*
 * Lets the user pick articles in a modal browser dialog and turns the picks into values for the
 * article-selection statistics filter. Names for keys that are already stored come from the shared
 * filter definition instead.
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
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Artikel;

/// <summary>
/// Implements IGuiListenFilter directly instead of deriving from ListenFilterBase, since its values
/// come from a dialog and not from Typ.LadeFilterbareListe.
/// </summary>
public class FilterItemArtikelArtikelauswahl : IGuiListenFilter, IAuswahlFilter
{
    public IStatistikfilter Typ => BaukastenVerfuegbareFilter.ArtikelauswahlFilter;
    public FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Artikel;
    public string Name => Typ.Name;

    public List<FilterWertViewModel> LadeFilterbareListe()
    {
        using var form = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, true, true, "", false, false, -1, true, 0));

        if (form.ShowDialog() != DialogResult.OK)
        {
            // Any result other than OK, such as a cancel, yields an empty list rather than null.
            return [];
        }

        var list = new List<FilterWertViewModel>();
        list.AddRange(form.SelectedArtikel.Select(x => new FilterWertViewModel(x.GetIdentificationValue(), x.cName)));

        // Each picked article flagged IstVariationsKombiVater adds the articles that
        // jallaZaList.FindByVaterArtikel returns for its kArtikel, after all direct picks; picking
        // father A and then B gives A, B, then A's articles.
        foreach (var artikel in form.SelectedArtikel.Where(artikel => artikel.IstVariationsKombiVater))
        {
            list.AddRange(jallaZaList.FindByVaterArtikel(artikel.kArtikel).Select(x => new FilterWertViewModel(x.GetIdentificationValue(), x.cName, null, false)));
        }

        return list;
    }

    public List<FilterWertViewModel> LadeNamen(IList<object> keys)
        => Typ.LadeNamen(keys).Select(x => new FilterWertViewModel(x)).ToList();
}

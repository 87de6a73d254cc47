/*
 * Exposes the article-condition statistics filter as a list filter in the Artikel group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Artikel;

public class FilterItemArtikelArtikelzustand : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.ArtikelZustandFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Artikel;
}

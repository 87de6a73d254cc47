/*
 * Exposes the article-type statistics filter as a list filter in the Artikel group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Artikel;

public class FilterItemArtikelArtikeltyp : ListenFilterBase
{
    /// <summary>
    /// The selectable values come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.ArtikeltypFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Artikel;
}

/*
 * Exposes the dunning-levels statistics filter as a list filter in the Mahnungen group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Mahnungen;

public class FilterItemMahnungenMahnstufen : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.MahnungenMahnstufen;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Mahnungen;
}

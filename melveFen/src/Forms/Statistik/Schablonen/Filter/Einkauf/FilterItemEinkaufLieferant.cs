/*
 * Exposes the purchasing supplier statistics filter as a list filter in the Beschaffung group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Einkauf;

public class FilterItemEinkaufLieferant : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.EinkaufLieferantFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Beschaffung;
}

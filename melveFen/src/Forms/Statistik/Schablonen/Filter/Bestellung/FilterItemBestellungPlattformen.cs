/*
 * Exposes the order platforms statistics filter as a list filter in the Bestellung group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Bestellung;

public class FilterItemBestellungPlattformen : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.BestellungPlattformenFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Bestellung;
}

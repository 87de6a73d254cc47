/*
 * Exposes the purchasing company statistics filter as a list filter in the Beschaffung group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Einkauf;

public class FilterItemEinkaufFirma : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.EinkaufFirmaFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Beschaffung;
}

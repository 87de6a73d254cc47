/*
 * A ListenFilterBase list item in the Retouren group whose Typ is the
 * RetoureAbholadresseLandFilter, so it filters by pickup-address country, not by the whole
 * address.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Retouren
{
    public class FilterItemRetourenAbholadresse : ListenFilterBase
    {
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RetoureAbholadresseLandFilter;
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Retouren;
    }
}

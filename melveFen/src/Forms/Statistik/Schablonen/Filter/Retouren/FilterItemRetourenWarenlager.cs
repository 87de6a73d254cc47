/*
 * Binds the RetoureWarenlagerfilter statistics filter to a ListenFilterBase list item in the
 * Retouren group; FilterSchablone drops it if UnterstuetztFilter rejects this Typ.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Retouren
{
    public class FilterItemRetourenWarenlager : ListenFilterBase
    {
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RetoureWarenlagerfilter ;
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Retouren;
    }
}

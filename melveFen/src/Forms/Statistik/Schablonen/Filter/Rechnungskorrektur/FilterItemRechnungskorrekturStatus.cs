/*
 * Binds the RechnungskorrekturStatus statistics filter to a ListenFilterBase list item in the
 * Rechnungskorrektur group; it stays in FilterSchablone only if UnterstuetztFilter accepts this
 * Typ.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Rechnungskorrektur
{
    public class FilterItemRechnungskorrekturStatus : ListenFilterBase
    {
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RechnungskorrekturStatus;
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Rechnungskorrektur;
    }
}

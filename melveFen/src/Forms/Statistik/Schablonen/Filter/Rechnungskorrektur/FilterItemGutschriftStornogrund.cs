/*
 * A ListenFilterBase list item for the GutschriftStornogrund statistics filter in the
 * Rechnungskorrektur group; FilterSchablone keeps its one instance only if
 * BaukastenVerfuegbareFilter.UnterstuetztFilter accepts this Typ.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Rechnungskorrektur
{
    public class FilterItemGutschriftStornogrund : ListenFilterBase
    {
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.GutschriftStornogrund ;
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Rechnungskorrektur;
    }
}

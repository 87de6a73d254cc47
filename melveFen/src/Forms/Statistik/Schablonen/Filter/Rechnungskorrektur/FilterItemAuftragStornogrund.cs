/*
 * A list filter that adds nothing to ListenFilterBase but two overrides: Typ names the
 * AuftragStornogrund statistics filter, which FilterSchablone checks once, and GruppeTyp files the
 * item under Bestellung.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Rechnungskorrektur
{
    public class FilterItemAuftragStornogrund : ListenFilterBase
    {        
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.AuftragStornogrund ;
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Bestellung;
    }
}

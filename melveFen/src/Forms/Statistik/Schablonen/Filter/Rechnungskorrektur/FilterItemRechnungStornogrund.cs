/*
 * Exposes the invoice cancellation-reason statistics filter as a list filter.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Rechnungskorrektur;

public class FilterItemRechnungStornogrund : ListenFilterBase
{
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RechnungStornogrund;
    /// <summary>
    /// The filter is grouped under Bestellung, not under a correction group of its own.
    /// </summary>
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Bestellung;
}

/*
 * Exposes the billing-address country statistics filter as a list filter in the Rechnungsadresse
 * group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Rechnungsadresse;

public class RechnungsadresseLandFilter : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RechnungsadresseLandFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Rechnungsadresse;
}

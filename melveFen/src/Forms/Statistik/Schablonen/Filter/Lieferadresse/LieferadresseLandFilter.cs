/*
 * Exposes the delivery-address country statistics filter as a list filter in the Lieferadresse
 * group.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Lieferadresse;

public class LieferadresseLandFilter : ListenFilterBase
{
    /// <summary>
    /// The selectable values and the name come from this definition through ListenFilterBase.
    /// </summary>
    public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.LieferadresseLandFilter;
    public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Lieferadresse;
}

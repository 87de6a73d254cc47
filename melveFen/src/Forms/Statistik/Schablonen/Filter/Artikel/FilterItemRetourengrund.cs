/*
 * Adds the RetourengrundNameFilter to the Retouren filter group by overriding two ListenFilterBase
 * members; everything else it does comes from that base class.
 */
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Artikel
{
    public class FilterItemRetourengrund: ListenFilterBase
    {
        #region Properties

        /// <summary>
        /// Chooses the catalogue filter from BaukastenVerfuegbareFilter that this item applies.
        /// </summary>
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.RetourengrundNameFilter;

        /// <summary>
        /// Unlike the Artikel items in this namespace, this one goes in the Retouren group.
        /// </summary>
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Retouren;

        #endregion
    }
}

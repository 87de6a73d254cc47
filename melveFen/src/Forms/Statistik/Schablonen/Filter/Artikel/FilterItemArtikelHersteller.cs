/*
 * Adds the ArtikelHerstellerFilter to the Artikel filter group by overriding two ListenFilterBase
 * members; everything else it does comes from that base class.
 */
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Artikel
{
    public class FilterItemArtikelHersteller: ListenFilterBase
    {
        #region Properties

        /// <summary>
        /// Chooses the catalogue filter from BaukastenVerfuegbareFilter that this item applies.
        /// </summary>
        public override IStatistikfilter Typ => BaukastenVerfuegbareFilter.ArtikelHerstellerFilter;

        /// <summary>
        /// Groups this item with the other Artikel filters.
        /// </summary>
        public override FilterGruppeTyp GruppeTyp => FilterGruppeTyp.Artikel;

        #endregion
    }
}

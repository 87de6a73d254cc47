/*
 * Lists the filter groups; each member gets its display name from a StatistikResources resource
 * key and carries an implicit value, 0 for Artikel up to 9 for Rechnungskorrektur.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.GlobaleStatistik.Filter
{
    /// <summary>
    /// DisplayAttribute.GetName looks up a public static property named by Name on
    /// StatistikResources and throws if none exists, so each key must match a resource entry.
    /// </summary>
    public enum FilterGruppeTyp
    {
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Artikel")]
        Artikel,

        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Bestellung")]
        Bestellung,

        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Lieferant")]
        Lieferant,

        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Kunde")]
        Kunden,

        /// <summary>
        /// The key FilterGruppe_Einkauf differs from the member name, so the shown text follows the
        /// key.
        /// </summary>
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Einkauf")]
        Beschaffung,
        
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Lieferadresse")]
        Lieferadresse,
        
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Rechnungsadresse")]
        Rechnungsadresse,
        
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Retouren")]
        Retouren,
        
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Mahnungen")]
        Mahnungen,
        
        [Display(ResourceType = typeof(StatistikResources), Name = "FilterGruppe_Rechnungskorrektur")]
        Rechnungskorrektur
    }
}

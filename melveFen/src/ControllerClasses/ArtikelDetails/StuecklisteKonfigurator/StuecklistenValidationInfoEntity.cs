/*
 * Row type for the validation query: each Column attribute binds a property to an alias in the
 * SELECT, and the key column goes through ArtikelKeyConverter.
 */
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Annotations;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal sealed class StuecklistenValidationInfoEntity : IStuecklistenValidationInfo
    {
        [Converter(typeof(ArtikelKeyConverter))]
        [Column("ArtikelKey")]
        public ArtikelKey ArtikelKey { get; set; }

        [Column("Artikelnummer")]
        public string Artikelnummer { get; set; }

        [Column("IsStuecklistenvater")]
        public bool IsStuecklistenvater { get; set; }

        [Column("IsVarkombivater")]
        public bool IsVarkombivater { get; set; }

        [Column("IsCurrentArtikel")]
        public bool IsCurrentArtikel { get; set; }

        /// <summary>
        /// Set when cAktiv is '0' or NULL, so true means the article is not active.
        /// </summary>
        [Column("IsInaktiv")]
        public bool IsInaktiv { get; set; }

        [Column("IsKonfigurationsartikel")]
        public bool IsKonfigurationsartikel { get; set; }

        [Column("IsTeilbar")]
        public bool IsTeilbar { get; set; }

        /// <summary>
        /// True only when none of the five blocking flags is set. IsTeilbar plays no part in the
        /// result.
        /// </summary>
        public bool IsValidForStuecklistenkind =>
            !IsStuecklistenvater &&
            !IsVarkombivater &&
            !IsCurrentArtikel &&
            !IsInaktiv &&
            !IsKonfigurationsartikel;
    }
}

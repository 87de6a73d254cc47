/*
 * Holds one article name row, with its language, shop and platform ids and a standard-language
 * flag, mapped through Column attributes.
 */
namespace melveFen.Classes.Sync.Scx
{
    using System.ComponentModel.DataAnnotations.Schema;

    internal class ScxWawiArtikelBeschreibung
    {
        /// <summary>
        /// Uses the same kArtikel column name as ScxWawiArtikel.ArtikelId.
        /// </summary>
        [Column("kArtikel")]
        public int ArtikelId { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("kSprache")]
        public int SpracheId { get; set; }

        [Column("kShop")]
        public int ShopId { get; set; }

        [Column("kPlattform")]
        public int PlattformId { get; set; }

        [Column("nStandardSprache")]
        public bool IstStandardSprache { get; set; }
    }
}
